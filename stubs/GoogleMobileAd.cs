// Stand-in for the Google Mobile Ad plug-in: no network; ads load at once.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GADBannerSize { SMART_BANNER }

public class GoogleMobileAdBanner {
	public bool IsOnScreen = true;
	public int height { get { return Screen.height <= 400 ? 32 : Screen.height <= 720 ? 50 : 90; } }
	public void Hide() { IsOnScreen = false; }
	public void Show() { IsOnScreen = true; }
}

public class GoogleMobileAdController : Dictionary<string, Action> {
	public void addEventListener(string name, Action handler) { this[name] = ContainsKey(name) ? this[name] + handler : handler; }
	public void dispatch(string name) { if (ContainsKey(name)) this[name](); }
}

public static class GoogleMobileAd {
	public static GoogleMobileAdController controller = new GoogleMobileAdController();
	public static void Init() {}
	public static void SetBannersUnitID(string android, string ios, string wp8) {}
	public static void SetInterstisialsUnitID(string android, string ios, string wp8) {}
	public static void AddTestDevice(string id) {}
	public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) { return new GoogleMobileAdBanner(); }
	public static void LoadInterstitialAd() { controller.dispatch("on_interstitial_ad_loaded"); }

	public static void ShowInterstitialAd() {
		Debug.Log("Interstitial shown");
		controller.dispatch("on_interstitial_ad_opened");
	}
}
