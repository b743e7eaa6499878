/*
 * Team selection screen for a tournament. The "League" pref value (1, 4 or 3) picks which badge
 * and name arrays are shown. Touches step p_flag_no up or down. The start button saves the pick,
 * draws four distinct opponents into prefs and loads that league's scene. When a touch begins, the
 * button under it shows its pressed texture and can play a click. When a touch ends, the action
 * for that button runs and all buttons go back to idle.
 */
using UnityEngine;

public class Tournament : MonoBehaviour {

	/// <summary>
	/// Per-league badge arrays indexed by p_flag_no. Which array is used depends only on the
	/// "League" pref.
	/// </summary>
	public Texture2D[] ENG_p_Teams;
	public Texture2D[] SPA_p_Teams;
	public Texture2D[] INT_p_Teams;
	
	/// <summary>
	/// Names run parallel to the badge arrays and share the same index, so each array's length must
	/// cover the highest reachable p_flag_no.
	/// </summary>
	public string[] ENG_teams_Name;
	public string[] SPA_teams_Name;
	public string[] INT_teams_Name;
	public GUIText Player;
	static public int i;
	public GUITexture player;
	public GUITexture start;
	public GUITexture back;
	
	
	/// <summary>
	/// Each selector array uses index 0 for the idle texture and index 1 for the pressed texture.
	/// </summary>
	public Texture2D[] P_upSelectors;
	public Texture2D[] P_downSelectors;
	public Texture2D[] startSelectors;
	public Texture2D[] backSelectors;
	public GUITexture P_up;
	public GUITexture P_down;
	/// <summary>
	/// Index of the team on display. The up button caps it at 7 (English and Spanish) or 14
	/// (International), and the down button stops it at 0. Start does not reset it, so the
	/// inspector value is the first team shown.
	/// </summary>
	public int p_flag_no;
	/// <summary>
	/// Opponent indices drawn when start is pressed. They always differ from each other and from
	/// p_flag_no.
	/// </summary>
	public int rand_Team1;
	public int rand_Team2;
	public int rand_Team3;
	public int rand_Team4;
	public AudioClip button_click;
	/// <summary>
	/// Shows the first team for League values 1, 4 and 3. Any other value leaves the display
	/// untouched.
	/// </summary>
	public void Start() {
		if (PlayerPrefs.GetInt("League")==1){
			player.texture=ENG_p_Teams[p_flag_no];
			Player.text=""+ENG_teams_Name[p_flag_no];
			}
		else if (PlayerPrefs.GetInt("League")==4){
			player.texture=SPA_p_Teams[p_flag_no];
			Player.text=""+SPA_teams_Name[p_flag_no];
			}
		else if (PlayerPrefs.GetInt("League")==3){
			player.texture=INT_p_Teams[p_flag_no];
			Player.text=""+INT_teams_Name[p_flag_no];
			}
		}
	
