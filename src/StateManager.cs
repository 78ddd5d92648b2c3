using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

/// <summary>
/// The game's shared state. Made on first use and kept across scene loads, so it is there before
/// any scene script's Awake reads it; scene objects hand themselves to it. Holds the saving
/// (PlayerPrefs and the Play Games cloud), the achievements and the lose/resume counters.
/// </summary>
public class StateManager : MonoBehaviour {
	static StateManager instance;
	public static StateManager instanRef {
		get {
			if (instance == null) {
				GameObject go = new GameObject ("StateManager");
				DontDestroyOnLoad (go);
				instance = go.AddComponent<StateManager> ();
			}
			return instance;
		}
	}

	// References handed over by scene objects.
	public GameObject DobrjyObject;
	public Animator DobrjyAnim;
	public MovementController DobrjyMovem;
	public Rigidbody DobrjyRigid;
	public CapsuleCollider DobrjyCollider;
	public PowersTimers DobrjyPowers;
	public ObstaclesManagers obstacleManager;
	public Task TheTaskItem;
	public LevelsManagers TheLevelsManager;
	public ChangeTheLevelManager TheLevelsManagerChanging;
	public InstantiatorFather TheInstaiateFather;
	public RoadLists TheRoadLists;
	public ListOfSounds TheListOfSounds;
	public ListOfAnimators TheListOfAnimators;
	public PlayNewAngelCounter CoinsCounterInPlay;
	public ExtraMissionCoinsUI PeopleCoinsCounterInPlay;
	public AudioEnabl AngelCollectTrigSound;
	public GameObject ObstacleTrigSound;
	public FreeStoreUI theFreeStoreUIs;
	public SaveToCloudUIManager theSaveToCloudUIManager;
	public SignINCloud TheSignINCloud;
	public SplashDisable TheSplachManage;
	public GameObject BlurPanel, Clauds, LoseObstacleCounterPanel, MinusOne, PauseButton, StartInterstitoal, TaskyButton, WinCounter2Panel, TheKidOnBoat;
	public Font EngFontStyle, ArabicFontStyle;

