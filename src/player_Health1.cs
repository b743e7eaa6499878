/*
 * Tracks player health and lives in static fields. Update turns depleted health into a lost life
 * and destroys this object once lives drop below 1. OnGUI draws a health bar laid out for 1280 by
 * 800 and scaled to the current screen. Collisions lower health by an amount set per tag, or raise
 * it for "life_Up". Hits flash a blood overlay briefly.
 */
using System.Collections;
using UnityEngine;

public class player_Health1 : MonoBehaviour {
	/// <summary>
	/// Static fields outlive this object. Start resets curHealth to 100 but leaves lives unchanged.
	/// </summary>
	static public float curHealth = 100;
	public float maxHealth = 100;
	static public int lives = 3;
	public bool showGameOverScreen = true;
	public bool isNotDead = true;
	public GameObject explossion;
	public GameObject player;
	public GUIStyle bgImage;
	public GUIStyle fgImage;
	public GUIStyle text;
	public Transform life_Up;
	public GUITexture blood;
	public GUIText life;
	public GUITexture heart;
	public Texture2D[] heart_array;
	public AudioClip bonus_music;
	public GameObject gameover;
	private float x;
	private float y;
	private Vector2 resolution;
	
	public void Start () {
		resolution=new Vector2(Screen.width, Screen.height);
 		// Scale factors against a 1280 by 800 layout. For example, a width of 1920 gives x = 1.5.
 		x=Screen.width/1280f;
 		y=Screen.height/800f;
		player_Health1.curHealth=100;
		}
	
	public void Update () {
		// Example: at 2 health, a -3 hit gives -1. lives goes from 3 to 2 and health refills to
		// 100.
		if (curHealth <= 0){
			lives-=1;
			curHealth = 100;
			life.text=""+curHealth;
		
			if(lives<1){
				curHealth=0;
				life.text=""+curHealth;
				player = GameObject.Find ("Player");
				Destroy (gameObject);
			}
		}
		
		// Recomputes the scale only when the screen size changes.
		if (Screen.width != resolution.x || Screen.height != resolution.y){
 			resolution=new Vector2(Screen.width, Screen.height);
 			x=resolution.x/1280;
 			y=resolution.y/800;
 		}
	}
	
	public void OnGUI () {
		GUI.Box (new Rect (280*x,55*y, 320*x ,35*y),"", bgImage);
 		// Width is 320 / (max / cur). At curHealth 50 that is 320 / 2 = 160, then multiplied by x.
 		GUI.Box(new Rect(280*x,55*y,(320/(maxHealth/curHealth))*x,35*y),""+curHealth+"/"+maxHealth,fgImage);
	}
	
	/// <summary>
	/// Clamps only the upper bound. Health can drop below zero and is handled in Update.
	/// </summary>
	public void AddjustCurrentHealth(float adj) {
 		curHealth += adj;
 		if (curHealth > maxHealth)
 		curHealth = maxHealth;
 	}
	
	/// <summary>
	/// Returning IEnumerator lets Unity run this as a coroutine, so the blood overlay hides after
	/// the wait.
	/// </summary>
	public IEnumerator OnCollisionEnter(Collision collision) {
    		if(collision.gameObject.tag == "enemyLazer") {
    			AddjustCurrentHealth(-3);
 				life.text=""+curHealth;
 				Destroy (collision.gameObject);
				blood.active=true;
 				yield return new WaitForSeconds (0.7f);
    			blood.active=false;
   				}
   		else if(collision.gameObject.tag == "bossLazer") {
    			AddjustCurrentHealth(-6);
 				life.text=""+curHealth;
 				Destroy (collision.gameObject);
				blood.active=true;
 				// "bossLazer" flashes for 0.1 s, while the other damage tags flash for 0.7 s.
 				yield return new WaitForSeconds (0.1f);
    			blood.active=false;
   				}
   		else if(collision.gameObject.tag == "enemy") {
    			AddjustCurrentHealth(-8);
 				life.text=""+curHealth;
 				Destroy (collision.gameObject);
				blood.active=true;
 				yield return new WaitForSeconds (0.7f);
    			blood.active=false;
   				}
   				
   		else if(collision.gameObject.tag == "tweenPlan") {
    			AddjustCurrentHealth(-10);
 				life.text=""+curHealth;
 				Destroy (collision.gameObject);
				blood.active=true;
 				yield return new WaitForSeconds (0.7f);
    			blood.active=false;
   				}
   			
   		else if(collision.gameObject.tag == "life_Up") {
    			// Adds 20 directly, without the maxHealth clamp in AddjustCurrentHealth. The
    			// collided object is not destroyed here.
    			player_Health1.curHealth=curHealth+20;
 				life.text=""+curHealth;
 				audio.PlayOneShot(bonus_music);
   				}
	}
}
