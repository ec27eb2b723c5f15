/*
 * Sets up Unity Ads and AdMob for Android or iPhone and preloads an AdMob interstitial; other
 * platforms get no ad setup.
 */
using UnityEngine;
using admob;
using UnityEngine.Advertisements;

public class ads_ini : MonoBehaviour {



	// Use this for initialization
	void Start () {

		

		if (Application.platform == RuntimePlatform.Android){

			Advertisement.Initialize("YOUR_UNITY_ADS_ANDROID_GAME_ID");
			admob.Admob.Instance().initAdmob ("YOUR_ADMOB_ANDROID_BANNER_ID", "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID");
			admob.Admob.Instance().loadInterstitial(); 

		}else if(Application.platform == RuntimePlatform.IPhonePlayer){
			
			admob.Admob.Instance().initAdmob ("YOUR_ADMOB_IOS_BANNER_ID","YOUR_ADMOB_IOS_INTERSTITIAL_ID");
			admob.Admob.Instance().loadInterstitial();
			Advertisement.Initialize("YOUR_UNITY_ADS_IOS_GAME_ID");
		}
	
	}
	/// <summary>
	/// Shared ad counter. Starting at 5, the third counted scene reaches 8 and shows the first ad.
	/// </summary>
	public static int adsnum=5;
}
