using UnityEngine;

/// <summary>
/// Receives the showads message that Pause sends and shows an interstitial when one is ready.
/// </summary>
[System.Serializable]
public class HeyzAp : MonoBehaviour
{
	public virtual void showads()
	{
		if (Heyzap.HZInterstitialAd.isAvailable())
		{
			Heyzap.HZInterstitialAd.show();
		}
	}
}
