// Stand-in for the AdMob Android ads plugin (not its code): shows no ad and calls no network. It keeps whether
// a banner is up and whether an interstitial was requested (then it is ready) and how often one was shown.
using UnityEngine;

public enum AdMobAndroidAd { BANNER }

public enum AdMobAdPlacement { BOTTOM_CENTER }

public static class AdMobAndroid
{
	public static bool BannerUp { get; private set; }
	public static bool InterstitialRequested { get; private set; }
	public static int InterstitialsShown { get; private set; }

	public static void Reset() { BannerUp = InterstitialRequested = false; InterstitialsShown = 0; }

	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		BannerUp = true;
		Engine.Log("ad: banner shown");
	}

	public static void destroyBanner()
	{
		if (BannerUp) Engine.Log("ad: banner removed");
		BannerUp = false;
	}

	public static void requestInterstital(string adUnitId)
	{
		InterstitialRequested = true;
		Engine.Log("ad: interstitial requested");
	}

	public static bool isInterstitalReady() { return InterstitialRequested; }

	public static void displayInterstital()
	{
		if (!InterstitialRequested) return;
		InterstitialsShown++;
		Engine.Log("ad: interstitial shown");
	}
}
