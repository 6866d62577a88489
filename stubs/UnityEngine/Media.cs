// Stand-in for the engine (UnityEngine), written for this project: no renderer and no audio
// output; cameras, renderers, animation and sound only keep what they were asked to do.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class LineRenderer : Renderer
	{
		readonly Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) { return positions[index]; }
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool value; return bools.TryGetValue(name, out value) && value; }
		internal override Component Copy() { Animator copy = (Animator)base.Copy(); copy.bools = new Dictionary<string, bool>(bools); return copy; }
	}

	public class AnimationState
	{
		public float speed = 1, time, length;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The name last played.</summary>
		public string playing;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState();
				return state;
			}
		}
		public void Play(string name) { playing = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		/// <summary>Every clip played by any source, in order.</summary>
		public static readonly List<AudioClip> played = new List<AudioClip>();
		public AudioClip clip;
		public void Play() { played.Add(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { played.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
