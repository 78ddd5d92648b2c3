// Stand-in for the engine's Animator and AudioSource, plain: the Animator keeps its parameters, speed,
// layer weights and controller (no clips or states run); the AudioSource keeps its play state and volume.
using System.Collections.Generic;

namespace UnityEngine
{
	public class RuntimeAnimatorController : Object { }

	public struct AnimatorStateInfo { }

	public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

	public class Animator : Behaviour
	{
		public AnimatorUpdateMode updateMode;
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		public float speed = 1;
		public RuntimeAnimatorController runtimeAnimatorController;

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && v is bool && (bool)v; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) && v is float ? (float)v : 0; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) && v is int ? (int)v : 0; }
		/// <summary>A trigger stays set until something consumes it; no state machine runs here, so it stays.</summary>
		public void SetTrigger(string name) { parameters[name] = true; triggers.Add(name); }
		public void ResetTrigger(string name) { parameters.Remove(name); }
		public void SetLayerWeight(int layer, float weight) { layerWeights[layer] = weight; }
		public float GetLayerWeight(int layer) { float w; return layerWeights.TryGetValue(layer, out w) ? w : layer == 0 ? 1 : 0; }
		public void Play(string stateName) { played.Add(stateName); }

		/// <summary>Every trigger set and state asked to play, in order (stand-in only, for the host to check).</summary>
		public List<string> triggers = new List<string>();
		public List<string> played = new List<string>();
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		bool playing;
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool mute;
		public float time;
		public int plays;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; plays++; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void UnPause() { playing = true; }
	}
}
