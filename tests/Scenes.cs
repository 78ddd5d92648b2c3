using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Test helper: the scene objects several job tests build alike, wired as the main scene holds them.</summary>
public static class Scenes
{
	/// <summary>The main camera (tagged "MainCamera") at position.</summary>
	public static GameObject Camera(Vector3 position = default(Vector3))
	{
		GameObject cam = new GameObject("Camera") { tag = "MainCamera" };
		cam.transform.position = position;
		cam.AddComponent<UnityEngine.Camera>();
		return cam;
	}

	/// <summary>A ground box along x from -500 to 500, its top at y -0.5.</summary>
	public static void Ground()
	{
		GameObject ground = new GameObject("Ground");
		ground.transform.position = new Vector3(0, -1, 0);
		ground.transform.localScale = new Vector3(1000, 1, 20);
		ground.AddComponent<BoxCollider>();
	}

	/// <summary>The scene's ListOfSounds, each sound an AudioSource of its own.</summary>
	public static ListOfSounds Sounds()
	{
		ListOfSounds sounds = new GameObject("Sounds").AddComponent<ListOfSounds>();
		foreach (FieldInfo f in typeof(ListOfSounds).GetFields())
			f.SetValue(sounds, new GameObject(f.Name).AddComponent<AudioSource>());
		return sounds;
	}

	/// <summary>The runner (tag "Player") at position, registered into StateManager as ButtonsFunctions.Awake does;
	/// its groundCheck is a child 'feet' below its centre, or the runner itself when feet is 0.</summary>
	public static MovementController Runner(Vector3 position, bool kinematic, float feet = 0)
	{
		StateManager s = StateManager.instanRef;
		GameObject r = s.DobrjyObject = new GameObject("Dobarji") { tag = "Player" };
		r.transform.position = position;
		s.DobrjyRigid = r.AddComponent<Rigidbody>();
		s.DobrjyRigid.isKinematic = kinematic;
		s.DobrjyCollider = r.AddComponent<CapsuleCollider>();
		s.DobrjyAnim = r.AddComponent<Animator>();
		MovementController m = s.DobrjyMovem = r.AddComponent<MovementController>();
		m.groundCheck = r.transform;
		if (feet == 0) return m;
		m.groundCheck = new GameObject("groundCheck").transform;
		m.groundCheck.SetParent(r.transform);
		m.groundCheck.localPosition = new Vector3(0, feet, 0);
		return m;
	}

	/// <summary>What the lose flow touches, registered into StateManager: the losing sound, the minus-one popup,
	/// the pause and task buttons and the closed lose panel.</summary>
	public static void LoseFlow()
	{
		StateManager s = StateManager.instanRef;
		s.ObstacleTrigSound = new GameObject("LosingSound") { tag = "LosingSound" };
		s.ObstacleTrigSound.AddComponent<AudioSource>();
		s.ObstacleTrigSound.AddComponent<AudioEnabl>();
		s.MinusOne = new GameObject("MinusOne");
		s.MinusOne.AddComponent<Animator>();
		s.PauseButton = new GameObject("PauseButton");
		s.TaskyButton = new GameObject("TaskButton");
		s.TaskyButton.AddComponent<Button>();
		s.LoseObstacleCounterPanel = new GameObject("LosePanel");
		s.LoseObstacleCounterPanel.SetActive(false);
	}
}
