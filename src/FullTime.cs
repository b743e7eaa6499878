/*
 * Records tournament progress when the full-time screen opens, then freezes play until the home
 * button is released. For each of the Eng, Champ and Inter tournaments, the stored match number
 * picks which WON value a win writes. Releasing home restores normal time and loads MainMenu.
 */
using UnityEngine;

public class FullTime : MonoBehaviour {

	// Button
	public GUITexture home;
	public Texture2D[] homeSelector;
	
	// Init
	public virtual void  Start () {
		// If player wins against champ tournament , set competition won as true..
		// if player wins aginst international tournament , set international won as true..
		// etc....
		
		int local = PlayerPrefs.GetInt("ScoreLocal");
		int visit = PlayerPrefs.GetInt("ScoreVisit");
		
		
		
		
		
		// Each key picks a case from 1 to 4. Any other value, including 0 when the key was never
		// set, matches no case and records nothing for that tournament.
		int engMatch = PlayerPrefs.GetInt("EngPlayingMatch");
		int champMatch = PlayerPrefs.GetInt("ChampPlayingMatch");
		int interMatch = PlayerPrefs.GetInt("InterPlayingMatch");
		
		switch (engMatch) {
			case 1:
			// Only a strict win counts. A draw or loss leaves EngWON as it was, so the same match
			// stays the one that can be started. For example, local 2 against visit 1 in match 2
			// stores EngWON 2.
			if(local > visit)
				PlayerPrefs.SetInt("EngWON", 1);
				break;
			case 2:
			if(local > visit)
				PlayerPrefs.SetInt("EngWON", 2);
				break;
			case 3:
			if(local > visit)
				PlayerPrefs.SetInt("EngWON", 3);
				break;
			case 4:
			if(local > visit)
				PlayerPrefs.SetInt("EngWON", 4);
				break;
				
		}
		
		
		
		switch (champMatch) {
			case 1:
			if(local > visit)
				PlayerPrefs.SetInt("ChampWON", 1);
				break;
			case 2:
			if(local > visit)
				PlayerPrefs.SetInt("ChampWON", 2);
				break;
			case 3:
			if(local > visit)
				PlayerPrefs.SetInt("ChampWON", 3);
				break;
			case 4:
			if(local > visit)
				PlayerPrefs.SetInt("ChampWON", 4);
				break;
				
		}
		
		switch (interMatch) {
			case 1:
			if(local > visit)
				PlayerPrefs.SetInt("InterWON", 1);
				break;
			case 2:
			if(local > visit)
				PlayerPrefs.SetInt("InterWON", 2);
				break;
			case 3:
			if(local > visit)
				PlayerPrefs.SetInt("InterWON", 3);
				break;
			case 4:
			if(local > visit)
				PlayerPrefs.SetInt("InterWON", 4);
				break;
				
		}
		
		// Stops scaled time on this screen; the home handler sets it back to 1 before loading the
		// menu, so the menu does not start frozen.
		Time.timeScale = 0;
		
		
	}
	
	// Update
	public virtual void  Update (){
		
				if(Input.touchCount > 0){
			foreach(Touch touch in Input.touches){
				if(touch.phase == TouchPhase.Began){
					if(home.HitTest(touch.position))
						home.texture = homeSelector[1];
				}
				if(touch.phase == TouchPhase.Ended){
					if(home.HitTest(touch.position)){
						Time.timeScale =1;
						Application.LoadLevel("MainMenu");
					}
					home.texture = homeSelector[0];
				}
			}
		}
		
	}
}
