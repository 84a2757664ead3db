/*
 * Holds the game's shared fixed values: saved-preference key strings, game state and stage names,
 * costume and weapon identifiers, prices, stat ratings, enemy tags, coin rewards, reward messages
 * and per-platform ad identifiers. Every member is a public const, so other code reads them
 * through the class name without creating an instance, and C# copies each value into the calling
 * code when that code is compiled.
 */
using UnityEngine;

public class Constants {	

	/// <summary>
	/// Each PREFS_ constant is the key for one stored value, and two constants with the same key
	/// text would read and write the same stored entry, so each key text must stay unique.
	/// </summary>
	public const string PREFS_SOUND_STATE = "PREFS_SOUND_STATE";
	public const string PREFS_MUSIC_STATE = "PREFS_MUSIC_STATE";

	public const string GAME_STATE_PAUSE = "GAME_STATE_PAUSE";
	public const string GAME_STATE_PLAYING = "GAME_STATE_PLAYING";

	/// <summary>
	/// Costumes are identified by strings, while weapons are identified by the ints 0, 1 and 2, so
	/// each must be compared with a value of the matching type.
	/// </summary>
	public const string COSTUME_FARMER = "FARMER";
	public const string COSTUME_VAMPIREHUNTER = "VAMPIREHUNTER";
	public const string COSTUME_JUGGERNAUT = "JUGGERNAUT";
	public const string COSTUME_HELLRIDER = "HELLRIDER";
	public const string COSTUME_STEAMPUNK = "STEAMPUNK";

	public const int WEAPON_CROSSBOW = 0;
	public const int WEAPON_GUN = 1;
	public const int WEAPON_BETTY = 2;

	public const string PREFS_BATS_KILLED = "PREFS_BATS_KILLED";
	public const string PREFS_WEREWOLF_KILLED = "PREFS_WEREWOLF_KILLED";
	public const string PREFS_ZOMBIES_KILLED = "PREFS_ZOMBIES_KILLED";

	public const string PREFS_COINS = "PREFS_COINS";
	public const int PREFS_START_COINS = 0;

	public const string PREFS_VAMPIREHUNTER_BUYED = "PREFS_VAMPIREHUNTER_BUYED";
	public const string PREFS_JUGGERNAUT_BUYED = "PREFS_JUGGERNAUT_BUYED";
	public const string PREFS_HELLRIDER_BUYED = "PREFS_HELLRIDER_BUYED";
	public const string PREFS_STEAMPUNK_BUYED = "PREFS_STEAMPUNK_BUYED";
	public const string PREFS_WEAPON_GUN_BUYED = "PREFS_WEAPON_GUN_BUYED";
	public const string PREFS_WEAPON_BETTY_BUYED = "WPREFS_EAPON_BETTY_BUYED";

	public const string PREFS_TUTORIAL = "PREFS_TUTORIAL";

	/// <summary>
	/// Prices are in coins. At 50 coins per kill, the 5000-coin vampire hunter costs 100 kills and
	/// the 50000-coin steampunk costume costs 1000 kills.
	/// </summary>
	public const int COSTUME_FARMER_PRICE = 0;
	public const int COSTUME_VAMPIREHUNTER_PRICE = 5000;
	public const int COSTUME_JUGGERNAUT_PRICE = 10000;
	public const int COSTUME_HELLRIDER_PRICE = 20000;
	public const int COSTUME_STEAMPUNK_PRICE = 50000;

	public const int WEAPON_CROSSBOW_PRICE = 0;
	public const int WEAPON_GUN_PRICE = 5000;
	public const int WEAPON_BETTY_PRICE = 10000;
	
	/// <summary>
	/// Integer stat ratings for each costume run from 1 for the farmer up to 10. They are separate
	/// constants from the hearts, speed and jump multipliers further down, so changing one set
	/// leaves the other unchanged.
	/// </summary>
	public const int COSTUME_FARMER_HEALTH = 1;
	public const int COSTUME_FARMER_SPEED = 1;
	public const int COSTUME_FARMER_JUMP = 1;

	public const int COSTUME_VAMPIREHUNTER_HEALTH = 7;
	public const int COSTUME_VAMPIREHUNTER_SPEED = 9;
	public const int COSTUME_VAMPIREHUNTER_JUMP = 4;

