/// <summary>
/// The PlayerPrefs keys that the menu writes for the gameplay scenes and reads back from them.
/// </summary>
public static class GameConstants {

	public const string THIEF_CAR_INDEX = "ThiefCarIndex";
	public const string POLICE_CAR_INDEX = "PoliceCarIndex";
	public const string PLAYER_CAR = "PlayerCar";
	public const string TOTAL_JUMPS = "TotalJumps";
	public const string TOTAL_COINS = "TotalCoins";
	public const string TRAFIC_CARS_COUNT = "TraficCarsCount";
	public const string GAME_MODE = "GameMode";
	public const string LEVEL_TIME = "LevelTime";
	public const string BUSTED_CARS_COUNT = "BustedCarsCount";
	public const string ESCAPE_COMPLETED_LEVELS_COUNT = "EscapeCompletedLevelsCount";
	public const string POLICE_COMPLETED_LEVELS_COUNT = "PoliceCompletedLevelsCount";
}
