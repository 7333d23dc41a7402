/*
 * Game-wide fixed values: save file names, layer and tag names, Resources folder paths, data sheet
 * names, keys for stored settings and scores, and start and limit values for resources.
 */
using UnityEngine;

public static class Constants
{

	public const int NUM_AUTO_BUILDINDS = 2;

	/// <summary>
	/// Two separate file names, so data written under one never shares a file with the other.
	/// </summary>
	public const string SAVE_PREFS_FILE_NAME = "prefs.sav";
	public const string UNLOCK_FREE_VERSION_FILE_NAME = "extra.sav";

	public const string ASSET = "Asset";
	public const string LAYER_USER_INPUT = "Clickable";
	public const string LAYER_GROUND = "Ground";
	public const string LAYER_RESOURCE_BUILDING = "ClickableResourceBuilding";
	public const string LAYER_PLAYER_CHARACTER = "Player";
	public const string TAG_GROUND = "Ground";
	/// <summary>
	/// Resources folder prefixes; each ends in a slash, so an asset name can be appended directly.
	/// </summary>
	public const string RESOURCES_ENTITIES = "Prefabs/Entities/";
	public const string RESOURCES_ENVIRON = "Prefabs/Environment/";
	public const string RESOURCES_LEVELS = "Prefabs/Levels/";
	public const string RESOURCES_ITEMS = "Prefabs/Items/";
	public const string RESOURCES_VFX = "Prefabs/VFX/";
	public const string RESOURCES_UI = "Prefabs/UI/";
	public const string RESOURCES_SPRITES = "Sprites/";
	public const string CAMERA_CONTAINER = "CameraContainer";

	public const string METADATA_UID = "ID";

	public const string SHEET_CONSTANTS = "Constants";
	public const string SHEET_ENTITIES = "Entities";
	public const string SHEET_ITEMS = "Items";
	public const string SHEET_RESEARCH = "Research";
	public const string SHEET_COSTS = "Costs";
	public const string SHEET_LEVELS = "Levels";
	public const string SHEET_VFX = "VFX";
	public const string SHEET_STRINGS = "Strings";
	
	/// <summary>
	/// Key for the stored high score; ICLOUD_HIGHSCORE below uses the same string.
	/// </summary>
	public const string PLAYER_PREFS_HIGHSCORE = "hop_HighScore";
	public const string PLAYER_PREFS_TOGGLE_SOUND = "hop_ToggleSound";


	/// <summary>
	/// Leaderboard and achievement ids; the hard-mode board is the normal id with a .hard suffix.
	/// </summary>
	public const string LEADERBOARD_INFINITE_DAYS_ID = "vikingvillage.leaderboard.infinite.days";
	public const string LEADERBOARD_INFINITE_DAYS_HARD_ID = "vikingvillage.leaderboard.infinite.days.hard";
	public const string ACHIEVEMENT_SURVIVED_DAY_1 = "vikingvillage.achievement.survived.days.1";
	public const string ACHIEVEMENT_SURVIVED_DAY_5 = "vikingvillage.achievement.survived.days.5";
	public const string ACHIEVEMENT_SURVIVED_DAY_10 = "vikingvillage.achievement.survived.days.10";

	public const string ICLOUD_HIGHSCORE = "hop_HighScore";

	public const string ENTITY_TAG_DEER = "Deer";
	public const string ENTITY_TAG_SIEGE = "Siege";
	public const string ENTITY_TAG_MAGE = "Mage";

	public const string VAR_ENTITY = "Entity";
	public const string VAR_PLAYER_CONTEXT = "PlayerContext";

	public const bool EMULATE_MOBILE_ON_EDITOR = true;

	/// <summary>
	/// These are static fields, not consts like the values above, so they can be changed while the
	/// game runs.
	/// </summary>
	public static int GAME_TIME_SECS = 170;

	public static int MAX_RESOURCE_COINS = 100;
	public static int MAX_RESOURCE_FOOD = 100;
	public static int MAX_RESOURCE_WOOD = 100;
	/// <summary>
	/// Each start amount of 20 is a fifth of its cap of 100.
	/// </summary>
	public static int START_RESOURCE_COINS = 20;
	public static int START_RESOURCE_FOOD = 20;
	public static int START_RESOURCE_WOOD = 20;

	/// <summary>
	/// This is a squared value: 0.7 is a plain distance of about 0.84.
	/// </summary>
	public static float BUILDING_REACHED_DISTANCE_SQR_CHECK = 0.7f;

}
