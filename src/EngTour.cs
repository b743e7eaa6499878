/*
 * Shows the four-match bracket for the "Eng" tournament and lets the player start the next
 * unlocked match. On entry it sets the EngTour flag and shows the chosen team's badge in four
 * slots. It shows the opponents stored under EngMatch1 to EngMatch4. A click on a match button
 * starts that match only when EngWON records every earlier match as won. It writes the opponent
 * and the match number for the match and FullTime scenes. New and back return to SelectTournament,
 * and New also clears the EngTour flag.
 */
using UnityEngine;

public class EngTour : MonoBehaviour {

	
	//BUTTONS
	public GUITexture New;
	public GUITexture back;
	
	/// <summary>
	/// Two-texture arrays: index 0 is drawn normally and index 1 while a touch is held on the
	/// button.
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
	/// Indexed by the EngMatch values, so each stored value must be a valid index into this array.
	/// </summary>
	public Texture2D[] OTeam;
	
	public AudioClip button_click;
	
	// Init
	public virtual void  Start () 
	{
		
		// Marked active on each visit; it is cleared only when New is released.
		PlayerPrefs.SetInt("EngTour", 1);
		Debug.Log("ENG" + PlayerPrefs.GetInt("EngTour"));

		
		// Results are discarded; the scores only reach the log.
		PlayerPrefs.GetInt("Player");
		PlayerPrefs.GetInt("ScoreLocal");
		PlayerPrefs.GetInt("ScoreVisit");
		Debug.Log("L" + PlayerPrefs.GetInt("ScoreLocal"));
		Debug.Log("V" + PlayerPrefs.GetInt("ScoreVisit"));

				
			// "Player" is the team index saved by the team picker and gives 0 when absent.
			playerTeamTexture1.texture = PTeam[PlayerPrefs.GetInt("Player")];		
			playerTeamTexture2.texture = PTeam[PlayerPrefs.GetInt("Player")];		
			playerTeamTexture3.texture = PTeam[PlayerPrefs.GetInt("Player")];		
			playerTeamTexture4.texture = PTeam[PlayerPrefs.GetInt("Player")];		
		
		// FROM TEAMS GET OPONENT TEAM
			oponentTeamTexture1.texture = OTeam[PlayerPrefs.GetInt("EngMatch1")];		
			oponentTeamTexture2.texture = OTeam[PlayerPrefs.GetInt("EngMatch2")];		
			oponentTeamTexture3.texture = OTeam[PlayerPrefs.GetInt("EngMatch3")];		
			oponentTeamTexture4.texture = OTeam[PlayerPrefs.GetInt("EngMatch4")];		
		
	}
	
	// Update
	public virtual void  Update (){
		
		// With EngWON 0 only match1 qualifies. A win in match 1 makes FullTime store 1, which then
		// opens match2 and closes match1.
		if (Input.GetMouseButtonDown(0) && match1.HitTest(Input.mousePosition)  && PlayerPrefs.GetInt("EngWON") == 0)
		{ 
		PlayerPrefs.SetInt("Oponent" , PlayerPrefs.GetInt("EngMatch1"));
		// This match number tells FullTime which EngWON value to store if the player wins.
		PlayerPrefs.SetInt("EngPlayingMatch", 1);
		if(PlayerPrefs.GetInt("SOUND")==0)
		audio.PlayOneShot(button_click);
		Application.LoadLevel("Football_match");
		}	
		
		if (Input.GetMouseButtonDown(0) && match2.HitTest(Input.mousePosition) && PlayerPrefs.GetInt("EngWON") == 1)
		{ 
			PlayerPrefs.SetInt("Oponent" , PlayerPrefs.GetInt("EngMatch2"));
		PlayerPrefs.SetInt("EngPlayingMatch", 2);
		if(PlayerPrefs.GetInt("SOUND")==0)
		audio.PlayOneShot(button_click);
		Application.LoadLevel("Football_match");
		}	
		

		if (Input.GetMouseButtonDown(0) && match3.HitTest(Input.mousePosition) && PlayerPrefs.GetInt("EngWON") == 2)
		{ 
			PlayerPrefs.SetInt("Oponent" , PlayerPrefs.GetInt("EngMatch3"));
		PlayerPrefs.SetInt("EngPlayingMatch", 3);
		if(PlayerPrefs.GetInt("SOUND")==0)
		audio.PlayOneShot(button_click);
		Application.LoadLevel("Football_match");
		}	
		

		// After a win here FullTime stores EngWON 4, which matches none of the four tests, so no
		// match can be started again until EngWON changes.
		if (Input.GetMouseButtonDown(0) && match4.HitTest(Input.mousePosition) && PlayerPrefs.GetInt("EngWON") == 3)
		{ 
			PlayerPrefs.SetInt("Oponent" , PlayerPrefs.GetInt("EngMatch4"));
		PlayerPrefs.SetInt("EngPlayingMatch", 4);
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
						if(Heyzap.HZInterstitialAd.isAvailable())
							Heyzap.HZInterstitialAd.show();
						// Only New clears the flag; leaving with back keeps the tournament marked
						// as active.
						PlayerPrefs.SetInt("EngTour", 0);
	
						Application.LoadLevel("SelectTournament");
					}
					if(back.HitTest(touch.position))
						Application.LoadLevel("SelectTournament");
					// Reset on every ended touch, whether or not it landed on a button.
					back.texture = backSelectors[0];
					New.texture = newSelectors[0];
					
				}
			}
		}
		
		
		
	}
	
}
