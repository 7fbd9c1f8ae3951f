// Stand-in for Unity 4's static services (Application, Time, Input, Screen, Debug, PlayerPrefs, GUI,
// GUILayout): scene loading through the host's scene table, the host's fixed frame step, the input
// the host sets for each frame, a real PlayerPrefs store in a file, and OnGUI buttons that answer the
// host's clicks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isEditor { get { return false; } }
		public static int loadedLevel { get { return Engine.level; } }
		public static string loadedLevelName { get { return Engine.level >= 0 && Engine.level < Engine.scenes.Count ? Engine.scenes[Engine.level].Key : ""; } }
		public static string persistentDataPath { get { Directory.CreateDirectory(Engine.dataPath); return Engine.dataPath; } }

		/// <summary>Loads the level at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.scenes.Count) Debug.Log("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
			else Engine.pendingLevel = index;
		}

		public static void LoadLevel(string name) { LoadLevel(Engine.scenes.FindIndex(s => s.Key == name)); }

		public static void Quit() { Engine.quit = true; }
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.step; } }
		public static float time { get { return (float)Engine.time; } }
	}

	public enum KeyCode { None = 0, E = 101 }

	public static class Input
	{
		internal static readonly Dictionary<string, int> held = new Dictionary<string, int>();
		internal static readonly HashSet<string> down = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static bool mouseDown;

		public static bool GetKey(string name) { return held.ContainsKey(name); }
		public static bool GetKey(KeyCode key) { return GetKey(key.ToString().ToLowerInvariant()); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static int touchCount { get { return 0; } }
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
	}

	/// <summary>Kept in PlayerPrefs.txt in the data folder, one "kind key value" line a key.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> store;
		static string loadedFrom;

		static string File { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, object> Store
		{
			get
			{
				if (store != null && loadedFrom == File) return store;
				loadedFrom = File;
				store = new Dictionary<string, object>();
				if (System.IO.File.Exists(loadedFrom))
					foreach (string line in System.IO.File.ReadAllLines(loadedFrom))
					{
						string[] p = line.Split('\t');
						if (p.Length < 3) continue;
						string v = Uri.UnescapeDataString(p[2]);
						store[Uri.UnescapeDataString(p[1])] = p[0] == "f" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
					}
				return store;
			}
		}

		static void Set(string key, object value)
		{
			Store[key] = value;
			Save();
		}

		static void Save()
		{
			System.IO.File.WriteAllLines(File, Store.Select(kv => (kv.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t"
				+ Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
		}

		static T Get<T>(string key, T fallback) { object v; return Store.TryGetValue(key, out v) && v is T ? (T)v : fallback; }

		public static bool HasKey(string key) { return Store.ContainsKey(key); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static void DeleteKey(string key) { if (Store.Remove(key)) Save(); }

		public static void DeleteAll()
		{
			Store.Clear();
			System.IO.File.Delete(File);
		}
	}

	public class GUIStyle
	{
		public static implicit operator GUIStyle(string name) { return new GUIStyle(); }
	}

	public class GUILayoutOption { }

	public static class GUI
	{
		// The click the host made for this frame's OnGUI pass, in GUI coordinates (y down), if any.
		internal static Vector3? click;

		public static bool Button(Rect position, Texture image, GUIStyle style) { return click.HasValue && position.Contains(click.Value); }
	}

	/// <summary>Lays controls out from the top left: a row of 20 pixels each, the screen wide, or 100 wide side by side between BeginHorizontal and EndHorizontal.</summary>
	public static class GUILayout
	{
		internal static float x, y;
		static bool horizontal;

		static Rect Next(float height)
		{
			Rect r = horizontal ? new Rect(x, y, 100, height) : new Rect(0, y, Screen.width, height);
			if (horizontal) x += 100; else y += height;
			return r;
		}

		public static bool Button(string text, params GUILayoutOption[] options) { Rect r = Next(20); return GUI.click.HasValue && r.Contains(GUI.click.Value); }
		public static void Label(string text, params GUILayoutOption[] options) { Next(20); }
		public static void Space(float pixels) { if (horizontal) x += pixels; else y += pixels; }
		public static void BeginHorizontal(params GUILayoutOption[] options) { horizontal = true; x = 0; }
		public static void EndHorizontal() { horizontal = false; y += 20; }
	}
}
