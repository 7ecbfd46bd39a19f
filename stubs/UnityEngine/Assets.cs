// Stand-in for Unity's assets: Resources (registered prefabs, else files under Resources/), TextAsset, AudioClip, Texture, PlayerPrefs kept in a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public class TextAsset : Object { public string text; }
	public class AudioClip : Object { }
	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture { }
	public class Material : Object
	{
		public Color color;
		public Texture mainTexture;
		readonly System.Collections.Generic.Dictionary<string, float> floats = new System.Collections.Generic.Dictionary<string, float>();
		public void SetFloat(string name, float value) { floats[name] = value; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly Dictionary<string, Object> files = new Dictionary<string, Object>();
		static readonly string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		// The host registers what the Unity editor held as prefabs; a registered GameObject becomes an asset.
		public static void Add(string path, Object asset)
		{
			if (asset is GameObject) ((GameObject)asset).asset = true;
			assets[path] = asset;
		}
		internal static void Reset() { files.Clear(); }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type type)
		{
			Object found;
			if (!assets.TryGetValue(path, out found) && !files.TryGetValue(path, out found))
			{
				string dir = Path.GetDirectoryName(Path.Combine(folder, path));
				string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
				if (file == null) return null;
				switch (Path.GetExtension(file).ToLowerInvariant())
				{
					case ".csv": case ".txt": found = new TextAsset { text = File.ReadAllText(file) }; break;
					case ".wav": case ".ogg": case ".mp3": found = new AudioClip(); break;
					// Images load as Texture2D whose width and height stay 0, whereas Unity
					// reports the image's size.
					case ".png": case ".jpg": case ".tga": found = new Texture2D(); break;
					default: return null;
				}
				found.name = Path.GetFileName(path);
				files[path] = found;
			}
			return type.IsInstanceOfType(found) ? found : null;
		}
		/// <summary>
		/// Frees nothing, unlike Unity, which unloads assets nothing references.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string>();
		static string File { get { return Path.Combine(Environment.GetEnvironmentVariable("TANK_PREFS_DIR") ?? "prefs", "playerprefs.json"); } }

		internal static void Load()
		{
			values = System.IO.File.Exists(File) ? JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(File)) : new Dictionary<string, string>();
		}
		static PlayerPrefs() { Load(); }

		/// <summary>
		/// Values reach the file only here; Unity also writes PlayerPrefs on quit, which this stub
		/// does not, so changes left unsaved are lost when the process ends.
		/// </summary>
		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(File)));
			System.IO.File.WriteAllText(File, JsonSerializer.Serialize(values));
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return values.TryGetValue(key, out v) ? v : defaultValue; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v; return values.TryGetValue(key, out v) ? int.Parse(v) : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void SetInt(string key, int value) { values[key] = value.ToString(); }
	}
}
