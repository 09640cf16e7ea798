/*
 * Runs ADManger under xUnit against the engine and ad stubs; xUnit builds a new instance per test,
 * so the constructor first captures console output and resets the singleton field, the ad
 * controller, reachability, platform and screen height. Assertions read ADHight or count lines the
 * stubs print.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ADMangerTests {
	StringWriter log = new StringWriter();

	// As a new game starts.
	public ADMangerTests() {
		Console.SetOut(log);
		typeof(ADManger).GetField("_inter", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		// A fresh controller drops handlers added in earlier tests; addEventListener chains
		// delegates, so old ones would also run on dispatch.
		GoogleMobileAd.controller = new GoogleMobileAdController();
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Application.platform = RuntimePlatform.Android;
		Screen.height = 1920;
	}

	/// <summary>
	/// Splitting on the line gives one more piece than matches, so two matches give three pieces
	/// and a count of two.
	/// </summary>
	int Count(string line) { return log.ToString().Split(line).Length - 1; }

	[Fact]
	public void InitOnline() {
		ADManger.inter.Init();
		Assert.Equal(60, ADManger.ADHight);
		Assert.Equal(1, Count("Interstitial shown"));
	}

	[Fact]
	public void ADHightOnIPhone() {
		Application.platform = RuntimePlatform.IPhonePlayer;
		ADManger.inter.Init();
		Screen.height = 2048;
		// Both heights are set after Init and both expect 112, so ADHight on iPhone does not
		// follow later Screen.height changes.
		Assert.Equal(112, ADManger.ADHight);
		Screen.height = 1024;
		Assert.Equal(112, ADManger.ADHight);
	}

	[Fact]
	public void HideAndShow() {
		ADManger.inter.Init();
		ADManger.Hide();
		Assert.Equal(0, ADManger.ADHight);
		ADManger.Show();
		Assert.Equal(60, ADManger.ADHight);
	}

	[Fact]
	public void ShowInterstitial() {
		ADManger.inter.Init();
		for (int i = 0; i < 1000; i++) ADManger.ShowInterstitial();
		Assert.Equal(1001, Count("Interstitial shown"));
		// 50 to 150 of 1000 calls allows random spread around one video per ten calls.
		Assert.InRange(Count("video shown"), 50, 150);

		Application.internetReachability = NetworkReachability.NotReachable;
		ADManger.ShowInterstitial();
		Assert.EndsWith("Not Reachable", log.ToString().Trim());
	}

	[Fact]
	public void InitOfflineLeavesNoBannerTillSceneLoad() {
		Application.internetReachability = NetworkReachability.NotReachable;
		ADManger.inter.Init();
		Assert.Equal(1, Count("Not Reachable"));
		Application.LoadLevel(1);
		Assert.Equal(0, ADManger.ADHight);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Application.LoadLevel(1);
		Assert.Equal(60, ADManger.ADHight);
	}
}
