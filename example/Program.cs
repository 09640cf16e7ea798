// Plays the engine's and the game's part.
using System;
using UnityEngine;

class Program {
	static void Main(string[] args) {
		// Positional arguments: screen height, a RuntimePlatform name matched case-sensitively by
		// Enum.Parse, then the word offline; a malformed number or name throws.
		if (args.Length > 0) Screen.height = int.Parse(args[0]);
		if (args.Length > 1) Application.platform = Enum.Parse<RuntimePlatform>(args[1]);
		if (args.Length > 2 && args[2] == "offline") Application.internetReachability = NetworkReachability.NotReachable;
		ADManger.inter.Init();
		Debug.Log("Banner unit id: " + ADManger.getAdmobBannerId);
		Debug.Log("ADHight: " + ADManger.ADHight);
		ADManger.Hide();
		Debug.Log("ADHight after Hide: " + ADManger.ADHight);
		ADManger.Show();
		ADManger.ShowInterstitial();
		// The stub loads no scene and only calls OnLevelWasLoaded on kept objects.
		Application.LoadLevel(1);
		Debug.Log("ADHight after scene load: " + ADManger.ADHight);
	}
}
