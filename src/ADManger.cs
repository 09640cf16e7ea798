/*
 * Runs banner and interstitial ads through one lazily created component that survives scene loads.
 * Init starts the mobile ad plugin only once a fixed start time has passed and the network is
 * reachable. It then registers interstitial listeners, creates a bottom-centred banner, requests
 * an interstitial and initializes Unity Ads. Interstitials are shown as soon as they load, and
 * ShowInterstitial requests the next one. If Init returns early, OnLevelWasLoaded retries it on
 * each scene load while no banner exists.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class ADManger : MonoBehaviour
{
	bool IsInterstisialsAdReady;

	GoogleMobileAdBanner banner1;

	static string androidBanner = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
	static string androidInterstitial = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
	static string iosBanner = "YOUR_IOS_BANNER_AD_UNIT_ID";
	static string iosInterstitial = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";

	static DateTime showDate = new DateTime (2014, 08, 18);

	public static int ADHight {
		get {
			if (inter.banner1 == null) {
				return 0;
			}
			if(!inter.banner1.IsOnScreen){
				return 0;
			}
			// Scales the banner's pixel height to a 1280-tall reference screen with integer
			// division: a 100 px banner on a 1920 px screen gives 100*1280/1920 = 66.
			int hight=(inter.banner1.height *1280)/Screen.height;
			if (Application.platform == RuntimePlatform.IPhonePlayer && (Screen.height != 1024))
			{
				hight *=2;
			}
			return hight;
		}
	}

	public static string getAdmobBannerId
	{
		get{
			return androidBanner;
		}
	}
	
	private static ADManger _inter;
	/// <summary>
	/// The first access creates the component, so ADHight, Hide and Show also create it.
	/// </summary>
	public static ADManger inter{
		get{
			if(_inter == null)
			{  
				GameObject go = new GameObject();
				
				go.AddComponent<ADManger>();
				DontDestroyOnLoad(go);
				_inter = go.GetComponent<ADManger>();
			}
			return _inter;
		}
	}

	public void Init(){
		if (!isShowDate) {
			return;
		}

		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			Debug.Log ("Not Reachable");
			return;
		}

		Debug.Log ("InitAD");
		GoogleMobileAd.Init();
		GoogleMobileAd.SetBannersUnitID(androidBanner,  iosBanner,string.Empty);
		GoogleMobileAd.SetInterstisialsUnitID(androidInterstitial,iosInterstitial,string.Empty);
		GoogleMobileAd.AddTestDevice("YOUR_TEST_DEVICE_ID");
		
		GoogleMobileAd.controller.addEventListener("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		GoogleMobileAd.controller.addEventListener("on_interstitial_ad_opened",OnInterstisialsOpen);
		banner1 = GoogleMobileAd.CreateAdBanner(TextAnchor.LowerCenter,GADBannerSize.SMART_BANNER);
		GoogleMobileAd.LoadInterstitialAd();

		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}
	void OnLevelWasLoaded(){
		if (banner1 == null) {
			Init();
		}
	}

	public static void ShowInterstitial()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			Debug.Log ("Not Reachable");
			return;
		}
		// Range(0,1000) returns 0 to 999, so only 901 to 999 pass: 99 of 1000 calls.
		if(Advertisement.isReady() && UnityEngine.Random.Range(0,1000) > 900)
		{
			Advertisement.Show();
		}

		GoogleMobileAd.LoadInterstitialAd();
	}

	public static void Hide(){
		if (inter.banner1 != null) {
			inter.banner1.Hide();
		}
	}

	public static void Show(){
		if (inter.banner1 != null) {
			inter.banner1.Show();
		}
	}



	void OnInterstisialsLoaded() {
		IsInterstisialsAdReady= true;
		// Shows every interstitial immediately on load, so calling LoadInterstitialAd is what
		// displays one.
		GoogleMobileAd.ShowInterstitialAd();
	}
	
	void OnInterstisialsOpen() {
		IsInterstisialsAdReady= false;
	}



	public static bool isShowDate {
		get{
			DateTime nowDate = DateTime.Now;
			// A result of zero or less means the start time has been reached.
			if(DateTime.Compare(showDate,nowDate)<=0)
			{
				Debug.Log("Is Show AD Date.");
				return true;
			}
			
			return false;
		}
	}

}
