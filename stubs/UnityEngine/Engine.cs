// Stand-in for the Unity engine, written for this project: time, input, saved data, files, language.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>Game time, advanced only by Host.RunFrame, never the wall clock.</summary>
	public static class Time
	{
		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }

		public static float timeScale { get; set; } = 1;

		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	public enum TouchPhase
	{
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector3 position;
	}

	/// <summary>There is no touch screen: only the mouse releases that a host queues.</summary>
	public static class Input
	{
		internal static Vector3? queued;
		internal static Vector3? released;

		public static Touch[] touches
		{
			// This stub never has touches, unlike Unity, which lists the current touches on a
			// touch device.
			get { return new Touch[0]; }
		}

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonUp(int button)
		{
			// Only button 0 is reported here; Unity reports other mouse buttons too.
			return button == 0 && released != null;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum SystemLanguage
	{
		Dutch,
		English,
		French,
		German,
		Portuguese,
		Spanish,
		Turkish,
		Unknown
	}

	public static class Application
	{
		public static string streamingAssetsPath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
		}

		/// <summary>FingerFootball in the user's data folder ($XDG_DATA_HOME, else ~/.local/share).</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "FingerFootball");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static SystemLanguage systemLanguage
		{
			get
			{
				// Other languages give Unknown here, while Unity names many more, such as Italian.
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "de": return SystemLanguage.German;
					case "nl": return SystemLanguage.Dutch;
					case "fr": return SystemLanguage.French;
					case "tr": return SystemLanguage.Turkish;
					case "pt": return SystemLanguage.Portuguese;
					case "es": return SystemLanguage.Spanish;
					case "en": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}
	}

	/// <summary>Kept in memory; Save writes PlayerPrefs.json in persistentDataPath, which the
	/// next launch reads back.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = !File.Exists(FilePath) ? new Dictionary<string, object>()
						: JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)).ToDictionary(
							p => p.Key, p => p.Value.ValueKind == JsonValueKind.Number ? (object)p.Value.GetInt32() : p.Value.GetString());
				}
				return prefs;
			}
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Prefs.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Prefs[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Prefs.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Prefs[key] = value;
		}

		public static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs, new JsonSerializerOptions { WriteIndented = true }));
		}

		public static void DeleteAll()
		{
			prefs = new Dictionary<string, object>();
		}
	}

	public static class Resources
	{
		/// <summary>The image file Resources/&lt;path&gt;.* beside the program, as a Texture2D
		/// named after the file; null when there is none.</summary>
		public static T Load<T>(string path) where T : Object
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			bool found = Directory.Exists(folder) && Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length > 0;
			// Only a Texture2D is ever made, so other types of T give null, unlike Unity.
			return found ? new Texture2D { name = Path.GetFileName(path) } as T : null;
		}
	}

	/// <summary>Loads the url's text (file:// urls) at once.</summary>
	public class WWW
	{
		public WWW(string url)
		{
			// The file is read at once here; Unity's WWW loads in the background.
			text = File.ReadAllText(new Uri(url).LocalPath);
		}

		public string text { get; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
