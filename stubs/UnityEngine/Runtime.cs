// Engine stand-in: UnityEngine Time, Application, Screen, Input, SystemInfo, QualitySettings, Caching, Handheld and Debug.
using System;
using System.IO;

namespace UnityEngine
{
	public sealed class Time
	{
		public static float time { get { return (float)UnityHost.s_Time; } }
		public static float deltaTime { get { return UnityHost.k_Step * timeScale; } }
		/// <summary>
		/// Counts stepped frames times the fixed step rather than wall-clock time, unlike Unity, so
		/// it moves only as the host steps frames.
		/// </summary>
		public static float realtimeSinceStartup { get { return UnityHost.s_Frame * UnityHost.k_Step; } }
		public static float timeScale { get; set; } = 1f;
	}

	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

	// Folders come from UNITY_DATA_PATH, UNITY_PERSISTENT_DATA_PATH and UNITY_TEMPORARY_CACHE_PATH,
	// else from the temp folder; the version from UNITY_APP_VERSION. The network counts as reachable:
	// the server stand-in runs on this machine.
	public sealed class Application
	{
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static string dataPath { get { return Folder("UNITY_DATA_PATH", "data"); } }
		public static string absoluteURL { get { return Environment.GetEnvironmentVariable("UNITY_ABSOLUTE_URL") ?? ""; } }
		public static string persistentDataPath { get { return Folder("UNITY_PERSISTENT_DATA_PATH", "persistent"); } }
		public static string temporaryCachePath { get { return Folder("UNITY_TEMPORARY_CACHE_PATH", "cache"); } }
		public static string version { get { return Environment.GetEnvironmentVariable("UNITY_APP_VERSION") ?? "1.0.0"; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static string loadedLevelName { get { return UnityHost.s_Scene; } }
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		/// <summary>
		/// Only logs the address, whereas Unity opens it in the system browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
		public static void Quit() { UnityHost.QuitRequested = true; }

		static string Folder(string variable, string name)
		{
			string path = Environment.GetEnvironmentVariable(variable);
			if (string.IsNullOrEmpty(path))
			{
				path = Path.Combine(Path.GetTempPath(), "unity-standin", name);
			}
			Directory.CreateDirectory(path);
			return path;
		}
	}

	public sealed class Screen
	{
		/// <summary>
		/// A fixed size, unlike Unity, which reports the current screen; Camera.aspect and the
		/// camera's screen-point conversions use it.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public enum KeyCode { Escape = 27, A = 97, W = 119 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	// No input device: the host sets the touches and the pointer (UnityHost.SetTouches, SetPointer);
	// none are down and the pointer is at the origin until it does.
	public sealed class Input
	{
		internal static Touch[] s_Touches = new Touch[0];
		internal static Vector3 s_Pointer;
		public static int touchCount { get { return s_Touches.Length; } }
		public static bool multiTouchEnabled { get; set; } = true;
		public static Vector3 mousePosition { get { return s_Pointer; } }
		internal static KeyCode? s_ReleasedKey;
		public static bool GetKeyUp(KeyCode key) { return s_ReleasedKey == key; }
		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= s_Touches.Length) throw new ArgumentException("Index out of bounds.");
			return s_Touches[index];
		}
	}

	public sealed class SystemInfo
	{
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
	}

	public sealed class QualitySettings
	{
		static int s_Level;
		public static void SetQualityLevel(int index) { s_Level = index; }
	}

	public sealed class Caching
	{
		public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
	}

	// Nothing is shown here: the movie is over as soon as it starts.
	public sealed class Handheld
	{
		public static bool PlayFullScreenMovie(string path) { Debug.Log("Handheld.PlayFullScreenMovie: " + path); return true; }
	}

	public sealed class Debug
	{
		public static bool isDebugBuild { get { return false; } }
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogFormat(string format, params object[] args) { Console.WriteLine(format, args); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
	}
}
