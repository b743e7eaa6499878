/*
 * Picks the player's team and the opponent team by stepping two indexes with up and down arrows.
 * The same index picks the badge and the name. Each step skips over the other side's current
 * index, so the two sides never show the same team. Play stores both indexes in the "Player" and
 * "Oponent" PlayerPrefs and loads the match, while back returns to SelectLeague. Button textures
 * swap to pressed when a touch begins and reset on every ended touch.
 */
using UnityEngine;

public class EngTeams : MonoBehaviour {
	
	// Arrays
	public Texture2D[] p_Teams;
	public Texture2D[] op_Teams;
	/// <summary>
	/// One name list serves both sides, so p_Teams, op_Teams and teams_Name must line up by index
	/// and hold at least eight entries, since the indexes can reach 7.
	/// </summary>
	public string[] teams_Name;
	
	public GUIText Player;
	public GUIText Oponent;
	
	 public static int i = 0;
	 public static int j = 0;
	
	
	// Sprites
	public GUITexture player;
	public GUITexture oponent;
	
	// UP
	public GUITexture P_up;
	public GUITexture P_down;
	
	public GUITexture op_up;
	public GUITexture op_down;
	
	public Texture2D[] upSelectors;
	public Texture2D[] downSelectors;
	
	/// <summary>
	/// The two starting values differ, and the skip-over stepping in Update keeps them different
	/// from then on.
	/// </summary>
	public int p_flag_no=0;
	public int op_flag_no=1;
	
	 public static int score = 0;
	/// <summary>
	/// Boxed copies of the two indexes; the play button unboxes them with an (int) cast.
	/// </summary>
	public object getPlayer;
	public object getOponent;
	
	//BUTTONS
	public GUITexture play;
	public GUITexture back;
	
	public Texture2D[] playSelectors;
	public Texture2D[] backSelectors;
	
	
	public AudioClip button_click;
	
	// Start
	public virtual void  Start (){
		player.texture = p_Teams[p_flag_no];
		oponent.texture = op_Teams[op_flag_no];
		Player.text =  ""+teams_Name[p_flag_no];
		Oponent.text =  ""+teams_Name[op_flag_no];
		 // Shows an interstitial on entry only when one is available.
		 if(Heyzap.HZInterstitialAd.isAvailable())
			Heyzap.HZInterstitialAd.show();
				
	}
	
	
	// Update
	public virtual void  Update (){
		
		// Refreshed at the start of each frame, so a play tap stores the indexes as they stood
		// before any arrow tap handled in the same frame.
		getPlayer = p_flag_no;
		getOponent = op_flag_no;
		
		
				if(Input.touchCount > 0){
			foreach(Touch touch in Input.touches){
				if(touch.phase == TouchPhase.Began){

		
					if(P_up.HitTest(touch.position)) {
						P_up.texture = upSelectors[1];
					if(PlayerPrefs.GetInt("SOUND")==0)
						audio.PlayOneShot(button_click);
					}
		
					if(P_down.HitTest(touch.position)){
						P_down.texture = downSelectors[1];
					if(PlayerPrefs.GetInt("SOUND")==0)
						audio.PlayOneShot(button_click);
					}
		
					if(op_up.HitTest(touch.position)) {
						op_up.texture = upSelectors[1];
					if(PlayerPrefs.GetInt("SOUND")==0)
						audio.PlayOneShot(button_click);
					}
		
					if(op_down.HitTest(touch.position)){
						op_down.texture = downSelectors[1];
					if(PlayerPrefs.GetInt("SOUND")==0)
						audio.PlayOneShot(button_click);
					}
		
		
		
					if(play.HitTest(touch.position)){
						play.texture = playSelectors[1];
					if(PlayerPrefs.GetInt("SOUND")==0)
						audio.PlayOneShot(button_click);
					}
		
					if(back.HitTest(touch.position)){
						back.texture = backSelectors[1];
					if(PlayerPrefs.GetInt("SOUND")==0)
						audio.PlayOneShot(button_click);
					}

				
				}
				if(touch.phase == TouchPhase.Ended){
		
				if(P_up.HitTest(touch.position)) {
				// Change upcoming flag
				if(op_flag_no != p_flag_no+1)
				{	
					if(p_flag_no < 7)
						p_flag_no++;
					Debug.Log("notEq");
				}
				else
				{
					if(p_flag_no < 6)
						p_flag_no+=2;	
					Debug.Log("Eq");
				}
				player.texture = p_Teams[p_flag_no];
				Player.text =  ""+teams_Name[p_flag_no];
				}
				
				if(P_down.HitTest(touch.position)){
					// Mirror of the up case. With p_flag_no 4 and op_flag_no 3, it jumps down to
					// 2. With 1 and 0, p_flag_no > 1 fails and it stays at 1, so the index never
					// drops below 0.
					if(op_flag_no != p_flag_no-1)
					{
						if(p_flag_no > 0)
							p_flag_no--;
					}
					else 
						if(p_flag_no > 1)
							p_flag_no-=2;
						
					player.texture = p_Teams[p_flag_no];
					Player.text =  ""+teams_Name[p_flag_no];
				}
				
				
				if(play.HitTest(touch.position)){
					// set playing team
				PlayerPrefs.SetInt("Player" , (int)getPlayer);
				PlayerPrefs.SetInt("Oponent" , (int)getOponent);
				Application.LoadLevel("Football_match");
				}
				if(back.HitTest(touch.position))
					Application.LoadLevel("SelectLeague");
				
				if(op_up.HitTest(touch.position)) {
					// Change upcoming flag
				if(p_flag_no != op_flag_no+1)
				{
					if(op_flag_no < 7)
						op_flag_no++;

				}
				else
				{
					if(op_flag_no < 6)
						op_flag_no+=2;	
	
				}
				oponent.texture = op_Teams[op_flag_no];
				Oponent.text =  ""+teams_Name[op_flag_no];
				}
				
				if(op_down.HitTest(touch.position)){
					if(p_flag_no != op_flag_no-1)
					{
						if(op_flag_no > 0)
							op_flag_no--;
					}
					else 
						if(op_flag_no > 1)
							op_flag_no-=2;
						
	
					oponent.texture = op_Teams[op_flag_no];
					Oponent.text =  ""+teams_Name[op_flag_no];
				}
				
				// All six buttons go back to their idle textures on any ended touch, pressed or
				// not.
				back.texture = backSelectors[0];
				play.texture = playSelectors[0];
				
				P_up.texture = upSelectors[0];
				op_up.texture = upSelectors[0];
				
				P_down.texture = downSelectors[0];
				op_down.texture = downSelectors[0];
				
				}
			}
		}
		
		
		
		
		
		
	}
}
