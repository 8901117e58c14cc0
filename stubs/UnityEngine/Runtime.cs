// Plain stand-in of the Unity engine (not Unity's code): time, input, logging, the application and
// PlayerPrefs, which are kept in a file in the working directory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime = PlayerLoop.Step;
		public static float time;
	}

	/// <summary>Axes read 0 until the host sets them.</summary>
	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static float GetAxis (string axisName)
		{
			// An axis name that was never set gives 0 here, where Unity throws an
			// ArgumentException for an axis missing from its input settings.
			return axes.TryGetValue (axisName, out float value) ? value : 0;
		}

		public static void SetAxis (string axisName, float value)
		{
			axes[axisName] = value;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			// Writes to standard output exactly as Log does, while Unity records the message as an
			// error entry.
			Console.WriteLine (message);
		}

		/// <summary>Nothing: there is no renderer.</summary>
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute (string menuName) { }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static bool quitRequested { get; internal set; }

		/// <summary>There is no browser here: the address is printed.</summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine ("open URL " + url);
		}

		public static void LoadLevel (int index)
		{
			PlayerLoop.Load (index);
		}

		public static void Quit ()
		{
			// Nothing closes here, unlike Unity: the stub only prints and sets quitRequested.
			Console.WriteLine ("quit");
			quitRequested = true;
		}
	}

	/// <summary>Saved values; a missing key reads 0 or "". Save writes them to a file that the next start reads.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static readonly Dictionary<string, object> values = Load ();

		public static int GetInt (string key) => values.TryGetValue (key, out object v) && v is int i ? i : 0;
		public static float GetFloat (string key) => values.TryGetValue (key, out object v) && v is float f ? f : 0;
		public static string GetString (string key) => values.TryGetValue (key, out object v) && v is string s ? s : "";
		public static void SetInt (string key, int value) => values[key] = value;
		public static void SetFloat (string key, float value) => values[key] = value;
		public static void SetString (string key, string value) => values[key] = value;
		public static void DeleteAll () => values.Clear ();

		public static void Save ()
		{
			var lines = new List<string> ();
			foreach (KeyValuePair<string, object> pair in values) {
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				lines.Add (pair.Key + "\t" + type + "\t" + Convert.ToString (pair.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines (FileName, lines);
		}

		static Dictionary<string, object> Load ()
		{
			var loaded = new Dictionary<string, object> ();
			if (!File.Exists (FileName))
				return loaded;
			foreach (string line in File.ReadAllLines (FileName)) {
				string[] parts = line.Split ('\t');
				if (parts.Length != 3)
					continue;
				loaded[parts[0]] = parts[1] == "int" ? int.Parse (parts[2], CultureInfo.InvariantCulture)
					: parts[1] == "float" ? float.Parse (parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
			}
			return loaded;
		}
	}
}
