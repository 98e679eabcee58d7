// Stand-in for the MoPub ad network's plugin (MoPubAds). No ads are served here: each call prints
// what it was asked, and the banner's state is kept.
using System;

public enum MoPubAdPosition {
	BOTTOM_CENTER
}

public static class MoPubAds {

	public const string _RemoveAdPrefs = "RemoveAds";
	public const string _bannerAdUnitId = "banner";
	public const string _interstitialOnStartId = "interstitial-on-start";
	public const string _interstitialOnGpEndId = "interstitial-on-gameplay-end";

	// Where the banner is set up, none while there is no banner.
	public static MoPubAdPosition? bannerPosition;
	public static bool bannerShown;

	public static void initBanner (string adUnitId, MoPubAdPosition position) {
		bannerPosition = position;
		Console.WriteLine ("MoPubAds.initBanner " + adUnitId + " " + position);
	}

	public static void loadAd (string adUnitId) {
		Console.WriteLine ("MoPubAds.loadAd " + adUnitId);
	}

	public static void showBanner () {
		bannerShown = bannerPosition != null;
		Console.WriteLine ("MoPubAds.showBanner");
	}

	public static void showAd (string adUnitId) {
		Console.WriteLine ("MoPubAds.showAd " + adUnitId);
	}

	public static void destroyBanner () {
		bannerPosition = null;
		bannerShown = false;
		Console.WriteLine ("MoPubAds.destroyBanner");
	}
}