	public void Update () {
		if (Input.touchCount > 0)
       {                                                    
           // Each touch is handled on its own, so two touches in one frame can each trigger a
           // button.
           foreach (Touch touch in Input.touches)
           {
               // A touch that begins only changes visuals and sound. Actions wait for the touch to
               // end.
               if (touch.phase == TouchPhase.Began) {
					
					if (P_up.HitTest(touch.position))  { 
						P_up.texture=P_upSelectors[1];
						// The click plays only while the "SOUND" pref is 0.
						if(PlayerPrefs.GetInt("SOUND")==0)
	               			audio.PlayOneShot(button_click);
						}
					if (P_down.HitTest(touch.position))  { 
						P_down.texture=P_downSelectors[1];
						if(PlayerPrefs.GetInt("SOUND")==0)
	               			audio.PlayOneShot(button_click);
						}
					if (start.HitTest(touch.position))  { 
						start.texture=startSelectors[1];
						if(PlayerPrefs.GetInt("SOUND")==0)
	               			audio.PlayOneShot(button_click);
						}
				
					if (back.HitTest(touch.position))  { 
						back.texture=backSelectors[1];
						if(PlayerPrefs.GetInt("SOUND")==0)
	               			audio.PlayOneShot(button_click);
						}
					
					}
				// The action depends on where the finger lifts, not where it went down.
				if (touch.phase == TouchPhase.Ended) {
					// Each league has its own step-up method because the caps differ.
					if (P_up.HitTest(touch.position)){
						if (PlayerPrefs.GetInt("League")==1)
							EngPlayer();
						else if (PlayerPrefs.GetInt("League")==4)
							SpaPlayer();
						else if (PlayerPrefs.GetInt("League")==3)
							IntPlayer();
						}
					if (P_down.HitTest(touch.position)){
						// Stops at 0. The display is refreshed even when the index did not change.
						if(p_flag_no>0)
						p_flag_no--;
						if (PlayerPrefs.GetInt("League")==1){
							player.texture=ENG_p_Teams[p_flag_no];
							Player.text=""+ENG_teams_Name[p_flag_no];
							}
						else if (PlayerPrefs.GetInt("League")==4){
							player.texture=SPA_p_Teams[p_flag_no];
							Player.text=""+SPA_teams_Name[p_flag_no];
							}
						else if (PlayerPrefs.GetInt("League")==3){
							player.texture=INT_p_Teams[p_flag_no];
							Player.text=""+INT_teams_Name[p_flag_no];
							}
						}
					if (start.HitTest(touch.position)){
						// The pick is saved first. The opponent draw then reads the same p_flag_no
						// to exclude it.
						PlayerPrefs.SetInt("Player",p_flag_no);	
						if (PlayerPrefs.GetInt("League")==1){
							ENGOponent();
							Application.LoadLevel("EngTour");
							}
						else if (PlayerPrefs.GetInt("League")==4){
							SPAOponent();
							Application.LoadLevel("ChampTour");
							}
						else if (PlayerPrefs.GetInt("League")==3){
							INTOponent();
							Application.LoadLevel("InterTour");
							}
						}
					// Loading a scene does not stop this frame, so the texture resets below still
					// run.
					if (back.HitTest(touch.position))  { 
						Application.LoadLevel("SelectTournament");
						}
						// Resets all buttons on every ended touch, whether or not a button was
						// hit.
						back.texture=backSelectors[0];
						start.texture=startSelectors[0];
						P_up.texture=P_upSelectors[0];
						P_down.texture=P_downSelectors[0];
					}
               }
           }
		}
		
	/// <summary>
	/// Steps up to a maximum of 7. For example, at 7 the index stays 7 and the same team is shown
	/// again.
	/// </summary>
	public void EngPlayer(){
		if(p_flag_no<7){
			p_flag_no++;
			print("notEq");
			}
		player.texture=ENG_p_Teams[p_flag_no];
		print(ENG_p_Teams[p_flag_no]);
		Player.text=""+ENG_teams_Name[p_flag_no];
		}
		
	public void SpaPlayer(){
		if(p_flag_no<7){
			p_flag_no++;
			print("notEq");
			}
		player.texture=SPA_p_Teams[p_flag_no];
		print(SPA_p_Teams[p_flag_no]);
		Player.text=""+SPA_teams_Name[p_flag_no];
		}
	
	/// <summary>
	/// The cap of 14 matches the 0 to 14 draw range in INTOponent.
	/// </summary>
	public void IntPlayer(){
		if(p_flag_no<14){
			p_flag_no++;
			print("notEq");
			}
		player.texture=INT_p_Teams[p_flag_no];
		print(INT_p_Teams[p_flag_no]);
		Player.text=""+INT_teams_Name[p_flag_no];
		}
	
	/// <summary>
	/// Rejection sampling: each draw repeats until it differs from the player and every earlier
	/// draw. Example: with p_flag_no 2, a first draw of 2 is retried and gives 5. A second draw of
	/// 5 is retried and gives 0.
	/// </summary>
	public void ENGOponent(){
		// Random.Range with int bounds excludes the maximum, so draws fall in 0 to 7.
		rand_Team1=Random.Range(0,8);
		while(rand_Team1==p_flag_no){
			rand_Team1=Random.Range(0,8);
			Debug.Log("rand_Team1= "+rand_Team1);
		}
		rand_Team2=Random.Range(0,8);
		while(rand_Team2==p_flag_no || rand_Team2==rand_Team1){
			rand_Team2=Random.Range(0,8);
			Debug.Log("rand_Team2= "+rand_Team2);
		}
		rand_Team3=Random.Range(0,8);	
		while(rand_Team3==p_flag_no || rand_Team3==rand_Team1 || rand_Team3==rand_Team2){
			rand_Team3=Random.Range(0,8);
			Debug.Log("rand_Team3= "+rand_Team3);
		}
		rand_Team4=Random.Range(0,8);
		// Eight values minus the player and three drawn teams leave four choices, so the retry
		// loop ends.
		while(rand_Team4==p_flag_no || rand_Team4==rand_Team1 || rand_Team4==rand_Team2 || rand_Team4==rand_Team3){
			rand_Team4=Random.Range(0,8);
			Debug.Log("rand_Team4= "+rand_Team4);
		}
			
		// Stored under EngMatch1 to EngMatch4 before Update loads "EngTour".
		PlayerPrefs.SetInt("EngMatch1",rand_Team1);
		PlayerPrefs.SetInt("EngMatch2",rand_Team2);
		PlayerPrefs.SetInt("EngMatch3",rand_Team3);
		PlayerPrefs.SetInt("EngMatch4",rand_Team4);
		
		Debug.Log("PTeam"+p_flag_no);
	}
	
