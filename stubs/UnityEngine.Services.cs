// Stand-in for the Unity engine (UnityEngine), part 3: the application, PlayerPrefs, resources,
// input, screen, time, physics and the small helpers that this project's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>Set by Quit; the start ends when it sees it.</summary>
		public static bool quit;

		static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage> {
			{ "en", SystemLanguage.English }, { "fr", SystemLanguage.French }, { "es", SystemLanguage.Spanish },
			{ "ja", SystemLanguage.Japanese }, { "zh", SystemLanguage.Chinese }, { "ko", SystemLanguage.Korean },
			{ "pt", SystemLanguage.Portuguese }, { "lt", SystemLanguage.Lithuanian }, { "it", SystemLanguage.Italian },
			{ "cs", SystemLanguage.Czech }, { "de", SystemLanguage.German }, { "pl", SystemLanguage.Polish },
			{ "nb", SystemLanguage.Norwegian }, { "no", SystemLanguage.Norwegian }, { "ru", SystemLanguage.Russian },
			{ "sh", SystemLanguage.SerboCroatian }, { "sr", SystemLanguage.SerboCroatian }, { "hr", SystemLanguage.SerboCroatian }
		};

		/// <summary>The machine's language, from the LANG setting (fr_FR.UTF-8 gives French).</summary>
		public static SystemLanguage systemLanguage
		{
			get {
				string code = (Environment.GetEnvironmentVariable("LANG") ?? "").Split('_', '.')[0];
				return languages.TryGetValue(code, out SystemLanguage language) ? language : SystemLanguage.Unknown;
			}
		}

		/// <summary>The scene replaces the current one at the start of the next frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingScene = name; }

		public static void LoadLevelAsync(string name) { Engine.pendingScene = name; }

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static void Quit()
		{
			PlayerPrefs.Save();
			quit = true;
			Debug.Log("Application.Quit");
		}
	}

	/// <summary>
	/// Kept in the file that the PLAYERPREFS setting names (PlayerPrefs.txt by default), one key=value a
	/// line; changes reach the file on Save.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;

		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; } }

		static Dictionary<string, string> Prefs
		{
			get {
				if (prefs == null)
					prefs = File.Exists(Path)
						? File.ReadAllLines(Path).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
						: new Dictionary<string, string>();
				return prefs;
			}
		}

		internal static void Forget() { prefs = null; }

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Prefs.TryGetValue(key, out string value) && int.TryParse(value, out int number) ? number : defaultValue;
		}

		public static void SetInt(string key, int value) { Prefs[key] = value.ToString(); }

		public static string GetString(string key, string defaultValue = "")
		{
			return Prefs.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value) { Prefs[key] = value; }

		public static void Save() { File.WriteAllLines(Path, Prefs.Select(p => p.Key + "=" + p.Value)); }
	}

	/// <summary>Text assets from the Resources folder beside the program.</summary>
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", System.IO.Path.GetDirectoryName(path));
			string file = Directory.Exists(folder) ? Directory.GetFiles(folder, System.IO.Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return file == null ? null : new TextAsset { name = path, text = File.ReadAllText(file) };
		}
	}

	/// <summary>The input of one frame, given by the start before the frame runs.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool fire1Down, fire1Up;
		public static KeyCode keyDown;

		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && fire1Down; }

		public static bool GetButtonUp(string buttonName) { return buttonName == "Fire1" && fire1Up; }

		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
		public static float dpi = 240f;
	}

	public static class Time
	{
		public static float deltaTime, time;
		public static int frameCount;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest box collider of an active object along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			foreach (GameObject go in Engine.objects.Where(g => g.activeInHierarchy)) {
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null)
					continue;
				Vector3 min = go.transform.position + box.center - box.size * 0.5f, max = min + box.size;
				float near = 0f, far = float.PositiveInfinity;
				if (Slab(ray.origin.x, ray.direction.x, min.x, max.x, ref near, ref far)
					&& Slab(ray.origin.y, ray.direction.y, min.y, max.y, ref near, ref far)
					&& Slab(ray.origin.z, ray.direction.z, min.z, max.z, ref near, ref far)
					&& near < hitInfo.distance)
					hitInfo = new RaycastHit { collider = box, distance = near };
			}
			return hitInfo.collider is object;
		}

		static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
		{
			if (direction == 0f)
				return origin >= min && origin <= max;
			float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
