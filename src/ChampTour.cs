/*
 * Shows the four-match bracket for the "Champ" tournament and lets the player start the next
 * unlocked match. Start marks the tournament as active in PlayerPrefs and fills the four player
 * slots with the chosen team's badge. It fills the four opponent slots from the
 * SpaMatch1–SpaMatch4 keys. Update starts a match on a click only when ChampWON equals that
 * match's position minus one, so matches unlock in order. The New and back buttons return to
 * SelectTournament, and New also clears the active flag.
 */
using UnityEngine;

public class ChampTour : MonoBehaviour {

	
	//BUTTONS
	public GUITexture New;
	public GUITexture back;
	
	/// <summary>
	/// Index 0 is the idle texture and index 1 the pressed one; Update swaps to 1 when a touch
	/// begins and back to 0 when it ends.
	/// </summary>
	public Texture2D[] newSelectors;
	public Texture2D[] backSelectors;
		

	
	public GUITexture playerTeamTexture1;
	public GUITexture playerTeamTexture2;
	public GUITexture playerTeamTexture3;
	public GUITexture playerTeamTexture4;	
	
	public GUITexture oponentTeamTexture1;
	public GUITexture oponentTeamTexture2;
	public GUITexture oponentTeamTexture3;
	public GUITexture oponentTeamTexture4;	
	

			
	public GUITexture match1;
	public GUITexture match2;
	public GUITexture match3;
	public GUITexture match4;		
	
	// Teams
	public Texture2D[] PTeam;
	/// <summary>
	/// Indexed by the stored SpaMatch values, so each of those values must fall inside this array.
	/// </summary>
	public Texture2D[] OTeam;

	
	public AudioClip button_click;
	

	
	// Init
	public virtual void  Start () {
		
		// Set to 1 every time the screen opens; only the New button in Update sets it back to 0.
		PlayerPrefs.SetInt("ChampTour", 1);
		Debug.Log("champ" + PlayerPrefs.GetInt("ChampTour"));

		
		// These three reads discard their results; the scores are only used by the log lines
		// below.
		PlayerPrefs.GetInt("Player");
		PlayerPrefs.GetInt("ScoreLocal");
		PlayerPrefs.GetInt("ScoreVisit");
		Debug.Log("L" + PlayerPrefs.GetInt("ScoreLocal"));
		Debug.Log("V" + PlayerPrefs.GetInt("ScoreVisit"));



			// All four slots show the same team, read from "Player", which gives 0 if the key was
			// never set.
			playerTeamTexture1.texture = PTeam[PlayerPrefs.GetInt("Player")];		
			playerTeamTexture2.texture = PTeam[PlayerPrefs.GetInt("Player")];		
			playerTeamTexture3.texture = PTeam[PlayerPrefs.GetInt("Player")];		
			playerTeamTexture4.texture = PTeam[PlayerPrefs.GetInt("Player")];		
		

			oponentTeamTexture1.texture = OTeam[PlayerPrefs.GetInt("SpaMatch1")];		
			oponentTeamTexture2.texture = OTeam[PlayerPrefs.GetInt("SpaMatch2")];		
			oponentTeamTexture3.texture = OTeam[PlayerPrefs.GetInt("SpaMatch3")];		
			oponentTeamTexture4.texture = OTeam[PlayerPrefs.GetInt("SpaMatch4")];		

		
	}
	
	// Update
	public virtual void  Update (){
		
		// Progress gate: after match 1 is won, FullTime stores ChampWON = 1, so only the match2
		// test can pass and clicks on match1 are ignored.
		if (Input.GetMouseButtonDown(0) && match1.HitTest(Input.mousePosition)  && PlayerPrefs.GetInt("ChampWON") == 0)
		{ 
		PlayerPrefs.SetInt("Oponent" , PlayerPrefs.GetInt("SpaMatch1"));
		// FullTime reads this number after the match to decide which ChampWON value a win records.
		PlayerPrefs.SetInt("ChampPlayingMatch", 1);
		if(PlayerPrefs.GetInt("SOUND")==0)
		audio.PlayOneShot(button_click);
		Application.LoadLevel("Football_match");
		}	
		
		if (Input.GetMouseButtonDown(0) && match2.HitTest(Input.mousePosition) && PlayerPrefs.GetInt("ChampWON") == 1)
		{ 
			PlayerPrefs.SetInt("Oponent" , PlayerPrefs.GetInt("SpaMatch2"));
		PlayerPrefs.SetInt("ChampPlayingMatch", 2);
		if(PlayerPrefs.GetInt("SOUND")==0)
		audio.PlayOneShot(button_click);
		Application.LoadLevel("Football_match");
		}	
		

		if (Input.GetMouseButtonDown(0) && match3.HitTest(Input.mousePosition) && PlayerPrefs.GetInt("ChampWON") == 2)
		{ 
			PlayerPrefs.SetInt("Oponent" , PlayerPrefs.GetInt("SpaMatch3"));
		PlayerPrefs.SetInt("ChampPlayingMatch", 3);
		if(PlayerPrefs.GetInt("SOUND")==0)
		audio.PlayOneShot(button_click);
		Application.LoadLevel("Football_match");
		}	
		

		if (Input.GetMouseButtonDown(0) && match4.HitTest(Input.mousePosition) && PlayerPrefs.GetInt("ChampWON") == 3)
		{ 
			PlayerPrefs.SetInt("Oponent" , PlayerPrefs.GetInt("SpaMatch4"));
		PlayerPrefs.SetInt("ChampPlayingMatch", 4);
		if(PlayerPrefs.GetInt("SOUND")==0)
		audio.PlayOneShot(button_click);
		Application.LoadLevel("Football_match");
		}	
		
		
		
		if(Input.touchCount > 0){
			foreach(Touch touch in Input.touches){
				if(touch.phase == TouchPhase.Began){
					if(New.HitTest(touch.position)) {
						New.texture = newSelectors[1];
						if(PlayerPrefs.GetInt("SOUND")==0)
						audio.PlayOneShot(button_click);
					}
					if(back.HitTest(touch.position)) {
						back.texture = backSelectors[1];
						if(PlayerPrefs.GetInt("SOUND")==0)
						audio.PlayOneShot(button_click);
					}
				}
				if(touch.phase == TouchPhase.Ended){
					if(New.HitTest(touch.position)){
						// The interstitial is shown only when one is already loaded; otherwise the
						// scene loads straight away.
						if(Heyzap.HZInterstitialAd.isAvailable())
							Heyzap.HZInterstitialAd.show();
						PlayerPrefs.SetInt("ChampTour", 0);
						Application.LoadLevel("SelectTournament");
					}
					if(back.HitTest(touch.position))
						Application.LoadLevel("SelectTournament");
					// These resets run for every ended touch, wherever it ended, so a press
					// dragged off a button still returns it to its idle look.
					back.texture = backSelectors[0];
					New.texture = newSelectors[0];
					
				}
			}
		}
	}
	
}
