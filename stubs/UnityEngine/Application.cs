// Stand-in for the engine (UnityEngine), written for this project: time, screen, input, prefs
// and the application calls, each keeping what it was asked so a run can print it.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time { get { return (float)now; } }
	}

	/// <summary>Set by the host before objects are made.</summary>
	public static class Screen
	{
		public static int width, height;
	}

	public enum KeyCode { Escape = 27, LeftShift = 304 }

	/// <summary>Key edges come from Player.KeyDown/KeyUp; the host sets the rest.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		public static readonly HashSet<string> buttons = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration;

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
		public static float GetAxis(string axisName) { float value; return axes.TryGetValue(axisName, out value) ? value : 0; }
	}

	/// <summary>Kept in memory and written by Save to the file at path, read back on first use.</summary>
	public static class PlayerPrefs
	{
		public static string path;
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (path != null && File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
					{
						string[] f = line.Split('\t');
						values[f[1]] = f[0] == "i" ? (object)int.Parse(f[2]) : f[2];
					}
				return values;
			}
		}

		public static string GetString(string key) { object v; return Values.TryGetValue(key, out v) && v is string s ? s : ""; }
		public static int GetInt(string key) { object v; return Values.TryGetValue(key, out v) && v is int i ? i : 0; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void Save()
		{
			if (path == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> p in Values) lines.Add((p.Value is int ? "i\t" : "s\t") + p.Key + "\t" + p.Value);
			File.WriteAllLines(path, lines);
		}
		internal static void Reset() { values = null; path = null; }
	}

	public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }

	public class AsyncOperation { }

	/// <summary>Scenes are not written: a level request is recorded, and LoadLevel sets loadedLevel.</summary>
	public static class Application
	{
		public static int loadedLevel;
		/// <summary>
		/// The platform is fixed here, Android unless set, while Unity reports the platform it
		/// actually runs on.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static readonly List<string> requested = new List<string>(), openedURLs = new List<string>();
		public static bool quit;

		/// <summary>
		/// LoadLevel only records the index and sets loadedLevel at once; Unity loads the scene,
		/// and loadedLevel changes once that load has happened.
		/// </summary>
		public static void LoadLevel(int index) { loadedLevel = index; requested.Add(index.ToString()); }
		/// <summary>
		/// Nothing is loaded and loadedLevel stays as it was, unlike Unity, which loads the named
		/// scene in the background.
		/// </summary>
		public static AsyncOperation LoadLevelAsync(string levelName) { requested.Add(levelName); return new AsyncOperation(); }
		public static void OpenURL(string url) { openedURLs.Add(url); }
		public static void Quit() { quit = true; }
		internal static void Reset() { loadedLevel = 0; platform = RuntimePlatform.Android; requested.Clear(); openedURLs.Clear(); quit = false; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		/// <summary>
		/// Both draw nothing here; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color = default(Color)) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color = default(Color)) { }
	}

	/// <summary>There are no resources: nothing is found.</summary>
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance) { return null; }
	}

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public static class Handheld
	{
		public static AndroidActivityIndicatorStyle indicatorStyle;
		public static bool indicatorStarted;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { indicatorStyle = style; }
		public static void StartActivityIndicator() { indicatorStarted = true; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
