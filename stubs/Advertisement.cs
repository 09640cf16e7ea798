// Stand-in for Unity Ads: no network; a video is ready once Initialize has been called.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool initialized;
		public static void Initialize(string gameId, bool testMode) { initialized = true; }
		public static bool isReady() { return initialized; }
		public static void Show() { Debug.Log("Unity Ads video shown"); }
	}
}
