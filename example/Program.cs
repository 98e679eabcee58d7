using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the menu: builds the scene, sends Start, then runs one frame for each
/// command typed, a line each, and prints what the screen shows. A command is a public method of
/// MenuManagerScript with its argument where it takes one (for a Button, the button's name), or a
/// key: LeftArrow, RightArrow, Escape. The optional argument is the scene-load state that a finished
/// level leaves for the menu: ThiefLevelFinished or PoliceLevelFinished.
/// </summary>
public static class Program {

	private static readonly string[] panels = {
		"mainMenuPanel", "modeSelection", "escapeModeVehicalSelection", "policeModeVehicalSelection", "settingsPanel",
		"escapeModeLevelSelection", "policeModeLevelSelection", "gamePlayLoading", "levelLockedPanel", "carLockedPanel", "gameExitpanel"
	};

	// Run by the store's purchase event alone, so they are no commands.
	private static readonly string[] purchaseOnly = { "UnLockAllCars", "UnLockAllLevels" };

	// What was last printed of each object, to print only what changes.
	private static readonly Dictionary<string, string> shown = new Dictionary<string, string> ();

	public static void Main (string[] args) {
		MenuManagerScript menu = MenuScene.Build ();
		Show (false);
		if (args.Length > 0)
			PlayerData.sceneLoadState = args [0];
		menu.gameObject.SendMessage ("Start");
		MenuScene.Frame (menu);
		Show (true);

		string line;
		while (!Application.quitRequested && (line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			string[] words = line.Split (' ', 2);
			if (words [0] == "")
				continue;
			Console.WriteLine ("> " + line);
			MethodInfo method = typeof (MenuManagerScript).GetMethod (words [0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			KeyCode key;
			try {
				if (Enum.TryParse (words [0], out key) && Enum.IsDefined (key)) {
					Input.PressKey (key);
				} else if (method != null && !purchaseOnly.Contains (words [0])) {
					menu.gameObject.SendMessage (words [0], Argument (method, words.Length > 1 ? words [1] : ""));
				} else {
					Console.WriteLine ("unknown command: " + words [0]);
					continue;
				}
				MenuScene.Frame (menu);
			} catch (Exception e) {
				Console.WriteLine ("error: " + e.Message);
			}
			Show (true);
		}
	}

	private static object Argument (MethodInfo method, string word) {
		ParameterInfo[] parameters = method.GetParameters ();
		if (parameters.Length == 0)
			return null;
		if (parameters [0].ParameterType == typeof (Button))
			return new GameObject (word).AddComponent<Button> ();
		return Convert.ChangeType (word, parameters [0].ParameterType);
	}

	/// <summary>
	/// Prints the panels that are on, then each object switched on or off and each text, fill,
	/// sprite and shown state that changed since the last time.
	/// </summary>
	private static void Show (bool print) {
		if (print)
			Console.WriteLine ("screen: " + string.Join (", ", MenuScene.objects.Where (o => panels.Contains (o.name) && o.activeSelf).Select (o => o.name)));
		foreach (GameObject gameObject in MenuScene.objects) {
			if (!panels.Contains (gameObject.name))
				Track (print, gameObject.name, "active", gameObject.activeSelf ? "on" : "off");
			Text text = gameObject.GetComponent<Text> ();
			Image image = gameObject.GetComponent<Image> ();
			if (text) {
				Track (print, gameObject.name, "text", "\"" + text.text + "\"");
				Track (print, gameObject.name, "enabled", text.enabled ? "shown" : "hidden");
			}
			if (image) {
				Track (print, gameObject.name, "fill", "fill " + image.fillAmount);
				Track (print, gameObject.name, "sprite", "sprite " + (image.sprite ? image.sprite.name : "none"));
				Track (print, gameObject.name, "enabled", image.enabled ? "shown" : "hidden");
			}
		}
	}

	private static void Track (bool print, string name, string aspect, string state) {
		string before;
		if (print && (!shown.TryGetValue (name + "/" + aspect, out before) || before != state))
			Console.WriteLine ("  " + name + ": " + state);
		shown [name + "/" + aspect] = state;
	}
}
