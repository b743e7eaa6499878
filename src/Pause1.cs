/*
 * Provides the same pause overlay as Pause, with its own static isPaused flag, a pressed texture
 * for the pause button itself and no ad request when pausing. Touches press on Began and act on
 * Ended. The pause coroutine waits 0.2 seconds before setting Time.timeScale to 0, and Resume or
 * Quit set it back to 1 and move the window to y 1.5.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Pause1 : MonoBehaviour
{
	public virtual void Start()
	{
		pasuseWindow.active = false;
		pasuseWindow.transform.position = new Vector3(0.5f, 1.5f, 0.0f);
		// The static flag keeps its value across scene loads, so Start clears it.
		Pause1.isPaused = false;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					if (pause.HitTest(touch.position))
					{
						// Clicks here follow the SOUND preference, with 0 playing them.
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
						pause.texture = pauseSelectors[1];
					}
					else if (resume.HitTest(touch.position))
					{
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
						resume.texture = resumeSelectors[1];
					}
					else if (quit.HitTest(touch.position))
					{
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
						quit.texture = quitSelectors[1];
					}
				}
				else if (touch.phase == TouchPhase.Ended)
				{
					if (pause.HitTest(touch.position))
					{
						// Once paused, further pause taps start no new coroutine.
						if (!Pause1.isPaused)
						{
							StartCoroutine(PauseMenu());
						}
					}
					else if (resume.HitTest(touch.position))
					{
						// Resume has to put timeScale back to 1 because PauseMenu set it to 0 and
						// nothing else in this script raises it again.
						Time.timeScale = 1.0f;
						Pause1.isPaused = false;
						pasuseWindow.active = false;
						pasuseWindow.transform.position = new Vector3(0.5f, 1.5f, 0.0f);
					}
					else if (quit.HitTest(touch.position))
					{
						Time.timeScale = 1.0f;
						Pause1.isPaused = false;
						pasuseWindow.active = false;
						pasuseWindow.transform.position = new Vector3(0.5f, 1.5f, 0.0f);
						// timeScale is global, so it is restored before loading MainMenu;
						// otherwise the next scene would start frozen.
						Application.LoadLevel("MainMenu");
					}
					// Every ended touch restores all three buttons to idle, whether or not it hit
					// one.
					pause.texture = pauseSelectors[0];
					resume.texture = resumeSelectors[0];
					quit.texture = quitSelectors[0];
				}
			}
		}
	}

	public virtual IEnumerator PauseMenu()
	{
		pasuseWindow.active = true;
		pasuseWindow.transform.position = new Vector3(0.5f, 0.5f, 0.0f);
		yield return new WaitForSeconds(0.2f);
		// Resume or Quit inside the wait has hidden the window again, so time keeps running.
		if (!pasuseWindow.active)
		{
			yield break;
		}
		Time.timeScale = 0.0f;
		Pause1.isPaused = true;
		Debug.Log("Time" + Pause1.isPaused);
	}

	public GUITexture pause;

	public GUITexture resume;

	public GUITexture quit;

	public Texture2D[] pauseSelectors;

	public Texture2D[] resumeSelectors;

	public Texture2D[] quitSelectors;

	public GameObject pasuseWindow;

	[System.NonSerialized]
	public static bool isPaused = false;

	public AudioClip button_click;
}
