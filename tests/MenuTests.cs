/*
 * Each test runs the menu along the same path as the console host. The constructor wipes saved
 * data and the ad and analytics state. The test then seeds the PlayerPrefs it needs, and Open
 * builds a fresh MenuScene, sets the scene-load state, sends Start and runs one frame. Click,
 * ClickLevel and Press each send one message or press one key, then run exactly one Frame so that
 * Update has run before the assertions. Console output is captured so that what the ad, audio and
 * application classes print can be asserted on.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The menu's jobs, run as the start runs them: the scene of MenuScene, Start, then a click or a
/// key and one frame at a time. What the stand-ins print is read from the console.
/// </summary>
public class MenuTests : IDisposable {

	/// <summary>
	/// Receives everything written to Console during a test; some tests clear its builder before a
	/// step so they assert only on what that step prints.
	/// </summary>
	private readonly StringWriter printed = new StringWriter ();
	/// <summary>
	/// Taken before the constructor redirects output, so Dispose can restore the real console.
	/// </summary>
	private readonly TextWriter console = Console.Out;
	/// <summary>
	/// The menu from the latest Open. It is null until Open runs, which is why Open and Dispose
	/// check it before sending OnDisable.
	/// </summary>
	private MenuManagerScript menu;

	public MenuTests () {
		// DeleteAll swaps in an empty dictionary, so the saved-values file is not read for this
		// test and nothing carries over from an earlier test.
		PlayerPrefs.DeleteAll ();
		// This clears bannerPosition and bannerShown so banner assertions reflect only this test.
		// It runs before SetOut, so its own print is not captured.
		MoPubAds.destroyBanner ();
		GoogleAnalyticsV4.getInstance ().loggedScreen = null;
		// The redirect comes last so the reset calls above never show up in printed.
		Console.SetOut (printed);
	}

	public void Dispose () {
		// The console is restored before OnDisable, so anything printed while the menu is disabled
		// goes to the real console.
		Console.SetOut (console);
		if (menu)
			menu.gameObject.SendMessage ("OnDisable");
	}

	/// <summary>
	/// "" opens the menu as a plain start; "ThiefLevelFinished" and "PoliceLevelFinished" open it
	/// as a return from a finished level.
	/// </summary>
	private MenuManagerScript Open (string sceneLoadState = "") {
		// A second Open in one test disables the previous menu first, just as Dispose does.
		if (menu)
			menu.gameObject.SendMessage ("OnDisable");
		// Build clears MenuScene.objects and makes every object anew, so nothing from an earlier
		// menu is reused.
		menu = MenuScene.Build ();
		// Set after Build and before Start is sent; the return test asserts it reads "" again once
		// Open is done.
		PlayerData.sceneLoadState = sceneLoadState;
		menu.gameObject.SendMessage ("Start");
		// One frame after Start, matching the host's Main before its first command.
		MenuScene.Frame (menu);
		return menu;
	}

	/// <summary>
	/// Each name is sent with no argument, so a method that takes one receives null. One frame per
	/// name makes a sequence behave like separate clicks on separate frames.
	/// </summary>
	private void Click (params string[] methods) {
		foreach (string method in methods) {
			menu.gameObject.SendMessage (method);
			MenuScene.Frame (menu);
		}
	}

	/// <summary>
	/// Level buttons are told apart by the Button object's name. The number is 1-based: 3 selects
	/// escapeModeLevels[2].
	/// </summary>
	private void ClickLevel (string method, int number) {
		menu.gameObject.SendMessage (method, new GameObject (number.ToString ()).AddComponent<Button> ());
		MenuScene.Frame (menu);
	}

	/// <summary>
	/// The key is down only during this one Frame, because Frame releases all keys after Update.
	/// </summary>
	private void Press (KeyCode key) {
		Input.PressKey (key);
		MenuScene.Frame (menu);
	}

	[Fact]
	public void OpeningShowsTheMainMenuWithSavedCurrencyCarsAndAds () {
		// Set to 0 first so the check below proves Open puts timeScale back to 1.
		Time.timeScale = 0;
		PlayerPrefs.SetInt ("Currency", 700);
		// With thief index 2 saved, only the third thief car should show. The police index has no
		// key, reads 0, and shows Patrol.
		PlayerPrefs.SetInt (GameConstants.THIEF_CAR_INDEX, 2);
		// Interceptor is saved unlocked although MenuScene does not tick it; Pursuit has no key
		// and stays locked.
		PlayerPrefs.SetInt ("Interceptor", 1);
		Open ();

		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("700", menu.currency.text);
		Assert.True (menu.mainMenuPanel.activeSelf);
		Assert.DoesNotContain (true, new[] { menu.modeSelection, menu.escapeModeLevelSelection, menu.policeModeLevelSelection, menu.escapeModeVehicalSelection, menu.policeModeVehicalSelection, menu.settingsPanel, menu.gamePlayLoading, menu.carsCamera }.Select (o => o.activeSelf));
		Assert.Equal (new[] { false, false, true }, menu.thiefMenuCars.Select (c => c.car.activeSelf));
		Assert.Equal (new[] { true, false, false }, menu.policeMenuCars.Select (c => c.car.activeSelf));
		// A ticked item is saved unlocked, a saved one is read unlocked, a missing key reads locked.
		Assert.Equal (1, PlayerPrefs.GetInt ("Patrol"));
		Assert.Equal (new[] { true, true, false }, menu.policeMenuCars.Select (c => c.unlocked));
		Assert.Equal ("MainMenu", GoogleAnalyticsV4.getInstance ().loggedScreen);
		Assert.Equal (MoPubAdPosition.BOTTOM_CENTER, MoPubAds.bannerPosition);
		Assert.True (MoPubAds.bannerShown);
		Assert.Contains ("loadAd " + MoPubAds._interstitialOnStartId, printed.ToString ());
		Assert.Contains ("loadAd " + MoPubAds._interstitialOnGpEndId, printed.ToString ());
	}

	[Fact]
	public void ReturningFromAFinishedLevelOpensLevelSelectionOnTheNextLevel () {
		// Two completed levels: levels 1 and 2 should show the complete image and level 3, at
		// index 2, the to-play image with its length. Its lock image is hidden because "Escape 3"
		// is saved as 1.
		PlayerPrefs.SetInt (GameConstants.ESCAPE_COMPLETED_LEVELS_COUNT, 2);
		PlayerPrefs.SetInt ("Escape 3", 1);
		Open ("ThiefLevelFinished");

		Assert.True (menu.escapeModeLevelSelection.activeSelf);
		Assert.False (menu.mainMenuPanel.activeSelf);
		Assert.Equal ("", PlayerData.sceneLoadState);
		Assert.Equal (new[] { true, true, false, false, false }, menu.escapeModeLevels.Select (l => l.levelCompleteImage.gameObject.activeSelf));
		Assert.Equal (new[] { false, false, true, false, false }, menu.escapeModeLevels.Select (l => l.levelToPlayImage.gameObject.activeSelf));
		Assert.Equal (menu.escapeModeLevels [2].length + " KMS", menu.lengthText.text);
		Assert.False (menu.escapelevelLockedImage.enabled);
		Assert.Equal (3, menu.GetComponent<Menu_RaceTypeSelection> ().level);

		// One completed police level should put the shown level at index 1.
		PlayerPrefs.SetInt (GameConstants.POLICE_COMPLETED_LEVELS_COUNT, 1);
		Open ("PoliceLevelFinished");
		Assert.True (menu.policeModeLevelSelection.activeSelf);
		Assert.Equal ("", PlayerData.sceneLoadState);
		Assert.Equal (menu.policeModeLevels [1].plength + " KMS", menu.plengthText.text);
	}

	[Fact]
	public void ModeSelectionFollowsTheTwoModesThiefFirst () {
		Open ();
		Click ("ToModeSelection");
		Assert.True (menu.modeSelection.activeSelf);
		Assert.Same (menu.gameModes [0].modeImage, menu.modeImage.sprite);
		Assert.True (menu.gameModes [0].modeSelectedImage.gameObject.activeSelf);
		Assert.False (menu.gameModes [1].modeSelectedImage.gameObject.activeSelf);

		// Next moves to the police mode. The right arrow then finds no mode past the last one, so
		// police stays shown, and one left arrow returns to thief.
		Click ("Next");
		Press (KeyCode.RightArrow);
		Assert.Same (menu.gameModes [1].modeImage, menu.modeImage.sprite);
		Assert.False (menu.gameModes [0].modeSelectedImage.gameObject.activeSelf);
		Assert.True (menu.gameModes [1].modeSelectedImage.gameObject.activeSelf);

		Press (KeyCode.LeftArrow);
		Assert.Same (menu.gameModes [0].modeImage, menu.modeImage.sprite);
	}

	[Fact]
	public void LevelSelectionOpensTheModesPanelAppliesUnlockAllAndShowsAnInterstitial () {
		PlayerPrefs.SetInt (GameConstants.ESCAPE_COMPLETED_LEVELS_COUNT, 1);
		// "ULEL" is one of the keys the unlock-all purchase saves. Saving it ahead of Open should
		// unlock every level of both modes.
		PlayerPrefs.SetInt ("ULEL", 1);
		Open ();
		Click ("ToLevelSelection");

		Assert.True (menu.escapeModeLevelSelection.activeSelf);
		Assert.True (menu.escapeModeLevels [0].levelCompleteImage.gameObject.activeSelf);
		Assert.True (menu.escapeModeLevels [1].levelToPlayImage.gameObject.activeSelf);
		Assert.Contains ("showAd " + MoPubAds._interstitialOnStartId, printed.ToString ());
		Assert.All (menu.escapeModeLevels, level => Assert.True (level.unlocked));
		Assert.All (menu.policeModeLevels, level => Assert.True (level.punlocked));

		// Back returns to mode selection and Next picks police, so level selection now opens the
		// police panel.
		Click ("Back", "Next", "ToLevelSelection");
		Assert.True (menu.policeModeLevelSelection.activeSelf);
	}

	[Fact]
	public void PickingALevelShowsItsStatsAndALockedLevelCannotBeRaced () {
		Open ();
		Click ("ToLevelSelection");
		// Only level 1 is unlocked here, so level 3 shows its lock image and car selection answers
		// with the locked-level panel.
		ClickLevel ("SetEscapeModeLevelButtonDetails", 3);

		MenuManagerScript.EscapeModeLevels level = menu.escapeModeLevels [2];
		Assert.Equal (new[] { level.length + " KMS", level.time, level.coins.ToString (), level.jumps.ToString () }, new[] { menu.lengthText.text, menu.timeText.text, menu.coinsText.text, menu.jumpsText.text });
		Assert.True (menu.escapelevelLockedImage.enabled);
		Menu_RaceTypeSelection raceType = menu.GetComponent<Menu_RaceTypeSelection> ();
		Assert.Equal (new[] { 3, level.jumps, level.coins }, new[] { raceType.level, raceType.jumps, raceType.coins });

		Click ("ToEscapeModeCarSelection");
		Assert.True (menu.levelLockedPanel.activeSelf);
		Assert.False (menu.escapeModeVehicalSelection.activeSelf);
		Click ("HideLevelLockedPanel");
		Assert.False (menu.levelLockedPanel.activeSelf);

		ClickLevel ("SetEscapeModeLevelButtonDetails", 1);
		Click ("ToEscapeModeCarSelection");
		Assert.True (menu.escapeModeVehicalSelection.activeSelf);
	}

	[Fact]
	public void PoliceLevelNextAndPrevStayInRangeAndTheGateReadsTheLevelShown () {
		Open ();
		Click ("ToModeSelection", "Next", "ToLevelSelection");
		// Prev on the first police level stays on level 1.
		ClickLevel ("SetPoliceLevelButtonPressedState", 1);
		Click ("Prev");
		Assert.Equal (menu.policeModeLevels [0].plength + " KMS", menu.plengthText.text);

		Press (KeyCode.RightArrow);
		Assert.Equal (menu.policeModeLevels [1].plength + " KMS", menu.plengthText.text);
		Assert.Equal ("2", menu.GetComponent<Menu_RaceTypeSelection> ().levelText.text);
		Assert.True (menu.policeLevelLockedImage.enabled);
		Click ("ToPoliceModeCarSelection");
		Assert.True (menu.levelLockedPanel.activeSelf);

		// From level 2, three Nexts reach level 5, the last, and the fourth stays there. Prev then
		// lands on level 4, index 3.
		Click ("HideLevelLockedPanel", "Next", "Next", "Next", "Next", "Prev");
		Assert.Equal (menu.policeModeLevels [3].ptime, menu.ptimeText.text);
	}

	[Fact]
	public void BrowsingCarsShowsOneTurningCarWithItsStatsAndButtons () {
		// 100 is short of the Dodger's 5000 price, so browsing to it shows Buy instead of Select.
		PlayerPrefs.SetInt ("Currency", 100);
		Open ();
		Click ("ToLevelSelection", "ToEscapeModeCarSelection");
		Assert.True (menu.escapeModeVehicalSelection.activeSelf && menu.carsCamera.activeSelf);
		Assert.True (menu.selectButton.gameObject.activeSelf);
		// MenuScene sets shouldRotateCar, and the shown car's y angle is expected to have moved
		// off 0 by now.
		Assert.NotEqual (0, menu.thiefMenuCars [0].car.transform.eulerAngles.y);

		Press (KeyCode.RightArrow);
		MenuManagerScript.MenuCar car = menu.thiefMenuCars [1];
		Assert.Equal (new[] { false, true, false }, menu.thiefMenuCars.Select (c => c.car.activeSelf));
		// The car switched away from is expected back at a zero angle.
		Assert.Equal (new Vector3 (), menu.thiefMenuCars [0].car.transform.eulerAngles);
		Assert.Equal (new[] { false, true, false }, menu.thiefMenuCars.Select (c => c.carSelectedImage.gameObject.activeSelf));
		// The Dodger's engine is 75, so the text should read 7.5 and the stat bar fill 0.75.
		Assert.Equal ((car.engine / 10).ToString (), menu.accelerationText.text);
		Assert.Equal (car.engine / 100, menu.acceleration_StatBar.fillAmount);
		Assert.Equal ("100", menu.yourPoints.text);
		Assert.False (menu.selectButton.gameObject.activeSelf);
		Assert.True (menu.buyButton.gameObject.activeSelf);
		Assert.True (menu.carPrice.enabled);
		// "N0" groups thousands, so the price reads "5,000" in a culture that groups with commas.
		Assert.Equal (car.price.ToString ("N0"), menu.carPrice.text);
	}

	[Fact]
	public void BuyingACarTakesItsPriceWhenCurrencyReachesItAndOpensTheLockedPanelWhenShort () {
		// Currency exactly equal to the Dodger's price should buy it and leave 0.
		PlayerPrefs.SetInt ("Currency", 5000);
		Open ();
		Click ("ToLevelSelection", "ToEscapeModeCarSelection", "Next");
		Assert.Equal (5000, menu.thiefMenuCars [1].price);
		Click ("BuyVehicle");

		Assert.Equal (0, PlayerPrefs.GetInt ("Currency"));
		Assert.Equal ("0", menu.currency.text);
		Assert.True (menu.thiefMenuCars [1].unlocked);
		Assert.True (menu.selectButton.gameObject.activeSelf);
		Assert.False (menu.buyButton.gameObject.activeSelf);

		// The Phantom costs 15000 against 0 left, so buying opens the locked-car panel instead.
		Click ("Next", "BuyVehicle");
		Assert.True (menu.carLockedPanel.activeSelf);
		Assert.False (menu.thiefMenuCars [2].unlocked);
		Click ("HideLockedCarPanel");
		Assert.False (menu.carLockedPanel.activeSelf);
	}

	[Fact]
	public void SelectingACarSavesItAndBackWithoutSelectingReturnsToTheSavedCar () {
		// The Dodger is saved unlocked, so it can be selected without buying.
		PlayerPrefs.SetInt ("Dodger", 1);
		Open ();
		Click ("ToLevelSelection", "ToEscapeModeCarSelection", "Next", "SelectVehicle");
		Assert.Equal (1, PlayerPrefs.GetInt (GameConstants.THIEF_CAR_INDEX));
		Assert.True (menu.escapeModeLevelSelection.activeSelf);
		Assert.True (menu.thiefMenuCars [1].car.activeSelf);

		// Browsing on to the Phantom and going Back should keep index 1 saved and show the Dodger
		// again.
		Click ("ToEscapeModeCarSelection", "Next", "Back");
		Assert.Equal (1, PlayerPrefs.GetInt (GameConstants.THIEF_CAR_INDEX));
		Assert.Equal (new[] { false, true, false }, menu.thiefMenuCars.Select (c => c.car.activeSelf));
	}

	[Fact]
	public void StartingTheRaceSavesItsValuesAndLoadsTheLevelBustedCarsForPoliceOnly () {
		// Index 2 is saved, so PLAYER_CAR should be 2 even though no car was browsed.
		PlayerPrefs.SetInt (GameConstants.THIEF_CAR_INDEX, 2);
		Open ();
		Click ("ToLevelSelection", "ToEscapeModeCarSelection", "ToGamePlayLoadingPanel");
		MenuManagerScript.EscapeModeLevels level = menu.escapeModeLevels [0];
		Assert.True (menu.gamePlayLoading.activeSelf);
		Assert.False (menu.escapeModeVehicalSelection.activeSelf);
		Assert.Equal (new[] { 2, level.jumps, level.coins, level.traficCars }, new[] { GameConstants.PLAYER_CAR, GameConstants.TOTAL_JUMPS, GameConstants.TOTAL_COINS, GameConstants.TRAFIC_CARS_COUNT }.Select (PlayerPrefs.GetInt));
		Assert.Equal ("Thief", PlayerPrefs.GetString (GameConstants.GAME_MODE));
		Assert.Equal (level.levelTime, PlayerPrefs.GetFloat (GameConstants.LEVEL_TIME));
		// The constructor wiped PlayerPrefs, so a missing key here means the thief race did not
		// write it.
		Assert.False (PlayerPrefs.HasKey (GameConstants.BUSTED_CARS_COUNT));
		Assert.Equal (level.sceneName, Application.loadedLevel);

		// The second Open keeps the PlayerPrefs from the thief run; the police race should add
		// BUSTED_CARS_COUNT.
		Open ();
		Click ("ToModeSelection", "Next", "ToLevelSelection", "ToPoliceModeCarSelection", "ToGamePlayLoadingPanel");
		MenuManagerScript.PoliceModeLevels policeLevel = menu.policeModeLevels [0];
		Assert.Equal ("Police", PlayerPrefs.GetString (GameConstants.GAME_MODE));
		Assert.Equal (policeLevel.pbustCars, PlayerPrefs.GetInt (GameConstants.BUSTED_CARS_COUNT));
		Assert.Equal (policeLevel.plevelTime, PlayerPrefs.GetFloat (GameConstants.LEVEL_TIME));
		Assert.Equal (policeLevel.psceneName, Application.loadedLevel);
	}

	[Fact]
	public void BackStepsTowardTheMainMenuThenAsksToExit () {
		Open ();
		Click ("ToModeSelection", "ToLevelSelection", "ToEscapeModeCarSelection");
		// Each Escape steps back one panel: car selection to level selection, then to mode
		// selection.
		Press (KeyCode.Escape);
		Assert.True (menu.escapeModeLevelSelection.activeSelf);
		Press (KeyCode.Escape);
		Assert.True (menu.modeSelection.activeSelf);
		Click ("Back");
		Assert.True (menu.mainMenuPanel.activeSelf);
		Assert.False (menu.gameExitpanel.activeSelf);

		// Cleared so the interstitial check sees only what the exit prompt prints, not the earlier
		// ad from level selection.
		printed.GetStringBuilder ().Clear ();
		Click ("Back");
		Assert.True (menu.gameExitpanel.activeSelf);
		Assert.Contains ("showAd " + MoPubAds._interstitialOnStartId, printed.ToString ());
		Click ("OnNoButtonPressed");
		Assert.False (menu.gameExitpanel.activeSelf);
		Assert.False (Application.quitRequested);
		Click ("Back", "OnYesButtonPressed");
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void SettingsSetTheSteeringAndSaveTheChosenControlType () {
		Open ();
		Click ("ShowSettingsPanel");
		Assert.True (menu.settingsPanel.activeSelf);
		Click ("SetWheelControl");
		Assert.True (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering);
		Click ("SetTiltControl");
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.True (RCC_Settings.instance.useAccelerometerForSteering);
		Click ("SetButtonsControl");
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering || RCC_Settings.instance.useAccelerometerForSteering);

		// This method takes a string, so it is sent directly with its argument; Click would pass
		// null.
		menu.gameObject.SendMessage ("SetMobileControlType", "Wheel");
		Assert.Equal ("Wheel", PlayerPrefs.GetString ("MobileControlType"));
		Click ("HideSettingsPanel");
		Assert.False (menu.settingsPanel.activeSelf);
	}

	[Fact]
	public void RemoveAdsPurchaseRemovesAdsAloneAndUnlockAllAlsoUnlocksEverything () {
		Open ();
		// Remove-ads should save the flag, hide the button and drop the banner, but leave cars
		// locked and UCAR unsaved.
		IAPPlugin.AnnounceTestPurchase ("com.cyviren.removeads");
		Assert.False (menu.removeAds.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt (MoPubAds._RemoveAdPrefs));
		Assert.Null (MoPubAds.bannerPosition);
		Assert.False (menu.thiefMenuCars [1].unlocked);
		Assert.False (PlayerPrefs.HasKey ("UCAR"));

		// Wiped before the second Open so that flags left by the first purchase cannot explain the
		// unlock-all results.
		PlayerPrefs.DeleteAll ();
		Open ();
		IAPPlugin.AnnounceTestPurchase ("com.cyviren.unlockall");
		Assert.Equal (new[] { 1, 1, 1 }, new[] { MoPubAds._RemoveAdPrefs, "UCAR", "ULEL" }.Select (PlayerPrefs.GetInt));
		Assert.False (menu.removeAds.activeSelf);
		Assert.Null (MoPubAds.bannerPosition);
		Assert.All (menu.thiefMenuCars.Concat (menu.policeMenuCars), car => Assert.True (car.unlocked));
		Assert.All (menu.escapeModeLevels, level => Assert.True (level.unlocked));
		Assert.All (menu.policeModeLevels, level => Assert.True (level.punlocked));
	}

	[Fact]
	public void EachFrameAppliesRecordedPurchases () {
		Open ();
		// These flags are written after Open without any purchase event, and the single Frame
		// below is expected to apply them.
		PlayerPrefs.SetInt (MoPubAds._RemoveAdPrefs, 1);
		PlayerPrefs.SetInt ("UCAR", 1);
		MenuScene.Frame (menu);
		Assert.False (menu.removeAds.activeSelf);
		Assert.False (menu.buyButton.gameObject.activeSelf);
		Assert.All (menu.thiefMenuCars.Concat (menu.policeMenuCars), car => Assert.True (car.unlocked));
	}

	[Fact]
	public void AdsAreSkippedOnceRemoved () {
		// With RemoveAds saved before Open, no MoPubAds line should print at all, even through
		// level selection and the exit prompt reached by three Backs.
		PlayerPrefs.SetInt (MoPubAds._RemoveAdPrefs, 1);
		Open ();
		Click ("ToLevelSelection", "Back", "Back", "Back");
		Assert.True (menu.gameExitpanel.activeSelf);
		Assert.Null (MoPubAds.bannerPosition);
		Assert.DoesNotContain ("MoPubAds", printed.ToString ());
	}

	[Fact]
	public void ClearingDataWipesTheSavedDataAndResyncsTheUnlockFlags () {
		PlayerPrefs.SetInt ("Currency", 900);
		PlayerPrefs.SetInt (GameConstants.ESCAPE_COMPLETED_LEVELS_COUNT, 3);
		Open ();
		Click ("ClearData");
		Assert.Equal ("0", menu.currency.text);
		Assert.False (PlayerPrefs.HasKey ("Currency"));
		Assert.False (PlayerPrefs.HasKey (GameConstants.ESCAPE_COMPLETED_LEVELS_COUNT));
		// After ClearData, Runner reads 1 again because its unlock is saved back, so the unlock
		// flags are written anew.
		Assert.Equal (1, PlayerPrefs.GetInt ("Runner"));
	}

	[Fact]
	public void MoreAppsOpensTheStoreSearch () {
		Open ();
		Click ("OnMoreAppButtonPressed");
		Assert.Equal ("market://search?q=pub:Example+Game+Studio", Application.openedURL);
	}

	[Fact]
	public void ButtonsPlayTheButtonSoundOnlyWhenTheSceneHasASoundManager () {
		Open ();
		Click ("ShowSettingsPanel");
		Assert.Contains ("AudioSource plays Button once", printed.ToString ());

		printed.GetStringBuilder ().Clear ();
		// Clearing the static instance leaves the scene without a sound manager. The click must
		// still work and print no sound.
		SoundManager.instance = null;
		Click ("HideSettingsPanel");
		Assert.False (menu.settingsPanel.activeSelf);
		Assert.DoesNotContain ("plays", printed.ToString ());
	}
}
