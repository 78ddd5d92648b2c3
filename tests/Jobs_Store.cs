/*
 * Tests the store side of the game through StateManager: coin spending and the animated counters
 * that follow AllAngelsToShow, outfit previews, video and invitation rewards, and cloud save. Each
 * helper builder wires one panel inside StandIn.Build, then takes one Step so that start-up code
 * runs before a test touches the panel. The tests arrange the outside services through the
 * StandIn-prefixed members of Advertisement, Chartboost, FB and PlayGamesPlatform. They then call
 * the public methods the panel buttons call, and check both StateManager fields and what the
 * screen shows.
 */
using System.Collections.Generic;
using ChartboostSDK;
using Facebook.Unity;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 27-30, 33 and 34: upgrades, the store and its coin counters, outfits, rewarded
/// videos, Facebook invitations and the Play Games cloud save.</summary>
public class Jobs_Store
{
	/// <summary>
	/// Sets the active flag before parenting; an active child of an inactive parent reports
	/// activeSelf true but activeInHierarchy false, which Job28 relies on.
	/// </summary>
	static GameObject Go(string name, bool active = true, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		if (parent != null) go.transform.SetParent(parent.transform);
		return go;
	}

	static T On<T>(string name, GameObject parent = null) where T : Component
	{
		return Go(name, true, parent).AddComponent<T>();
	}

	/// <summary>
	/// Makes n inactive objects named name0 up to name plus n - 1.
	/// </summary>
	static GameObject[] Gos(string name, int n)
	{
		GameObject[] all = new GameObject[n];
		for (int i = 0; i < n; i++) all[i] = Go(name + i, false);
		return all;
	}

	/// <summary>
	/// Uses the same group-separated format the counters are expected to show, so 49000 compares as
	/// "49,000" under comma grouping.
	/// </summary>
	static string Coins(int n)
	{
		return string.Format("{0:#,###0}", n);
	}

	static StateManager State { get { return StateManager.instanRef; } }

	// The Magnet row of the upgrades panel: buy button, counter, level bars, price label, sounds.
	static PurchasePower Upgrades()
	{
		PurchasePower buy = null;
		StandIn.Build(() => {
			// The purchase sound is registered so the tests can count its plays.
			On<ListOfSounds>("Sounds").PurchasedSound = On<AudioSource>("Purchased");
			buy = On<PurchasePower>("BuyMagnet");
			buy.LevelName = "Magnet";
			buy.GetMore = Go("GetMore", false);
			buy.GetMorePanel = Go("GetMorePanel", false);
			buy.TheCounter = On<Text>("Coins").gameObject.AddComponent<MinusCoinsCounter>();
			// The bars, the disable helper and the price label are children of the buy object, and
			// Job27 finds them under it by these names.
			LevelRange bars = On<LevelRange>("Bars", buy.gameObject);
			bars.LevelName = "Magnet";
			bars.Unite1 = Go("U1"); bars.Unite2 = Go("U2"); bars.Unite3 = Go("U3");
			bars.Unite4 = Go("U4"); bars.Unite5 = Go("U5"); bars.Unite6 = Go("U6");
			DisableUpgrade disable = On<DisableUpgrade>("Disable", buy.gameObject);
			// The Button sits on the buy object itself, so DisableUpgrade's effect is read from
			// buy.GetComponent<Button>().
			disable.UpgradeBut = buy.gameObject.AddComponent<Button>();
			disable.UpgradeInfo = bars.gameObject;
			UpgradeCostLabel price = On<Text>("Price", buy.gameObject).gameObject.AddComponent<UpgradeCostLabel>();
			price.LevelName = "Magnet";
			price.PriceObj = Go("PriceIcon");
			// Finished starts inactive; Job27 expects it to be on once level 6 is reached.
			price.FinishedObj = Go("Finished", false);
		});
		StandIn.Step();
		return buy;
	}