	// Task progress: Level[i] is 0 (not open), 1..3 (the step being played) or 4 (done) for TASK i+1.
	public int TASK = 1;
	public List<int> Level = new List<int> { 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
	public int[] ObjectiveItemCount = new int[10];
	public int[] ObjectiveItemCountForTask = new int[10];
	public bool[] Mission1Finished = new bool[10];
	public bool[] Misssion2Finished = new bool[10];
	public int totalQuaretecs;
	public int ItemsForMission3, CoinsForMission2;
	public float DistanceDone, TimerSeconds;
	public int TaskOfItemsAbovePeople;
	public bool TaskFinishSyria, TimeLoseCounter2;
	public System.DateTime TimeToAppear;
	public bool WinCounter1, WinCounter2;
	public bool GeneralPeopleHelping, ForWomanHelp, ForChildrenHelp;

	// Coins, hearts, powers, areas, store and social.
	public int AllAngels;
	public float AllAngelsToShow;
	public int NewAngels;
	public bool addtheAngels;
	public int Hearts = 1;
	public bool PlaySceneHeart;
	public int Power_Level_DoubleAngel = 1, Power_Level_DoubleJump = 1, Power_Level_HighJump = 1, Power_Level_Magnet = 1, Power_Level_Protect = 1;
	public bool OldDamasLocked = true, WaterLocked = true, EgyptLocked = true, MummyLocked = true;
	public int TheChoseLevel = 1;
	public bool DidChoseLevel;
	public bool LockedBatenaj = true, LockedNewBoat = true, NewBatenajUsed, NewBoatUsed;
	public bool VidPendingBatenajTestt, VidPendingBoatTestt5, VidFinishedBatenajTestt, VidFinishedBoattTestt5;
	public bool videoWatched, VideoCoinsSaveWatched, VideoHeartsSaveWatched, PostSaveNumberDone, inviteSaveNumberDone;
	public int NumberToWatch;
	public int ReviewerCounter;
	public bool ReviewCheck, ReviewCheckAlwaysDisable, FirstTimeToLoginDone, didSignInToGoogle;
	public string userId = "";
	public bool CheckForSavingCloudBool, IsTherInternet;
	public float HighScore;
	public bool HighScoreBool;
	public float NewDistance;

	// Settings, outfit and language.
	public string CurrentLanguage = "English";
	public bool ChosenLanguageBool;
	public string ChosenLanguageString = "";
	public float MusicVolume = 1, SoundsVolume = 1;
	public int currentDress, currentDressInMenue;
	public string HatToWear = "", GlassToWear = "";
	public int FirstTime;
	public bool NewTutorialtripleRoadDone, showTaskInPlayScene;
	public string EngObjectiveDescription1 = "Help the children: bring them the gifts they are waiting for.";
	public string EngObjectiveDescription2 = "Help the people of Damascus: bring them what they need.";
	public string EngObjectiveDescription3 = "Help the people of Old Damascus: bring them what they need.";
	public string EngObjectiveDescription4 = "Help the women: bring them what they need.";
	public string EngObjectiveDescription5 = "Help the people at sea: bring them what they need on the water.";
	public string EngObjectiveDescription6 = "Help the families: bring them what they need.";
	public string EngObjectiveDescription7 = "Help the people in Egypt: bring them what they need.";
	public string EngObjectiveDescription8 = "Help the elderly: bring them what they need.";
	public string EngObjectiveDescription9 = "Help the people by the pyramids: bring them what they need.";
	public string EngObjectiveDescription10 = "Help everyone once more: bring them what they need.";
	public string AraObjectiveDescription1 = "ساعد الأطفال: أحضر لهم الهدايا التي ينتظرونها.";
	public string AraObjectiveDescription2 = "ساعد أهل دمشق: أحضر لهم ما يحتاجون.";
	public string AraObjectiveDescription3 = "ساعد أهل دمشق القديمة: أحضر لهم ما يحتاجون.";
	public string AraObjectiveDescription4 = "ساعد النساء: أحضر لهن ما يحتجن.";
	public string AraObjectiveDescription5 = "ساعد الناس في البحر: أحضر لهم ما يحتاجون على الماء.";
	public string AraObjectiveDescription6 = "ساعد العائلات: أحضر لهم ما يحتاجون.";
	public string AraObjectiveDescription7 = "ساعد الناس في مصر: أحضر لهم ما يحتاجون.";
	public string AraObjectiveDescription8 = "ساعد كبار السن: أحضر لهم ما يحتاجون.";
	public string AraObjectiveDescription9 = "ساعد الناس عند الأهرامات: أحضر لهم ما يحتاجون.";
	public string AraObjectiveDescription10 = "ساعد الجميع مرة أخرى: أحضر لهم ما يحتاجون.";

	// Play state of the current run.
	public string PlayMenueState = "Menue";
	public bool Played, ContinuePlaying;
	public bool Power_bool_DoubleAngel, Power_bool_DoubleJump, Power_bool_HighJump, Power_bool_Magnet, Power_bool_Protect;
	public int AngelCollectInt = 1, BootsXSpeedForUI;
	public string LevelHard = "Easy";
	public float ObstaclePercentage, TheValueOfApearingToCoins;
	public float currentSpeed;
	/// <summary>
	/// The same speed as currentSpeed, under the name the background scroller reads.
	/// </summary>
	public float CurrentSpeedPro { get { return currentSpeed; } }
	public string RoadType = "Damas", SubRoadType = "Triple", PenetratedRoadType = "Damas", PenetratedSubRoadType = "Triple", PenetratedArea = "DamasTriple";
	public string thePosYstateOldDamas = "";
	public float DeathYplace, PosyForMonoDamasFallDown;
	public Vector2 PosForCameraInRope;
	public bool CameraStopInX, ZoomForDeath, StuckInGenenral, FallDoWnState, FallDownBehind, LostCounter, CounterToPlay;
	public string MorningNightStat = "Morning";
	public Color GrassSpriteColor = Color.white, SpriteColo2 = Color.white;
	bool night;
	/// <summary>
	/// Night, asked for by MorningNight and ended when the menu is built: the state and the tint that
	/// the windows, grass and sprites read follow it.
	/// </summary>
	public bool beforNight {
		get { return night; }
		set {
			night = value;
			MorningNightStat = value ? "Night" : "Morning";
			GrassSpriteColor = SpriteColo2 = value ? new Color (0.45f, 0.5f, 0.75f) : Color.white;
		}
	}
	public bool Check1, Check2, Check3, Check4, PlaySceneHowManyFontSizeWin;

	// The one cloud save file, the achievement of each task, and the areas whose resources are loaded.
	const string CloudFile = "SaveGame";
	string[] TaskAchievements = { "achievement_task_1", "achievement_task_2", "achievement_task_3", "achievement_task_4", "achievement_task_5",
		"achievement_task_6", "achievement_task_7", "achievement_task_8", "achievement_task_9", "achievement_task_10" };
	List<string> LoadedAreas = new List<string> ();
	bool saveFromSettings;
	Dictionary<string, string> cloudValues;

	/// <summary>
	/// A second StateManager (one placed in a scene) removes itself, so there is only one.
	/// </summary>
	void Awake () {
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (gameObject);
	}

	#region Saving
	public void Save () {
		WriteAll ();
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Keys never saved keep the values above, which are a first start's defaults.
	/// </summary>
	public void Load () {
		TASK = GetInt ("TASK", TASK);
		Level = new List<int> (GetInts ("Level", Level.ToArray ()));
		ObjectiveItemCount = GetInts ("ObjectiveItemCount", ObjectiveItemCount);
		ObjectiveItemCountForTask = GetInts ("ObjectiveItemCountForTask", ObjectiveItemCountForTask);
		Mission1Finished = GetBools ("Mission1Finished", Mission1Finished);
		Misssion2Finished = GetBools ("Misssion2Finished", Misssion2Finished);
		totalQuaretecs = GetInt ("totalQuaretecs", totalQuaretecs);
		AllAngels = GetInt ("AllAngels", AllAngels);
		AllAngelsToShow = AllAngels;
		Hearts = GetInt ("Hearts", Hearts);
		Power_Level_DoubleAngel = GetInt ("Power_Level_DoubleAngel", Power_Level_DoubleAngel);
		Power_Level_DoubleJump = GetInt ("Power_Level_DoubleJump", Power_Level_DoubleJump);
		Power_Level_HighJump = GetInt ("Power_Level_HighJump", Power_Level_HighJump);
		Power_Level_Magnet = GetInt ("Power_Level_Magnet", Power_Level_Magnet);
		Power_Level_Protect = GetInt ("Power_Level_Protect", Power_Level_Protect);
		OldDamasLocked = GetBool ("OldDamasLocked", OldDamasLocked);
		WaterLocked = GetBool ("WaterLocked", WaterLocked);
		EgyptLocked = GetBool ("EgyptLocked", EgyptLocked);
		MummyLocked = GetBool ("MummyLocked", MummyLocked);
		TheChoseLevel = GetInt ("TheChoseLevel", TheChoseLevel);
		DidChoseLevel = GetBool ("DidChoseLevel", DidChoseLevel);
		ChosenLanguageBool = GetBool ("ChosenLanguageBool", ChosenLanguageBool);
		ChosenLanguageString = GetText ("ChosenLanguageString", ChosenLanguageString);
		currentDress = GetInt ("currentDress", currentDress);
		HatToWear = GetText ("HatToWear", HatToWear);
		GlassToWear = GetText ("GlassToWear", GlassToWear);
		MusicVolume = GetFloat ("MusicVolume", MusicVolume);
		SoundsVolume = GetFloat ("SoundsVolume", SoundsVolume);
		ReviewerCounter = GetInt ("ReviewerCounter", ReviewerCounter);
		ReviewCheck = GetBool ("ReviewCheck", ReviewCheck);
		ReviewCheckAlwaysDisable = GetBool ("ReviewCheckAlwaysDisable", ReviewCheckAlwaysDisable);
		FirstTimeToLoginDone = GetBool ("FirstTimeToLoginDone", FirstTimeToLoginDone);
		didSignInToGoogle = GetBool ("didSignInToGoogle", didSignInToGoogle);
		NewTutorialtripleRoadDone = GetBool ("NewTutorialtripleRoadDone", NewTutorialtripleRoadDone);
		FirstTime = GetInt ("FirstTime", FirstTime);
		HighScore = GetFloat ("HighScore", HighScore);
		CheckForSavingCloudBool = GetBool ("CheckForSavingCloudBool", CheckForSavingCloudBool);
		LockedBatenaj = GetBool ("LockedBatenaj", LockedBatenaj);
		LockedNewBoat = GetBool ("LockedNewBoat", LockedNewBoat);
		NewBatenajUsed = GetBool ("NewBatenajUsed", NewBatenajUsed);
		NewBoatUsed = GetBool ("NewBoatUsed", NewBoatUsed);
		VidPendingBatenajTestt = GetBool ("VidPendingBatenajTestt", VidPendingBatenajTestt);
		VidPendingBoatTestt5 = GetBool ("VidPendingBoatTestt5", VidPendingBoatTestt5);
		VidFinishedBatenajTestt = GetBool ("VidFinishedBatenajTestt", VidFinishedBatenajTestt);
		VidFinishedBoattTestt5 = GetBool ("VidFinishedBoattTestt5", VidFinishedBoattTestt5);
		addtheAngels = GetBool ("addtheAngels", addtheAngels);
		VideoCoinsSaveWatched = GetBool ("VideoCoinsSaveWatched", VideoCoinsSaveWatched);
		VideoHeartsSaveWatched = GetBool ("VideoHeartsSaveWatched", VideoHeartsSaveWatched);
		PostSaveNumberDone = GetBool ("PostSaveNumberDone", PostSaveNumberDone);
		inviteSaveNumberDone = GetBool ("inviteSaveNumberDone", inviteSaveNumberDone);
	}

	void WriteAll () {
		PutInt ("TASK", TASK);
		PutInts ("Level", Level.ToArray ());
		PutInts ("ObjectiveItemCount", ObjectiveItemCount);
		PutInts ("ObjectiveItemCountForTask", ObjectiveItemCountForTask);
		PutBools ("Mission1Finished", Mission1Finished);
		PutBools ("Misssion2Finished", Misssion2Finished);
		PutInt ("totalQuaretecs", totalQuaretecs);
		PutInt ("AllAngels", AllAngels);
		PutInt ("Hearts", Hearts);
		PutInt ("Power_Level_DoubleAngel", Power_Level_DoubleAngel);
		PutInt ("Power_Level_DoubleJump", Power_Level_DoubleJump);
		PutInt ("Power_Level_HighJump", Power_Level_HighJump);
		PutInt ("Power_Level_Magnet", Power_Level_Magnet);
		PutInt ("Power_Level_Protect", Power_Level_Protect);
		PutBool ("OldDamasLocked", OldDamasLocked);
		PutBool ("WaterLocked", WaterLocked);
		PutBool ("EgyptLocked", EgyptLocked);
		PutBool ("MummyLocked", MummyLocked);
		PutInt ("TheChoseLevel", TheChoseLevel);
		PutBool ("DidChoseLevel", DidChoseLevel);
		PutBool ("ChosenLanguageBool", ChosenLanguageBool);
		PutText ("ChosenLanguageString", ChosenLanguageString);
		PutInt ("currentDress", currentDress);
		PutText ("HatToWear", HatToWear);
		PutText ("GlassToWear", GlassToWear);
		PutFloat ("MusicVolume", MusicVolume);
		PutFloat ("SoundsVolume", SoundsVolume);
		PutInt ("ReviewerCounter", ReviewerCounter);
		PutBool ("ReviewCheck", ReviewCheck);
		PutBool ("ReviewCheckAlwaysDisable", ReviewCheckAlwaysDisable);
		PutBool ("FirstTimeToLoginDone", FirstTimeToLoginDone);
		PutBool ("didSignInToGoogle", didSignInToGoogle);
		PutBool ("NewTutorialtripleRoadDone", NewTutorialtripleRoadDone);
		PutInt ("FirstTime", FirstTime);
		PutFloat ("HighScore", HighScore);
		PutBool ("CheckForSavingCloudBool", CheckForSavingCloudBool);
		PutBool ("LockedBatenaj", LockedBatenaj);
		PutBool ("LockedNewBoat", LockedNewBoat);
		PutBool ("NewBatenajUsed", NewBatenajUsed);
		PutBool ("NewBoatUsed", NewBoatUsed);
		PutBool ("VidPendingBatenajTestt", VidPendingBatenajTestt);
		PutBool ("VidPendingBoatTestt5", VidPendingBoatTestt5);
		PutBool ("VidFinishedBatenajTestt", VidFinishedBatenajTestt);
		PutBool ("VidFinishedBoattTestt5", VidFinishedBoattTestt5);
		PutBool ("addtheAngels", addtheAngels);
		PutBool ("VideoCoinsSaveWatched", VideoCoinsSaveWatched);
		PutBool ("VideoHeartsSaveWatched", VideoHeartsSaveWatched);
		PutBool ("PostSaveNumberDone", PostSaveNumberDone);
		PutBool ("inviteSaveNumberDone", inviteSaveNumberDone);
	}

	// Each value goes to PlayerPrefs, or, while a cloud copy is made or restored, to cloudValues as text.
	void PutInt (string key, int value) {
		if (cloudValues != null) cloudValues [key] = value.ToString (CultureInfo.InvariantCulture);
		else PlayerPrefs.SetInt (key, value);
	}
	void PutFloat (string key, float value) {
		if (cloudValues != null) cloudValues [key] = value.ToString (CultureInfo.InvariantCulture);
		else PlayerPrefs.SetFloat (key, value);
	}
	void PutText (string key, string value) {
		if (cloudValues != null) cloudValues [key] = value;
		else PlayerPrefs.SetString (key, value);
	}
	void PutBool (string key, bool value) {
		PutInt (key, value ? 1 : 0);
	}
	void PutInts (string key, int[] values) {
		PutText (key, string.Join (",", values));
	}
	void PutBools (string key, bool[] values) {
		int[] ints = new int[values.Length];
		for (int i = 0; i < values.Length; i++) ints [i] = values [i] ? 1 : 0;
		PutInts (key, ints);
	}
	int GetInt (string key, int value) {
		if (cloudValues != null) return cloudValues.ContainsKey (key) ? int.Parse (cloudValues [key], CultureInfo.InvariantCulture) : value;
		return PlayerPrefs.GetInt (key, value);
	}
	float GetFloat (string key, float value) {
		if (cloudValues != null) return cloudValues.ContainsKey (key) ? float.Parse (cloudValues [key], CultureInfo.InvariantCulture) : value;
		return PlayerPrefs.GetFloat (key, value);
	}
	string GetText (string key, string value) {
		if (cloudValues != null) return cloudValues.ContainsKey (key) ? cloudValues [key] : value;
		return PlayerPrefs.GetString (key, value);
	}
	bool GetBool (string key, bool value) {
		return GetInt (key, value ? 1 : 0) == 1;
	}
	int[] GetInts (string key, int[] values) {
		string text = GetText (key, "");
		if (text == "") return values;
		string[] parts = text.Split (',');
		int[] ints = new int[parts.Length];
		for (int i = 0; i < parts.Length; i++) ints [i] = int.Parse (parts [i], CultureInfo.InvariantCulture);
		return ints;
	}
	bool[] GetBools (string key, bool[] values) {
		int[] ints = GetInts (key, new int[0]);
		if (ints.Length == 0) return values;
		bool[] bools = new bool[ints.Length];
		for (int i = 0; i < ints.Length; i++) bools [i] = ints [i] == 1;
		return bools;
	}
	#endregion

	#region Google Play Games
	public void InitPlayServices () {
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ().EnableSavedGames ().Build ();
		PlayGamesPlatform.InitializeInstance (config);
		PlayGamesPlatform.Activate ();
	}

	/// <summary>
	/// Remembers a successful sign-in, so the next start signs in by itself (SplashDisable).
	/// </summary>
	public void CheckForSigningCloud () {
		PlayGamesPlatform.Instance.localUser.Authenticate ((bool success) => {
			if (success) {
				didSignInToGoogle = true;
			}
			TheSignINCloud.DisableTheSignInLoadPanel ();
		});
	}

	public void CheckForSigningOutCloud () {
		PlayGamesPlatform.Instance.SignOut ();
		didSignInToGoogle = false;
	}

	/// <summary>
	/// Saves the persistent set to the cloud as "key=value" lines. From the settings (true) the
	/// answer goes to SignINCloud's panels, from the save prompt (false) to SaveToCloudUIManager.
	/// </summary>
	public void SaveGameCloud (bool fromSettings) {
		saveFromSettings = fromSettings;
		PlayGamesPlatform.Instance.SavedGame.OpenWithAutomaticConflictResolution (CloudFile, DataSource.ReadCacheOrNetwork,
			ConflictResolutionStrategy.UseLongestPlaytime, CloudOpenedToSave);
	}

	void CloudOpenedToSave (SavedGameRequestStatus status, ISavedGameMetadata game) {
		if (status == SavedGameRequestStatus.Success) {
			cloudValues = new Dictionary<string, string> ();
			WriteAll ();
			StringBuilder text = new StringBuilder ();
			foreach (KeyValuePair<string, string> pair in cloudValues) {
				text.Append (pair.Key).Append ('=').Append (pair.Value).Append ('\n');
			}
			cloudValues = null;
			SavedGameMetadataUpdate update = new SavedGameMetadataUpdate.Builder ().WithUpdatedDescription ("Task " + TASK).Build ();
			PlayGamesPlatform.Instance.SavedGame.CommitUpdate (game, update, Encoding.UTF8.GetBytes (text.ToString ()), CloudSaved);
		} else if (saveFromSettings) {
			TheSignINCloud.DidFailedTheProseccFun ();
		}
	}

	void CloudSaved (SavedGameRequestStatus status, ISavedGameMetadata game) {
		if (saveFromSettings) {
			if (status == SavedGameRequestStatus.Success) {
				TheSignINCloud.DidSaveThePanelFun ();
			} else {
				TheSignINCloud.FailedDidSaveThePanelFun ();
			}
		} else if (status == SavedGameRequestStatus.Success) {
			theSaveToCloudUIManager.DidSaveSuccefully ();
		}
	}

	/// <summary>
	/// Restores the cloud save, keeps it locally, and tells SignINCloud (which then replays the level).
	/// </summary>
	public void LoadGame () {
		PlayGamesPlatform.Instance.SavedGame.OpenWithAutomaticConflictResolution (CloudFile, DataSource.ReadCacheOrNetwork,
			ConflictResolutionStrategy.UseLongestPlaytime, CloudOpenedToLoad);
	}

	void CloudOpenedToLoad (SavedGameRequestStatus status, ISavedGameMetadata game) {
		if (status == SavedGameRequestStatus.Success) {
			PlayGamesPlatform.Instance.SavedGame.ReadBinaryData (game, CloudRead);
		} else {
			TheSignINCloud.DidFailedTheProseccFun ();
		}
	}

	void CloudRead (SavedGameRequestStatus status, byte[] data) {
		if (status == SavedGameRequestStatus.Success && data.Length > 0) {
			cloudValues = new Dictionary<string, string> ();
			foreach (string line in Encoding.UTF8.GetString (data).Split ('\n')) {
				int at = line.IndexOf ('=');
				if (at > 0) cloudValues [line.Substring (0, at)] = line.Substring (at + 1);
			}
			Load ();
			cloudValues = null;
			Save ();
			TheSignINCloud.DidLoadThePanelFun ();
		} else {
			TheSignINCloud.DidFailedTheProseccFun ();
		}
	}

	/// <summary>
	/// The saved-games list; picking the save restores it as LoadGame does.
	/// </summary>
	public void ShowSelectUI () {
		PlayGamesPlatform.Instance.SavedGame.ShowSelectSavedGameUI ("Saved games", 1, false, true, (SelectUIStatus status, ISavedGameMetadata game) => {
			if (status == SelectUIStatus.SavedGameSelected) {
				LoadGame ();
			}
		});
	}

	/// <summary>
	/// Reports the achievement of every finished task.
	/// </summary>
	public void TestForAchievements () {
		for (int i = 0; i < 10; i++) {
			if (Level [i] == 4) {
				PlayGamesPlatform.Instance.ReportProgress (TaskAchievements [i], 100.0, (bool success) => { });
			}
		}
	}

	public void ShowAchievement () {
		PlayGamesPlatform.Instance.ShowAchievementsUI ();
	}

	/// <summary>
	/// Task.Check calls this when the third step of TASK is won, before TASK moves on.
	/// </summary>
	public void MakeAchievement () {
		PlayGamesPlatform.Instance.ReportProgress (TaskAchievements [TASK - 1], 100.0, (bool success) => { });
	}
	#endregion

	public void CheckConnectionToMasterServer () {
		// A reachable network is not proof that the internet works. It only means a carrier or
		// local network is available.
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
			IsTherInternet = true;
		} else {
			IsTherInternet = false;
		}
	}

	/// <summary>
	/// Forgets the loaded area resources; CheckForMaterialResources then loads those of the areas
	/// the player can enter (Damas always, the others once unlocked).
	/// </summary>
	public void ClearTheMaterials () {
		LoadedAreas.Clear ();
	}

	public void CheckForMaterialResources () {
		if (!LoadedAreas.Contains ("Damas")) LoadedAreas.Add ("Damas");
		if (!OldDamasLocked && !LoadedAreas.Contains ("OldDamas")) LoadedAreas.Add ("OldDamas");
		if (!WaterLocked && !LoadedAreas.Contains ("Water")) LoadedAreas.Add ("Water");
		if (!EgyptLocked && !LoadedAreas.Contains ("Egypt")) LoadedAreas.Add ("Egypt");
		if (!MummyLocked && !LoadedAreas.Contains ("Mummy")) LoadedAreas.Add ("Mummy");
	}

	/// <summary>
	/// The total never falls below the items counted per task; a larger total (e.g. the Facebook
	/// score) is kept. All ten tasks done finishes the game's tasks.
	/// </summary>
	public void CheckForTotalQuaretecs () {
		int sum = 0;
		foreach (int count in ObjectiveItemCountForTask) {
			sum += count;
		}
		if (totalQuaretecs < sum) {
			totalQuaretecs = sum;
		}
		TaskFinishSyria = Level [9] == 4;
	}

	/// <summary>
	/// Task t takes 6 + 3t items (1+t, 2+t and 3+t for its three steps), so 21, 54, 99 and 156
	/// items are the totals at which Task.Check reaches TASK 3, 5, 7 and 9 and opens an area.
	/// </summary>
	public void CheckForLevelunlocked () {
		if (totalQuaretecs >= 21) OldDamasLocked = false;
		if (totalQuaretecs >= 54) WaterLocked = false;
		if (totalQuaretecs >= 99) EgyptLocked = false;
		if (totalQuaretecs >= 156) MummyLocked = false;
	}

	/// <summary>
	/// A won step shows "3/3" (WinCounter1) for a second, then the step-won panel; WinCounter2
	/// holds while the panel is open.
	/// </summary>
	public void WinCounter () {
		StartCoroutine ("WinCounting");
	}

	IEnumerator WinCounting () {
		WinCounter1 = true;
		yield return new WaitForSeconds (1f);
		WinCounter1 = false;
		WinCounter2 = true;
		WinCounter2Panel.SetActive (true);
		while (WinCounter2Panel.activeSelf) {
			yield return null;
		}
		WinCounter2 = false;
	}

	// The side missions grow with TASK: coins of step 2, metres of step 1, and seconds for step 3,
	// whose 3+TASK items come one per 54 s of running.
	public int intCoinsAmountExtraMission () {
		return 10 + 5 * TASK;
	}

	public float floatDistanceAmountExtraMission () {
		return 100f * (TASK + 1);
	}

	public float floatTimerAmountExtraMission () {
		return 60f * (TASK + 4);
	}

	/// <summary>
	/// Started by name by the obstacles after the runner dies: after the death animation, time
	/// stops, the lose panel opens and the pause and task buttons are locked.
	/// ButtonsFunctionInplay.ContinueTheLost and ReplayTheLevell undo this.
	/// </summary>
	IEnumerator LoseCounter () {
		LostCounter = true;
		yield return new WaitForSeconds (1.5f);
		PauseButton.SetActive (false);
		TaskyButton.GetComponent<Button> ().interactable = false;
		LoseObstacleCounterPanel.SetActive (true);
		Time.timeScale = 0;
	}

	/// <summary>
	/// Started by name by ButtonsFunctionInplay.Continue: the resume countdown, in real time since
	/// time is stopped, then the blur goes and time runs again.
	/// </summary>
	IEnumerator ContinueCounter () {
		yield return new WaitForSecondsRealtime (3f);
		BlurPanel.SetActive (false);
		Time.timeScale = 1;
	}
}
