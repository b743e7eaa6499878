/*
 * Runs the main menu. Awake starts the Heyzap SDK, and Start plays or stops the menu music
 * according to the SOUND preference. Taps on the four buttons lead to the league picker, the
 * tournament picker, the settings scene or an external store page. On Android, Escape starts a
 * short timer that arms a quit flag, so the app exits on a later frame when Escape is down again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainMenu : MonoBehaviour
{
	public virtual void Awake()
	{
		Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", 0);
	}

	public virtual void Start()
	{
		// SOUND 0 means sound on and 1 means off; any other value leaves the audio source as it
		// was.
		if (PlayerPrefs.GetInt("SOUND") == 0)
		{
			audio.Play();
		}
		else if (PlayerPrefs.GetInt("SOUND") == 1)
		{
			audio.Stop();
		}
	}

	public virtual void Update()
	{
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
			// Each frame the key is held starts another coroutine. The first press only schedules
			// quit, and Quit runs on a frame where Escape is down and quit has already become
			// true, at least 0.4 seconds later.
			StartCoroutine(set_quit_after_delay());
			if (quit)
			{
				Application.Quit();
			}
		}
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					if (quickMatch.HitTest(touch.position))
					{
						quickMatch.texture = quickSelectors[1];
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
					}
					if (tournament.HitTest(touch.position))
					{
						tournament.texture = tourSelectors[1];
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
					}
					if (settings.HitTest(touch.position))
					{
						settings.texture = setngSelectors[1];
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
					}
					if (moregames.HitTest(touch.position))
					{
						moregames.texture = moreSelectors[1];
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
					}
				}
				else if (touch.phase == TouchPhase.Ended)
				{
					if (quickMatch.HitTest(touch.position))
					{
						Application.LoadLevel("SelectLeague");
					}
					if (tournament.HitTest(touch.position))
					{
						Application.LoadLevel("SelectTournament");
					}
					if (settings.HitTest(touch.position))
					{
						Application.LoadLevel("Settings");
					}
					if (moregames.HitTest(touch.position))
					{
						// This opens the publisher's store page through the system, leaving the
						// menu scene loaded.
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
					}
					// Every ended touch restores all four buttons to idle, whether or not it hit
					// one.
					quickMatch.texture = quickSelectors[0];
					tournament.texture = tourSelectors[0];
					settings.texture = setngSelectors[0];
					moregames.texture = moreSelectors[0];
				}
			}
		}
	}

	public virtual IEnumerator set_quit_after_delay()
	{
		yield return new WaitForSeconds(0.4f);
		quit = true;
	}

	public GUITexture quickMatch;

	public GUITexture tournament;

	public GUITexture settings;

	public GUITexture moregames;

	public Texture2D[] quickSelectors;

	public Texture2D[] tourSelectors;

	public Texture2D[] setngSelectors;

	public Texture2D[] moreSelectors;

	public bool quit = false;

	public AudioClip button_click;
}
