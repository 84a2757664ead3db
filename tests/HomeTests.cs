/*
 * Checks the Home scene: what starting the game logs and signs in, how the offer dialog holds back
 * the other buttons until it is answered, when a tap loads Select, when the back key quits, and
 * how the sponsored reward shows its dialog.
 */
using UnityEngine;
using Xunit;

public class HomeTests {

	[Fact]
	public void StartsServicesNavigatesAndAsksAboutTheOffer () {
		Play.Start ();
		Assert.True (Play.Logged ("Flurry: event Pantalla_Menu"));
		Assert.True (Play.Logged ("AndroidJava: call com.mobusi.gcmunityplugin.GCMMobusi.init(DeadLandRunnerAndroid, http://push.example/apps/push/keepRegistration.php)"));
		Assert.True (Social.localUser.authenticated);
		Assert.False (Play.Shown ("Dialog"));

		// The dialog keeps the buttons behind it from answering.
		Play.Run ("tap ButtonIncent", "tap ButtonShop", "wait 1");
		Assert.Equal ("Home", Application.loadedLevelName);
		Assert.Equal (Constants.TEXT_INCENT, Play.Text ("DialogText"));
		Play.Run ("tap AnswerNo");
		Assert.False (Play.Shown ("Dialog"));
		Assert.False (Play.Logged ("MobusiIncentSDK: offer requested for YOUR_INCENT_ZONE_ID"));

		Play.Run ("tap ButtonIncent", "tap AnswerYes");
		Assert.False (Play.Shown ("Dialog"));
		Assert.True (Play.Logged ("Flurry: event Incentivado_clicado"));
		Assert.True (Play.Logged ("MobusiIncentSDK: offer requested for YOUR_INCENT_ZONE_ID"));

		// Once a button is tapped the others wait; Select loads when the play clip has played.
		Play.Run ("tap ButtonShop", "tap ButtonOptions", "wait 0.46");
		Assert.Equal ("Home", Application.loadedLevelName);
		Play.Run ("wait 0.04");
		Assert.Equal ("Select", Application.loadedLevelName);
	}

	[Fact]
	public void BackKeyQuitsOnAndroidOnly () {
		// With this portal URL the back key leaves the app running; with the empty URL it quits.
		Play.Start ("https://www.playportal.example/runner");
		Play.Run ("key Escape");
		Assert.False (Engine.quit);

		Play.Start ();
		Play.Run ("key Escape");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void SponsoredRewardShowsTheCongratulationAndTheSavedBalance () {
		Play.Start ();
		Play.Run ("send TouchManager IncentReward");
		Assert.Equal (Constants.TEXT_REWARDS, Play.Text ("DialogText"));

		Play.Run ("tap AnswerNo", "tap ButtonShop", "wait 1");
		// Granting the coins is the ad network's part.
		PlayerPrefs.SetInt (Constants.PREFS_COINS, 1500);
		// The Coins label then reads the stored 1500, so the reward refreshes the label from the
		// saved balance.
		Play.Run ("send TouchManager IncentReward");
		Assert.Equal (Constants.TEXT_REWARDS, Play.Text ("DialogText"));
		Assert.Equal ("1500 coins", Play.Text ("Coins"));
	}
}
