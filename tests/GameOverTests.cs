/*
 * Plays rounds through to the game-over board and checks what the board shows, what it saves and
 * what it reports. EndRun opens the shop, starts a game and ends it with a gameover command of six
 * figures; later commands in a test act on whichever game is still loaded. The checks cover the
 * timed count-up, the single coin save, the Play Games reports, the interstitial counter and how
 * long effects last.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class GameOverTests {

	/// <summary>
	/// Coins are stored after Play.Start has begun a new run, and the interval is zeroed so the
	/// interstitial count starts from a known value; the board saves this balance plus the round's
	/// coins.
	/// </summary>
	static void EndRun (string results, int savedCoins = 0) {
		Play.Start ();
		PlayerPrefs.SetInt (Constants.PREFS_COINS, savedCoins);
		Global.INTERSTITIAL_INTERVAL = 0;
		Play.Run ("tap ButtonShop", "wait 1", "tap ButtonPlay", "wait 1", "gameover " + results);
	}

	[Fact]
	public void BoardCountsUpSavesOnceAndOpensTheUIs () {
		// The first figure becomes a distance ten times larger, so 250.5 gives 2505, and the score
		// is reported before any counting starts.
		EndRun ("250.5 12 3 2 1 1", 100);
		Assert.Equal (new[] { "X 2", "X 3", "X 1" }, new[] { Play.Text ("TextWolves"), Play.Text ("TextBats"), Play.Text ("TextZombies") });
		Assert.True (Play.Logged ("PlayGames: report YOUR_LEADERBOARD_ID: 2505"));

		Play.Run ("wait 1");
		Assert.Equal ("1 COINS", Play.Text ("TextCoins"));
		// Nine seconds in, the count is done: 562 coins are shown, the zombie counter has drained
		// to X 0, and 100 + 562 = 662 is saved.
		Play.Run ("wait 8");
		Assert.Equal ("DISTANCE: 2505", Play.Text ("TextDistance"));
		Assert.Equal ("562 COINS", Play.Text ("TextCoins"));
		Assert.Equal ("X 0", Play.Text ("TextZombies"));
		Assert.Equal (662, PlayerPrefs.GetInt (Constants.PREFS_COINS, 0));

		Play.Run ("tap ButtonRank");
		Assert.True (Play.Logged ("PlayGames: leaderboard [YOUR_LEADERBOARD_ID: 2505]"));
		// The tapped button is at 1.5 straight away and back at 2 a tenth of a second later.
		Assert.Equal (1.5f, GameObject.Find ("ButtonRank").transform.localScale.x);
		Play.Run ("wait 0.1", "tap ButtonAchieve");
		Assert.Equal (2f, GameObject.Find ("ButtonRank").transform.localScale.x);
		Assert.True (Play.Logged ("PlayGames: achievements [YOUR_ACHIEVEMENT_ID_DISTANCE_700, YOUR_ACHIEVEMENT_ID_DISTANCE_2000, YOUR_ACHIEVEMENT_ID_CLOUDS]"));

		Play.Run ("tap ButtonHome", "wait 0.3");
		Assert.Equal ("Home", Application.loadedLevelName);
		// Going Home adds nothing more, so 662 stays.
		Assert.Equal (662, PlayerPrefs.GetInt (Constants.PREFS_COINS, 0));
	}

	[Fact]
	public void TappingTheBoardShowsTheTotalsAtOnceAndSavesThemOnce () {
		EndRun ("250.5 12 3 2 1 1");
		Play.Run ("wait 1.1", "tap Board");
		Assert.Equal ("562 COINS", Play.Text ("TextCoins"));
		Assert.Equal ("DISTANCE: 2505", Play.Text ("TextDistance"));
		Play.Run ("wait 1", "tap ButtonAgain");
		Assert.True (Play.Shown ("Loading"));
		Play.Run ("wait 0.3");
		Assert.Equal ("Game", Application.loadedLevelName);
		Assert.Equal (562, PlayerPrefs.GetInt (Constants.PREFS_COINS, 0));

		// The back key before the count ends still saves the round's coins.
		Play.Run ("gameover 100 5 0 0 0 0", "wait 0.5", "key Escape");
		Assert.Equal ("Game", Application.loadedLevelName);
		// 562 from the first round plus 5 from this one.
		Assert.Equal (667, PlayerPrefs.GetInt (Constants.PREFS_COINS, 0));
	}

	[Fact]
	public void AchievementsFollowDistanceKillsAndClouds () {
		EndRun ("600 100 10 8 5 0");
		foreach (string id in new[] { "DISTANCE_700", "DISTANCE_2000", "DISTANCE_5000", "KILLS_20" }) {
			Assert.True (Play.Logged ("PlayGames: report YOUR_ACHIEVEMENT_ID_" + id));
		}
		Assert.False (Play.Logged ("PlayGames: report YOUR_ACHIEVEMENT_ID_CLOUDS"));
		Play.Run ("tap Board");
		Assert.Equal ("1850 COINS", Play.Text ("TextCoins"));

		Play.Run ("key Escape");
		Engine.log.Clear ();
		Play.Run ("gameover 10 0 0 0 0 0", "tap Board");
		Assert.Equal ("10 COINS", Play.Text ("TextCoins"));
		Assert.Equal ("DISTANCE: 100", Play.Text ("TextDistance"));
		Assert.DoesNotContain (Engine.log, line => line.Contains ("ACHIEVEMENT"));
	}

	[Fact]
	public void EveryFourthGameOverShowsAnInterstitial () {
		EndRun ("1 0 0 0 0 0");
		Play.Run ("key Escape", "gameover 1 0 0 0 0 0", "key Escape", "gameover 1 0 0 0 0 0");
		// EndRun's game over took the zeroed counter to 1 and the next two took it to 3, with no
		// ad; the fourth requests an ad and resets the counter to 0.
		Assert.Equal (3, Global.INTERSTITIAL_INTERVAL);
		Assert.False (Play.Logged ("MobusiAdSDK: interstitial requested for YOUR_INTERSTITIAL_ZONE_ID"));
		Play.Run ("key Escape", "gameover 1 0 0 0 0 0");
		Assert.Equal (0, Global.INTERSTITIAL_INTERVAL);
		Assert.True (Play.Logged ("MobusiAdSDK: interstitial requested for YOUR_INTERSTITIAL_ZONE_ID"));
	}

	[Fact]
	public void ReportsFailWhileNobodyIsSignedIn () {
		// An unlisted URL halts the run before Home, so nobody is signed in when the component is
		// made by hand.
		Play.Start ("https://elsewhere.example/runner");
		PlayGamesPlatform.Activate ();
		GameServicesScript services = new GameObject ("Services").AddComponent<GameServicesScript> ();
		services.submitScore (10);
		services.unlockAChieve ("YOUR_ACHIEVEMENT_ID_CLOUDS");
		Assert.True (Play.Logged ("Submit score; Failed"));
		Assert.True (Play.Logged ("Unlock achievement; Failed"));
	}

	[Fact]
	public void EffectsSetTheirLayerAndGoAfterTwoSeconds () {
		Play.Start ();
		Play.Run ("tap ButtonShop", "wait 1", "tap ButtonPlay", "wait 0.26");
		Assert.Equal ("Effects", GameObject.Find ("Particles").GetComponent<Renderer> ().sortingLayerName);
		Play.Run ("wait 1.9");
		// The explosion is still shown 2.16 s after the play tap and is gone at 2.26 s.
		Assert.True (Play.Shown ("Explosion"));
		Play.Run ("wait 0.1");
		Assert.False (Play.Shown ("Explosion"));
	}
}
