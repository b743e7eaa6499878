/*
 * Shows the tournament bracket, with the player's team flag in four slots against four stored
 * opponents, and lets the player start only the next unplayed match. Progress lives in
 * PlayerPrefs: InterWON counts matches won and InterMatch1 to InterMatch4 hold opponent indices.
 * Choosing a match writes Oponent and InterPlayingMatch before loading the match scene. The match
 * slots react to a mouse-button press, while New and Back use the touch pattern of pressing on
 * Began and acting on Ended.
 */
using UnityEngine;

[System.Serializable]
public class InterTour : MonoBehaviour
{
	public virtual void Start()
	{
		// This marks a tournament as in progress; the New button sets the flag back to 0.
		PlayerPrefs.SetInt("InterTour", 1);
		Debug.Log("InterTour" + PlayerPrefs.GetInt("InterTour"));
		PlayerPrefs.GetInt("Player");
		PlayerPrefs.GetInt("ScoreLocal");
		PlayerPrefs.GetInt("ScoreVisit");
		Debug.Log("L" + PlayerPrefs.GetInt("ScoreLocal"));
		Debug.Log("V" + PlayerPrefs.GetInt("ScoreVisit"));
		// Player and InterMatch1 to InterMatch4 must already be valid indices into PTeam and
		// OTeam; a missing key reads as 0, which picks the first texture.
		playerTeamTexture1.texture = PTeam[PlayerPrefs.GetInt("Player")];
		playerTeamTexture2.texture = PTeam[PlayerPrefs.GetInt("Player")];
		playerTeamTexture3.texture = PTeam[PlayerPrefs.GetInt("Player")];
		playerTeamTexture4.texture = PTeam[PlayerPrefs.GetInt("Player")];
		oponentTeamTexture1.texture = OTeam[PlayerPrefs.GetInt("InterMatch1")];
		oponentTeamTexture2.texture = OTeam[PlayerPrefs.GetInt("InterMatch2")];
		oponentTeamTexture3.texture = OTeam[PlayerPrefs.GetInt("InterMatch3")];
		oponentTeamTexture4.texture = OTeam[PlayerPrefs.GetInt("InterMatch4")];
	}

	public virtual void Update()
	{
		// Only the slot numbered InterWON+1 responds. For example, with InterWON at 2 only match3
		// loads the match, and presses on the other slots do nothing.
		if (Input.GetMouseButtonDown(0) && match1.HitTest(Input.mousePosition) && PlayerPrefs.GetInt("InterWON") == 0)
		{
			PlayerPrefs.SetInt("Oponent", PlayerPrefs.GetInt("InterMatch1"));
			// InterPlayingMatch records which of the four slots is being played, from 1 to 4.
			PlayerPrefs.SetInt("InterPlayingMatch", 1);
			if (PlayerPrefs.GetInt("SOUND") == 0)
			{
				audio.PlayOneShot(button_click);
			}
			Application.LoadLevel("Football_match");
		}
		if (Input.GetMouseButtonDown(0) && match2.HitTest(Input.mousePosition) && PlayerPrefs.GetInt("InterWON") == 1)
		{
			PlayerPrefs.SetInt("Oponent", PlayerPrefs.GetInt("InterMatch2"));
			PlayerPrefs.SetInt("InterPlayingMatch", 2);
			if (PlayerPrefs.GetInt("SOUND") == 0)
			{
				audio.PlayOneShot(button_click);
			}
			Application.LoadLevel("Football_match");
		}
		if (Input.GetMouseButtonDown(0) && match3.HitTest(Input.mousePosition) && PlayerPrefs.GetInt("InterWON") == 2)
		{
			PlayerPrefs.SetInt("Oponent", PlayerPrefs.GetInt("InterMatch3"));
			PlayerPrefs.SetInt("InterPlayingMatch", 3);
			if (PlayerPrefs.GetInt("SOUND") == 0)
			{
				audio.PlayOneShot(button_click);
			}
			Application.LoadLevel("Football_match");
		}
		if (Input.GetMouseButtonDown(0) && match4.HitTest(Input.mousePosition) && PlayerPrefs.GetInt("InterWON") == 3)
		{
			PlayerPrefs.SetInt("Oponent", PlayerPrefs.GetInt("InterMatch4"));
			PlayerPrefs.SetInt("InterPlayingMatch", 4);
			if (PlayerPrefs.GetInt("SOUND") == 0)
			{
				audio.PlayOneShot(button_click);
			}
			Application.LoadLevel("Football_match");
		}
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					if (New.HitTest(touch.position))
					{
						New.texture = newSelectors[1];
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
					}
					if (back.HitTest(touch.position))
					{
						back.texture = backSelectors[1];
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
					}
				}
				else if (touch.phase == TouchPhase.Ended)
				{
					// New may show an interstitial, then clears the InterTour flag before
					// returning to tournament selection; Back returns there with the flag still
					// set.
					if (New.HitTest(touch.position))
					{
						if (Heyzap.HZInterstitialAd.isAvailable(string.Empty)) 
						{
							Heyzap.HZInterstitialAd.show(string.Empty);
						}
						PlayerPrefs.SetInt("InterTour", 0);
						Application.LoadLevel("SelectTournament");
					}
					if (back.HitTest(touch.position))
					{
						Application.LoadLevel("SelectTournament");
					}
					// Every ended touch restores both buttons to idle, whether or not it hit one.
					back.texture = backSelectors[0];
					New.texture = newSelectors[0];
				}
			}
		}
	}

	public GUITexture New;

	public GUITexture back;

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

	public Texture2D[] PTeam;

	public Texture2D[] OTeam;

	public AudioClip button_click;
}
