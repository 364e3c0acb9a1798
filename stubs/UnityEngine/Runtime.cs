// Stand-in for the Unity engine: time, log, screen, input, PlayerPrefs, Application and
// Resources, with only the members that the game's scripts call. The host sets them (Host.cs).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal const double epsilon = 1e-6;
		internal static double now;

		/// <summary>
		/// The frame's seconds times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
	}

	public enum KeyCode
	{
		Return,
		Escape
	}

	public static class Input
	{
		internal static bool mouseUp;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}
	}

	/// <summary>
	/// Kept for the run only.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; set; }
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// The last address that OpenURL was given.
		/// </summary>
		public static string openedURL { get; internal set; }

		/// <summary>
		/// Records the level and ends the scene: its objects are destroyed at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Host.sceneEnding = true;
		}

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Host.sceneEnding = true;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Debug.Log("OpenURL " + url);
		}

		/// <summary>
		/// There is no renderer: a blank placeholder file is written under that name.
		/// </summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			System.IO.File.WriteAllBytes(filename, new byte[0]);
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>
		/// The asset that the host provided under that name, else null.
		/// </summary>
		public static Object Load(string path)
		{
			Object asset;
			assets.TryGetValue(path, out asset);
			return asset;
		}
	}
}
