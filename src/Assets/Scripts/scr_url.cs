/*
 * Opens the app's store page for the running platform, using Google Play on Android, Apple's store
 * on iPhone or OSX web player, and a web site otherwise.
 */
using UnityEngine;

public class scr_url : MonoBehaviour {


	public void urlVote()
	{
		if (Application.platform == RuntimePlatform.Android){
			Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_ANDROID_PACKAGE_NAME");
		}else if(Application.platform == RuntimePlatform.IPhonePlayer||Application.platform == RuntimePlatform.OSXWebPlayer){
			Application.OpenURL("https://itunes.apple.com/WebObjects/MZStore.woa/wa/viewSoftware?id=YOUR_APP_STORE_ID&mt=8");
		}else{
			Application.OpenURL ("http://gamestudio.example/");
		}
	}
}
