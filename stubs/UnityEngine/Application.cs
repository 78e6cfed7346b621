// A plain stand-in for the Unity engine (not the engine), with only what the project's scripts call:
// Application (scene loading through Host's scene list, paths, platform, Quit and OpenURL recorded),
// PlayerPrefs (a file playerprefs.txt under persistentDataPath), Debug, and the imported namespaces.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, WindowsWebPlayer = 5, LinuxPlayer = 13 }

	public static class Application
	{
		/// <summary>Loaded at the end of the current frame.</summary>
		public static void LoadLevel(int index) => Host.Request(index);
		public static void LoadLevel(string name) => Host.Request(name);
		public static int loadedLevel => Host.level;
		public static string loadedLevelName => Host.levelName;
		public static string dataPath => Host.DataPath;
		public static string persistentDataPath => Host.PersistentDataPath;
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		/// <summary>Recorded in Host.QuitRequested, not acted on.</summary>
		public static void Quit() => Host.QuitRequested = true;
		/// <summary>Recorded in Host.OpenedUrls, not opened.</summary>
		public static void OpenURL(string url) => Host.OpenedUrls.Add(url);
	}

	/// <summary>Read from the file on first use, written on each change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;
		static string file;

		internal static void Reset() => prefs = null;

		static Dictionary<string, string> P
		{
			get
			{
				var f = Path.Combine(Host.PersistentDataPath, "playerprefs.txt");
				if (prefs == null || file != f)
				{
					file = f;
					prefs = File.Exists(f) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(f)) : new Dictionary<string, string>();
				}
				return prefs;
			}
		}

		// A value is kept with its kind in front: s (string), i (int), f (float).
		static void Set(string key, string value) { P[key] = value; Save(); }
		static string Get(string key, char kind) => P.TryGetValue(key, out var v) && v.Length > 0 && v[0] == kind ? v.Substring(1) : null;

		public static void SetString(string key, string value) => Set(key, "s" + value);
		public static void SetInt(string key, int value) => Set(key, "i" + value.ToString(CultureInfo.InvariantCulture));
		public static void SetFloat(string key, float value) => Set(key, "f" + value.ToString("R", CultureInfo.InvariantCulture));
		public static string GetString(string key, string defaultValue = "") => Get(key, 's') ?? defaultValue;
		public static int GetInt(string key, int defaultValue = 0) => Get(key, 'i') is string s ? int.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0) => Get(key, 'f') is string s ? float.Parse(s, CultureInfo.InvariantCulture) : defaultValue;
		public static bool HasKey(string key) => P.ContainsKey(key);
		public static void DeleteAll() { P.Clear(); Save(); }

		public static void Save()
		{
			var p = P;
			Directory.CreateDirectory(Host.PersistentDataPath);
			File.WriteAllText(file, JsonSerializer.Serialize(p));
		}
	}

	/// <summary>Each message goes to Host.Logs.</summary>
	public static class Debug
	{
		static string Text(object message) => message is Object o ? (o ? o.ToString() : "null") : message?.ToString() ?? "Null";
		public static void Log(object message) => Host.Logs.Add(Text(message));
		public static void LogWarning(object message) => Host.Logs.Add(Text(message));
		public static void LogError(object message) => Host.Logs.Add(Text(message));
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Only holds the namespace that scripts import.</summary>
	internal static class NamespaceHolder { }
}
