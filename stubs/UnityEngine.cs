// Stand-in for the Unity engine: what ADManger calls, with values that the host sets.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public enum RuntimePlatform { Android, IPhonePlayer }
	public enum NetworkReachability { ReachableViaLocalAreaNetwork, NotReachable }
	public enum TextAnchor { LowerCenter }

	public class MonoBehaviour {
		internal static List<GameObject> kept = new List<GameObject>();
		public static void DontDestroyOnLoad(GameObject go) { kept.Add(go); }
	}

	public class GameObject {
		internal List<MonoBehaviour> components = new List<MonoBehaviour>();
		public T AddComponent<T>() where T : MonoBehaviour, new() { T c = new T(); components.Add(c); return c; }
		public T GetComponent<T>() where T : MonoBehaviour { return (T)components.Find(c => c is T); }
	}

	public static class Screen { public static int height = 1920; }

	public static class Application {
		public static RuntimePlatform platform;
		public static NetworkReachability internetReachability;

		public static void LoadLevel(int level) {
			foreach (GameObject go in MonoBehaviour.kept) {
				foreach (MonoBehaviour c in go.components) {
					// Unlike Unity, this loads no scene, visits only objects passed to
					// DontDestroyOnLoad, and invokes OnLevelWasLoaded without the level index.
					MethodInfo m = c.GetType().GetMethod("OnLevelWasLoaded", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (m != null) m.Invoke(c, null);
				}
			}
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}
}
