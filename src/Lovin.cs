using UnityEngine;

public class Lovin : MonoBehaviour {
	void Awake()
	{
		// The SDK is initialised here before the RemoveAds check in Start.
		AppLovin.InitializeSdk();
		AppLovin.SetUnityAdListener("AppLovin");	
	}
	// Use this for initialization
	void Start () {
		
        // Ads are set up only while RemoveAds is 0, and a missing key also reads as 0.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
            AppLovin.InitializeSdk();
            AppLovin.PreloadInterstitial();
        }

    }
	
	// Update is called once per frame
	void Update () {
	
	}

	private void onAppLovinEventReceived(string ev)
	{
			Debug.Log ("AppLovin Event Recieved : " + ev);
			// Events are matched by substring, except the load failure, which needs an exact
			// match.
			if (ev.Contains ("DISPLAYEDINTER")) {
			} else if (ev.Contains ("HIDDENINTER")) {
				// An interstitial ad was hidden. Pre-load the next ad.
				AppLovin.PreloadInterstitial ();
			} else if (ev.Contains ("LOADEDINTER")) {
				// An interstitial ad was successfully loaded.
				// CAN SHOW INTERSTITIAL NOW IF YOU WISH TO
				Debug.Log ("AppLovin is loaded");
			} else if (string.Equals (ev, "LOADINTERFAILED")) {
				// An interstitial ad failed to load.
			}
	}
}
