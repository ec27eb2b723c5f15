/*
 * Removes the named banner, then every banner, then the named native banner when its scene starts.
 */
using UnityEngine;
using admob;

public class ads_remove : MonoBehaviour {

	// Use this for initialization
	void Start () {

		admob.Admob.Instance().removeBanner("defaultBanner");
		admob.Admob.Instance().removeAllBanner();
		admob.Admob.Instance().removeNativeBanner ("defaultNativeBanner");
	}
	
}