	// The store's free side, handed to StateManager by ButtonsFunctionInplay as in the main scene.
	static FreeStoreUI Store()
	{
		FreeStoreUI store = null;
		StandIn.Build(() => {
			store = On<FreeStoreUI>("FreeStore");
			store.LoginButtons = new[] { Go("Login") };
			store.ReviewOffer = Go("Review"); store.VideoCoinsOffer = Go("VideoCoins");
			store.VideoHeartsOffer = Go("VideoHearts"); store.PostOffer = Go("Post"); store.InviteOffer = Go("Invite");
			GameObject gift = Go("HeartsGift", false);
			// The hearts gift lives under an inactive parent and is given the store and a target
			// of 3; Job30 expects the parent to be off again after the count.
			store.TheHeartsGift = On<Text>("HeartsCount", gift).gameObject.AddComponent<PlusHeartsInGifts>();
			store.TheHeartsGift.TheTarget = 3;
			store.TheHeartsGift.FatheToDisable = gift;
			store.TheHeartsGift.TheFreeStore = store;
			store.TheCoinsCounter = On<Text>("StoreCoins").gameObject.AddComponent<PLusCoinsCounter>();
			ButtonsFunctionInplay buttons = On<ButtonsFunctionInplay>("InPlayButtons");
			buttons.TheStore = store;
			buttons.TouchToPlay = Go("TouchToPlay", false);
			buttons.ButtonsForPause = Go("PauseButtons", false);
		});
		StandIn.Step();
		return store;
	}

