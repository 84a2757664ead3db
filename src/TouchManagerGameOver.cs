/*
 * Runs the game-over screen. Start copies the run's results from Global, fills in the kill counts,
 * advances the ad counter, submits the score and checks achievements, while Awake schedules
 * ScoreCountDown, which keeps re-invoking itself to animate the coin, distance and kill tallies.
 * SaveTotalCoins works out the run's coin total, shows it, and adds it once to the stored
 * PlayerPrefs balance. It is reached when counting ends, when the board is tapped, or before
 * leaving the scene. Update routes taps by the hit collider's name and handles the Android back
 * key.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TouchManagerGameOver : MonoBehaviour {

	/// <summary>
	/// Seconds between counter ticks. The fast rate drives the coin and distance count-up, and the
	/// normal rate drives each kill tally's count-down.
	/// </summary>
	const float COUNTER_SPEED_FAST = 0.02f;
	const float COUNTER_SPEED_NORMAL = 0.15f;

	private float counterSpeed;

	public GameObject dialogBackground;
	public GameObject loading;
	GameObject button;
	Text coinsText;

	Text distanceText;
	Text wolvesText;
	Text batsText;
	Text zombiesText;
	float distance;
	int coins;
	int bats;
	int wolves;
	int zombies;
	/// <summary>
	/// Set when the tally ends or the board is tapped. Once it is true, a pending ScoreCountDown
	/// returns without scheduling itself again.
	/// </summary>
	bool countingFinished;
	/// <summary>
	/// Guards the PlayerPrefs write so the run's coins are added to the balance only once, since
	/// SaveTotalCoins is called from several paths.
	/// </summary>
	bool coinsSaved;
	/// <summary>
	/// Global.SCORE times ten, truncated to an int. It is the target for the distance counter and
	/// the achievement thresholds, and it is divided back by ten for distance coins.
	/// </summary>
	int score; 

	// Use this for initialization
	void Awake () {
		coinsText = GameObject.Find ("TextCoins").GetComponent<Text> ();
		distanceText = GameObject.Find ("TextDistance").GetComponent<Text> ();
		wolvesText = GameObject.Find ("TextWolves").GetComponent<Text> ();
		batsText = GameObject.Find ("TextBats").GetComponent<Text> ();
		zombiesText = GameObject.Find ("TextZombies").GetComponent<Text> ();

		// The one-second delay lets Start run first, so score and the kill counts are filled in
		// before the first tick reads them.
		Invoke ("ScoreCountDown", 1);

	}

	// Use this for initialization
	void Start () {

		score = (int)(Global.SCORE * 10);
		bats = Global.GAME_BATS_KILLED;
		wolves = Global.GAME_WEREWOLF_KILLED;
		zombies = Global.GAME_ZOMBIES_KILLED;

		wolvesText.text = "X " + wolves;
		batsText.text = "X " + bats;
		zombiesText.text = "X " + zombies;

		// The counter climbs by one on each visit and resets when it reaches 3; starting from 0,
		// the ad shows on every fourth game-over screen.
		if (Global.INTERSTITIAL_INTERVAL == 3) {
			Global.INTERSTITIAL_INTERVAL = 0;
			MobusiAdSDK.AdBanner ("YOUR_INTERSTITIAL_ZONE_ID", MobusiAdSDK.Centered);
		} else {
			Global.INTERSTITIAL_INTERVAL += 1;
		}

		//save score
		GetComponent<GameServicesScript>().submitScore(score);

		CheckAchivements ();

	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown (0)) { //check if user click
			RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (
				new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.localPosition.z)), Vector2.zero);
			if (hit.collider != null) {
				button = hit.collider.gameObject;
				switch (hit.collider.gameObject.transform.name) {
				case "ButtonHome":
					SoundManager.instance.PlayMenuBack ();
					ScaleDownButton ();
					Invoke ("DismissScaleDownButton", 0.1f);
					SaveTotalCoins ();
					StartCoroutine (LoadLevelString ("Home", SoundManager.instance.GetMenuBackLength ()));
					break;
				case "ButtonAgain":
					SoundManager.instance.PlayMenuClick ();
					ScaleDownButton ();
					Invoke ("DismissScaleDownButton", 0.1f);
					SaveTotalCoins ();
					dialogBackground.SetActive (true);
					loading.SetActive (true);

					StartCoroutine (LoadLevelString ("Game", SoundManager.instance.GetMenuClickLength ()));
					break;
				case "Board":
					SoundManager.instance.PlayMenuClick ();
					// Stops the pending count-down chain; SaveTotalCoins then replaces the partial
					// counters with the final distance and coin total.
					countingFinished = true;
					SaveTotalCoins ();
					break;
				case "ButtonRank":
					ScaleDownButton ();
					Invoke ("DismissScaleDownButton", 0.1f);
					
					//open rankinks
					GetComponent<GameServicesScript>().showLeaderBoard();
					break;
				case "ButtonAchieve":
					ScaleDownButton ();
					Invoke ("DismissScaleDownButton", 0.1f);

					//open achievements
					Social.ShowAchievementsUI();
					break;
				}	
			}
		}

		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				SaveTotalCoins ();
				// Saves the coins, then reloads the Game scene at once, without waiting for a
				// sound.
				Application.LoadLevel ("Game");
				return;
			}
		}

	}

	/// <summary>
	/// Waits for the given time, which callers set to the length of the click sound, before
	/// switching scenes.
	/// </summary>
	IEnumerator LoadLevelString(string level, float waitTime){ 

		yield return new WaitForSeconds(waitTime); 
		
		Application.LoadLevel (level);
	}
	
	void ScaleDownButton(){
		if (button != null) {
			button.transform.localScale = new Vector3 (1.5f, 1.5f, 0);
		}
	}
	
	void DismissScaleDownButton(){
		if (button != null) {
			button.transform.localScale = new Vector3 (2, 2, 0);
		}
	}

	/// <summary>
	/// One step per call, in order: coins up to GAME_COINS, distance up by 10, then wolves, bats
	/// and zombies down by one; steps after the coins also add a coin. Example: GAME_COINS 2 and
	/// score 25 give coins 1 and 2, then distances 10, 20 and 25 (clamped).
	/// </summary>
	void ScoreCountDown(){
		if (!countingFinished) {
			if(coins < Global.GAME_COINS){
				UpdateCoins();
				counterSpeed = COUNTER_SPEED_FAST;
			}else if(distance < score){
				distance += 10;
				if(distance > score){
					distance = score;
				}
				distanceText.text = "DISTANCE: " + distance;
				UpdateCoins();
				counterSpeed = COUNTER_SPEED_FAST;
			} else if (wolves > 0){
				wolves -= 1;
				wolvesText.text = "X " + wolves;
				UpdateCoins();
				counterSpeed = COUNTER_SPEED_NORMAL;
			} else if (bats > 0){
				bats -= 1;
				batsText.text = "X " + bats;
				UpdateCoins();
				counterSpeed = COUNTER_SPEED_NORMAL;
			} else if (zombies > 0){
				zombies -= 1;
				zombiesText.text = "X " + zombies;
				UpdateCoins();
				counterSpeed = COUNTER_SPEED_NORMAL;
			}
			// Mirrors the branch conditions above; when none still holds, counting ends and the
			// final total is saved.
			if(coins < Global.GAME_COINS || distance < score || bats > 0 || wolves > 0 || zombies > 0){
				Invoke ("ScoreCountDown", counterSpeed);
			}else {
				countingFinished = true;
				SaveTotalCoins ();
			}
		}
	}

	void SaveTotalCoins(){
		int wolvesCoins;
		int batCoins;
		int zombiesCoins;

		int total = Global.GAME_COINS;

		// Integer division drops the remainder, so a score of 25 gives 2 distance coins.
		int distanceCoins = score / 10;

		wolvesCoins = Global.GAME_WEREWOLF_KILLED * Constants.COINS_WEREWOLF_KILLED;
		batCoins = Global.GAME_BATS_KILLED * Constants.COINS_BAT_KILLED;
		zombiesCoins = Global.GAME_ZOMBIES_KILLED * Constants.COINS_ZOMBIE_KILLED;

		total += distanceCoins + wolvesCoins + batCoins + zombiesCoins;

		// Overwrites whatever the animated counters showed with the final distance and computed
		// coin total.
		distanceText.text = "DISTANCE: " + score;
		coinsText.text = total + " COINS";

		if (coinsSaved) {
			return;
		}
		coinsSaved = true;

		// If no balance is stored yet, PREFS_START_COINS is used as the starting amount.
		total += PlayerPrefs.GetInt ("PREFS_COINS", Constants.PREFS_START_COINS);

		PlayerPrefs.SetInt ("PREFS_COINS", total);
	}

	void UpdateCoins(){
		coins += 1;
		coinsText.text = coins + " COINS";
	}

	void CheckAchivements(){
		//meters achivements
		if (score > Constants.runner_urbano) {
			GetComponent<GameServicesScript>().unlockAChieve("YOUR_ACHIEVEMENT_ID_DISTANCE_700");
		}
		if (score > Constants.maraton) {
			GetComponent<GameServicesScript>().unlockAChieve("YOUR_ACHIEVEMENT_ID_DISTANCE_2000");
		}
		if (score > Constants.Triathlon) {
			GetComponent<GameServicesScript>().unlockAChieve("YOUR_ACHIEVEMENT_ID_DISTANCE_5000");
		}

		//kills achivements
		int wolvesKilled = Global.GAME_WEREWOLF_KILLED;
		int batsKilled = Global.GAME_BATS_KILLED;
		int zombiesKilled = Global.GAME_ZOMBIES_KILLED;
		int totalKilled = batsKilled + wolvesKilled + zombiesKilled;
		if (totalKilled > Constants.serial_killer) {
			GetComponent<GameServicesScript>().unlockAChieve("YOUR_ACHIEVEMENT_ID_KILLS_20");
		}

		//star achivements
		if (Global.GAME_CLOUDS_KILLED > 0) {
			GetComponent<GameServicesScript>().unlockAChieve("YOUR_ACHIEVEMENT_ID_CLOUDS");
		}
	}

}
