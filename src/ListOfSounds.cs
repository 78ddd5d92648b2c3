using UnityEngine;

/// <summary>
/// The scene's shared sound effects, handed to StateManager in Awake so pooled and spawned objects
/// can play them.
/// </summary>
public class ListOfSounds : MonoBehaviour {
	public AudioSource TickTick, HitByObstacles, ExtraMissionAudio, PurchasedSound, ExplosionSounds, ExplosionSounds1, PowerCollectSound;
	public AudioSource MissilePassBy, MissilePassBy1, LosingSound, PumpkingPassBy, PumpkingPassBy1, TheFallingPartsSound;
	public AudioSource CoinsSound, HeartSound, RollingSound, EgyptRockHit, CloudSaveSound, WonTheStep;

	void Awake () {
		StateManager.instanRef.TheListOfSounds = this;
	}
}