	/// <summary>
	/// Same draw as ENGOponent over 0 to 7, stored under the Spa keys before "ChampTour" loads.
	/// </summary>
	public void SPAOponent(){
		rand_Team1=Random.Range(0,8);
		while(rand_Team1==p_flag_no){
			rand_Team1=Random.Range(0,8);
			Debug.Log("rand_Team1= "+rand_Team1);
		}
		rand_Team2=Random.Range(0,8);
		while(rand_Team2==p_flag_no || rand_Team2==rand_Team1){
			rand_Team2=Random.Range(0,8);
			Debug.Log("rand_Team2= "+rand_Team2);
		}
		rand_Team3=Random.Range(0,8);	
		while(rand_Team3==p_flag_no || rand_Team3==rand_Team1 || rand_Team3==rand_Team2){
			rand_Team3=Random.Range(0,8);
			Debug.Log("rand_Team3= "+rand_Team3);
		}
		rand_Team4=Random.Range(0,8);
		while(rand_Team4==p_flag_no || rand_Team4==rand_Team1 || rand_Team4==rand_Team2 || rand_Team4==rand_Team3){
			rand_Team4=Random.Range(0,8);
			Debug.Log("rand_Team4= "+rand_Team4);
		}
			
		PlayerPrefs.SetInt("SpaMatch1",rand_Team1);
		PlayerPrefs.SetInt("SpaMatch2",rand_Team2);
		PlayerPrefs.SetInt("SpaMatch3",rand_Team3);
		PlayerPrefs.SetInt("SpaMatch4",rand_Team4);
	}
	
	/// <summary>
	/// With 15 values and at most four excluded, at least 11 remain, so each retry loop ends.
	/// </summary>
	public void INTOponent(){
		// Draws fall in 0 to 14, every team the player can pick.
		rand_Team1=Random.Range(0,15);
		while(rand_Team1==p_flag_no){
			rand_Team1=Random.Range(0,15);
			Debug.Log("rand_Team1= "+rand_Team1);
		}
		rand_Team2=Random.Range(0,15);
		while(rand_Team2==p_flag_no || rand_Team2==rand_Team1){
			rand_Team2=Random.Range(0,15);
			Debug.Log("rand_Team2= "+rand_Team2);
		}
		rand_Team3=Random.Range(0,15);	
		while(rand_Team3==p_flag_no || rand_Team3==rand_Team1 || rand_Team3==rand_Team2){
			rand_Team3=Random.Range(0,15);
			Debug.Log("rand_Team3= "+rand_Team3);
		}
		rand_Team4=Random.Range(0,15);
		while(rand_Team4==p_flag_no || rand_Team4==rand_Team1 || rand_Team4==rand_Team2 || rand_Team4==rand_Team3){
			rand_Team4=Random.Range(0,15);
			Debug.Log("rand_Team4= "+rand_Team4);
		}
		Debug.Log("rand_Team1= "+rand_Team1);	
		Debug.Log("rand_Team2= "+rand_Team2);	
		Debug.Log("rand_Team3= "+rand_Team3);	
		Debug.Log("rand_Team4= "+rand_Team4);	
		// Stored under the InterMatch keys before Update loads "InterTour".
		PlayerPrefs.SetInt("InterMatch1",rand_Team1);
		PlayerPrefs.SetInt("InterMatch2",rand_Team2);
		PlayerPrefs.SetInt("InterMatch3",rand_Team3);
		PlayerPrefs.SetInt("InterMatch4",rand_Team4);
		
		Debug.Log("PTeam"+p_flag_no);
	}
}
