using UnityEngine;

/// <summary>
/// The player's saved progress in PlayerPrefs: the currency and the unlocked cars and levels, and
/// the state that a finished level leaves for the menu. The main menu shows the currency each time
/// it is loaded or changed.
/// </summary>
public static class PlayerData {

	private const string CURRENCY = "Currency";

	public static string sceneLoadState = string.Empty;
	public static int currency;

	public static void LoadCurrency () {
		currency = PlayerPrefs.GetInt (CURRENCY);
		ShowCurrency ();
	}

	public static void DeductCurrency (int amount) {
		currency -= amount;
		PlayerPrefs.SetInt (CURRENCY, currency);
		ShowCurrency ();
	}

	/// <summary>
	/// An item is unlocked under its name, as MenuManagerScript.CheckUnlockState reads it.
	/// </summary>
	public static void Unlock (string name) {
		PlayerPrefs.SetInt (name, 1);
	}

	public static void ClearData () {
		PlayerPrefs.DeleteAll ();
		currency = 0;
		ShowCurrency ();
	}

	private static void ShowCurrency () {
		if (MenuManagerScript.instance)
			MenuManagerScript.instance.currency.text = currency.ToString ();
	}
}
