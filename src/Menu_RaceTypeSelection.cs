using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The race-type panel on the menu's object: keeps the level picked on the level panels, with its
/// jumps and coins, and shows them.
/// </summary>
public class Menu_RaceTypeSelection : MonoBehaviour {

	public Text levelText, totalJumpsText, totalCoinsText;

	public int level, jumps, coins;

	public void SetLapsAndOpponentValues (int level, int jumps, int coins) {
		this.level = level;
		this.jumps = jumps;
		this.coins = coins;
		levelText.text = level.ToString ();
		totalJumpsText.text = jumps.ToString ();
		totalCoinsText.text = coins.ToString ();
	}
}
