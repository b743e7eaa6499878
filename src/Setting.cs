/*
 * Drives a settings screen with four options. Each option is an index into an array of
 * GUITextures, and only the selected entry is active: time (0 to 2), difficulty (0 to 2), sound (0
 * to 1) and radar (0 to 1). Start restores the indices from PlayerPrefs. Update steps them with
 * next and prev buttons, swapping which entry is active and saving the new index at once under
 * TIME, DIFF, SOUND or RADAR. Touches highlight buttons on press and act on release, and two
 * buttons also answer a mouse click.
 */
using UnityEngine;

[System.Serializable]
public class Setting : MonoBehaviour
{
	
	
	public GUITexture[] time;
	public GUITexture[] Diff;
	public GUITexture[] sound;
	public GUITexture[] radar;
	public GUITexture back;
	
	public GUITexture next1;
	public GUITexture next2;
	public GUITexture next3;
	public GUITexture next4;
	
	public GUITexture prev1;
	public GUITexture prev2;
	public GUITexture prev3;
	public GUITexture prev4;
	
	public Texture2D[] nextSelectors;
	public Texture2D[] prevSelectors;
	public Texture2D[] backSelector;
	
	/// <summary>
	/// Current indices for time, difficulty, sound and radar. Each must stay a valid index into its
	/// array, because Start and Update index with them directly.
	/// </summary>
	public int i;
	public int j;
	public int k=0;
	public int q;
	
	void Start () 
	{
	
		// Start reads the saved preferences back, keeping the inspector values where none is saved,
		// and shows their entries in place of the inspector's.
		time[i].active = false;
		Diff[j].active = false;
		sound[k].active = false;
		radar[q].active = false;
		i = PlayerPrefs.GetInt("TIME",i);
		j = PlayerPrefs.GetInt("DIFF",j);
		k = PlayerPrefs.GetInt("SOUND",k);
		q = PlayerPrefs.GetInt("RADAR",q);
		time[i].active = true;
		Diff[j].active = true;
		sound[k].active = true;
		radar[q].active = true;
		// Writing the values back stores the inspector defaults the first time, so screens that
		// read these keys, such as SOUND, find a value set.
		PlayerPrefs.SetInt("TIME",i);
	    PlayerPrefs.SetInt("DIFF",j);
		PlayerPrefs.SetInt("SOUND",k);
		PlayerPrefs.SetInt("RADAR",q);
		Debug.Log("R"+PlayerPrefs.GetInt("RADAR"));
	}
	
	void Update () 
	{
		 
		// Mouse clicks reach only next4 (radar up) and prev3 (sound down); every other button
		// responds to touch alone.
		if (Input.GetMouseButtonDown(0) && next4.HitTest(Input.mousePosition))
		{
			if(q<1)
			{
			    
				q++;
				radar[q-1].active = false;
				radar[q].active = true;
				PlayerPrefs.SetInt("RADAR",q);
			}
			Debug.Log(PlayerPrefs.GetInt("RADAR"));
		}
		if (Input.GetMouseButtonDown(0) && prev3.HitTest(Input.mousePosition))
		{
			if(k >= 1)
			{
				k--;
				sound[k+1].active = false;
				sound[k].active = true;
				PlayerPrefs.SetInt("SOUND",k);
			}
			Debug.Log(PlayerPrefs.GetInt("SOUND"));
		}
		
		if(Input.touchCount>0)
		{
		       
			foreach (Touch touch in Input.touches) 
			{
					switch(touch.phase)
					{
					
						case TouchPhase.Began:
						if(next1.HitTest(touch.position))
						next1.texture = nextSelectors[1];
						
						if(next2.HitTest(touch.position))
						next2.texture = nextSelectors[1];
						
						if(next3.HitTest(touch.position))
						next3.texture = nextSelectors[1];
						
						if(next4.HitTest(touch.position))
						next4.texture = nextSelectors[1];
						 
						 
						if(prev1.HitTest(touch.position))
						prev1.texture = prevSelectors[1];
						
						if(prev2.HitTest(touch.position))
						prev2.texture = prevSelectors[1];
						
						if(prev3.HitTest(touch.position))
						prev3.texture = prevSelectors[1];
						
						if(prev4.HitTest(touch.position))
						prev4.texture = prevSelectors[1];
						
						if(back.HitTest(touch.position))
						back.texture = backSelector[1];
						break;
						
						// On release, each button still under the finger steps its index. For
						// example, with i at 1, next1 sets i to 2, hides time[1], shows time[2]
						// and saves TIME as 2; with i already at 2, nothing changes.
						case TouchPhase.Ended:
						if(next1.HitTest(touch.position))
						if(i < 2)
						{
							i++;
							time[i-1].active = false;
							time[i].active = true;
							PlayerPrefs.SetInt("TIME",i);
						}
						if(prev1.HitTest(touch.position))
						if(i >= 1)
						{
							i--;
							time[i+1].active = false;
							time[i].active = true;
							PlayerPrefs.SetInt("TIME",i);
						}
						if(next2.HitTest(touch.position))
						if(j < 2)
						{
							j++;
							Diff[j-1].active = false;
							Diff[j].active = true;
							PlayerPrefs.SetInt("DIFF",j);
						}
						if(prev2.HitTest(touch.position))
						if(j >= 1)
						{
							j--;
							Diff[j+1].active = false;
							Diff[j].active = true;
							PlayerPrefs.SetInt("DIFF",j);
						}
						// Sound stops at 1; other screens play their click only when SOUND is 0.
						if(next3.HitTest(touch.position))
						if(k < 1)
						{
							k++;
							sound[k-1].active = false;
							sound[k].active = true;
							PlayerPrefs.SetInt("SOUND",k);
						}
						if(prev3.HitTest(touch.position))
						if(k >= 1)
						{
							k--;
							sound[k+1].active = false;
							sound[k].active = true;
							PlayerPrefs.SetInt("SOUND",k);
						}
						if(next4.HitTest(touch.position))
						if(q < 1)
						{
							q++;
							radar[q-1].active = false;
							radar[q].active = true;
							PlayerPrefs.SetInt("RADAR",q);
						}
						if(prev4.HitTest(touch.position))
						if(q >= 1)
						{
							q--;
							radar[q+1].active = false;
							radar[q].active = true;
							PlayerPrefs.SetInt("RADAR",q);
						}
						if(back.HitTest(touch.position))
						{
						Application.LoadLevel("MainMenu");
						}
						 // Every ended touch restores the normal textures, whichever button was
						 // hit, so a press that slides off a button still clears its highlight.
						 next1.texture = nextSelectors[0];
						 next2.texture = nextSelectors[0];
						 next3.texture = nextSelectors[0];
						 next4.texture = nextSelectors[0];
						 
						 prev1.texture = prevSelectors[0];
						 prev2.texture = prevSelectors[0];
						 prev3.texture = prevSelectors[0];
						 prev4.texture = prevSelectors[0];
						 
						 back.texture = backSelector[0];
						break;
					 
					}
				}
		}	 
	}
}
