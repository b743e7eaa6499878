/*
 * Manages an in-match pause overlay. The pause button shows a window and, after a 0.2 second
 * delay, freezes time with Time.timeScale 0 and sets the public static isPaused flag. Resume
 * restores time and hides the window, and Quit does the same and then loads the main menu. The
 * window is hidden by deactivating it and moving it to y 1.5, and shown by moving it to y 0.5.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Pause : MonoBehaviour
{
	public virtual void Start()
	{
		pasuseWindow.active = false;
		pasuseWindow.transform.position = new Vector3(0.5f, 1.5f, 0.0f);
		// isPaused is static and keeps its value across scene loads, so Start clears it.
		Pause.isPaused = false;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					// The three buttons are checked as an else-if chain, so one touch triggers at
					// most one of them.
					if (pause.HitTest(touch.position))
					{
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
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
						if (!Pause.isPaused)
						{
							// Checking isPaused means that, once time is frozen, further pause
							// taps start no new coroutine.
							StartCoroutine(PauseMenu());
						}
					}
					else if (resume.HitTest(touch.position))
					{
						Time.timeScale = 1.0f;
						Pause.isPaused = false;
						pasuseWindow.active = false;
						pasuseWindow.transform.position = new Vector3(0.5f, 1.5f, 0.0f);
					}
					else if (quit.HitTest(touch.position))
					{
						Time.timeScale = 1.0f;
						Pause.isPaused = false;
						pasuseWindow.active = false;
						pasuseWindow.transform.position = new Vector3(0.5f, 1.5f, 0.0f);
						Application.LoadLevel("MainMenu");
					}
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
		// WaitForSeconds counts scaled time, so the wait has to come before timeScale drops to 0;
		// a wait placed after that would never finish.
		yield return new WaitForSeconds(0.2f);
		// Resume or Quit inside the wait has hidden the window again, so time keeps running.
		if (!pasuseWindow.active)
		{
			yield break;
		}
		Time.timeScale = 0.0f;
		Pause.isPaused = true;
		Debug.Log("Time" + Pause.isPaused);
		// Sends showads to the object named HeyzAp; DontRequireReceiver keeps this from raising an
		// error when no component there handles it.
		GameObject.Find("HeyzAp").SendMessage("showads", SendMessageOptions.DontRequireReceiver);
	}

	public GUITexture pause;

	public GUITexture resume;

	public GUITexture quit;

	public Texture2D[] resumeSelectors;

	public Texture2D[] quitSelectors;

	public GameObject pasuseWindow;

	[System.NonSerialized]
	public static bool isPaused = false;

	public AudioClip button_click;
}
