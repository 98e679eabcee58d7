/*
 * Runs the main-menu scene as a small state machine. The `menuState` field picks which full-screen
 * panel is visible in `UpdateUIPanels` and which widgets get refreshed in `UpdateUIElements`, and
 * the navigation methods (`To...`, `Back`, `Next`, `Prev`) set the state first and then call those
 * two in that order. Indices for the selected cars, levels and mode are shared across these
 * methods, and `Update` clamps them every frame and shows only the selected car. Unlock state is
 * kept in PlayerPrefs, keyed by each car's or level's name, and `CheckUnlockState` syncs it back
 * into the inspector lists. Purchase results and scene returns arrive as PlayerPrefs flags or
 * `PlayerData.sceneLoadState`, and `LoadTrack` writes the chosen level's settings into PlayerPrefs
 * before loading its scene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;

public class MenuManagerScript : MonoBehaviour {

	public GameObject removeAds;
	public GooglePlugin googlePlugIn;
	/// <summary>
	/// Assigned in Start rather than Awake, so it only refers to this menu once this object's Start
	/// has run.
	/// </summary>
	public static MenuManagerScript instance;

	private string fromMenuState;

	/// <summary>
	/// Each value has a case in UpdateUIPanels that enables the matching panel and disables the
	/// others.
	/// </summary>
	public enum MenuState {Main, ModeSelection, PoliceCarSelection, EscapeCarSelection, PoliceLevelSelection, EscapeLevelSelection, GamePlayLoading}

	/// <summary>
	/// `modeIndex` 0 means the escape (thief) mode, and any other value is treated as police by
	/// LoadTrack, BuyVehicle, SaveVehicleIndex and GetVehicleIndex. The other four index into
	/// thiefMenuCars, policeMenuCars, escapeModeLevels and policeModeLevels respectively, and
	/// Update clamps all five to their list bounds each frame.
	/// </summary>
	private int playerVehicleIndex, policeVehicleIndex, levelIndex, plevelIndex, modeIndex;

	/// <summary>
	/// Enabled only in the two car-selection states, so the 3D showroom cars are rendered just
	/// while a car is being picked.
	/// </summary>
	public GameObject carsCamera;
	public GameObject thiefCars;
	public GameObject policeCars;

	public MenuState menuState;

	#region Panels

	[Header("Panels")]
	public GameObject mainMenuPanel;
	public GameObject modeSelection;
	public GameObject escapeModeVehicalSelection;
	public GameObject policeModeVehicalSelection;
	public GameObject settingsPanel;
	public GameObject escapeModeLevelSelection;
	public GameObject policeModeLevelSelection;
	public GameObject gamePlayLoading;
	public GameObject levelLockedPanel;
	public GameObject carLockedPanel;
	public GameObject gameExitpanel;

	#endregion

	#region Menu UI

	[Header("Menu UI")]
	public Text currency;

	#endregion

	#region Escape Car Panel
	[Header("Escape Car Panel")]
	public GameObject menuCarPanel;
	public Text carName, carPrice, yourPoints;
	public GameObject carLockedImage;
	public Button selectButton, buyButton, unlockButton;
	public Text accelerationText, topSpeedText, handlingText, brakingText;
	public Image carPrice_Image, topSpeed_StatBar, acceleration_StatBar, handling_StatBar, braking_StatBar;


	#endregion

	#region Police Car Panel
	[Header("Police Car Panel")]
	public GameObject pmenuCarPanel;
	public Text pcarName, pcarPrice, pyourPoints;
	public GameObject pcarLockedImage;
	public Button pselectButton, pbuyButton, punlockButton;
	public Text paccelerationText, ptopSpeedText, phandlingText, pbrakingText;
	public Image pcarPrice_Image, ptopSpeed_StatBar, pacceleration_StatBar, phandling_StatBar, pbraking_StatBar;


	#endregion

	#region Track Panel

	[Header("Track Panel")]
	public Image trackpanelImage;
	public Text trackNameText, trackBestTime;
	public Image trackLockedImage;
	public Button raceButton;

	#endregion

	/// <summary>
	/// `name` is also the PlayerPrefs key that holds this car's unlock flag. Ticking `unlocked` in
	/// the inspector makes CheckUnlockState write 1 under that key.
	/// </summary>
	[System.Serializable]
	public class MenuCar{
		public string name;
		public GameObject car;
		public string resourceName;
		public Image carSimpleImage, carSelectedImage;

		public int price;
		/// <summary>
		/// SetThiefCarsStats and SetPoliceCarsStats show each stat as value/10 in text and
		/// value/100 as bar fill. For example, a top speed of 150 reads "15", and the bar shows
		/// full because Unity limits fillAmount to 1.
		/// </summary>
		[Range(0,200)]
		public float topSpeed;
		[Range(0,100)]
		public float engine;
		[Range(0,100)]
		public float handling;
		[Range(0,100)]
		public float breakPower;
		public bool unlocked;

	}

	/// <summary>
	/// Positions in these lists are the vehicle indices saved under THIEF_CAR_INDEX and
	/// POLICE_CAR_INDEX, so reordering entries changes which car a saved index selects.
	/// </summary>
	public List<MenuCar> thiefMenuCars = new List<MenuCar>();
	public List<MenuCar> policeMenuCars = new List<MenuCar>();

	#region Gamemod selection

	/// <summary>
	/// UpdateUIElements shows `modeImage` for the current mode and toggles `modeSelectedImage` as
	/// the highlight, handling only indices 0 and 1.
	/// </summary>
	[System.Serializable]
	public class GameModes{
		public string ModeName;
		public Sprite modeImage;
		public Image modeSelectedImage;
		public string sceneName;
	}

	public List<GameModes> gameModes = new List<GameModes>();

	#endregion

	#region Level Panels
	//Escape Mode Level Menu UI
	[Header("Escape Mode Level Panel")]
	public Image escapelevelLockedImage;
	public Text lengthText;
	public Text timeText;
	public Text coinsText;
	public Text jumpsText;
	public Button playButton, backButton;

	/// <summary>
	/// `levelName` is the PlayerPrefs unlock key, `time` is only display text, and `levelTime`,
	/// `coins`, `jumps` and `traficCars` are handed to gameplay through PlayerPrefs in LoadTrack.
	/// </summary>
	[System.Serializable]
	public class EscapeModeLevels{
		public string levelName;
		public Image levelImage, levelCompleteImage, levelToPlayImage;
		public string sceneName;
		public float length;
		public float levelTime;
		public string time;
		public int coins;
		public int jumps;
		public int traficCars;
		public bool unlocked;
	}

	public List<EscapeModeLevels> escapeModeLevels = new List<EscapeModeLevels>();


	//Police Mode Level Menu UI
	[Header("Police Mode Level Panel")]
	public Image policeLevelLockedImage;
	public Text plengthText;
	public Text ptimeText;
	public Text pcoinsText;
	public Text pjumpsText;
	public Button pplayButton, pbackButton;

	/// <summary>
	/// Same layout as EscapeModeLevels, plus `pbustCars`, which LoadTrack writes only for police
	/// levels.
	/// </summary>
	[System.Serializable]
	public class PoliceModeLevels{
		public string plevelName;
		public Image plevelImage, plevelCompleteImage, plevelToPlayImage;
		public string psceneName;
		public float plength;
		public float plevelTime;
		public string ptime;
		public int pcoins;
		public int pjumps;
		public int ptraficCars;
		public int pbustCars;
		public bool punlocked;
	}
	public List<PoliceModeLevels> policeModeLevels = new List<PoliceModeLevels>();
	#endregion

	#region MenuMode Panel
	[Header("Mode Panel")]
	public Image modeImage;
	public Image thiefSelectedImage, policeSelectedImage;
	#endregion

	#region Settings Panel
	[Header("Settings Panel")]
	public string selectedControl;
	#endregion

	#region Store Panel
	[Header("Store Panel")]
	public Button removeAdsButton;
	public Button unlockCarsButton;
	#endregion

	[Header("Misc Settings")]
	public bool shouldRotateCar;
	/// <summary>
	/// Each holds the starting Euler angles of the last car in its list, and Update resets every
	/// hidden car in that list to that value.
	/// </summary>
	private Vector3 thiefCarsInitialRotation, policeCarsInitialRotation;

	private GameObject lastActiveButtonObject, lastActiveImageObject;
	/// <summary>
	/// The purchase handler is attached only while this component is enabled and removed in
	/// OnDisable, so a disabled or destroyed menu receives no purchase callbacks.
	/// </summary>
	private void OnEnable()
	{
		IAPPlugin.onPurchaseSuccessfullEvent += OnSuccess;
	}
	private void OnDisable()
	{
		IAPPlugin.onPurchaseSuccessfullEvent -= OnSuccess;
	}

	void Start () {

		// Resets the time scale to 1; the showroom car rotation in Update is scaled by
		// Time.deltaTime and stands still while time is scaled to 0.
		Time.timeScale = 1;
		instance = this;

		// Currency is loaded before CheckUnlockState and before any car panel that displays or
		// compares it.
		PlayerData.LoadCurrency ();

		CheckUnlockState ();

		// After a finished level, the menu opens that mode's level selection instead of the main
		// panel. The state string is cleared so this happens once, and `modeIndex` is set first
		// because later branches on it treat 0 as thief.
		if (PlayerData.sceneLoadState.Equals("ThiefLevelFinished"))
		{
			PlayerData.sceneLoadState = string.Empty;
			modeIndex = 0;
			ToEscapeModeLevelSelection ();

		}

		if (PlayerData.sceneLoadState.Equals("PoliceLevelFinished"))
		{
			PlayerData.sceneLoadState = string.Empty;
			modeIndex = 1;
			ToPoliceModeLevelSelection ();

		}

		// Shows the panel for the current state; in a fresh scene that is the value set in the
		// inspector.
		UpdateUIPanels ();

		// Vehicle setup runs after the level-selection jump; it only reads the saved car indices
		// and hides unselected cars.
		InitializeThiefVehicles ();

		InitializePoliceVehicles ();

		LoadPreferenceValues ();

		// Records a main-menu screen view with the analytics plugin.
		GoogleAnalyticsV4.getInstance ().LogScreen ("MainMenu");


	}

	void Awake() {
		// Ads are set up only while the remove-ads pref is not 1. Both interstitials are loaded
		// here so later showAd calls in ToLevelSelection and Back can display them.
		if (PlayerPrefs.GetInt (MoPubAds._RemoveAdPrefs) != 1) {
			MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.BOTTOM_CENTER);
			MoPubAds.loadAd (MoPubAds._interstitialOnStartId);
			MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);

			MoPubAds.showBanner ();
		}
	}

	void InitializeThiefVehicles()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first car is selected until a
		// choice has been saved.
		playerVehicleIndex = PlayerPrefs.GetInt (GameConstants.THIEF_CAR_INDEX);
		for(int i=0; i<thiefMenuCars.Count; i++)
		{
			// Overwritten on every pass, so after the loop it holds the last car's angles.
			thiefCarsInitialRotation = thiefMenuCars[i].car.transform.eulerAngles;
			if(i != playerVehicleIndex)
			{
				thiefMenuCars [i].car.SetActive (false);

			} 
		}
	}

	void InitializePoliceVehicles()
	{
		policeVehicleIndex = PlayerPrefs.GetInt (GameConstants.POLICE_CAR_INDEX);
		for(int i=0; i<policeMenuCars.Count; i++)
		{
			policeCarsInitialRotation = policeMenuCars[i].car.transform.eulerAngles;
			if(i != policeVehicleIndex)
			{
				policeMenuCars [i].car.SetActive (false);
			}
		}
	}

	void Update () {

		// Polled each frame, so the remove-ads button disappears as soon as the pref becomes 1,
		// whichever code path set it.
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 1 && removeAds.activeSelf) {
			removeAds.SetActive (false);
		}

		// The "UCAR" flag marks the unlock-all purchase; UnLockAllCars hides `buyButton`, so this
		// branch stops firing once it has run.
		if(PlayerPrefs.GetInt("UCAR") == 1 && buyButton.gameObject.activeSelf) {
			UnLockAllCars ();
		}

		// Keeps every index inside its list; for example, with 3 cars a playerVehicleIndex of 5
		// becomes 2.
		playerVehicleIndex = Mathf.Clamp (playerVehicleIndex, 0, thiefMenuCars.Count - 1);
		policeVehicleIndex = Mathf.Clamp (policeVehicleIndex, 0, policeMenuCars.Count - 1);
		levelIndex = Mathf.Clamp (levelIndex, 0, escapeModeLevels.Count - 1);
		plevelIndex = Mathf.Clamp (plevelIndex, 0, policeModeLevels.Count - 1);
		modeIndex = Mathf.Clamp (modeIndex, 0, gameModes.Count - 1);

		#region Keyboard Input Stuff
		// Arrow keys mirror the on-screen Next/Prev buttons. Escape is also what Unity reports for
		// the Android back button, so that button triggers Back.
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			Prev();
		}

		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			Next();
		}

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Back();
		}
		#endregion

		#region Vehicle Setup
		// Every frame, only the selected car is active. Hidden cars are reset to the stored
		// angles, so a car shown again starts from that pose rather than where it stopped
		// spinning.
		for(int i=0; i<thiefMenuCars.Count; i++)
		{
			if(i != playerVehicleIndex)
			{
				thiefMenuCars [i].car.SetActive (false);
				thiefMenuCars [i].car.transform.eulerAngles = thiefCarsInitialRotation;
			} else {
				thiefMenuCars [i].car.SetActive (true);
				// Multiplying by Time.deltaTime keeps the rate at 10 degrees per second regardless
				// of frame rate.
				if(shouldRotateCar)
					thiefMenuCars [i].car.transform.Rotate (Vector3.up * 10 * Time.deltaTime);
			}
		}

		for(int i=0; i<policeMenuCars.Count; i++)
		{
			if(i != policeVehicleIndex)
			{
				policeMenuCars [i].car.SetActive (false);
				policeMenuCars [i].car.transform.eulerAngles = policeCarsInitialRotation;
			} else {
				policeMenuCars [i].car.SetActive (true);
				if(shouldRotateCar)
					policeMenuCars [i].car.transform.Rotate (Vector3.up * 10 * Time.deltaTime);
			}
		}

		#endregion
	}

	/// <summary>
	/// Tilt steering: the accelerometer is on and the steering wheel is off in the shared RCC
	/// settings instance; nothing here saves the choice to PlayerPrefs.
	/// </summary>
	public void SetTiltControl(){
		PlayButtonSFX ();
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		RCC_Settings.instance.useAccelerometerForSteering = true;
	}

	/// <summary>
	/// Steering-wheel mode turns the wheel on and the accelerometer off.
	/// </summary>
	public void SetWheelControl(){
		PlayButtonSFX ();
		RCC_Settings.instance.useSteeringWheelForSteering = true;
		RCC_Settings.instance.useAccelerometerForSteering = false;
	}

	/// <summary>
	/// Both flags are cleared, so neither the wheel nor tilt drives steering.
	/// </summary>
	public void SetButtonsControl(){
		PlayButtonSFX ();
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		RCC_Settings.instance.useAccelerometerForSteering = false;
	}

	/// <summary>
	/// Each case enables exactly one of the six main panels and closes the level-locked, car-locked
	/// and settings overlays. The game-exit panel is not touched, so Back can leave it open in the
	/// Main state.
	/// </summary>
	void UpdateUIPanels()
	{

		switch(menuState)
		{
		case MenuState.Main:
			mainMenuPanel.SetActive (true);
			modeSelection.SetActive (false);
			escapeModeVehicalSelection.SetActive (false);
			escapeModeLevelSelection.SetActive (false);
			policeModeLevelSelection.SetActive (false);
			policeModeVehicalSelection.SetActive (false);
			levelLockedPanel.SetActive (false);
			carLockedPanel.SetActive (false);
			settingsPanel.SetActive (false);
			gamePlayLoading.SetActive (false);
			carsCamera.SetActive (false);
			break;

		case MenuState.ModeSelection:

			mainMenuPanel.SetActive (false);
			modeSelection.SetActive (true);
			escapeModeVehicalSelection.SetActive (false);
			escapeModeLevelSelection.SetActive (false);
			policeModeLevelSelection.SetActive (false);
			policeModeVehicalSelection.SetActive (false);
			levelLockedPanel.SetActive (false);
			carLockedPanel.SetActive (false);
			settingsPanel.SetActive (false);
			gamePlayLoading.SetActive (false);
			carsCamera.SetActive (false);

			break;

		case MenuState.PoliceCarSelection:

			mainMenuPanel.SetActive (false);
			modeSelection.SetActive (false);
			escapeModeVehicalSelection.SetActive (false);
			escapeModeLevelSelection.SetActive (false);
			policeModeLevelSelection.SetActive (false);
			policeModeVehicalSelection.SetActive (true);
			levelLockedPanel.SetActive (false);
			carLockedPanel.SetActive (false);
			settingsPanel.SetActive (false);
			gamePlayLoading.SetActive (false);
			carsCamera.SetActive (true);

			break;
		case MenuState.EscapeCarSelection:
			mainMenuPanel.SetActive (false);
			modeSelection.SetActive (false);
			escapeModeVehicalSelection.SetActive (true);
			escapeModeLevelSelection.SetActive (false);
			policeModeLevelSelection.SetActive (false);
			policeModeVehicalSelection.SetActive (false);
			levelLockedPanel.SetActive (false);
			carLockedPanel.SetActive (false);
			settingsPanel.SetActive (false);
			gamePlayLoading.SetActive (false);
			carsCamera.SetActive (true);
			break;

		case MenuState.PoliceLevelSelection:
			mainMenuPanel.SetActive (false);
			modeSelection.SetActive (false);
			escapeModeVehicalSelection.SetActive (false);
			escapeModeLevelSelection.SetActive (false);
			policeModeLevelSelection.SetActive (true);
			policeModeVehicalSelection.SetActive (false);
			levelLockedPanel.SetActive (false);
			carLockedPanel.SetActive (false);
			settingsPanel.SetActive (false);
			gamePlayLoading.SetActive (false);
			carsCamera.SetActive (false);

			break;

		case MenuState.EscapeLevelSelection:
			mainMenuPanel.SetActive (false);
			modeSelection.SetActive (false);
			escapeModeVehicalSelection.SetActive (false);
			escapeModeLevelSelection.SetActive (true);
			policeModeLevelSelection.SetActive (false);
			policeModeVehicalSelection.SetActive (false);
			levelLockedPanel.SetActive (false);
			carLockedPanel.SetActive (false);
			settingsPanel.SetActive (false);
			gamePlayLoading.SetActive (false);
			carsCamera.SetActive (false);

			break;

		case MenuState.GamePlayLoading:
			mainMenuPanel.SetActive (false);
			modeSelection.SetActive (false);
			escapeModeVehicalSelection.SetActive (false);
			escapeModeLevelSelection.SetActive (false);
			policeModeLevelSelection.SetActive (false);
			policeModeVehicalSelection.SetActive (false);
			levelLockedPanel.SetActive (false);
			carLockedPanel.SetActive (false);
			settingsPanel.SetActive (false);
			gamePlayLoading.SetActive (true);
			carsCamera.SetActive (false);
			break;


		}
	}
	/// <summary>
	/// Refreshes the widgets of the current state's panel. It reads the indices as they stand, so
	/// callers change `menuState` or an index first and call this afterwards.
	/// </summary>
	void UpdateUIElements() {

		switch(menuState)
		{
		case MenuState.PoliceCarSelection:

			SetPoliceCarsStats ();

			// Clears the highlight on the neighbouring cars, sized for three cars: index 1 clears
			// 0 and 2, index 2 clears 1, and index 0 clears 1. That covers any one-step move made
			// by Next or Prev.
			if (policeVehicleIndex == 1) {
				policeMenuCars [policeVehicleIndex - 1].carSelectedImage.gameObject.SetActive(false);
				policeMenuCars [policeVehicleIndex + 1].carSelectedImage.gameObject.SetActive(false);
			} else if (policeVehicleIndex == 2) {
				policeMenuCars [policeVehicleIndex - 1].carSelectedImage.gameObject.SetActive(false);
			} else {
				policeMenuCars [policeVehicleIndex + 1].carSelectedImage.gameObject.SetActive(false);
			}


			policeMenuCars [policeVehicleIndex].carSelectedImage.gameObject.SetActive (true);

			pyourPoints.text = PlayerData.currency.ToString ();
			#region Car Panel Setup

			// An unlocked car shows only Select. A locked car hides Select, shows its price, and
			// offers either unlock or buy depending on currency.
			if (policeMenuCars [policeVehicleIndex].unlocked) {

				pselectButton.gameObject.SetActive (true);
				pbuyButton.gameObject.SetActive (false);
				punlockButton.gameObject.SetActive (false);
				pcarLockedImage.SetActive (false);
				pcarPrice_Image.enabled = false;
				pcarPrice.enabled = false;
			} else {
				pselectButton.gameObject.SetActive (false);
				// Unlock appears only when currency is strictly greater than the price. For
				// example, 600 against 500 shows unlock, while exactly 500 shows buy.
				if (PlayerData.currency > policeMenuCars [policeVehicleIndex].price) {
					punlockButton.gameObject.SetActive (true);
				} else {
					pbuyButton.gameObject.SetActive (true);
				}

				pcarPrice_Image.enabled = true;
				pcarPrice.enabled = true;
				// "N0" gives whole numbers with the current culture's group separator; for
				// example, 12500 becomes "12,500" under en-US.
				pcarPrice.text = policeMenuCars [policeVehicleIndex].price.ToString ("N0");
			}

			#endregion

			break;

		case MenuState.EscapeCarSelection:
			#region Escape Car Stat updates

			SetThiefCarsStats ();

			// Same neighbour-highlight rule as the police branch, applied to thiefMenuCars.
			if (playerVehicleIndex == 1) {
				thiefMenuCars [playerVehicleIndex - 1].carSelectedImage.gameObject.SetActive(false);
				thiefMenuCars [playerVehicleIndex + 1].carSelectedImage.gameObject.SetActive(false);
			} else if (playerVehicleIndex == 2) {
				thiefMenuCars [playerVehicleIndex - 1].carSelectedImage.gameObject.SetActive(false);
			} else {
				thiefMenuCars [playerVehicleIndex + 1].carSelectedImage.gameObject.SetActive(false);
			}
			thiefMenuCars [playerVehicleIndex].carSelectedImage.gameObject.SetActive (true);
			yourPoints.text = PlayerData.currency.ToString ();
			#region Car Panel Setup

			if (thiefMenuCars [playerVehicleIndex].unlocked) {

                selectButton.gameObject.SetActive (true);
                buyButton.gameObject.SetActive (false);
                unlockButton.gameObject.SetActive (false);
				carLockedImage.SetActive (false);
				carPrice_Image.enabled = false;
				carPrice.enabled = false;
			} else {
                selectButton.gameObject.SetActive (false);
				// Uses the same strictly-greater test as the police branch before offering unlock
				// over buy.
				if (PlayerData.currency > thiefMenuCars [playerVehicleIndex].price) {
					unlockButton.gameObject.SetActive (true);
				} else {
					buyButton.gameObject.SetActive (true);
				}

				carPrice_Image.enabled = true;
				carPrice.enabled = true;
				carPrice.text = thiefMenuCars [playerVehicleIndex].price.ToString ("N0");
			}

			#endregion
			#endregion

			break;

		// Level panels pass the 1-based level number plus jumps and coins to
		// Menu_RaceTypeSelection, which must sit on the same GameObject for GetComponent to find
		// it.
		case MenuState.EscapeLevelSelection:
			mainMenuPanel.SetActive (false);
			escapeModeVehicalSelection.SetActive (false);
			escapeModeLevelSelection.SetActive (true);
			SetEscapeLevelStats (levelIndex);
			GetComponent<Menu_RaceTypeSelection>().SetLapsAndOpponentValues (levelIndex + 1, escapeModeLevels [levelIndex].jumps, escapeModeLevels [levelIndex].coins);

			break;

		case MenuState.PoliceLevelSelection:
			mainMenuPanel.SetActive (false);
			escapeModeVehicalSelection.SetActive (false);
			policeModeLevelSelection.SetActive (true);
			SetPoliceLevelStats (plevelIndex);
			GetComponent<Menu_RaceTypeSelection>().SetLapsAndOpponentValues (plevelIndex + 1, policeModeLevels [plevelIndex].pjumps, policeModeLevels [plevelIndex].pcoins);
			break;

		case MenuState.ModeSelection:
			mainMenuPanel.SetActive (false);
			// Mode highlight handles two modes: index 1 clears index 0, and any other index clears
			// index 1.
			modeImage.sprite = gameModes [modeIndex].modeImage;

			if (modeIndex == 1) {
				gameModes [modeIndex -1].modeSelectedImage.gameObject.SetActive(false);
			} else {
				gameModes [modeIndex + 1].modeSelectedImage.gameObject.SetActive(false);
			}

			gameModes [modeIndex].modeSelectedImage.gameObject.SetActive(true);
			break;
		}
	}
	/// <summary>
	/// The stats are floats, so the divisions keep decimals; for example, engine 75 shows "7.5" and
	/// fills the bar to 0.75.
	/// </summary>
	void SetThiefCarsStats()
	{
		accelerationText.text = (thiefMenuCars [playerVehicleIndex].engine / 10).ToString ();
		topSpeedText.text = (thiefMenuCars [playerVehicleIndex].topSpeed / 10) + "";
		handlingText.text = (thiefMenuCars [playerVehicleIndex].handling / 10) + "";
		brakingText.text = (thiefMenuCars [playerVehicleIndex].breakPower / 10) + "";

		acceleration_StatBar.fillAmount = thiefMenuCars [playerVehicleIndex].engine / 100;
		topSpeed_StatBar.fillAmount = thiefMenuCars [playerVehicleIndex].topSpeed / 100;
		handling_StatBar.fillAmount = thiefMenuCars [playerVehicleIndex].handling / 100;
		braking_StatBar.fillAmount = thiefMenuCars [playerVehicleIndex].breakPower / 100;
	}

	void SetPoliceCarsStats()
	{
		paccelerationText.text = (policeMenuCars [policeVehicleIndex].engine / 10).ToString ();
		ptopSpeedText.text = (policeMenuCars [policeVehicleIndex].topSpeed / 10) + "";
		phandlingText.text = (policeMenuCars [policeVehicleIndex].handling / 10) + "";
		pbrakingText.text = (policeMenuCars [policeVehicleIndex].breakPower / 10) + "";

		pacceleration_StatBar.fillAmount = policeMenuCars [policeVehicleIndex].engine / 100;
		ptopSpeed_StatBar.fillAmount = policeMenuCars [policeVehicleIndex].topSpeed / 100;
		phandling_StatBar.fillAmount = policeMenuCars [policeVehicleIndex].handling / 100;
		pbraking_StatBar.fillAmount = policeMenuCars [policeVehicleIndex].breakPower / 100;
	}

	/// <summary>
	/// The lock image's enabled flag is later read by ToEscapeModeCarSelection as the lock test for
	/// the shown level.
	/// </summary>
	public void SetEscapeLevelStats(int selectedIndex)
	{
		if (escapeModeLevels [selectedIndex].unlocked) {
			escapelevelLockedImage.enabled =false;
		} else {
			escapelevelLockedImage.enabled =true;
		}
		// Length is printed with a " KMS" suffix, for example 2.5 becomes "2.5 KMS".
		lengthText.text = escapeModeLevels [selectedIndex].length + " KMS";
		timeText.text = escapeModeLevels [selectedIndex].time + "";
		coinsText.text = escapeModeLevels [selectedIndex].coins + "";
		jumpsText.text = escapeModeLevels [selectedIndex].jumps + "";
	}

	public void SetPoliceLevelStats(int selectedIndex)
	{
		if (policeModeLevels [selectedIndex].punlocked) {
			policeLevelLockedImage.enabled =false;
		} else {
			policeLevelLockedImage.enabled =true;
		}
		plengthText.text = policeModeLevels [selectedIndex].plength + " KMS";
		ptimeText.text = policeModeLevels [selectedIndex].ptime + "";
		pcoinsText.text = policeModeLevels [selectedIndex].pcoins + "";
		pjumpsText.text = policeModeLevels [selectedIndex].pjumps + "";
	}
	/// <summary>
	/// Uses the lock image state left by SetPoliceLevelStats, so the level's stats must already be
	/// shown. A locked level only opens the overlay and leaves `menuState` unchanged.
	/// </summary>
	public void ToPoliceModeCarSelection()
	{
		PlayButtonSFX ();
		if (policeLevelLockedImage.enabled) {
			levelLockedPanel.SetActive (true);
		} else {

			carsCamera.SetActive (true);
			policeCars.SetActive (true);
			thiefCars.SetActive (false);
			// Applies a bought unlock-all before the panel is drawn, so locked controls are not
			// shown for it.
			if(PlayerPrefs.GetInt("UCAR") == 1) {
				UnLockAllCars ();
			}
			// State is set before both refresh calls because each switches on `menuState`.
			menuState = MenuState.PoliceCarSelection;
			UpdateUIPanels ();
			UpdateUIElements ();
		}
	}

	/// <summary>
	/// Mirror of ToPoliceModeCarSelection, using the escape lock image and the thief car set.
	/// </summary>
	public void ToEscapeModeCarSelection()
	{
		PlayButtonSFX ();
		if (escapelevelLockedImage.enabled) {
			levelLockedPanel.SetActive (true);
		} else {

			carsCamera.SetActive (true);
			thiefCars.SetActive (true);
			policeCars.SetActive (false);
			if(PlayerPrefs.GetInt("UCAR") == 1) {
				UnLockAllCars ();
			}
			menuState = MenuState.EscapeCarSelection;
			UpdateUIPanels ();
			UpdateUIElements ();
		}
	}

	/// <summary>
	/// Plays no button sound because Start also calls it when returning from a level.
	/// SetUIOfEscapeModePanel runs before UpdateUIElements because it sets `levelIndex` to the next
	/// unplayed level.
	/// </summary>
	public void ToEscapeModeLevelSelection()
	{
		if(PlayerPrefs.GetInt("ULEL") == 1) {
			UnLockAllLevels ();
		}
		menuState = MenuState.EscapeLevelSelection;
		SetUIOfEscapeModePanel ();
		UpdateUIPanels ();
		UpdateUIElements ();
	}
	public void ToModeSelection()
	{
		PlayButtonSFX ();
		menuState = MenuState.ModeSelection;
		UpdateUIPanels ();
		UpdateUIElements ();
	}
	/// <summary>
	/// Police counterpart of ToEscapeModeLevelSelection; SetUIOfPoliceModePanel sets `plevelIndex`
	/// before the refresh.
	/// </summary>
	public void ToPoliceModeLevelSelection()
	{
		if(PlayerPrefs.GetInt("ULEL") == 1) {
			UnLockAllLevels ();
		}
		menuState = MenuState.PoliceLevelSelection;
		SetUIOfPoliceModePanel ();
		UpdateUIPanels ();
		UpdateUIElements ();
	}
	/// <summary>
	/// Opens the level list of the chosen mode, then shows the start interstitial unless ads were
	/// removed.
	/// </summary>
	public void ToLevelSelection()
	{
		PlayButtonSFX ();
		if(modeIndex == 0)
		{
			ToEscapeModeLevelSelection ();
		}else
		{
			ToPoliceModeLevelSelection ();
		}

		int isPurchaseDone = PlayerPrefs.GetInt (MoPubAds._RemoveAdPrefs);
		if( isPurchaseDone != 1) {
			MoPubAds.showAd (MoPubAds._interstitialOnStartId);
			Debug.Log ("Escape Level Selection Add Call");
		}
		
	}

	public void ShowSettingsPanel()
	{
		PlayButtonSFX ();
		settingsPanel.SetActive (true);
	}

	public void HideSettingsPanel()
	{
		PlayButtonSFX ();
		settingsPanel.SetActive (false);
	}

	public void HideLevelLockedPanel()
	{
		PlayButtonSFX ();
		levelLockedPanel.SetActive (false);
	}

	/// <summary>
	/// Spends in-game currency on the car shown in the current mode's list. The test is
	/// greater-or-equal, so a balance of exactly the price is enough here.
	/// </summary>
	public void BuyVehicle()
	{
		PlayButtonSFX ();
		
		if(modeIndex == 0)
		{
			if(PlayerData.currency >= thiefMenuCars [playerVehicleIndex].price )
			{
				PlayerData.DeductCurrency (thiefMenuCars [playerVehicleIndex].price);
				PlayerData.Unlock (thiefMenuCars [playerVehicleIndex].name);
			} else{
				Debug.Log ("You don't have enough currency to unlock this vehicle!");
				ShowLockedCarPanel ();
			}
		}else
		{
			if(PlayerData.currency >= policeMenuCars [policeVehicleIndex].price )
			{
				PlayerData.DeductCurrency (policeMenuCars [policeVehicleIndex].price);
				PlayerData.Unlock (policeMenuCars [policeVehicleIndex].name);
			} else{
				Debug.Log ("You don't have enough currency to unlock this vehicle!");
				ShowLockedCarPanel ();
			}	
		}


		// CheckUnlockState copies the new PlayerPrefs flag into `unlocked` before the refresh, so
		// the panel switches to Select right after a purchase.
		CheckUnlockState ();
		UpdateUIElements ();
	}

	/// <summary>
	/// Each pass unlocks car i in both lists, so both lists are walked using the thief list's
	/// count.
	/// </summary>
	public void UnLockAllCars()
	{
		for(int i=0; i<thiefMenuCars.Count; i++) 
		{
			PlayerData.Unlock (thiefMenuCars [i].name);
			PlayerData.Unlock (policeMenuCars [i].name);
		}

		// Hides the escape panel's buy and price objects at GameObject level. UpdateUIElements
		// only toggles the price components' `enabled`, so these stay hidden.
		buyButton.gameObject.SetActive (false);
		carPrice.gameObject.SetActive (false);
		carPrice_Image.gameObject.SetActive (false);
		carLockedImage.SetActive (false);
		CheckUnlockState ();
		UpdateUIElements ();
	}

	/// <summary>
	/// Writes every level's unlock key, then resyncs the flags and redraws the current panel.
	/// </summary>
	public void UnLockAllLevels()
	{
		for(int i=0; i<escapeModeLevels.Count; i++)
		{
			PlayerData.Unlock (escapeModeLevels [i].levelName);
			
		}

		for(int i=0; i<policeModeLevels.Count; i++)
		{
			PlayerData.Unlock (policeModeLevels [i].plevelName);

		}
		CheckUnlockState ();
		UpdateUIElements ();
	}

	/// <summary>
	/// Replaces the car panel with the not-enough-currency overlay; HideLockedCarPanel restores
	/// both.
	/// </summary>
	public void ShowLockedCarPanel()
	{
		carLockedImage.SetActive (false);
		menuCarPanel.SetActive (false);
		carLockedPanel.SetActive (true);
	}

	public void HideLockedCarPanel()
	{
		PlayButtonSFX ();
		carLockedImage.SetActive (true);
		menuCarPanel.SetActive (true);
		carLockedPanel.SetActive (false);
	}

	/// <summary>
	/// The index must be saved before Back, because Back reloads the vehicle index from PlayerPrefs
	/// when leaving car selection.
	/// </summary>
	public void SelectVehicle()
	{
		SaveVehicleIndex ();
		Back ();
	}

	/// <summary>
	/// Stores the chosen control scheme string under "MobileControlType" for other scripts to read.
	/// </summary>
	public void SetMobileControlType(string type)
	{
		PlayButtonSFX ();
		Debug.Log ("Mobile control set to : " + type);
		PlayerPrefs.SetString ("MobileControlType", type);
	}

	/// <summary>
	/// EscapeLevelSelection has no case, so Next leaves the escape level unchanged; escape levels
	/// are picked through SetEscapeModeLevelButtonDetails.
	/// </summary>
	public void Next()
	{
		PlayButtonSFX ();

		switch(menuState)
		{
		case MenuState.PoliceCarSelection:
			if (policeVehicleIndex < policeMenuCars.Count - 1) {
				policeVehicleIndex++;
				UpdateUIElements ();
			}
			break;

		case MenuState.EscapeCarSelection:
			if (playerVehicleIndex < thiefMenuCars.Count - 1) {
				playerVehicleIndex++;
				UpdateUIElements ();
			}
			break;

		case MenuState.PoliceLevelSelection:
			if (plevelIndex < policeModeLevels.Count - 1) {
				plevelIndex++;
				UpdateUIElements ();
			}
			break;

		case MenuState.ModeSelection:
			if (modeIndex < gameModes.Count - 1) {
				modeIndex++;
				UpdateUIElements ();
			}
			break;

		}
	}

	/// <summary>
	/// Counterpart of Next, stopping at index 0 in each list.
	/// </summary>
	public void Prev()
	{
		PlayButtonSFX ();

		switch(menuState)
		{
		case MenuState.PoliceCarSelection:
			if (policeVehicleIndex > 0) {
				policeVehicleIndex--;
				UpdateUIElements ();
			}
			break;

		case MenuState.EscapeCarSelection:
			if (playerVehicleIndex > 0) {
				playerVehicleIndex--;
				UpdateUIElements ();
			}
			break;

		case MenuState.PoliceLevelSelection:
			if (plevelIndex > 0) {
				plevelIndex--;
				UpdateUIElements ();
			}
			break;

		case MenuState.ModeSelection:
			if (modeIndex > 0) {
				modeIndex--;
				UpdateUIElements ();
			}
			break;

		}
	}

	/// <summary>
	/// The loading panel is shown before LoadTrack so it is visible while the scene switch begins.
	/// </summary>
	public void ToGamePlayLoadingPanel()
	{
		PlayButtonSFX ();
		menuState = MenuState.GamePlayLoading;
		UpdateUIPanels ();
		LoadTrack ();
	}

	/// <summary>
	/// Gameplay settings are written to PlayerPrefs before the scene loads, because they are the
	/// only values passed to the next scene here. `modeIndex` 0 uses the escape level at
	/// `levelIndex`; any other value uses the police level at `plevelIndex`.
	/// </summary>
	public void LoadTrack()
	{
		if(modeIndex == 0)
		{
			PlayerPrefs.SetInt (GameConstants.PLAYER_CAR, playerVehicleIndex);
			PlayerPrefs.SetInt (GameConstants.TOTAL_JUMPS, escapeModeLevels [levelIndex].jumps);
			PlayerPrefs.SetInt (GameConstants.TOTAL_COINS, escapeModeLevels [levelIndex].coins);
			PlayerPrefs.SetInt (GameConstants.TRAFIC_CARS_COUNT, escapeModeLevels [levelIndex].traficCars);
			PlayerPrefs.SetString (GameConstants.GAME_MODE, "Thief");
			PlayerPrefs.SetFloat (GameConstants.LEVEL_TIME, escapeModeLevels [levelIndex].levelTime);
			Application.LoadLevel (escapeModeLevels [levelIndex].sceneName);

		} else {
			PlayerPrefs.SetInt (GameConstants.PLAYER_CAR, policeVehicleIndex);
			PlayerPrefs.SetInt (GameConstants.TOTAL_JUMPS, policeModeLevels [plevelIndex].pjumps);
			PlayerPrefs.SetInt (GameConstants.TOTAL_COINS, policeModeLevels [plevelIndex].pcoins);
			PlayerPrefs.SetInt (GameConstants.TRAFIC_CARS_COUNT, policeModeLevels [plevelIndex].ptraficCars);
			PlayerPrefs.SetString (GameConstants.GAME_MODE, "Police");
			PlayerPrefs.SetInt (GameConstants.BUSTED_CARS_COUNT, policeModeLevels [plevelIndex].pbustCars);
			PlayerPrefs.SetFloat (GameConstants.LEVEL_TIME, policeModeLevels [plevelIndex].plevelTime);
			Application.LoadLevel (policeModeLevels [plevelIndex].psceneName);
		}


	}

	/// <summary>
	/// Moves one step up the menu tree, then redraws. Leaving car selection reloads the saved
	/// vehicle index, which discards a car browsed but not selected. In Main, it opens the exit
	/// prompt and may show an interstitial.
	/// </summary>
	public void Back()
	{
		PlayButtonSFX ();

		switch(menuState)
		{
		case MenuState.Main:
			gameExitpanel.SetActive (true);
			if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) != 1) {
				MoPubAds.showAd(MoPubAds._interstitialOnStartId);
			}
			break;
		case MenuState.ModeSelection:
			menuState = MenuState.Main;
			break;
		case MenuState.PoliceLevelSelection:
			menuState = MenuState.ModeSelection;
			break;
		case MenuState.PoliceCarSelection:
			policeVehicleIndex = GetVehicleIndex ();
			menuState = MenuState.PoliceLevelSelection;
			break;
		case MenuState.EscapeLevelSelection:
			menuState = MenuState.ModeSelection;
			break;
		case MenuState.EscapeCarSelection:
			playerVehicleIndex = GetVehicleIndex ();
			menuState = MenuState.EscapeLevelSelection;
			break;
		}

		UpdateUIPanels ();
		UpdateUIElements ();
	}

	/// <summary>
	/// Levels below the completed count get the complete mark, and the rest are cleared. While
	/// fewer than five are done, the next level gets the to-play mark and is picked, its stats shown.
	/// Example: a count of 2 marks levels 0 and 1 complete and shows level 2. This assumes the
	/// count never exceeds the list size and that at least five levels exist.
	/// </summary>
	public void SetUIOfEscapeModePanel()
	{
		// A missing key reads as 0, so with no progress the first level gets the to-play mark.
		int levelsCompleted = PlayerPrefs.GetInt(GameConstants.ESCAPE_COMPLETED_LEVELS_COUNT);

		for(int i=0; i<levelsCompleted;i++) {
			escapeModeLevels [i].levelCompleteImage.gameObject.SetActive (true);
			escapeModeLevels [i].levelToPlayImage.gameObject.SetActive (false);
		}

		for (int i = levelsCompleted; i < escapeModeLevels.Count; i++) {
			escapeModeLevels [i].levelToPlayImage.gameObject.SetActive (false);
			escapeModeLevels [i].levelCompleteImage.gameObject.SetActive (false);
		}

		if (levelsCompleted < 5) {
			escapeModeLevels [levelsCompleted].levelToPlayImage.gameObject.SetActive (true);
			levelIndex = levelsCompleted;
			SetEscapeLevelStats (levelsCompleted);
		}
	}

	/// <summary>
	/// Police counterpart of SetUIOfEscapeModePanel, driving policeModeLevels and `plevelIndex`
	/// from the police completed-levels count.
	/// </summary>
	public void SetUIOfPoliceModePanel()
	{
		int levelsCompleted = PlayerPrefs.GetInt(GameConstants.POLICE_COMPLETED_LEVELS_COUNT);
		for(int i=0; i<levelsCompleted;i++) {
			policeModeLevels [i].plevelCompleteImage.gameObject.SetActive (true);
			policeModeLevels [i].plevelToPlayImage.gameObject.SetActive (false);
		}

		for (int i = levelsCompleted; i < policeModeLevels.Count; i++) {
			policeModeLevels [i].plevelToPlayImage.gameObject.SetActive (false);
			policeModeLevels [i].plevelCompleteImage.gameObject.SetActive (false);
		}

		if (levelsCompleted < 5) {
			policeModeLevels [levelsCompleted].plevelToPlayImage.gameObject.SetActive (true);
			plevelIndex = levelsCompleted;
			SetPoliceLevelStats (levelsCompleted);
		}
	}

	/// <summary>
	/// After PlayerData resets stored data, CheckUnlockState writes 1 again for every entry ticked
	/// unlocked in the inspector, so those stay unlocked.
	/// </summary>
	public void ClearData()
	{
		PlayerData.ClearData ();
		CheckUnlockState ();
	}

	public void PlayButtonSFX() {
		// Unity's object-to-bool check skips the sound when no SoundManager exists or it has been
		// destroyed.
		if(SoundManager.instance)
			SoundManager.instance.PlaySound ("Button", true);
	}

	/// <summary>
	/// Saves under the thief key when `modeIndex` is 0 and under the police key otherwise;
	/// GetVehicleIndex reads with the same rule.
	/// </summary>
	void SaveVehicleIndex()
	{ 
		if(modeIndex == 0)
		{
			PlayerPrefs.SetInt (GameConstants.THIEF_CAR_INDEX, playerVehicleIndex);
		} else{
			PlayerPrefs.SetInt (GameConstants.POLICE_CAR_INDEX, policeVehicleIndex);
		}
	}

	int GetVehicleIndex()
	{
		if(modeIndex == 0)
		{
			return PlayerPrefs.GetInt (GameConstants.THIEF_CAR_INDEX);
		}
		else
		{
			return PlayerPrefs.GetInt (GameConstants.POLICE_CAR_INDEX);
		}
	}

	private void LoadPreferenceValues()
	{

		if(PlayerPrefs.HasKey("Sound"))
		{
			
		}
		if(PlayerPrefs.HasKey("PlayerName"))
		{
			
		}

	}

	/// <summary>
	/// Opens a market-scheme store search link through Application.OpenURL.
	/// </summary>
	public void OnMoreAppButtonPressed()
	{
		Application.OpenURL ("market://search?q=pub:Example+Game+Studio");
	}

	/// <summary>
	/// Two-way sync between the inspector flags and PlayerPrefs. A flag ticked in the inspector
	/// writes 1, and the flag is then read back from the pref, so a pref of 1 unlocks even an
	/// unticked entry. For example, no key and no tick reads 0 and stays locked.
	/// </summary>
	void CheckUnlockState()
	{ 
		for(int i=0; i<thiefMenuCars.Count; i++)
		{
			if(thiefMenuCars [i].unlocked)
			{
				PlayerPrefs.SetInt (thiefMenuCars [i].name, 1);
			} 

			if(PlayerPrefs.GetInt (thiefMenuCars [i].name) == 0)
			{
				thiefMenuCars [i].unlocked = false;
			} else {
				thiefMenuCars [i].unlocked = true;
			}
		}

		for(int i=0; i<policeMenuCars.Count; i++)
		{
			if(policeMenuCars [i].unlocked)
			{
				PlayerPrefs.SetInt (policeMenuCars [i].name, 1);
			} 

			if(PlayerPrefs.GetInt (policeMenuCars [i].name) == 0)
			{
				policeMenuCars [i].unlocked = false;
			} else {
				policeMenuCars [i].unlocked = true;
			}
		}

		for(int i=0; i<escapeModeLevels.Count; i++)
		{
			if(escapeModeLevels [i].unlocked)
			{
				PlayerPrefs.SetInt (escapeModeLevels [i].levelName, 1);
			} 

			if(PlayerPrefs.GetInt (escapeModeLevels [i].levelName) == 0)
			{
				escapeModeLevels [i].unlocked = false;
			} else {
				escapeModeLevels [i].unlocked = true;
			}
		}

		for(int i=0; i<policeModeLevels.Count; i++)
		{
			if(policeModeLevels [i].punlocked)
			{
				PlayerPrefs.SetInt (policeModeLevels [i].plevelName, 1);
			} 

			if(PlayerPrefs.GetInt (policeModeLevels [i].plevelName) == 0)
			{
				policeModeLevels [i].punlocked = false;
			} else {
				policeModeLevels [i].punlocked = true;
			}
		}
	}

	/// <summary>
	/// The button's name must be its 1-based level number; for example, a button named "3" sets
	/// `levelIndex` to 2 and passes 3 on. A non-numeric name makes Convert.ToInt32 throw.
	/// </summary>
	public void SetEscapeModeLevelButtonDetails(Button pressedButton)
	{
		PlayButtonSFX ();
		string pressedButtonName = pressedButton.name;
		levelIndex = System.Convert.ToInt32 (pressedButtonName) - 1;

		int levelNumber = System.Convert.ToInt32 (pressedButtonName);
		UpdateUIElements ();
		GetComponent<Menu_RaceTypeSelection>().SetLapsAndOpponentValues (levelNumber, escapeModeLevels [levelIndex].jumps, escapeModeLevels [levelIndex].coins);
	}

	/// <summary>
	/// Same naming rule as SetEscapeModeLevelButtonDetails, applied to `plevelIndex` and the police
	/// level list.
	/// </summary>
	public void SetPoliceLevelButtonPressedState(Button pressedButton)
	{
		PlayButtonSFX ();
		string pressedButtonName = pressedButton.name;
		plevelIndex = System.Convert.ToInt32 (pressedButtonName) - 1;

		int levelNumber = System.Convert.ToInt32 (pressedButtonName);
		UpdateUIElements ();
		GetComponent<Menu_RaceTypeSelection>().SetLapsAndOpponentValues (levelNumber, policeModeLevels [plevelIndex].pjumps, policeModeLevels [plevelIndex].pcoins);
	}

	/// <summary>
	/// Closes the exit prompt opened by Back in the Main state.
	/// </summary>
	public void OnNoButtonPressed()
	{
		PlayButtonSFX ();
		gameExitpanel.SetActive (false);
	}
	public void OnYesButtonPressed() {
		PlayButtonSFX ();
		// Application.Quit has no effect when running in the Unity editor.
		Application.Quit ();

	}
	/// <summary>
	/// Handles purchase callbacks by comparing the product id with two fixed ids; any other id is
	/// only logged.
	/// </summary>
	private void OnSuccess(string skuId)
	{
		Debug.Log ("On Success of:" + skuId);
		// Remove-ads sets the pref that Awake, Update, Back and ToLevelSelection check, saves it
		// at once, and removes the banner.
		if(skuId.Equals("com.cyviren.removeads")) {
			removeAds.SetActive (false);
			PlayerPrefs.SetInt (MoPubAds._RemoveAdPrefs, 1);
			PlayerPrefs.Save ();
			MoPubAds.destroyBanner ();
		}

		// Unlock-all also counts as remove-ads. It sets the UCAR and ULEL flags that the
		// navigation methods and Update check, saves them, and then unlocks everything.
		if(skuId == "com.cyviren.unlockall")
		{
			PlayerPrefs.SetInt (MoPubAds._RemoveAdPrefs, 1);
			PlayerPrefs.SetInt("UCAR", 1);
			PlayerPrefs.SetInt("ULEL", 1);
			PlayerPrefs.Save ();
			MoPubAds.destroyBanner ();
			UnLockAllLevels ();
			UnLockAllCars ();
			removeAds.SetActive(false);

		}

	}
}
