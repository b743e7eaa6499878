/*
 * Lets the player pick a league. A mouse-button press on one of three buttons stores that league's
 * number (1, 2 or 3) under League in PlayerPrefs and loads its team scene. Back returns to
 * MainMenu, and Start shows a banner ad at the top.
 */
using UnityEngine;

[System.Serializable]
public class SelectLeague : MonoBehaviour
{
	public virtual void Start()
	{
		showBannerAd();
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0) && ENG.HitTest(Input.mousePosition))
		{
			// These league clicks play regardless of the SOUND preference, unlike the Back
			// button's click.
			audio.PlayOneShot(button_click);
			PlayerPrefs.SetInt("League", 1);
			Application.LoadLevel("EngTeam");
		}
		if (Input.GetMouseButtonDown(0) && SPA.HitTest(Input.mousePosition))
		{
			audio.PlayOneShot(button_click);
			PlayerPrefs.SetInt("League", 2);
			Application.LoadLevel("SpaTeam");
		}
		if (Input.GetMouseButtonDown(0) && INT.HitTest(Input.mousePosition))
		{
			audio.PlayOneShot(button_click);
			PlayerPrefs.SetInt("League", 3);
			Application.LoadLevel("IntTeam");
		}
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					// Back follows the pattern of pressing on Began and acting on Ended; the Ended
					// branch restores its idle texture for every released touch.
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
					if (back.HitTest(touch.position))
					{
						Application.LoadLevel("MainMenu");
					}
					back.texture = backSelectors[0];
				}
			}
		}
	}

	public virtual void showBannerAd()
	{
		var options = new Heyzap.HZBannerShowOptions();
		options.Position = "top";
		Heyzap.HZBannerAd.ShowWithOptions(options);
	}

	public GUITexture ENG;

	public GUITexture SPA;

	public GUITexture INT;

	public GUITexture back;

	public Texture2D[] backSelectors;

	public AudioClip button_click;
}
