/*
 * Counts this scene start toward the ad cadence shared through ads_ini.adsnum and shows a
 * full-screen ad on every eighth count. It then removes all AdMob banners and pauses or resumes
 * all audio from the saved music setting.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Scr_Audio : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		ads_ini.adsnum++;
		if (ads_ini.adsnum % 8 == 0) {
			// RandomRange(0,10) returns 0 to 9, so half the time Unity Ads is tried first and half
			// the time AdMob is, each falling back to the other.
			if(Random.RandomRange(0,10)<5)
			{
				if (Advertisement.IsReady ()) 
				{
					Advertisement.Show ("video");

				} else 
				{
					admob.Admob.Instance().showInterstitial();
				}	
			}else{
				if (admob.Admob.Instance().isInterstitialReady()) {
					admob.Admob.Instance().showInterstitial();
				} else 
				{
					Advertisement.Show ("video");

				}
			 
			}
			ads_ini.adsnum = 0;
		}
		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance().removeAllBanner();
		admob.Admob.Instance().removeNativeBanner ("defaultNativeBanner");

		
		if (PlayerPrefs.GetInt ("music") == 0) {

			AudioListener.pause = true;
		}
		else {
			AudioListener.pause = false;
		}
	}



}