	public const int COSTUME_JUGGERNAUT_HEALTH = 10;
	public const int COSTUME_JUGGERNAUT_SPEED = 5;
	public const int COSTUME_JUGGERNAUT_JUMP = 2;

	public const int COSTUME_HELLRIDER_HEALTH = 5;
	public const int COSTUME_HELLRIDER_SPEED = 8;
	public const int COSTUME_HELLRIDER_JUMP = 10;

	public const int COSTUME_STEAMPUNK_HEALTH = 9;
	public const int COSTUME_STEAMPUNK_SPEED = 7;
	public const int COSTUME_STEAMPUNK_JUMP = 7;

	public const int WEAPON_CROSSBOW_STRENGTH = 2;
	public const int WEAPON_GUN_STRENGTH = 5;
	public const int WEAPON_BETTY_STRENGTH = 10;

	public const string PREFS_PLAYER_TYPE = "PREFS_PLAYER_TYPE";
	public const string PREFS_WEAPON_TYPE = "PREFS_WEAPON_TYPE";

	public const string TAG_ZOMBIE = "TAG_ZOMBIE";
	public const string TAG_WEREWOLF = "TAG_WEREWOLF";
	public const string TAG_BAT = "TAG_BAT";

	public const string GAME_STAGE_NORMAL = "GAME_STAGE_NORMAL";
	public const string GAME_STAGE_BOSS = "GAME_STAGE_BOSS";
	public const string GAME_STAGE_CLEAR = "GAME_STAGE_CLEAR";
	public const string GAME_STAGE_WOOD = "GAME_STAGE_WOOD";	

	public const int CLOUD_HEALTH = 8;

	/// <summary>
	/// Both message texts below write the amount as the literal 1000, so changing this value means
	/// editing those strings as well.
	/// </summary>
	public const int COINS_INCENT = 1000;

	public const string TEXT_INCENT = "Install and run a free app\nto get 1000 coins";
	public const string TEXT_REWARDS = "Congrats you won 1000 coins.\nContinue supporting us installing\n more free games";

	/// <summary>
	/// Each ad identifier has separate Android and iOS constants.
	/// </summary>
	public const string INTERSTITIAL_ID_ANDROID = "YOUR_INTERSTITIAL_ID_ANDROID";
	public const string INTERSTITIAL_ID_IOS = "YOUR_INTERSTITIAL_ID_IOS";

	public const string INCENT_ID_ANDROID = "YOUR_INCENT_ID_ANDROID";
	public const string INCENT_ID_IOS = "YOUR_INCENT_ID_IOS";


	//POINTS ARCADE
	public const int runner_urbano = 700;
	public const int maraton = 2000;
	public const int Triathlon = 5000;
	public const int serial_killer = 20;

	/// <summary>
	/// All three enemy kinds give the same 50-coin reward.
	/// </summary>
	public const int COINS_WEREWOLF_KILLED = 50;
	public const int COINS_BAT_KILLED = 50;
	public const int COINS_ZOMBIE_KILLED = 50;
	
	//HEALTH POINTS
	public const int HEARTS_POINTS_FARMER = 1;
	public const int HEARTS_POINTS_VHELLSING = 2;
	public const int HEARTS_POINTS_JUGGERNAUT = 2;
	public const int HEARTS_POINTS_HELLRIDER = 3;
	public const int HEARTS_POINTS_STEAMPUNK = 4;

	//SPEED COSTUMES
	public const float SPEED_FARMER = 1f;
	/// <summary>
	/// Speed and jump (139) are float factors measured against the farmer's 1f. The hellrider and
	/// steampunk costumes share the same 1.3f speed.
	/// </summary>
	public const float SPEED_VHELLSING = 1.1f;
	public const float SPEED_JUGGERNAUT = 1.2f;
	public const float SPEED_HELLRIDER = 1.3f;
	public const float SPEED_STEAMPUNK = 1.3f;

	//JUMP
	public const float JUMP_FARMER = 1f;
	public const float JUMP_VHELLSING = 1.05f;
	public const float JUMP_JUGGERNAUT = 1.05f;
	public const float JUMP_HELLRIDER = 1.1f;
	public const float JUMP_STEAMPUNK = 1.2f;

}
