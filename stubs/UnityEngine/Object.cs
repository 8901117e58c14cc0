// Plain stand-in of the Unity engine (not Unity's code): objects, components and scripts, with only
// the members the game's scripts, the host and the player loop use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		/// <summary>Removes the GameObject (or the component's GameObject) after t seconds of game time.</summary>
		public static void Destroy (Object obj, float t = 0f)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null)
				PlayerLoop.DestroyLater (go, t);
		}

		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed && !(obj is Component c && c.gameObject.destroyed);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		/// <summary>A new object joins the loaded scene.</summary>
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.objects.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default (T);
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type componentType)
		{
			var c = (Component)Activator.CreateInstance (componentType);
			c.gameObject = this;
			components.Add (c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		/// <summary>Runs the routine to its first yield at once; the player loop resumes it.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			PlayerLoop.RunCoroutine (this, routine);
		}

		/// <summary>Calls the named method, private or public, after the given seconds of game time.</summary>
		public void Invoke (string methodName, float time)
		{
			PlayerLoop.Schedule (this, time, () => PlayerLoop.Call (this, methodName));
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler (value.x, value.y, value.z); }
		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Turns the forward axis toward the point, with no roll.</summary>
		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			float length = d.magnitude;
			if (length == 0)
				return;
			double pitch = -Math.Asin (d.y / length) * 180 / Math.PI;
			double yaw = Math.Atan2 (d.x, d.z) * 180 / Math.PI;
			rotation = Quaternion.Euler ((float)pitch, (float)yaw, 0);
		}
	}
}
