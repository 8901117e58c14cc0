using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program as the host does, from empty PlayerPrefs and fresh statics, and
/// gives the host's commands; what the game prints is kept in Output.
/// </summary>
public abstract class GameTest : IDisposable {

	/// <summary>The level targets as the game starts with them; a clear sets its targets to 0.</summary>
	static readonly (FieldInfo, object)[] targets = typeof (LOne).Assembly.GetTypes ()
		.Select (t => t.GetField ("Level2_nos") ?? t.GetField ("Level1_nos")).Where (f => f != null)
		.Select (f => (f, f.GetValue (null))).ToArray ();

	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected GameTest () {
		Console.SetOut (output);
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		foreach ((FieldInfo field, object value) in targets) {
			field.SetValue (null, value);
		}
		foreach (FieldInfo counter in typeof (Emerald_Animal_AI).GetFields (BindingFlags.Public | BindingFlags.Static)) {
			counter.SetValue (null, 0);
		}
		EnemyTrig.isPlayer_trig = false;
		ButtonLongPress.newtimePressStarted = 0;
		foreach (string axis in new[] { "Mouse X", "Mouse Y", "Mouse" }) {
			Input.SetAxis (axis, 0);
		}
	}

	public void Dispose () {
		Console.SetOut (console);
		Assert.DoesNotContain ("cannot ", Output);
	}

	protected string Output => output.ToString ();

	/// <summary>Starts at the menu, as the program does, then gives each command.</summary>
	protected void Play (params string[] commands) {
		Program.Start ();
		Run (commands);
	}

	protected void Run (params string[] commands) {
		foreach (string command in commands) {
			Program.Execute (command);
		}
	}

	protected static GameObject Get (string name) {
		return PlayerLoop.Find (name);
	}

	protected static T Get<T> (string name) {
		return Get (name).GetComponent<T> ();
	}

	protected static bool Active (string name) {
		return Get (name).activeSelf;
	}
}
