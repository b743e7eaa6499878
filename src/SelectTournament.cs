/*
 * Runs the tournament-selection screen. A mouse click on one of three tournament buttons opens
 * either that tournament's own scene or the shared Tournament scene, depending on a PlayerPrefs
 * flag, and records a League number. A touch on the back button highlights it and returns to
 * MainMenu.
 */
using UnityEngine;

[System.Serializable]
public class SelectTournament : MonoBehaviour
{
	public GUITexture ENG;
	public GUITexture Champ;
	public GUITexture INT;
	public GUITexture back;
	public Texture2D[] backSelectors;
	public AudioClip button_click;
	
	void Start ()
	{
		
	
	}
	void Update ()
	{

		if (Input.GetMouseButtonDown(0) && ENG.HitTest(Input.mousePosition))
		{
			
			// A flag of 1 opens the EngTour scene and 0 opens Tournament; any other value loads
			// nothing, but League is still set.
			if (PlayerPrefs.GetInt("EngTour")==1)
			Application.LoadLevel("EngTour");
			else if (PlayerPrefs.GetInt("EngTour")==0)
			Application.LoadLevel("Tournament");
			// Execution continues after LoadLevel, so League is written in this same frame: 1
			// here, 4 for Champ and 3 for INT.
			PlayerPrefs.SetInt("League",1);
			audio.PlayOneShot(button_click);
		}
		if (Input.GetMouseButtonDown(0) && Champ.HitTest(Input.mousePosition))
		{
			
			if (PlayerPrefs.GetInt("ChampTour")==1)
			Application.LoadLevel("ChampTour");
			else if (PlayerPrefs.GetInt("ChampTour")==0)
			Application.LoadLevel("Tournament");
			PlayerPrefs.SetInt("League",4);
			audio.PlayOneShot(button_click);
			
		}
		if (Input.GetMouseButtonDown(0) &&INT.HitTest(Input.mousePosition))
		{
			
			if (PlayerPrefs.GetInt("InterTour")==1)
			Application.LoadLevel("InterTour");
			else if (PlayerPrefs.GetInt("InterTour")==0)
			Application.LoadLevel("Tournament");
			PlayerPrefs.SetInt("League",3);
			audio.PlayOneShot(button_click);
		}
		if (Input.touchCount>0)
		{
			foreach (Touch touch in Input.touches)
			{		
		switch (touch.phase)
			{

			 case TouchPhase.Began:
			 if (back.HitTest(touch.position)==true)
			 {
			 back.texture = backSelectors[1];
			 if (PlayerPrefs.GetInt("SOUND")==0)
				audio.PlayOneShot(button_click);
			 }
			
			break;				
			
			// Releasing opens MainMenu only if the finger is still over back, and the texture
			// reset below runs for every ended touch.
			case TouchPhase.Ended:
			if (back.HitTest(touch.position)==true)
			{
			Application.LoadLevel("MainMenu");
			}
			 back.texture = backSelectors[0];
			 break;
	
		}
	
	}
	}

	
	}
}
