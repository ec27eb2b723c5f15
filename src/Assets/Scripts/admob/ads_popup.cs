/*
 * Uses the same cadence as Scr_Audio, but without banner removal or audio. Each start bumps
 * ads_ini.adsnum, and on multiples of eight it shows one network's ad, falling back to the other.
 */
using UnityEngine;
using admob;
using UnityEngine.Advertisements;

public class ads_popup : MonoBehaviour {

	// Use this for initialization
	void Start () {
		ads_ini.adsnum++;
		if (ads_ini.adsnum % 8 == 0) {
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
	}
}
