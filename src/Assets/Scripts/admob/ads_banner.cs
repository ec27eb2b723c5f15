/*
 * Shows a smart-size AdMob banner at bottom centre named defaultBanner, so other scripts can
 * remove it by that name.
 */
using UnityEngine;
using admob;
using UnityEngine.Advertisements;

public class ads_banner : MonoBehaviour {

	// Use this for initialization
	void Start () {

		admob.Admob.Instance().showBannerRelative(admob.AdSize.SmartBanner, admob.AdPosition.BOTTOM_CENTER, 0,"defaultBanner");
	}
	
}