	[Fact]
	public void Job27_BuyPowerLevel()
	{
		Fresh.World();
		State.AllAngels = 50000;
		PurchasePower buy = Upgrades();
		MinusCoinsCounter counter = buy.TheCounter;

		// Going from level 1 to level 2 costs 1000: 50000 - 1000 = 49000.
		buy.BuyPower();
		Assert.Equal(49000, State.AllAngels);
		Assert.Equal(2, State.Power_Level_Magnet);
		Assert.True(State.CheckForSavingCloudBool);
		Assert.Equal(1, State.TheListOfSounds.PurchasedSound.plays);
		// Part way through, the shown value lies strictly between the old and new totals; a second
		// later the text shows the final total.
		StandIn.Run(0.6f);
		Assert.InRange(State.AllAngelsToShow, 49001f, 49999f);
		StandIn.Run(1);
		Assert.Equal(Coins(49000), counter.GetComponent<Text>().text);

		// 2000 + 4000 + 8000 + 16000 for levels 3 to 6; at 6 nothing more is sold.
		for (int i = 0; i < 5; i++)
		{
			// The four buys take levels 3 to 6 for 30000, leaving 19000; the fifth call at level 6
			// is refused, so there are five plays in all.
			buy.BuyPower();
			StandIn.Step();
		}
		Assert.Equal(6, State.Power_Level_Magnet);
		Assert.Equal(19000, State.AllAngels);
		Assert.Equal(5, State.TheListOfSounds.PurchasedSound.plays);
		// At the top level the sixth bar shows, the price label switches to Finished and the buy
		// button is no longer interactable.
		Assert.True(buy.transform.Find("Bars").GetComponent<LevelRange>().Unite6.activeSelf);
		Assert.True(buy.transform.Find("Price").GetComponent<UpgradeCostLabel>().FinishedObj.activeSelf);
		Assert.False(buy.GetComponent<Button>().interactable);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job27_RuleTooFewCoinsBuysNothing()
	{
		Fresh.World();
		State.AllAngels = 1500;
		State.Power_Level_Protect = 2;
		PurchasePower buy = Upgrades();
		// Switching LevelName to Protect after the build prices the step from Protect level 2,
		// which 1500 does not cover.
		buy.LevelName = "Protect";
		StandIn.Step();

		buy.BuyPower();
		Assert.Equal(1500, State.AllAngels);
		Assert.Equal(2, State.Power_Level_Protect);
		// Magnet stays at its default 1, showing that the purchase went to the switched name.
		Assert.Equal(1, State.Power_Level_Magnet);
		Assert.False(State.CheckForSavingCloudBool);
		Assert.Equal(0, State.TheListOfSounds.PurchasedSound.plays);
		Assert.True(buy.GetMore.activeSelf);
		Assert.True(buy.GetMorePanel.activeSelf);
	}

	[Fact]
	public void Job28_StoreOpensForThePoorAndCoinsCountUp()
	{
		Fresh.World();
		// 500 is below the 1000 that the first Magnet step costs.
		State.AllAngels = 500;
		PurchasePower buy = Upgrades();
		OpenStoreDonthaveCoins open = null;
		PLusCoinsCounter storeCoins = null;
		StandIn.Build(() => {
			open = On<OpenStoreDonthaveCoins>("GetMoreButton");
			open.MenuCanvas = Go("MenuCanvas", false);
			// The store is active but sits under the inactive MenuCanvas, so it only shows once
			// DontHaveMoney has switched the canvas on.
			open.TheStore = Go("Store", false, open.MenuCanvas);
			storeCoins = On<Text>("StoreCoins", open.TheStore).gameObject.AddComponent<PLusCoinsCounter>();
			open.UpperUIs = Go("UpperUIs"); open.Levels = Go("Levels");
			open.LowerRightCorner = Go("LowerRight"); open.Played = Go("Played");
			open.TheCam = On<Camera>("Camera");
		});
		StandIn.Step();

		buy.BuyPower();
		Assert.True(buy.GetMore.activeSelf);
		open.DontHaveMoney();
		Assert.True(open.TheStore.activeInHierarchy);
		// Opening the store hides the menu's other areas and turns off the menu camera.
		Assert.False(open.UpperUIs.activeSelf || open.Levels.activeSelf || open.LowerRightCorner.activeSelf || open.Played.activeSelf);
		Assert.False(open.TheCam.enabled);
		StandIn.Step();
		Assert.Equal("500", storeCoins.GetComponent<Text>().text);

		// The store pays 600 and starts its counter.
		State.AllAngels += 600;
		storeCoins.Check();
		StandIn.Run(0.6f);
		// 500 + 600 = 1100: part way through, the shown value lies between the two, and by 1.6
		// seconds the text reads 1,100.
		Assert.InRange(State.AllAngelsToShow, 501f, 1099f);
		StandIn.Run(1);
		Assert.Equal(Coins(1100), storeCoins.GetComponent<Text>().text);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job28_RuleCounterStopsAtTheTotalAndSnapsWhenReopened()
	{
		Fresh.World();
		State.AllAngels = 5000;
		AllANgel levelsCoins = null;
		StandIn.Build(() => {
			levelsCoins = On<Text>("LevelsCoins").gameObject.AddComponent<AllANgel>();
			levelsCoins.smooth = 1;
		});
		StandIn.Step();
		State.AllAngels -= 1990;
		// Check is given the amount spent: 5000 - 1990 = 3010, and after 2 seconds the shown value
		// rests exactly at 3010.
		levelsCoins.Check(1990);
		StandIn.Run(2);
		Assert.Equal(3010f, State.AllAngelsToShow);
		Assert.Equal(Coins(3010), levelsCoins.GetComponent<Text>().text);

		State.AllAngels -= 1000;
		levelsCoins.Check(1000);
		StandIn.Run(0.2f);
		// Turning the counter off and on part way through a count makes its text jump straight to
		// the 2010 total.
		levelsCoins.gameObject.SetActive(false);
		levelsCoins.gameObject.SetActive(true);
		Assert.Equal(Coins(2010), levelsCoins.GetComponent<Text>().text);
	}

	[Fact]
	public void Job29_WearAnOutfit()
	{
		Fresh.World();
		// Six distinct sprites let Assert.Same tell which outfit each renderer holds.
		Sprite[] dress = { new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite() };
		ChangeCloth cloth = null;
		ChangeHats hats = null;
		UIChangeCloth menuImage = null;
		CharacterChoseIcon icon = null;
		CharactersShifters shifter = null;
		CharactersShiftersSprites carousel = null;
		ClothesUIManager clothes = null;
		StandIn.Build(() => {
			cloth = On<SpriteRenderer>("Dubarji").gameObject.AddComponent<ChangeCloth>();
			cloth.Dress0 = dress[0]; cloth.Dress1 = dress[1]; cloth.Dress2 = dress[2];
			cloth.Dress3 = dress[3]; cloth.Dress4 = dress[4]; cloth.Dress5 = dress[5];
			hats = On<ChangeHats>("Hats", cloth.gameObject);
			// Six hats per character; for outfit 2 the asserts expect hats 0 and 2 shown and hat 1
			// hidden.
			hats.Hats = Gos("Hat", 6);
			menuImage = On<Image>("MyOutfit").gameObject.AddComponent<UIChangeCloth>();
			menuImage.Dress0 = dress[0]; menuImage.Dress1 = dress[1]; menuImage.Dress2 = dress[2];
			menuImage.Dress3 = dress[3]; menuImage.Dress4 = dress[4]; menuImage.Dress5 = dress[5];
			icon = On<CharacterChoseIcon>("OutfitIcons");
			icon.icons = Gos("Icon", 6);
			icon.Applied = Go("Applied", false);
			clothes = On<ClothesUIManager>("ClothesManager");
			clothes.TheCloths = new[] { cloth };
			clothes.TheHats = new[] { hats };
			clothes.TheUICloths = new[] { menuImage };
			clothes.TheIcons = new[] { icon };
			shifter = On<CharactersShifters>("Carousel");
			shifter.smooth = 5;
			shifter.Pos0 = On<RectTransform>("Pos0"); shifter.Pos1 = On<RectTransform>("Pos1"); shifter.Pos2 = On<RectTransform>("Pos2");
			shifter.image0Pos = On<RectTransform>("Img0"); shifter.image1Pos = On<RectTransform>("Img1"); shifter.image2Pos = On<RectTransform>("Img2");
			carousel = shifter.gameObject.AddComponent<CharactersShiftersSprites>();
			carousel.Characters = true;
			carousel.CharactersShiftersss = shifter;
			// Of the three carousel images, the middle one, index 1, shows the current outfit.
			carousel.TheStartImages = new[] { On<Image>("Image0"), On<Image>("Image1"), On<Image>("Image2") };
			carousel.TheDresses = dress;
			carousel.PanelsToShow = Gos("OutfitPanel", 6);
			carousel.TheClothesManager = clothes;
		});
		StandIn.Step();
		Assert.Same(dress[0], cloth.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(dress[0], carousel.TheStartImages[1].sprite);

		// Two presses of the right arrow: outfit 2 is previewed on the character, not yet worn.
		for (int i = 0; i < 2; i++)
		{
			// Each press moves both the shifter and the sprite carousel, with half a second
			// allowed for the slide.
			shifter.RightArrowFunction();
			carousel.rightArrowFun();
			StandIn.Run(0.5f);
		}
		Assert.Same(dress[2], cloth.GetComponent<SpriteRenderer>().sprite);
		Assert.True(hats.Hats[2].activeSelf && hats.Hats[0].activeSelf && !hats.Hats[1].activeSelf);
		Assert.True(carousel.PanelsToShow[2].activeSelf);
		// Previewing leaves currentDress and the menu image at outfit 0.
		Assert.Equal(0, State.currentDress);
		Assert.Same(dress[0], menuImage.GetComponent<Image>().sprite);

		// Closing the clothes panel wears the previewed outfit on the character and the menu
		// image, and shows icon 2 and the Applied marker.
		clothes.ChangeDressOnClose();
		Assert.Equal(2, State.currentDress);
		Assert.Same(dress[2], cloth.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(dress[2], menuImage.GetComponent<Image>().sprite);
		Assert.True(icon.icons[2].activeSelf && !icon.icons[0].activeSelf);
		Assert.True(icon.Applied.activeSelf);
		Assert.Empty(Debug.errors);
	}

	/// <summary>
	/// The three buttons start hidden so the tests see which one the offer turns on.
	/// </summary>
	static HeartAdsManagerMenue HeartOffer()
	{
		HeartAdsManagerMenue offer = null;
		StandIn.Build(() => {
			offer = On<HeartAdsManagerMenue>("HeartVideoOffer");
			offer.WatchButton = Go("Watch", false);
			offer.NoWirelessButton = Go("NoWireless", false);
			offer.LockedButton = Go("Locked", false);
			offer.TheIcon = On<Image>("Icon").gameObject;
		});
		return offer;
	}

	[Fact]
	public void Job30_WatchVideoForHearts()
	{
		Fresh.World();
		State.CheckConnectionToMasterServer();
		FreeStoreUI store = Store();
		HeartAdsManagerMenue offer = HeartOffer();
		StandIn.Run(0.3f);
		// With no video ready, the offer shows Locked and watching pays nothing, so Hearts stays
		// at the default 1.
		Assert.True(offer.LockedButton.activeSelf);
		Assert.False(offer.WatchButton.activeSelf);
		store.WatchVideoForHearts();
		Assert.Equal(1, State.Hearts);

		// Once rewardedVideoZone is ready, the offer switches to Watch, and a finished video adds
		// three hearts: 1 + 3 = 4.
		Advertisement.StandInMakeReady("rewardedVideoZone");
		StandIn.Run(0.2f);
		Assert.True(offer.WatchButton.activeSelf);
		store.WatchVideoForHearts();
		Assert.Equal(4, State.Hearts);
		Assert.True(State.videoWatched && State.VideoHeartsSaveWatched);
		Assert.False(store.VideoHeartsOffer.activeSelf);
		// The gift text has counted to "+3" by 1.5 seconds; by 3 seconds its parent is off and
		// CheckForIt is no longer scheduled.
		StandIn.Run(1.5f);
		Assert.Equal("+3", store.TheHeartsGift.GetComponent<Text>().text);
		StandIn.Run(1.5f);
		Assert.False(store.TheHeartsGift.FatheToDisable.activeSelf);
		Assert.False(store.TheHeartsGift.IsInvoking("CheckForIt"));

		// A second video in the same mission pays nothing.
		Advertisement.StandInMakeReady("rewardedVideoZone");
		store.WatchVideoForHearts();
		Assert.Equal(4, State.Hearts);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job30_RuleOnlyAVideoWatchedToItsEndPays()
	{
		Fresh.World();
		FreeStoreUI store = Store();
		Advertisement.StandInMakeReady("rewardedVideoZone");
		// A skipped video is shown once but pays nothing, sets neither flag and leaves the hearts
		// offer up.
		Advertisement.StandInResult = ShowResult.Skipped;
		store.WatchVideoForHearts();
		Assert.Single(Advertisement.StandInShows);
		Assert.Equal(1, State.Hearts);
		Assert.False(State.videoWatched || State.VideoHeartsSaveWatched);
		Assert.True(store.VideoHeartsOffer.activeSelf);

		// Chartboost's video pays when it reports the video completed.
		Chartboost.StandInMakeRewardedVideoReady(CBLocation.Default);
		store.WatchVideoForHearts();
		Assert.Equal(4, State.Hearts);
		// With no further video made ready, the coins call sets neither coin flag.
		store.WatchVideoForCoins();
		Assert.False(State.addtheAngels || State.VideoCoinsSaveWatched);
	}

	[Fact]
	public void Job30_RuleAChartboostVideoPaysBeforeTheStoreIsOpenedAndTheStoreCountsUpItsBonus()
	{
		Fresh.World();
		State.AllAngels = 300;
		// The full main scene is loaded and given 1.5 seconds before the boat offer is used.
		MainScene.Load();
		StandIn.Run(1.5f);
		// The boat offer's video comes from Chartboost; the store was never opened.
		Chartboost.StandInMakeRewardedVideoReady(CBLocation.Default);
		Object.FindObjectOfType<BoastBatenajUIManage>().WatchVideoForBoat();
		Assert.True(State.NewBoatUsed);

		// The store object comes from TheSplachManage and is switched on only now, after the boat
		// reward.
		GameObject store = State.TheSplachManage.TheStoreObject;
		store.SetActive(true);
		StandIn.Step();
		Advertisement.StandInMakeReady("rewardedVideoZone");
		store.GetComponent<FreeStoreUI>().WatchVideoForCoins();
		StandIn.Run(2);
		// 300 plus 500 from the coins video gives 800, and the store counter shows that total
		// after 2 seconds.
		Assert.Equal(800, State.AllAngels);
		Assert.Equal("800", store.GetComponentInChildren<PLusCoinsCounter>().GetComponent<Text>().text);
		Assert.Empty(Debug.errors);
	}

	// A friend row as FacebookManage expects it: first child holds "Toggle" and "ID", then a name.
	static GameObject FriendRow()
	{
		GameObject row = Go("FriendRow");
		GameObject inner = Go("Inner", true, row);
		// CheckForInviteManager sits beside the Toggle; Job33 calls its Check after ticking the
		// toggle.
		On<Toggle>("Toggle", inner).gameObject.AddComponent<CheckForInviteManager>();
		On<StringForId>("ID", inner);
		On<Text>("Name", row);
		return row;
	}

	static KeyValuePair<string, string> Friend(string id, string name)
	{
		return new KeyValuePair<string, string>(id, name);
	}

	[Fact]
	public void Job33_InviteFriends()
	{
		Fresh.World();
		// The player is signed in as "me" with three invitable friends, so FacebookManage builds
		// three rows in list order, and row 1 holds Bob.
		FB.StandInLogIn("me");
		FB.StandInInvitableFriends.AddRange(new[] { Friend("f1", "Ann"), Friend("f2", "Bob"), Friend("f3", "Cid") });
		FreeStoreUI store = Store();
		FacebookManage facebook = null;
		InviteManager invites = null;
		StandIn.Build(() => {
			facebook = On<FacebookManage>("Facebook");
			facebook.FriendRow = FriendRow();
			GameObject panel = Go("InvitePanel", false);
			facebook.FriendsPanel = Go("Friends", true, panel).transform;
			invites = On<InviteManager>("InviteManager", panel);
			invites.tag = "InviteManage";
			invites.theFacebookManager = facebook.gameObject;
			invites.Panel = facebook.FriendsPanel.gameObject;
			invites.InviteButton = On<Button>("Send").gameObject;
			invites.AllChecked = Go("AllChecked");
			invites.PlusBirds = On<Text>("PlusBirds");
		});
		StandIn.Step();
		Assert.Equal(3, facebook.HowManyInvitation);
		Assert.Equal("Bob", facebook.FriendsPanel.GetChild(1).GetComponentInChildren<Text>().text);

		// Activating the invite panel lets InviteManager count the three rows.
		invites.transform.parent.gameObject.SetActive(true);
		StandIn.Run(0.5f);
		Assert.Equal(3, invites.TotalInvitation);
		for (int i = 0; i < 2; i++)
		{
			Transform toggle = facebook.FriendsPanel.GetChild(i).GetChild(0).Find("Toggle");
			toggle.GetComponent<Toggle>().isOn = true;
			toggle.GetComponent<CheckForInviteManager>().Check();
		}
		// Two ticked friends at 50 coins each give "+100", which enables Send and hides
		// AllChecked.
		Assert.Equal("+100", invites.PlusBirds.text);
		Assert.True(invites.InviteButton.GetComponent<Button>().interactable);
		Assert.False(invites.AllChecked.activeSelf);

		// Sending requests only f1 and f2, pays 100 and hides the store's invite offer; the store
		// counter shows 100 after 1.5 seconds.
		invites.SendInviteFromManager();
		Assert.Equal(new[] { "f1", "f2" }, FB.StandInAppRequests[0].To.ToArray());
		Assert.Equal(100, State.AllAngels);
		Assert.False(store.InviteOffer.activeSelf);
		StandIn.Run(1.5f);
		Assert.Equal("100", store.TheCoinsCounter.GetComponent<Text>().text);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void Job33_RuleInvitationPaysOnceAMissionAndOnlyWhenSent()
	{
		Fresh.World();
		FB.StandInLogIn("me");
		Store();
		FacebookManage facebook = null;
		StandIn.Build(() => facebook = On<FacebookManage>("Facebook"));
		StandIn.Step();
		// An empty list pays nothing, and inviteSaveNumberDone stays false.
		facebook.InviteFriendsNow(new List<string>());
		Assert.Equal(0, State.AllAngels);
		Assert.False(State.inviteSaveNumberDone);

		// The first real invitation pays 50; a second one in the same mission is still sent,
		// making two requests, but pays nothing more.
		facebook.InviteFriendsNow(new List<string> { "f1" });
		Assert.Equal(50, State.AllAngels);
		facebook.InviteFriendsNow(new List<string> { "f2", "f3" });
		Assert.Equal(2, FB.StandInAppRequests.Count);
		Assert.Equal(50, State.AllAngels);
	}

	// The settings' cloud panel, the save prompt and their sounds; the splash starts Play Games.
	static SignINCloud Cloud(out SaveToCloudUIManager prompt)
	{
		SignINCloud cloud = null;
		SaveToCloudUIManager saveprompt = null;
		// Play services are started on the current StateManager before any panel is built.
		StateManager.instanRef.InitPlayServices();
		StandIn.Build(() => {
			On<ListOfSounds>("Sounds").CloudSaveSound = On<AudioSource>("CloudSaved");
			cloud = On<SignINCloud>("CloudSettings");
			cloud.signINPanel = Go("SignIn"); cloud.DidsignINPanel = Go("SignedIn", false);
			cloud.NoWirelessPanel = Go("NoWireless", false); cloud.LoadingPanelTOSignIN = Go("SigningIn", false);
			cloud.DidSaveTheGamePanel = Go("Saved", false); cloud.DidLoadTheGamePanel = Go("Loaded", false);
			cloud.DidFailedTheProseccs = Go("Failed", false);
			cloud.SavingPanel = Go("Saving", false); cloud.LoadinggPanel = Go("Loading", false);
			saveprompt = On<SaveToCloudUIManager>("SavePrompt");
			saveprompt.TheANim = saveprompt.gameObject.AddComponent<Animator>();
			saveprompt.TheANim2 = On<Animator>("SavedAnim");
			saveprompt.MainSettingsButtons = On<Button>("Settings");
			saveprompt.CloudOpetionButton = On<Button>("CloudOption");
			saveprompt.TheMainButton = On<Button>("SaveButton");
			saveprompt.SaveTheGame = Go("SaveTheGame");
			saveprompt.Saving = Go("PromptSaving", false);
		});
		StandIn.Step();
		prompt = saveprompt;
		return cloud;
	}

	[Fact]
	public void Job34_CloudSaveAndLoad()
	{
		Fresh.World();
		PlayGamesPlatform.StandInSignInSucceeds = true;
		SaveToCloudUIManager prompt;
		SignINCloud cloud = Cloud(out prompt);
		// With sign-in set to succeed, one step later the signed-in panel has replaced the sign-in
		// panel and the loading panel is closed.
		cloud.SignIN();
		StandIn.Step();
		Assert.True(State.didSignInToGoogle);
		Assert.False(cloud.LoadingPanelTOSignIN.activeSelf);
		Assert.True(cloud.DidsignINPanel.activeSelf && !cloud.signINPanel.activeSelf);

		// This progress is saved with the save flag raised, so the prompt offers saving.
		State.AllAngels = 1234;
		State.TASK = 3;
		State.Level[0] = 4; State.Level[1] = 4; State.Level[2] = 2;
		State.Power_Level_Magnet = 4;
		State.currentDress = 5;
		State.CheckForSavingCloudBool = true;
		// The prompt's button saves under the key "SaveGame", clears the flag and plays the cloud
		// sound once.
		prompt.CheckForSaving();
		prompt.ButtonPressed();
		Assert.False(State.CheckForSavingCloudBool);
		Assert.True(PlayGamesPlatform.StandInSaves.ContainsKey("SaveGame"));
		Assert.Equal(1, State.TheListOfSounds.CloudSaveSound.plays);
		cloud.SaveTheGame();
		Assert.True(cloud.DidSaveTheGamePanel.activeSelf && !cloud.SavingPanel.activeSelf);

		// Progress is wiped, then loading restores each saved field and writes AllAngels back to
		// PlayerPrefs.
		State.AllAngels = 0;
		State.TASK = 1;
		State.Level[0] = 1; State.Level[1] = 0; State.Level[2] = 0;
		State.Power_Level_Magnet = 1;
		State.currentDress = 0;
		cloud.LoadTheGame();
		Assert.Equal(1234, State.AllAngels);
		Assert.Equal(3, State.TASK);
		// Level index 3 was never set before the save, so it reads 0 after loading.
		Assert.Equal(new[] { 4, 4, 2, 0 }, State.Level.GetRange(0, 4).ToArray());
		Assert.Equal(4, State.Power_Level_Magnet);
		Assert.Equal(5, State.currentDress);
		Assert.Equal(1234, PlayerPrefs.GetInt("AllAngels"));
		Assert.True(cloud.DidLoadTheGamePanel.activeSelf && !cloud.LoadinggPanel.activeSelf);
		Assert.Empty(Debug.errors);

		// After signing out and one step, the sign-in panel is back.
		cloud.SignOUT();
		StandIn.Step();
		Assert.False(State.didSignInToGoogle);
		Assert.True(cloud.signINPanel.activeSelf && !cloud.DidsignINPanel.activeSelf);
	}

	[Fact]
	public void Job34_RuleCloudNeedsNetworkSignInAndASave()
	{
		Fresh.World();
		SaveToCloudUIManager prompt;
		SignINCloud cloud = Cloud(out prompt);
		// Offline, saving shows the no-network panel and never opens the saving panel.
		Application.internetReachability = NetworkReachability.NotReachable;
		cloud.SaveTheGame();
		Assert.True(cloud.NoWirelessPanel.activeSelf);
		Assert.False(cloud.SavingPanel.activeSelf);

		// Online but signed out: saving asks to sign in (the prompt opens the settings); refused, nothing is saved.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		cloud.SaveTheGame();
		bool settingsOpened = false;
		// The listener records whether the prompt triggers the settings button's onClick.
		prompt.MainSettingsButtons.onClick.AddListener(() => settingsOpened = true);
		prompt.ButtonPressed();
		Assert.True(settingsOpened);
		Assert.Empty(PlayGamesPlatform.StandInSaves);
		Assert.False(State.didSignInToGoogle);
		Assert.False(cloud.LoadingPanelTOSignIN.activeSelf);

		// Signed in with no cloud save yet: loading fails into the failure panel, progress stays.
		PlayGamesPlatform.StandInSignInSucceeds = true;
		cloud.SignIN();
		State.AllAngels = 77;
		cloud.LoadTheGame();
		Assert.True(cloud.DidFailedTheProseccs.activeSelf && !cloud.LoadinggPanel.activeSelf);
		Assert.Equal(77, State.AllAngels);
		// The failure panel closes by itself within 2.1 seconds.
		StandIn.Run(2.1f);
		Assert.False(cloud.DidFailedTheProseccs.activeSelf);
		Assert.Empty(Debug.errors);
	}
}
