/*
 * Drives a two-team picker where touches on the up and down arrows step the player's and the
 * opponent's team index through a shared range. Each change refreshes the matching flag texture
 * and name label, and Play stores both indices in PlayerPrefs before loading the match scene. A
 * touch that begins on a button only swaps it to its pressed texture and plays a click. The action
 * itself runs when the touch ends, after which every button goes back to its idle texture. Start
 * shows an interstitial ad when one is available.
 */
using UnityEngine;

[System.Serializable]
public class InterTeams : MonoBehaviour
{
	public virtual void Start()
	{
		// Start assumes p_flag_no and op_flag_no are valid indices into p_Teams, op_Teams and
		// teams_Name; with the initial values 0 and 1, each array needs at least two entries.
		player.texture = p_Teams[p_flag_no];
		oponent.texture = op_Teams[op_flag_no];
		Player.text = string.Empty + teams_Name[p_flag_no];
		Oponent.text = string.Empty + teams_Name[op_flag_no];
		if (Heyzap.HZInterstitialAd.isAvailable(string.Empty)) 
		{
			Heyzap.HZInterstitialAd.show(string.Empty);
		}
	}

	public virtual void Update()
	{
		// These are boxed copies taken at the start of the frame, so a Play release in the same
		// frame as an arrow release saves the indices from before that arrow's change.
		getPlayer = p_flag_no;
		getOponent = op_flag_no;
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began)
				{
					if (P_up.HitTest(touch.position))
					{
						P_up.texture = upSelectors[1];
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
					}
					if (P_down.HitTest(touch.position))
					{
						P_down.texture = downSelectors[1];
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
					}
					if (op_up.HitTest(touch.position))
					{
						op_up.texture = upSelectors[1];
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
					}
					if (op_down.HitTest(touch.position))
					{
						op_down.texture = downSelectors[1];
						if (PlayerPrefs.GetInt("SOUND") == 0)
						{
							audio.PlayOneShot(button_click);
						}
					}
					if (play.HitTest(touch.position))
					{
						play.texture = playSelectors[1];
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
					if (P_up.HitTest(touch.position))
					{
						// Stepping up skips the opponent's index so both sides never show the same
						// team: p=3 with op=4 jumps to 5. The caps 14 and 13 keep the index at or
						// below 14, so the arrays need 15 entries. When the skip would pass 14
						// (p=13, op=14), the index stays where it is.
						if (op_flag_no != p_flag_no + 1)
						{
							if (p_flag_no < 14)
							{
								p_flag_no++;
							}
							Debug.Log("notEq");
						}
						else
						{
							if (p_flag_no < 13)
							{
								p_flag_no += 2;
							}
							Debug.Log("Eq");
						}
						player.texture = p_Teams[p_flag_no];
						Player.text = string.Empty + teams_Name[p_flag_no];
					}
					if (P_down.HitTest(touch.position))
					{
						// This mirrors the up rule: p=5 with op=4 drops to 3, while p=1 with op=0
						// cannot skip below 0 and stays at 1.
						if (op_flag_no != p_flag_no - 1)
						{
							if (p_flag_no > 0)
							{
								p_flag_no--;
							}
						}
						else if (p_flag_no > 1)
						{
							p_flag_no -= 2;
						}
						player.texture = p_Teams[p_flag_no];
						Player.text = string.Empty + teams_Name[p_flag_no];
					}
					if (play.HitTest(touch.position))
					{
						// The casts unbox the frame-start copies; these are the same keys
						// InterTour reads for the player's team and writes for the opponent.
						PlayerPrefs.SetInt("Player", (int)getPlayer);
						PlayerPrefs.SetInt("Oponent", (int)getOponent);
						Application.LoadLevel("Football_match");
					}
					if (back.HitTest(touch.position))
					{
						Application.LoadLevel("SelectLeague");
					}
					if (op_up.HitTest(touch.position))
					{
						// The opponent arrows apply the same skip rule with the roles swapped:
						// op=6 with p=7 going up lands on 8.
						if (p_flag_no != op_flag_no + 1)
						{
							if (op_flag_no < 14)
							{
								op_flag_no++;
							}
						}
						else if (op_flag_no < 13)
						{
							op_flag_no += 2;
						}
						oponent.texture = op_Teams[op_flag_no];
						Oponent.text = string.Empty + teams_Name[op_flag_no];
					}
					if (op_down.HitTest(touch.position))
					{
						if (p_flag_no != op_flag_no - 1)
						{
							if (op_flag_no > 0)
							{
								op_flag_no--;
							}
						}
						else if (op_flag_no > 1)
						{
							op_flag_no -= 2;
						}
						oponent.texture = op_Teams[op_flag_no];
						Oponent.text = string.Empty + teams_Name[op_flag_no];
					}
					// Every ended touch resets all six buttons to idle, whether or not it hit one.
					back.texture = backSelectors[0];
					play.texture = playSelectors[0];
					P_up.texture = upSelectors[0];
					op_up.texture = upSelectors[0];
					P_down.texture = downSelectors[0];
					op_down.texture = downSelectors[0];
				}
			}
		}
	}

	public Texture2D[] p_Teams;

	public Texture2D[] op_Teams;

	[System.NonSerialized]
	public static int i;

	[System.NonSerialized]
	public static int j;

	public GUITexture player;

	public GUITexture oponent;

	public string[] teams_Name;

	public GUIText Player;

	public GUIText Oponent;

	public GUITexture P_up;

	public GUITexture P_down;

	public GUITexture op_up;

	public GUITexture op_down;

	public Texture2D[] upSelectors;

	public Texture2D[] downSelectors;

	public int p_flag_no = 0;

	public int op_flag_no = 1;

	[System.NonSerialized]
	public static int score;

	public object getPlayer;

	public object getOponent;

	public GUITexture play;

	public GUITexture back;

	public Texture2D[] playSelectors;

	public Texture2D[] backSelectors;

	public AudioClip button_click;
}
