/*
 * Mouse-driven team picker with one badge array, indexed 0 to 14. Up and down clicks move
 * p_flag_no. A start click saves the pick, draws four distinct opponents and shows their badges.
 * It then activates group. Clicking the first or second opponent badge saves that opponent and
 * loads "Football_match". Each click check is a separate block, so one click can hit several of
 * them.
 */
using UnityEngine;

public class Tournament1 : MonoBehaviour {

	public Texture2D[] p_Teams;
	static public int i;
	public GUITexture player;
	public GUITexture start;
	public GUITexture P_up;
	public GUITexture P_down;
	public GameObject group;
	public int p_flag_no;
	public GUITexture op_Team1;
	public GUITexture op_Team2;
	public GUITexture op_Team3;
	public GUITexture op_Team4;
	/// <summary>
	/// Typed object, so Random.Range results are stored boxed. Equals compares the boxed int's
	/// value, and the (int) casts unbox it for indexing.
	/// </summary>
	public object rand_Team1 ;
	public object rand_Team2 ;
	public object rand_Team3 ;
	public object rand_Team4 ;
	public void Start() {
		player.texture=p_Teams[p_flag_no];
		print(p_Teams[p_flag_no]);		
		}
	
	public void Update () {
		if (Input.GetMouseButtonDown(0)){
			if (P_up.HitTest(Input.mousePosition)){
				// Capped at 14 to stay inside the 0 to 14 range used for the draws.
				if(p_flag_no<14){
					p_flag_no++;
					print("notEq");
					}
				player.texture=p_Teams[p_flag_no];
				print(p_Teams[p_flag_no]);
				}
			}
		if (Input.GetMouseButtonDown(0)){
			if (P_down.HitTest(Input.mousePosition)){
				if(p_flag_no>0)
				p_flag_no--;
				player.texture=p_Teams[p_flag_no];
				}
			}
		
			if (Input.GetMouseButtonDown(0)){
				if (start.HitTest(Input.mousePosition)){
					PlayerPrefs.SetInt("Player",p_flag_no);
						// Draws over 0 to 14. Each loop retries until the value differs from the
						// player and from earlier draws.
						rand_Team1=Random.Range(0,15);
						while(rand_Team1.Equals(p_flag_no)){
							rand_Team1=Random.Range(0,15);
							Debug.Log("rand_Team1= "+rand_Team1);
						}
						rand_Team2=Random.Range(0,15);
						while(rand_Team2.Equals(p_flag_no) || rand_Team2.Equals(rand_Team1)){
							rand_Team2=Random.Range(0,15);
							Debug.Log("rand_Team2= "+rand_Team2);
						}
						rand_Team3=Random.Range(0,15);	
						while(rand_Team3.Equals(p_flag_no) || rand_Team3.Equals(rand_Team1) || rand_Team3.Equals(rand_Team2)){
							rand_Team3=Random.Range(0,15);
							Debug.Log("rand_Team3= "+rand_Team3);
						}
						rand_Team4=Random.Range(0,15);
						while(rand_Team4.Equals(p_flag_no) || rand_Team4.Equals(rand_Team1) || rand_Team4.Equals(rand_Team2) || rand_Team4.Equals(rand_Team3)){
							rand_Team4=Random.Range(0,15);
							Debug.Log("rand_Team4= "+rand_Team4);
						}
						op_Team1.texture=p_Teams[(int)rand_Team1];
						op_Team2.texture=p_Teams[(int)rand_Team2];
						op_Team3.texture=p_Teams[(int)rand_Team3];
						op_Team4.texture=p_Teams[(int)rand_Team4];
						Debug.Log("PTeam"+p_flag_no);
						// The group is shown only after all four opponent textures are set.
						group.active=true;
					}
					
				}
				
		if (Input.GetMouseButtonDown(0)){
			if (op_Team1.HitTest(Input.mousePosition)){
				// In this code, only op_Team1 and op_Team2 react to clicks.
				PlayerPrefs.SetInt("Oponent",(int)rand_Team1);
				Application.LoadLevel("Football_match");
				}
				
			
			}
			
		if (Input.GetMouseButtonDown(0)){
			if (op_Team2.HitTest(Input.mousePosition)){
				PlayerPrefs.SetInt("Oponent",(int)rand_Team2);
				Application.LoadLevel("Football_match");
				}
			}
		}
}
