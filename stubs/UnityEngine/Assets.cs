// Plain stand-in of the Unity engine (not Unity's code): art, sound and animation. Nothing is drawn
// or heard; an animation clip only keeps time, so a script can tell whether it is still playing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AnimationClip : Object
	{
		public float length;
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play () { }
	}

	public class AnimationState
	{
		public float speed = 1;
		internal AnimationClip clip;
		internal bool playing;
		internal float time;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public void AddClip (AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { clip = clip };
		}

		/// <summary>The clip's state, or null for a clip the component does not have.</summary>
		public AnimationState this[string name] => states.TryGetValue (name, out AnimationState state) ? state : null;

		/// <summary>Stops the other clips and starts this one unless it is already playing.</summary>
		public bool Play (string animation)
		{
			AnimationState state = this[animation];
			if (state == null)
				return false;
			foreach (AnimationState other in states.Values)
				if (other != state)
					other.playing = false;
			if (!state.playing)
				state.time = 0;
			state.playing = true;
			return true;
		}

		public void CrossFade (string animation)
		{
			Play (animation);
		}

		public void Stop (string name)
		{
			AnimationState state = this[name];
			if (state != null)
				state.playing = false;
		}

		public bool IsPlaying (string name)
		{
			AnimationState state = this[name];
			return state != null && state.playing;
		}

		/// <summary>A clip of length 0 plays until stopped; a longer one stops when its length has run at its speed.</summary>
		internal void Advance (float deltaTime)
		{
			foreach (AnimationState state in states.Values) {
				if (!state.playing || state.clip.length <= 0)
					continue;
				state.time += deltaTime * state.speed;
				if (state.time >= state.clip.length)
					state.playing = false;
			}
		}
	}
}
