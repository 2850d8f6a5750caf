using UnityEngine;

public class ChartboostAds : MonoBehaviour
{

// Use this for initialization
	void Start ()
    {
       // Shows a full-screen ad at the default location each time this scene starts.
       ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}

    // Update is called once per frame
    void Update ()
    {
	}
}
