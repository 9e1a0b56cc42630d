/*
 * On scene start, picks a mode label from PLayerInfo.MODE, starts background music, requests an
 * interstitial once, then shows the banner.
 */
using UnityEngine;

public class Ads : MonoBehaviour {
	string ModeName;
	// Use this for initialization
	void Start () {
		WW.Log.log(ModeName);
	if (PLayerInfo.MODE == 1) 
		{
			ModeName = "ARCADE ";
		}
		else {
			ModeName = "CLASSIC ";
		}
		MusicController.Music.BG_play ();
        // Timer.timer.isreq is shared state, so once any start sets it, later starts skip the
        // request and only show the banner.
        if (!Timer.timer.isreq)
        {
            GoogleMobileAdsScript.advertise.RequestInterstitial();
            Timer.timer.isreq = true;
        }
		GoogleMobileAdsScript.advertise.ShowBanner ();
	}
}
