using UnityEngine;
using GoogleMobileAds.Api;
using System;

/// <summary>
/// Static wrapper that holds one banner and one interstitial for the whole app. The interstitial
/// handlers drive the "banner_timer" object's loading display.
/// </summary>
public class mod_admob
{

	static string key = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	static string FullScreenkey = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
	private static BannerView bannerView;
	private static bool need_show;

	private static InterstitialAd interstitial;
	private static banner_timer timer;

	public static void init_ads(string xkey = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX")
	{
		// Needs an active scene object named "banner_timer" that has a banner_timer component.
		// Otherwise Find returns null and GetComponent throws.
		timer = GameObject.Find ("banner_timer").GetComponent<banner_timer> ();
		key = xkey;
	}

	public static void init_Fullads(string xkey = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY")
	{
		timer = GameObject.Find ("banner_timer").GetComponent<banner_timer> ();
		FullScreenkey = xkey;

		// Starts loading an interstitial at once, so one is likely ready by the first
		// ShowFullScreen.
		RequestInterstitial ();
	}

	public static void RequestInterstitial()
	{
		string adUnitId = FullScreenkey;
		Debug.Log ("ads id:" + adUnitId);
		// The previous ad is destroyed before being replaced, so its native resources are released
		// and its handlers stop firing.
		if (interstitial != null) {
			interstitial.Destroy ();
		
		}
		interstitial = new InterstitialAd (adUnitId);

		// Called when an ad request has successfully loaded.
		interstitial.OnAdLoaded += HandleAdLoadedFullScreen;
		// Called when an ad request failed to load.
		interstitial.OnAdFailedToLoad += HandleAdFailedToLoadFullscreen;
		// Called when an ad is shown.
		interstitial.OnAdOpening += HandleAdOpened;
		// Called when the ad is closed.
		interstitial.OnAdClosed += HandleAdClosedFullScreen;

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}

	public static void ShowBanner(bool isDown=true)
	{	
		// A banner is created only once. Later calls just re-show it, so isDown matters only on
		// the first call.
		if (bannerView != null) {
		
			bannerView.Show ();
			return;
		}

		if (isDown) {
			string adUnitId = key;
			Debug.Log ("ads id:" + adUnitId);
			// Create a smart banner at the bottom of the screen.
			bannerView = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
			// Create an empty ad request.
			AdRequest request = new AdRequest.Builder ().Build ();
			// Register for ad events.
			bannerView.OnAdLoaded += HandleAdLoaded;
			bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
			bannerView.OnAdOpening += HandleAdOpened;
			bannerView.OnAdClosed += HandleAdClosed;
			// Load a banner ad.
			bannerView.LoadAd (request);

			Debug.Log ("Requested Banner Ad");
		} else {
			
			string adUnitId = key;

			// Create a smart banner at the top of the screen.
			bannerView = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Top);
			// Create an empty ad request.
			AdRequest request = new AdRequest.Builder ().Build ();
			// Register for ad events.
			bannerView.OnAdLoaded += HandleAdLoaded;
			bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
			bannerView.OnAdOpening += HandleAdOpened;
			bannerView.OnAdClosed += HandleAdClosed;
			// Load a banner ad.
			bannerView.LoadAd (request);

			Debug.Log ("Requested Banner Ad");
		}
	}


	public static void HideBanner ()
	{
		if (bannerView != null) {
			bannerView.Hide ();
		}
	}

	public static void ShowFullScreen()
	{
		// Precondition: init_Fullads or RequestInterstitial has run, or interstitial is null and
		// this throws. If the ad is not loaded yet, the request is remembered in need_show and a
		// fresh load starts.
		if (interstitial.IsLoaded ()) {
			interstitial.Show();
		} else {
			Debug.Log ("admob event full screen not ready");
			need_show = true;
			RequestInterstitial ();
		}
	}

	public static void ShowFullScreenNow()
	{
		// No IsLoaded check here, so the caller must know an ad is ready.
		interstitial.Show();
	}

	public static void didFailToLoadInterstitialEvent(string message)
	{
		Debug.Log ("Admob XXXXXXX "+message);
		dradefen_ads_lib.ads_init.fail_call_back ();
	}

	// Handle Admob in Banner
	public static void HandleAdLoaded (object sender, EventArgs args)
	{
		Debug.Log ("HandleAdLoaded event received." + args);
	}

	public static void HandleAdOpened (object sender, EventArgs args)
	{
		Debug.Log ("HandleAdOpened event received." + args);
	}

	public static void HandleAdClosing (object sender, EventArgs args)
	{
		Debug.Log ("HandleAdClosing event received." + args);
	}

	public static void HandleAdClosed (object sender, EventArgs args)
	{
		Debug.Log ("HandleAdClosed event received." + args);
	}

	public static void HandleAdLeftApplication (object sender, EventArgs args)
	{
		Debug.Log ("HandleAdLeftApplication event received." + args);
	}

	// Handle Admob Full Screen

	public static void HandleAdLoadedFullScreen (object sender, EventArgs args)
	{
		Debug.Log ("HandleAdLoadedFullScreen event received." + args);
		// need_show is set when a show was asked for before the ad loaded. It is cleared here so
		// it triggers only one show.
		if (need_show == true) {
			Debug.Log ("Show Right now");
			need_show = false;
			timer.showAdmobFull ();
		} else {
			timer.showLoad (false);
			Debug.Log ("Show not Right now!!!");
		}
	}

	public static void HandleAdClosedFullScreen (object sender, EventArgs args)
	{
		Debug.Log ("HandleAdClosedFullScreen event received." + args);
		timer.showLoad (false);
		// An interstitial can be shown only once. After it closes it is dropped and the next one
		// requested, so one is ready for the next show.
		interstitial.Destroy ();
		interstitial = null;
		RequestInterstitial ();
	}

	public static void HandleAdFailedToLoadFullscreen(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log ("Interstitial Failed to load: " + args.Message);
		timer.showLoad (false);
	}

	public static void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log ("Banner Failed to load: " + args.Message);
	}

}
