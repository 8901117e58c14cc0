/*
 * Drives the game from text: Start registers the scene builder, loads scene 0 and runs one frame,
 * and Main then passes each input line to Execute. Execute splits the line on spaces and
 * dispatches on the first word. Call and Set reach script members through reflection. Lookup and
 * parse failures of the listed kinds are printed, and the loop goes on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host, playing Unity's part: it loads scene 0 and runs a frame, then reads one command a line
/// from standard input (README lists them) until quit or the end of input, and saves PlayerPrefs.
/// </summary>
public static class Program {

	public static void Main () {
		Start ();
		string line;
		// quitRequested is tested before ReadLine, so a quit command ends the loop without reading
		// another line.
		while (!Application.quitRequested && (line = Console.ReadLine ()) != null) {
			Execute (line);
		}
		PlayerPrefs.Save ();
	}

	public static void Start () {
		// This must come before Load, which calls SceneBuilder to make the scene's objects.
		PlayerLoop.SceneBuilder = Scenes.Build;
		PlayerLoop.Load (0);
		PlayerLoop.Frame ();
	}

	public static void Execute (string line) {
		// RemoveEmptyEntries keeps runs of spaces from making empty words, so a blank line gives
		// no words and is ignored.
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		string[] args = words.Skip (1).ToArray ();
		try {
			switch (words[0]) {
			case "frames":
				// With no count this runs one frame, and 0 or a negative count runs none. "frames
				// x" throws FormatException, which is printed below.
				for (int i = args.Length > 0 ? int.Parse (args[0]) : 1; i > 0; i--) {
					PlayerLoop.Frame ();
				}
				break;
			case "call":
				Call (Named (args[0]), args[1], args.Skip (2).ToArray ());
				break;
			case "set":
				// The rest of the words are joined back with single spaces, so a text value can
				// hold spaces, though runs of spaces become one.
				Set (Named (args[0]), args[1], string.Join (" ", args.Skip (2)));
				break;
			case "move":
				Named (args[0]).transform.position = new Vector3 (Number (args[1]), Number (args[2]), Number (args[3]));
				break;
			case "axis":
				// The axis name is every word but the last, so "axis Mouse X 0.5" sets "Mouse X"
				// to 0.5.
				Input.SetAxis (string.Join (" ", args.Take (args.Length - 1)), Number (args[args.Length - 1]));
				break;
			case "show":
				// With no name, every object is listed. With a name, each object of that name is
				// listed.
				foreach (GameObject go in PlayerLoop.Objects.Where (o => args.Length == 0 || o.name == args[0])) {
					Console.WriteLine (Describe (go));
				}
				break;
			case "quit":
				Application.quitRequested = true;
				break;
			default:
				Console.WriteLine ("unknown command: " + words[0]);
				break;
			}
		} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException
			|| e is OverflowException || e is InvalidCastException) {
			// Only the listed exception types are caught, covering bad numbers, missing words,
			// unknown names and failed conversions. Any other type leaves Main.
			Console.WriteLine ("cannot " + line + ": " + e.Message);
		}
	}

	static GameObject Named (string name) {
		// Find returns the first object made with that name.
		return PlayerLoop.Find (name) ?? throw new ArgumentException ("no object named " + name);
	}

	static float Number (string word) {
		// The invariant culture makes "0.5" parse the same on any machine locale.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	/// <summary>A public method of the object, or else of its first component that has it; the last parameter takes the rest of the words.</summary>
	static void Call (GameObject go, string name, string[] values) {
		// The GameObject itself is searched first, then its components in the order they were
		// added, starting with its Transform.
		foreach (object target in new object[] { go }.Concat (go.components)) {
			// A parameterless method matches only when no words are given. Otherwise there must be
			// at least as many words as parameters, and the first match found wins.
			MethodInfo method = target.GetType ().GetMethods ().FirstOrDefault (m => m.Name == name
				&& (m.GetParameters ().Length == 0 ? values.Length == 0 : values.Length >= m.GetParameters ().Length));
			if (method != null) {
				int last = method.GetParameters ().Length - 1;
				// For a one-parameter method with words "a b c", last is 0, so the single argument
				// is "a b c".
				string[] words = last < 0 ? values : values.Take (last).Append (string.Join (" ", values.Skip (last))).ToArray ();
				// A parameter type with no conversion from string throws InvalidCastException,
				// which Execute prints.
				object[] parameters = method.GetParameters ().Select ((p, i) => Convert.ChangeType (words[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray ();
				try {
					method.Invoke (target, parameters);
				} catch (TargetInvocationException e) {
					// An exception thrown by the script itself is logged, and the command still
					// counts as done.
					Debug.LogError (e.InnerException);
				}
				return;
			}
		}
		throw new ArgumentException ("no method " + name);
	}

	/// <summary>A public field or property, static ones too, of a component of the object.</summary>
	static void Set (GameObject go, string name, string value) {
		const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		// Only components are searched, not the GameObject. A read-only property is passed over,
		// and the search goes on to the next component.
		foreach (Component c in go.components) {
			FieldInfo field = c.GetType ().GetField (name, flags);
			PropertyInfo property = c.GetType ().GetProperty (name, flags);
			Type type = field?.FieldType ?? property?.PropertyType;
			if (type != null && (field != null || property.CanWrite)) {
				object converted = Convert.ChangeType (value, type, CultureInfo.InvariantCulture);
				field?.SetValue (c, converted);
				property?.SetValue (c, converted);
				return;
			}
		}
		throw new ArgumentException ("no member " + name);
	}

	static string Describe (GameObject go) {
		string line = go.name + (go.activeSelf ? " active " : " inactive ") + go.transform.position + " tag=" + go.tag;
		Text text = go.GetComponent<Text> ();
		Image image = go.GetComponent<Image> ();
		Renderer renderer = go.GetComponent<Renderer> ();
		line += text != null ? " text=\"" + text.text + "\"" : "";
		// A missing sprite prints as "sprite=" with nothing after it.
		line += image != null ? " sprite=" + image.sprite?.name : "";
		line += renderer != null ? " texture=" + renderer.material.mainTexture?.name : "";
		return line;
	}
}
