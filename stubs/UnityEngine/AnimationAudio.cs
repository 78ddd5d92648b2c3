// Stand-in for the engine's Animator and AudioSource, plain: the Animator keeps its parameters, speed,
// layer weights and controller (no clips or states run); the AudioSource keeps its play state and volume.
using System.Collections.Generic;

namespace UnityEngine
{
	public class RuntimeAnimatorController : Object { }

	public struct AnimatorStateInfo { }

	public enum AnimatorUpdateMode { Normal, UnscaledTime }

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
		/// <summary>A trigger stays set until something consumes it; no state machine runs here, so it stays.</summary>
		public void SetTrigger(string name) { parameters[name] = true; triggers.Add(name); }
		public void SetLayerWeight(int layer, float weight) { layerWeights[layer] = weight; }

		/// <summary>Every trigger set, in order (stand-in only, for the host to check).</summary>
		public List<string> triggers = new List<string>();
	}

	public class AudioSource : Behaviour
	{
		bool playing;
		public float volume = 1;
		public float time;
		public int plays;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; plays++; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void UnPause() { playing = true; }
	}
}
