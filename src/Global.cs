/// <summary>
/// State shared between scenes: the choice made in Select for the run, and the run's results for
/// the game over board.
/// </summary>
public class Global {

	// Results of the last run.
	public static float SCORE;
	public static int GAME_COINS;
	public static int GAME_BATS_KILLED;
	public static int GAME_WEREWOLF_KILLED;
	public static int GAME_ZOMBIES_KILLED;
	public static int GAME_CLOUDS_KILLED;

	// Game overs since the last interstitial.
	public static int INTERSTITIAL_INTERVAL;

	// The choice for the next run, 0-based.
	public static int SELECTED_PLAYER;
	public static int SELECTED_WEAPON;
	public static float PLAYER_HEALTH;
	public static float PLAYER_SPEED;
	public static string GAME_STATE;
	public static string GAME_STAGE;
	public static float SPEED_MODIFIER;
	public static float JUMP_MODIFIER;
	public static float HEART_MODIFIER;
}
