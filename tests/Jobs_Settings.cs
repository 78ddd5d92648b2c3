/*
 * Tests the menu and settings rules: the review prompt and its reward, language choice, volume
 * sliders, pause, resume and the back key, outside links and the graphics quality. Menu builds a
 * runner, a store with its offers, and ButtonsFunctions and ButtonsFunctionInplay wired to blank
 * panels. It also builds three audio sources under AllAudio and returns them as a Scene; an
 * optional callback adds objects to the same build. LanguageTexts adds the language-dependent menu
 * objects. Tests that check saving keep the string from Fresh.World, hand it to StandIn.Reset,
 * then call StateManager.Load to see what survived.
 */
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Jobs_Settings
{
	// The menu and run objects the settings jobs touch, wired as the main scene holds them; blank objects where art would be.
	class Scene
	{
		public ButtonsFunctions Buttons;
		public ButtonsFunctionInplay InPlay;
		public FreeStoreUI Store;
		public MovementController Runner;
		public GameObject PauseMenu, Countdown, Blur, AllAudio;
		/// <summary>
		/// Each source carries a different follower component. Job37 shows the music slider
		/// reaching Music, and the sounds slider reaching both Sound and Special.
		/// </summary>
		public AudioSource Music, Sound, Special;
	}

	// The language-dependent texts, sprites and labels of the menu.
	class Texts
	{
		/// <summary>
		/// The language root objects; Ara is built inactive, so a language switch is visible as a
		/// change in which one is active.
		/// </summary>
		public GameObject Eng, Ara;
		public Image Sign;
		/// <summary>
		/// Fresh sprites, so the tests can check with Assert.Same which one the sign shows.
		/// </summary>
		public Sprite EnglishSprite = new Sprite(), ArabicSprite = new Sprite();
		public Text EnglishLabel, ArabicLabel, SyrianLabel, Objective, Description;
	}

	/// <summary>
	/// The objective strings for the Arabic and Syrian choices. The tests compare the shown text
	/// with ArabicFixer.Fix of these, not with the raw strings.
	/// </summary>
	const string ArabicGift = "أحضر الهدايا", SyrianGift = "جيب الهدايا";

	static GameObject Blank(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform);
		// Setting active false here is how panels start hidden, so a later activeSelf check shows
		// that code opened them.
		go.SetActive(active);
		return go;
	}

	static AudioSource Source<T>(string name, GameObject parent) where T : MonoBehaviour
	{
		GameObject go = Blank(name, parent);
		// The follower component is added before the AudioSource, and the source is what gets
		// returned.
		go.AddComponent<T>();
		return go.AddComponent<AudioSource>();
	}

	static Scene Menu(System.Action<Scene> more = null)
	{
		Scene s = new Scene();
		StandIn.Build(() =>
		{
			s.Runner = Scenes.Runner(Vector3.zero, true);
			GameObject angel = Blank("AngelSound");
			// Tagged "AngelCollectSound" as well as assigned to the buttons, so any code that
			// looks it up by tag finds the same object.
			angel.tag = "AngelCollectSound";
			angel.AddComponent<AudioSource>();
			angel.AddComponent<AudioEnabl>();

			s.Store = Blank("Store").AddComponent<FreeStoreUI>();
			s.Store.ReviewOffer = Blank("ReviewOffer", s.Store.gameObject);
			s.Store.VideoCoinsOffer = Blank("VideoCoinsOffer", s.Store.gameObject);
			s.Store.VideoHeartsOffer = Blank("VideoHeartsOffer", s.Store.gameObject);
			s.Store.PostOffer = Blank("PostOffer", s.Store.gameObject);
			s.Store.InviteOffer = Blank("InviteOffer", s.Store.gameObject);
			// The text and the coin counter sit on the same object under the store.
			s.Store.TheCoinsCounter = Blank("StoreCoins", s.Store.gameObject).AddComponent<Text>().gameObject.AddComponent<PLusCoinsCounter>();

			ButtonsFunctions b = s.Buttons = Blank("Buttons").AddComponent<ButtonsFunctions>();
			b.Dobarji = s.Runner.gameObject;
			b.AudioSound = angel;
			b.TheFivehund = Blank("FiveHundred");
			b.TheFivehund.AddComponent<Animator>();
			b.TheFreeStore = s.Store;
			// All five panels start hidden. ReviewPromptShows relies on ReviewPanel starting off
			// so that opening it can be detected.
			b.ReviewPanel = Blank("ReviewPanel", null, false);
			b.LogInPanel = Blank("LogInPanel", null, false);
			b.StorePanel = Blank("StorePanel", null, false);
			b.canUpgradePanel = Blank("CanUpgradePanel", null, false);
			b.SignInPanel = Blank("SignInPanel", null, false);

			ButtonsFunctionInplay p = s.InPlay = Blank("InPlay").AddComponent<ButtonsFunctionInplay>();
			p.TouchToPlay = Blank("TouchToPlay");
			p.PauseBut = Blank("PauseButton");
			p.TaskyBut = Blank("TaskButton");
			p.TaskyBut.AddComponent<Button>();
			// The chained assignments put the same object in the in-play script and in the Scene,
			// so tests can toggle them directly.
			p.ButtonsForPause = s.PauseMenu = Blank("PauseMenu", null, false);
			p.reumeCounter = s.Countdown = Blank("ResumeCounter", null, false);
			p.PanelForPause = s.Blur = Blank("Blur", null, false);
			p.AllAudio = s.AllAudio = Blank("AllAudio");
			s.Music = Source<MusicVolumeControl>("Music", s.AllAudio);
			s.Sound = Source<LoudSoundEffects>("Sound", s.AllAudio);
			s.Special = Source<SpecialLoudSoundEffects>("Special", s.AllAudio);
			p.TheStore = s.Store;
			// Runs last, once every Scene field is filled, so the callback can use any of them
			// (Job37 uses AllAudio).
			if (more != null) more(s);
		});
		return s;
	}

	static Texts LanguageTexts()
	{
		Texts t = new Texts();
		setOfLanguages set = Blank("Languages").AddComponent<setOfLanguages>();
		set.Eng = t.Eng = Blank("Eng", set.gameObject);
		set.Ara = t.Ara = Blank("Ara", set.gameObject, false);
		// The Syrian root is built but not kept in Texts.
		set.Syr = Blank("Syr", set.gameObject, false);
		LanguageDefferentSprites sign = Blank("Sign").AddComponent<LanguageDefferentSprites>();
		t.Sign = sign.gameObject.AddComponent<Image>();
		sign.EnglishSprite = t.EnglishSprite;
		sign.arabicSprite = t.ArabicSprite;
		ColorForLanguages colors = Blank("LanguageLabels").AddComponent<ColorForLanguages>();
		// The chosen language's label is expected in theMainColor (red) and the others in SecColor
		// (gray).
		colors.theMainColor = Color.red;
		colors.SecColor = Color.gray;
		t.EnglishLabel = (colors.EnglishLabel = Blank("English", colors.gameObject)).AddComponent<Text>();
		t.ArabicLabel = (colors.arabicLabel = Blank("Arabic", colors.gameObject)).AddComponent<Text>();
		t.SyrianLabel = (colors.SyrianLabel = Blank("Syrian", colors.gameObject)).AddComponent<Text>();
		GameObject objective = Blank("Objective");
		// The RectTransform is added before the Text on the objective object.
		objective.AddComponent<RectTransform>();
		t.Objective = objective.AddComponent<Text>();
		WhatPeopleWant want = objective.AddComponent<WhatPeopleWant>();
		want.Objective1 = "Bring the gifts";
		want.ArabicObjective1 = ArabicGift;
		want.SyrArabicObjective1 = SyrianGift;
		t.Description = Blank("Description").AddComponent<Text>();
		// The description's texts come from StateManager's description fields, which the tests
		// read back.
		t.Description.gameObject.AddComponent<WhatPeopleWant1>();
		return t;
	}

	static bool ReviewPromptShows(ButtonsFunctions b)
	{
		// Calls CheckForPannels up to 40 times without advancing frames, and returns true as soon
		// as the panel opens. If it never opens in 40 calls, the result is false.
		for (int i = 0; i < 40; i++)
		{
			b.CheckForPannels();
			if (b.ReviewPanel.activeSelf) return true;
		}
		return false;
	}

	[Fact]
	public void Job35_RateTheGame()
	{
		Fresh.World();
		Scene s = Menu();
		StandIn.Step();
		StateManager sm = StateManager.instanRef;
		// Opens the store page and saves ReviewCheck as 1.
		s.Buttons.YesToReview();
		Assert.Equal(new[] { "market://details?id=APP_PACKAGE_ID" }, Application.openedURLs.ToArray());
		Assert.Equal(1, PlayerPrefs.GetInt("ReviewCheck"));
		// The store page keeps the player away for more than 5 s: that counts as reviewed, and pays.
		StandIn.Background(6);
		StandIn.Run(0.1f);
		Assert.True(sm.ReviewCheckAlwaysDisable);
		Assert.False(sm.ReviewCheck);
		Assert.Equal(500, sm.AllAngels);
		Assert.False(s.Store.ReviewOffer.activeSelf);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job35_RuleQuickReturnIsNoReviewAndNoClearsTheFlag()
	{
		Fresh.World();
		Scene s = Menu();
		StandIn.Step();
		StateManager sm = StateManager.instanRef;
		s.Buttons.YesToReview();
		// A 3 s absence is under the limit: nothing is paid, the offer stays, and ReviewCheck is
		// still cleared.
		StandIn.Background(3);
		StandIn.Run(0.1f);
		Assert.False(sm.ReviewCheckAlwaysDisable);
		Assert.False(sm.ReviewCheck);
		Assert.Equal(0, sm.AllAngels);
		Assert.True(s.Store.ReviewOffer.activeSelf);
		// The legacy 'No' button: a tap begun and ended on it clears the flag.
		sm.ReviewCheck = true;
		GUITexture no = Blank("No").AddComponent<GUITexture>();
		// The tap at (50, 50) lies inside the 200 by 100 inset, so it begins and ends on the
		// button.
		no.pixelInset = new Rect(0, 0, 200, 100);
		no.gameObject.AddComponent<NoReviewGame>();
		StandIn.Tap(new Vector2(50, 50));
		StandIn.Run(0.1f);
		Assert.False(sm.ReviewCheck);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job35_RuleReviewPromptFromTheSixthSessionUntilReviewed()
	{
		Fresh.World();
		StateManager sm = StateManager.instanRef;
		sm.NewTutorialtripleRoadDone = true;
		sm.ReviewerCounter = 4;
		Scene s = Menu();
		// Building the menu raised the counter from 4 to 5, so each build counts as a session.
		Assert.Equal(5, sm.ReviewerCounter);
		Assert.False(ReviewPromptShows(s.Buttons));
		sm.ReviewerCounter = 6;
		// From 6 on the prompt opens, and ReviewCheckAlwaysDisable stops it again.
		Assert.True(ReviewPromptShows(s.Buttons));
		s.Buttons.ReviewPanel.SetActive(false);
		sm.ReviewCheckAlwaysDisable = true;
		Assert.False(ReviewPromptShows(s.Buttons));
	}

	[Fact]
	public void Job36_SavedLanguageWinsOverTheSystemLanguage()
	{
		string prefs = Fresh.World();
		Scene s = Menu();
		StandIn.Step();
		s.Buttons.LanguageIsArabic();
		// The trip to the background saves the choice into the preferences kept under prefs.
		StandIn.Background(1);

		StandIn.Reset(prefs);
		StateManager sm = StateManager.instanRef;
		sm.Load();
		Texts t = null;
		// The menu is rebuilt on the reset preferences. The saved Arabic choice wins over the
		// English system language.
		s = Menu(x => t = LanguageTexts());
		StandIn.Run(0.5f);
		Assert.Equal(SystemLanguage.English, Application.systemLanguage);
		Assert.Equal("Arabic", sm.CurrentLanguage);
		Assert.Equal(ArabicFixer.Fix(ArabicGift, false, false), t.Objective.text);
		// Shows that the objective is the fixed form of the string, not the raw string.
		Assert.NotEqual(ArabicGift, t.Objective.text);
		Assert.Equal(sm.AraObjectiveDescription1, t.Description.text);
		Assert.Same(t.ArabicSprite, t.Sign.sprite);
		Assert.True(t.Ara.activeSelf);
		Assert.False(t.Eng.activeSelf);
		Assert.Equal(Color.red, t.ArabicLabel.color);
		Assert.Equal(Color.gray, t.EnglishLabel.color);

		s.Buttons.LanguageIsEnglish();
		StandIn.Run(0.5f);
		Assert.Equal("Bring the gifts", t.Objective.text);
		Assert.Equal(sm.EngObjectiveDescription1, t.Description.text);
		Assert.Same(t.EnglishSprite, t.Sign.sprite);
		Assert.True(t.Eng.activeSelf);
		Assert.Equal(Color.red, t.EnglishLabel.color);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job36_RuleWithoutAChoiceTheSystemDecidesAndSyrianHasItsOwnObjective()
	{
		Fresh.World();
		// No language has been saved, so the system language decides.
		Application.systemLanguage = SystemLanguage.Arabic;
		Texts t = null;
		Scene s = Menu(x => t = LanguageTexts());
		StandIn.Run(0.5f);
		Assert.Equal("Arabic", StateManager.instanRef.CurrentLanguage);
		// The Syrian choice has its own objective but keeps the Arabic description and the Ara
		// root.
		s.Buttons.LanguageIsSyria();
		StandIn.Run(0.5f);
		Assert.Equal(ArabicFixer.Fix(SyrianGift, false, false), t.Objective.text);
		Assert.Equal(StateManager.instanRef.AraObjectiveDescription1, t.Description.text);
		Assert.True(t.Ara.activeSelf);
		Assert.Equal(Color.red, t.SyrianLabel.color);
		Assert.Equal(Color.gray, t.ArabicLabel.color);
	}

	static Slider VolumeSlider(bool music, GameObject sounds)
	{
		Slider slider = Blank(music ? "MusicSlider" : "SoundSlider").AddComponent<Slider>();
		MusicVolumeChange change = slider.gameObject.AddComponent<MusicVolumeChange>();
		// music selects whether the slider drives the music source or the two sound-effect sources
		// under TheSoundsParent.
		change.music = music;
		change.TheSoundsParent = sounds.transform;
		return slider;
	}

	[Fact]
	public void Job37_VolumeSlidersReachTheSoundSources()
	{
		Fresh.World();
		StateManager sm = StateManager.instanRef;
		sm.MusicVolume = 0.4f;
		sm.SoundsVolume = 0.6f;
		Slider music = null, sounds = null;
		Scene s = Menu(x => { music = VolumeSlider(true, x.AllAudio); sounds = VolumeSlider(false, x.AllAudio); });
		StandIn.Step();
		// Both sliders start from the StateManager volumes, and the sources take them as well.
		Assert.Equal(0.4f, music.value);
		Assert.Equal(0.6f, sounds.value);
		Assert.Equal(new[] { 0.4f, 0.6f, 0.6f }, new[] { s.Music.volume, s.Sound.volume, s.Special.volume });
		music.value = 0.1f;
		sounds.value = 0.9f;
		StandIn.Step();
		// ChangeTheValurOfOThers is called on the music slider, yet the check covers all three
		// sources.
		music.GetComponent<MusicVolumeChange>().ChangeTheValurOfOThers();
		Assert.Equal(new[] { 0.1f, 0.9f, 0.9f }, new[] { s.Music.volume, s.Sound.volume, s.Special.volume });
		StandIn.Background(1);
		// Going to the background saves both volumes.
		Assert.Equal(0.1f, PlayerPrefs.GetFloat("MusicVolume"));
		Assert.Equal(0.9f, PlayerPrefs.GetFloat("SoundsVolume"));
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job37_RulePauseStopsTheFollowersUntilTheAudioPanel()
	{
		Fresh.World();
		Slider music = null;
		Scene s = Menu(x => music = VolumeSlider(true, x.AllAudio));
		StandIn.Step();
		// After Pause, the slider's new value does not reach the music source, which stays at 1,
		// until the Audio panel is opened.
		s.InPlay.Pause();
		music.value = 0.3f;
		StandIn.Run(0.1f);
		Assert.Equal(1f, s.Music.volume);
		s.InPlay.Audio();
		StandIn.Step();
		Assert.Equal(0.3f, s.Music.volume);
	}

	[Fact]
	public void Job38_PauseResumeAndBackKey()
	{
		Fresh.World();
		Scene s = Menu();
		StandIn.Step();
		StateManager sm = StateManager.instanRef;
		sm.PlayMenueState = "Play";
		sm.AllAngels = 321;
		// The pause button: Pause saves and silences the followers, the pause menu freezes the run.
		s.InPlay.Pause();
		// The test opens the pause menu and blur itself; with them open, timeScale is 0 and
		// Time.time stands still.
		s.PauseMenu.SetActive(true);
		s.Blur.SetActive(true);
		StandIn.Step();
		Assert.Equal(0f, Time.timeScale);
		// Pause saves AllAngels and disables the music follower.
		Assert.Equal(321, PlayerPrefs.GetInt("AllAngels"));
		Assert.False(s.Music.GetComponent<MusicVolumeControl>().enabled);
		float frozen = Time.time;
		StandIn.Run(1);
		Assert.Equal(frozen, Time.time);
		// Continue: the countdown runs in real time while time stands still, then the run goes on.
		s.PauseMenu.SetActive(false);
		s.InPlay.Continue();
		Assert.True(s.Countdown.activeSelf);
		// The countdown lasts about 3 s of real time. At 2.9 s time is still frozen, and after 3.1
		// s it runs and the blur is closed.
		StandIn.Run(2.9f);
		Assert.Equal(0f, Time.timeScale);
		StandIn.Run(0.2f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(s.Blur.activeSelf);
		// The back key pauses (saving), a second press quits.
		sm.AllAngels = 400;
		// The first Escape saves and pauses; the second Escape, while paused, requests quit.
		StandIn.KeyUp(KeyCode.Escape);
		StandIn.Step();
		Assert.Equal(400, PlayerPrefs.GetInt("AllAngels"));
		Assert.False(Application.quitRequested);
		StandIn.KeyUp(KeyCode.Escape);
		StandIn.Step();
		Assert.True(Application.quitRequested);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job38_RuleBackKeyAfterContinuePausesAgain()
	{
		Fresh.World();
		Scene s = Menu();
		StandIn.KeyUp(KeyCode.Escape);
		StandIn.Step();
		s.InPlay.Continue();
		// Once the countdown has finished, Escape pauses again instead of quitting, so the
		// back-key state is reset by the resume.
		StandIn.Run(3.1f);
		StandIn.KeyUp(KeyCode.Escape);
		StandIn.Step();
		Assert.False(Application.quitRequested);
	}

	[Fact]
	public void Job38_RuleBackgroundDuringARunFreezesItUnlessDead()
	{
		Fresh.World();
		Scene s = Menu();
		StandIn.Step();
		StateManager sm = StateManager.instanRef;
		sm.PlayMenueState = "Play";
		sm.NewTutorialtripleRoadDone = true;
		sm.AllAngels = 70;
		s.InPlay.Continue();
		// Going to the background during a run saves AllAngels, cancels the countdown, opens the
		// pause menu and leaves time frozen.
		StandIn.Background(10);
		Assert.Equal(70, PlayerPrefs.GetInt("AllAngels"));
		Assert.False(s.Countdown.activeSelf);
		Assert.True(s.PauseMenu.activeSelf);
		StandIn.Run(1);
		Assert.Equal(0f, Time.timeScale);
		// A dead runner gets no pause menu: the lose panel is his.
		s.PauseMenu.SetActive(false);
		// Once the runner is dead, going to the background shows no pause menu, and time stays
		// frozen.
		s.Runner.IsDead = true;
		StandIn.Background(1);
		Assert.False(s.PauseMenu.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Job38_RuleGameAudioPausesWithTheGame()
	{
		Fresh.World();
		Scene s = Menu();
		PauseAudio pauser = s.Music.gameObject.AddComponent<PauseAudio>();
		s.Music.Play();
		StandIn.Step();
		// StopTime stops the PauseAudio's source, and ResumeTime starts it again.
		s.InPlay.StopTime();
		StandIn.Step();
		Assert.False(s.Music.isPlaying);
		s.InPlay.ResumeTime();
		StandIn.Step();
		Assert.True(s.Music.isPlaying);
		// A panel closed by its animation brings the pause button back and runs time again.
		GameObject panel = Blank("TasksPanel");
		UiAnimationFiles anim = Blank("Anim", panel).AddComponent<UiAnimationFiles>();
		anim.PauseButton = s.InPlay.PauseBut;
		s.InPlay.PauseBut.SetActive(false);
		s.InPlay.StopTime();
		// ActivateButton hides the panel that is its parent, shows the pause button again and sets
		// timeScale to 1.
		anim.ActivateButton();
		Assert.False(panel.activeSelf);
		Assert.True(s.InPlay.PauseBut.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Job39_LinksAndQuitSaveFirst()
	{
		string prefs = Fresh.World();
		Scene s = Menu();
		StandIn.Step();
		s.Buttons.LanguageIsEnglish();
		// The donation page follows the chosen language: the English page first, then the Arabic
		// page after the switch. The in-play donation link follows the language too.
		s.Buttons.DonationLink();
		s.Buttons.Privacy();
		s.Buttons.DubarjiLink();
		s.Buttons.LanguageIsArabic();
		s.Buttons.DonationLink();
		s.InPlay.DonationLink();
		Assert.Equal(new[] { "http://www.studio-site.example/en/game/donation.html", "http://www.game-site.example/ppolicy/",
			"http://www.game-site.example/", "http://www.studio-site.example/ar/game/donation.html" }, Application.openedURLs.GetRange(0, 4).ToArray());
		Assert.Contains("/ar/", Application.openedURLs[4]);
		StateManager.instanRef.AllAngels = 2500;
		// CloseGame saves before quitting; after the reset and Load, both the 2500 angels and the
		// Arabic choice are still there.
		s.Buttons.CloseGame();
		Assert.True(Application.quitRequested);

		StandIn.Reset(prefs);
		StateManager.instanRef.Load();
		Assert.Equal(2500, StateManager.instanRef.AllAngels);
		Assert.Equal("Arabic", StateManager.instanRef.ChosenLanguageString);
	}

	[Fact]
	public void Job40_GraphicsQualityKeepsOneMeshSet()
	{
		// What each quality level keeps of FirstLine3D, FirstLine2D, SecondLine3D, SecondLine2D.
		bool[][] kept = { new[] { true, false, true, false }, new[] { true, false, false, true }, new[] { false, true, false, true } };
		for (int q = 0; q < 3; q++)
		{
			Fresh.World();
			SplashDisable splash = null;
			GameObject[] meshes = new GameObject[4];
			StandIn.Build(() =>
			{
				// The four meshes stand for FirstLine3D, FirstLine2D, SecondLine3D and
				// SecondLine2D, in that order.
				for (int i = 0; i < 4; i++) meshes[i] = Blank("Mesh" + i);
				// The splash overlay has closed by the time the settings panel is open.
				splash = Blank("Splash", null, false).AddComponent<SplashDisable>();
				splash.FirstLine3D = new[] { meshes[0] };
				splash.FirstLine2D = new[] { meshes[1] };
				splash.SecondLine3D = new[] { meshes[2] };
				splash.SecondLine2D = new[] { meshes[3] };
			});
			// Each quality keeps one 3D or 2D set per line: quality 0 keeps both 3D sets, 1 keeps
			// the first 3D and the second 2D, and 2 keeps both 2D sets.
			if (q == 0) splash.MeshesQuality0();
			else if (q == 1) splash.MeshesQuality1();
			else splash.MeshesQuality2();
			// The step lets the removal take effect; the comparison with null then tells which
			// meshes were kept.
			StandIn.Step();
			for (int i = 0; i < 4; i++) Assert.Equal(kept[q][i], meshes[i] != null);
		}
	}
}
