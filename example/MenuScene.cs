using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu scene, built in code as the engine would load it: the menu's object with
/// MenuManagerScript and Menu_RaceTypeSelection, every object their fields name, the cars, modes and
/// levels, and the sound manager's object.
/// </summary>
public static class MenuScene {

	// The length of the one frame that each Frame runs.
	public const float FRAME_TIME = 1f / 30;

	// Every object of the scene, in the order it was made.
	public static readonly List<GameObject> objects = new List<GameObject> ();

	/// <summary>
	/// Makes the scene; adding each script wakes and enables it. Start is the host's to send.
	/// </summary>
	public static MenuManagerScript Build () {
		objects.Clear ();
		GameObject sound = Make ("SoundManager");
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<SoundManager> ().sounds = new AudioClip[] { new AudioClip { name = "Button" } };

		GameObject menuObject = Make ("MenuManager");
		MenuManagerScript menu = menuObject.AddComponent<MenuManagerScript> ();
		Fill (menu);
		Fill (menuObject.AddComponent<Menu_RaceTypeSelection> ());
		menu.gameExitpanel.SetActive (false);
		menu.shouldRotateCar = true;

		AddCar (menu.thiefMenuCars, "Runner", 0, 120, 60, 70, 50);
		AddCar (menu.thiefMenuCars, "Dodger", 5000, 150, 75, 65, 60);
		AddCar (menu.thiefMenuCars, "Phantom", 15000, 190, 90, 85, 80);
		AddCar (menu.policeMenuCars, "Patrol", 0, 130, 55, 70, 65);
		AddCar (menu.policeMenuCars, "Interceptor", 6000, 160, 80, 70, 75);
		AddCar (menu.policeMenuCars, "Pursuit", 18000, 200, 95, 90, 90);
		menu.thiefMenuCars [0].unlocked = true;
		menu.policeMenuCars [0].unlocked = true;

		menu.gameModes.Add (new MenuManagerScript.GameModes { ModeName = "Thief", modeImage = new Sprite { name = "thief mode" }, modeSelectedImage = menu.thiefSelectedImage, sceneName = "ThiefMode" });
		menu.gameModes.Add (new MenuManagerScript.GameModes { ModeName = "Police", modeImage = new Sprite { name = "police mode" }, modeSelectedImage = menu.policeSelectedImage, sceneName = "PoliceMode" });

		for (int i = 1; i <= 5; i++) {
			int seconds = 60 + i * 30;
			menu.escapeModeLevels.Add (new MenuManagerScript.EscapeModeLevels {
				levelName = "Escape " + i, levelImage = MakeImage ("Escape " + i), levelCompleteImage = MakeImage ("Escape " + i + " complete"),
				levelToPlayImage = MakeImage ("Escape " + i + " to play"), sceneName = "EscapeLevel" + i, length = i * 1.5f,
				levelTime = seconds, time = seconds / 60 + ":" + (seconds % 60).ToString ("00"), coins = i * 20, jumps = i + 2, traficCars = i * 4
			});
			seconds += 30;
			menu.policeModeLevels.Add (new MenuManagerScript.PoliceModeLevels {
				plevelName = "Police " + i, plevelImage = MakeImage ("Police " + i), plevelCompleteImage = MakeImage ("Police " + i + " complete"),
				plevelToPlayImage = MakeImage ("Police " + i + " to play"), psceneName = "PoliceLevel" + i, plength = i * 2f,
				plevelTime = seconds, ptime = seconds / 60 + ":" + (seconds % 60).ToString ("00"), pcoins = i * 25, pjumps = i + 1, ptraficCars = i * 5, pbustCars = i + 1
			});
		}
		menu.escapeModeLevels [0].unlocked = true;
		menu.policeModeLevels [0].punlocked = true;
		return menu;
	}

	/// <summary>
	/// One frame: the menu's Update, with the keys pressed for it released after.
	/// </summary>
	public static void Frame (MenuManagerScript menu) {
		Time.deltaTime = FRAME_TIME;
		menu.gameObject.SendMessage ("Update");
		Input.ReleaseKeys ();
	}

	private static GameObject Make (string name) {
		GameObject gameObject = new GameObject (name);
		objects.Add (gameObject);
		return gameObject;
	}

	private static Image MakeImage (string name) {
		return Make (name).AddComponent<Image> ();
	}

	/// <summary>
	/// Gives each GameObject, Text, Image and Button field an object of its own, named after it.
	/// </summary>
	private static void Fill (Component script) {
		foreach (FieldInfo field in script.GetType ().GetFields ()) {
			if (field.FieldType == typeof (GameObject))
				field.SetValue (script, Make (field.Name));
			else if (field.FieldType == typeof (Text))
				field.SetValue (script, Make (field.Name).AddComponent<Text> ());
			else if (field.FieldType == typeof (Image))
				field.SetValue (script, Make (field.Name).AddComponent<Image> ());
			else if (field.FieldType == typeof (Button))
				field.SetValue (script, Make (field.Name).AddComponent<Button> ());
		}
	}

	private static void AddCar (List<MenuManagerScript.MenuCar> cars, string name, int price, float topSpeed, float engine, float handling, float breakPower) {
		cars.Add (new MenuManagerScript.MenuCar {
			name = name, car = Make (name), carSimpleImage = MakeImage (name + " simple"), carSelectedImage = MakeImage (name + " selected"),
			price = price, topSpeed = topSpeed, engine = engine, handling = handling, breakPower = breakPower
		});
	}
}
