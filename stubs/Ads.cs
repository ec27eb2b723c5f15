// Stand-ins for Unity Ads (UnityEngine.Advertisements) and the AdMob plug-in (namespace admob): no network, they print what they would show or remove.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool initialized;

		public static void Initialize (string gameId) {
			initialized = true;
			Console.WriteLine ("Unity Ads: initialised " + gameId);
		}

		/// <summary>
		/// Ready as soon as Initialize has run, whereas Unity Ads reports ready only once an ad has
		/// been loaded over the network.
		/// </summary>
		public static bool IsReady () {
			return initialized;
		}

		public static void Show (string placementId) {
			if (initialized)
				Console.WriteLine ("Unity Ads: " + placementId + " shown");
		}
	}
}

namespace admob {
	public enum AdSize { SmartBanner }

	public enum AdPosition { BOTTOM_CENTER }

	public class Admob {
		static Admob instance = new Admob ();
		bool interstitialLoaded;
		List<string> banners = new List<string> ();

		public static Admob Instance () {
			return instance;
		}

		public void initAdmob (string bannerID, string interstitialID) {
			Console.WriteLine ("AdMob: initialised " + bannerID + ", " + interstitialID);
		}

		public void loadInterstitial () {
			interstitialLoaded = true;
		}

		public bool isInterstitialReady () {
			return interstitialLoaded;
		}

		public void showInterstitial () {
			if (interstitialLoaded)
				Console.WriteLine ("AdMob: interstitial shown");
			interstitialLoaded = false;
		}

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string instanceName) {
			banners.Add (instanceName);
			Console.WriteLine ("AdMob: banner " + instanceName + " shown, " + size + " at " + position);
		}

		public void removeBanner (string instanceName) {
			if (banners.Remove (instanceName))
				Console.WriteLine ("AdMob: banner " + instanceName + " removed");
		}

		public void removeAllBanner () {
			foreach (var name in banners.ToArray ())
				removeBanner (name);
		}

		public void removeNativeBanner (string instanceName) {
			removeBanner (instanceName);
		}
	}
}
