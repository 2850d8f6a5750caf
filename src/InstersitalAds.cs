/*
 * Shows a Heyzap interstitial when the scene starts, but only if one is ready.
 */
using UnityEngine;



public class InstersitalAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
         
        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();
        }
	}
    
}
