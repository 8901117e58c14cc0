// Plain stand-in of Unity's player loop and scene loading (not Unity's code). One frame: Start for
// scripts not yet started, every Update, the due Invoke calls and coroutines, every LateUpdate, trigger
// messages, the due Destroys, then time moves on by a fixed step scaled by Time.timeScale.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.AI;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public const float Step = 1f / 30;

		/// <summary>The host's builder of scene n, as the build order would hold it.</summary>
		public static Action<int> SceneBuilder;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static readonly List<(MonoBehaviour owner, double due, Action run)> pending = new List<(MonoBehaviour, double, Action)> ();
		static readonly List<(GameObject target, double due)> destroys = new List<(GameObject, double)> ();
		static HashSet<(BoxCollider trigger, BoxCollider other)> touching = new HashSet<(BoxCollider, BoxCollider)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static bool inFrame;
		static int levelToLoad = -1;

		/// <summary>The loaded scene's objects, in the order they were made.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		public static GameObject Find (string name)
		{
			return objects.FirstOrDefault (o => o.name == name);
		}

		/// <summary>At the end of the frame, or at once outside a frame.</summary>
		public static void Load (int index)
		{
			levelToLoad = index;
			if (!inFrame)
				LoadRequested ();
		}

		static void LoadRequested ()
		{
			int index = levelToLoad;
			levelToLoad = -1;
			foreach (GameObject old in objects)
				old.destroyed = true;
			objects.Clear ();
			started.Clear ();
			pending.Clear ();
			destroys.Clear ();
			touching.Clear ();
			SceneBuilder (index);
			Application.loadedLevel = index;
			Console.WriteLine ("loaded scene " + index);
		}

		public static void Frame ()
		{
			inFrame = true;
			foreach (MonoBehaviour script in Scripts ())
				if (Runs (script) && started.Add (script))
					Call (script, "Start");
			foreach (MonoBehaviour script in Scripts ())
				if (Runs (script) && started.Contains (script))
					Call (script, "Update");
			foreach (var item in pending.Where (p => p.due <= Time.time).ToList ()) {
				pending.Remove (item);
				if (!item.owner.gameObject.destroyed)
					item.run ();
			}
			foreach (MonoBehaviour script in Scripts ())
				if (Runs (script) && started.Contains (script))
					Call (script, "LateUpdate");
			Triggers ();
			foreach (var item in destroys.Where (d => d.due <= Time.time).ToList ()) {
				destroys.Remove (item);
				item.target.destroyed = true;
				objects.Remove (item.target);
			}
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (GameObject go in objects.Where (o => o.activeSelf))
				foreach (Component c in go.components) {
					if (c is Animation anim && anim.enabled)
						anim.Advance (Time.deltaTime);
					if (c is NavMeshAgent agent && agent.enabled)
						agent.Move (Time.deltaTime);
				}
			inFrame = false;
			if (levelToLoad >= 0)
				LoadRequested ();
		}

		static List<MonoBehaviour> Scripts ()
		{
			return objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		static bool Runs (MonoBehaviour script)
		{
			return script.enabled && script.gameObject.activeSelf && !script.gameObject.destroyed;
		}

		/// <summary>Calls a script's method by name, private or public, as Unity's messages do; a script's error is printed and the game goes on.</summary>
		internal static void Call (MonoBehaviour script, string name, params object[] args)
		{
			var key = (script.GetType (), name);
			if (!methods.TryGetValue (key, out MethodInfo method))
				methods[key] = method = key.Item1.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke (script, args);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException);
			}
		}

		internal static void Schedule (MonoBehaviour owner, float delay, Action run)
		{
			pending.Add ((owner, Time.time + delay, run));
		}

		internal static void RunCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				Schedule (owner, routine.Current is WaitForSeconds wait ? wait.seconds : 0, () => RunCoroutine (owner, routine));
		}

		internal static void DestroyLater (GameObject target, float delay)
		{
			destroys.Add ((target, Time.time + delay));
		}

		internal static IEnumerable<BoxCollider> Boxes ()
		{
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<BoxCollider> ().Where (b => b.enabled);
		}

		/// <summary>OnTriggerEnter and OnTriggerExit go to the scripts on a trigger box's object when it begins or stops overlapping another box.</summary>
		static void Triggers ()
		{
			List<BoxCollider> boxes = Boxes ().ToList ();
			var now = new HashSet<(BoxCollider, BoxCollider)> ();
			foreach (BoxCollider trigger in boxes.Where (b => b.isTrigger))
				foreach (BoxCollider other in boxes)
					if (other.gameObject != trigger.gameObject && trigger.Overlaps (other))
						now.Add ((trigger, other));
			foreach (var pair in now.Except (touching))
				Send (pair.Item1, "OnTriggerEnter", pair.Item2);
			foreach (var pair in touching.Except (now))
				Send (pair.Item1, "OnTriggerExit", pair.Item2);
			touching = now;
		}

		static void Send (BoxCollider trigger, string message, Collider other)
		{
			foreach (MonoBehaviour script in trigger.gameObject.components.OfType<MonoBehaviour> ().ToList ())
				if (Runs (script))
					Call (script, message, other);
		}
	}
}
