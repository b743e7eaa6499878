using UnityEngine;

/// <summary>
/// Half-time overlay that pauses the match until Resume is pressed.
/// </summary>
public class HalfTime : MonoBehaviour {

	
	// Resume
	public GUITexture resume;
	
	// Selector
	public Texture2D[] resumeSelector;
	
	// Init
	public virtual void  Start () 
	{
		// Set it true
		gameObject.active = true;
		
		// Set position to center
		gameObject.transform.position = new Vector3(0.5f,0.5f,0);
		
		// Pause
		Time.timeScale = 0;
		
		// The interstitial is shown after time is already frozen.
		if(Heyzap.HZInterstitialAd.isAvailable())
			Heyzap.HZInterstitialAd.show();

	}
	
	// Update
	public virtual void  Update (){
		
				if(Input.touchCount > 0){
			foreach(Touch touch in Input.touches){
				if(touch.phase == TouchPhase.Began){
					if(resume.HitTest(touch.position))
						resume.texture = resumeSelector[1];
				}
				if(touch.phase == TouchPhase.Ended){
					// Unfreezes time, hides the overlay and moves it above the screen, since y 1.5
					// lies outside the 0..1 viewport.
					if(resume.HitTest(touch.position)){
						// Resume
						Time.timeScale = 1;
						// disable for gaining inhpt
						gameObject.active = false;
						
						// Set position away 
						gameObject.transform.position = new Vector3(0.5f,1.5f,0);
					}
					resume.texture = resumeSelector[0];
				}
			}
		}
		
	}
}
