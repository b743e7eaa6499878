/*
 * Lets the player pick their own team and an opponent, each held as an index from 0 to 7 into the
 * team textures and teams_Name. A touch press highlights a button and plays a click when SOUND is
 * 0. A release steps the chosen index, skipping over the other side's index, then refreshes the
 * flag and name. Play saves both indices to PlayerPrefs and loads Football_match, and back loads
 * SelectLeague.
 */
using UnityEngine;
using Heyzap;

[System.Serializable]
public class SpaTeams : MonoBehaviour
{
	
	public Texture2D[] p_Teams;
	public Texture2D[] op_Teams;
	
	public static int i=0;
	public static int j=0;
	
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
	
	/// <summary>
	/// Selected team indices; the step rules below keep them within 0 to 7.
	/// </summary>
	public int p_flag_no = 0;
	public int op_flag_no = 1;     
        
	public static int score;	
	public object getPlayer;
	public object getOponent;
	
	
	public GUITexture play;
	public GUITexture back;
	public Texture2D[] playSelectors;
	public Texture2D[] backSelectors;
	public AudioClip button_click;
	
	void Start () 
	{
		player.texture = p_Teams[p_flag_no];
		oponent.texture = op_Teams[op_flag_no];
		
		Player.text = ""+teams_Name[p_flag_no];
		Oponent.text = ""+teams_Name[op_flag_no];
		// Shows a Heyzap interstitial ad on entry if one is available.
		if(HZInterstitialAd.isAvailable(""))
		HZInterstitialAd.show("");
	}
	void Update () 
	{
	        // Boxed copies of both indices are taken each frame before touches are handled, so
	        // Play saves the indices as they stood at the start of this frame.
	        getPlayer = p_flag_no;
			getOponent = op_flag_no;
		if(Input.touchCount>0)
		{
		       
			foreach (Touch touch in Input.touches) 
			{
					switch(touch.phase)
					{
					
						case TouchPhase.Began:
						if(P_up.HitTest(touch.position))
						{
							P_up.texture = upSelectors[1];
						    if (PlayerPrefs.GetInt("SOUND")==0)
							audio.PlayOneShot(button_click);
						}
						if(P_down.HitTest(touch.position))
						{
							 P_down.texture = downSelectors[1];
							if (PlayerPrefs.GetInt("SOUND")==0)
							audio.PlayOneShot(button_click);
		                }
						if(op_up.HitTest(touch.position))
						{
							 op_up.texture = upSelectors[1];
							if (PlayerPrefs.GetInt("SOUND")==0)
							audio.PlayOneShot(button_click);
		                }
						if(op_down.HitTest(touch.position))
						{
							 op_down.texture = downSelectors[1];
					        if (PlayerPrefs.GetInt("SOUND")==0)
							audio.PlayOneShot(button_click);
		                }
						if(play.HitTest(touch.position))
						{
							 play.texture = playSelectors[1];
					         if (PlayerPrefs.GetInt("SOUND")==0)
							audio.PlayOneShot(button_click);
					    }
						if(back.HitTest(touch.position))
						{
							 back.texture = backSelectors[1];
							if (PlayerPrefs.GetInt("SOUND")==0)
							audio.PlayOneShot(button_click);
			            }
						break;
						
						case TouchPhase.Ended:
						if(P_up.HitTest(touch.position))
						{
							// Up moves one step unless the opponent holds the next index, in which
							// case it jumps two. For example, p 2 and op 3 give p 4, while p 6 and
							// op 7 leave p at 6, because 8 is past the end.
							if(op_flag_no != (p_flag_no+1))
							{
								if(p_flag_no < 7)
								p_flag_no++;
								Debug.Log("notEq");
							}
							else
							{
							if(p_flag_no < 6)
								p_flag_no = p_flag_no + 2;
								Debug.Log("Eq");
							}
							
							player.texture = p_Teams[p_flag_no];
							Player.text = ""+teams_Name[p_flag_no];
							
						}
						if(P_down.HitTest(touch.position))
						{
						// Down mirrors up: with p 3 and op 2 it jumps to 1, and with p 1 and op 0
						// it stays at 1.
						if(op_flag_no != (p_flag_no-1))
							{
								if(p_flag_no > 0)
								p_flag_no--;
							}
							else
							{
							if(p_flag_no > 1)
							{
								p_flag_no = p_flag_no - 2;
								};
							}
							
							player.texture = p_Teams[p_flag_no];
							Player.text = ""+teams_Name[p_flag_no];
						}
                          if(play.HitTest(touch.position))
						  {
                           PlayerPrefs.SetInt("Player",(int)getPlayer);
						   PlayerPrefs.SetInt("Oponent",(int)getOponent);
						   Application.LoadLevel("Football_match");
						  }
						   if(back.HitTest(touch.position))
						    Application.LoadLevel("SelectLeague");
                        
						// The opponent buttons follow the same rules with the roles swapped,
						// skipping over the player's index.
						if(op_up.HitTest(touch.position))
						{
							if(p_flag_no != (op_flag_no+1))
							{
							if(op_flag_no < 7)
								op_flag_no++;
							}
							else
							{
							if(op_flag_no < 6)
							{
								op_flag_no = op_flag_no + 2;
								};
							}
							
							
							oponent.texture = op_Teams[op_flag_no];
							Oponent.text = ""+teams_Name[op_flag_no];
						}
						if(op_down.HitTest(touch.position))
						{
						if(p_flag_no != (op_flag_no-1))
							{
								if(op_flag_no > 0)
								op_flag_no--;
							}
							else
							{
							if(op_flag_no > 1)
							{
								op_flag_no = op_flag_no - 2;
								};
							}
							
							
							oponent.texture = op_Teams[op_flag_no];
							Oponent.text = ""+teams_Name[op_flag_no];
						}
						// All six buttons return to their normal textures on every release,
						// whether or not one was hit.
						back.texture = backSelectors[0];
						play.texture = playSelectors[0];
						P_up.texture = upSelectors[0];
						op_up.texture = upSelectors[0];
						P_down.texture = downSelectors[0];
						op_down.texture = downSelectors[0];
						break;
					 
					}
				}
		}		 
	}
}
