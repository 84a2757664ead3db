/*
 * Checks the Select shop: browsing that wraps around, buying with saved coins, the offer dialog
 * when coins fall short, the achievements for owned sets, and how a play tap stores the choice and
 * loads Game. OpenShop stores the balance after Play.Start and before the shop opens, because the
 * shop shows that balance as it opens.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectTests {

	static void OpenShop (int coins) {
		Play.Start ();
		PlayerPrefs.SetInt (Constants.PREFS_COINS, coins);
		Play.Run ("tap ButtonShop", "wait 1");
	}

	static float Slider (string name) {
		return GameObject.Find (name).GetComponent<Slider> ().value;
	}

	[Fact]
	public void BuysWithCoinsAndPlaysTheChoice () {
		OpenShop (12000);
		Assert.True (Play.Logged ("Flurry: event Pantalla_Seleccion"));
		Assert.Equal ("12000 coins", Play.Text ("Coins"));
		Assert.False (Play.Shown ("DialogBackground"));

		Play.Run ("tap ButtonCharacterRight");
		Assert.False (Play.Shown ("ButtonPlay"));
		// The hunter one step to the right costs 5000, so 12000 becomes 7000 both on screen and in
		// prefs, and the buy button gives way to Play.
		Play.Run ("tap CharacterBuy");
		Assert.Equal ("7000 coins", Play.Text ("Coins"));
		Assert.Equal (7000, PlayerPrefs.GetInt (Constants.PREFS_COINS, 0));
		Assert.Equal (1, PlayerPrefs.GetInt (Constants.PREFS_VAMPIREHUNTER_BUYED, 0));
		Assert.False (Play.Shown ("CharacterBuy"));
		Assert.True (Play.Shown ("ButtonPlay"));

		// Too few coins: nothing spent, the offer instead.
		Play.Run ("tap ButtonCharacterRight", "tap ButtonCharacterRight", "tap ButtonCharacterRight", "tap CharacterBuy");
		Assert.Equal (Constants.TEXT_INCENT, Play.Text ("DialogText"));
		Assert.Equal ("7000 coins", Play.Text ("Coins"));
		Assert.Equal (0, PlayerPrefs.GetInt (Constants.PREFS_STEAMPUNK_BUYED, 0));
		Play.Run ("tap AnswerNo");
		Assert.False (Play.Shown ("Dialog"));

		Play.Run ("tap ButtonCharacterRight", "tap ButtonCharacterRight", "tap ButtonPlay", "wait 0.22");
		Assert.True (Play.Shown ("Loading"));
		// The stored types are one above the indices kept in Global: player 1 is saved as 2 and
		// weapon 0 as 1. Health 7 and speed 9 match the hunter's sliders.
		Assert.Equal (new object[] { 1, 0, 7f, 9f, "GAME_STATE_PLAYING", "GAME_STAGE_CLEAR" },
			new object[] { Global.SELECTED_PLAYER, Global.SELECTED_WEAPON, Global.PLAYER_HEALTH, Global.PLAYER_SPEED, Global.GAME_STATE, Global.GAME_STAGE });
		Assert.Equal (2, PlayerPrefs.GetInt (Constants.PREFS_PLAYER_TYPE, 0));
		Assert.Equal (1, PlayerPrefs.GetInt (Constants.PREFS_WEAPON_TYPE, 0));
		// Game loads between 0.22 and 0.26 s after the play tap, with Loading shown first.
		Assert.Equal ("Select", Application.loadedLevelName);
		Play.Run ("wait 0.04");
		Assert.Equal ("Game", Application.loadedLevelName);

		// On the way back, the shop opens on the last chosen character, which is owned, so Play is
		// shown.
		Play.Run ("gameover 0 0 0 0 0 0", "tap ButtonHome", "wait 1", "tap ButtonShop", "wait 1");
		Assert.Equal ("carta_hunter_head", Play.Sprite ("Character"));
		Assert.True (Play.Shown ("ButtonPlay"));
	}

	[Fact]
	public void BrowsingWrapsAroundAndShowsEachItem () {
		OpenShop (0);
		// Left from the first character wraps round to ironman.
		Play.Run ("tap ButtonCharacterLeft");
		Assert.Equal ("carta_ironman_head", Play.Sprite ("Character"));
		// The mirrored left button drops to -0.8 on the tap and is back at -1 a tenth of a second
		// later.
		Assert.Equal (-.8f, GameObject.Find ("ButtonCharacterLeft").transform.localScale.x);
		Play.Run ("wait 0.1", "tap ButtonCharacterRight", "tap ButtonCharacterRight");
		Assert.Equal (-1f, GameObject.Find ("ButtonCharacterLeft").transform.localScale.x);
		Assert.Equal ("carta_hunter_head", Play.Sprite ("Character"));
		Assert.Equal ("5000 coins", Play.Text ("CharacterPrice"));
		Assert.Equal (new[] { 7f, 9f, 4f }, new[] { Slider ("SliderHealth"), Slider ("SliderSpeed"), Slider ("SliderJump") });
		// Browsing sets these Global modifiers for the character shown, even though it is not
		// bought.
		Assert.Equal (new[] { 1.1f, 1.05f, 2f }, new[] { Global.SPEED_MODIFIER, Global.JUMP_MODIFIER, Global.HEART_MODIFIER });
		Assert.True (Play.Shown ("CharacterBuy"));

		Play.Run ("tap ButtonWeaponLeft");
		Assert.Equal ("carta_betty", Play.Sprite ("Weapon"));
		Assert.Equal ("10000 coins", Play.Text ("WeaponPrice"));
		Assert.Equal (10f, Slider ("SliderStrength"));
		// Right from betty returns to the starting crossbow, which is owned, so no buy button is
		// shown.
		Play.Run ("tap ButtonWeaponRight");
		Assert.Equal ("carta_crossbow", Play.Sprite ("Weapon"));
		Assert.False (Play.Shown ("WeaponBuy"));
	}

	[Fact]
	public void PurchasesReportTheOwnedSetAchievements () {
		OpenShop (100000);
		Play.Run ("tap ButtonWeaponRight", "tap WeaponBuy");
		Assert.True (Play.Logged ("PlayGames: report YOUR_LIKE_A_SIR_ACHIEVEMENT_ID"));
		Assert.False (Play.Logged ("PlayGames: report YOUR_FULL_METTAL_ACHIEVEMENT_ID"));
		Play.Run ("tap ButtonWeaponRight", "tap WeaponBuy");
		Assert.True (Play.Logged ("PlayGames: report YOUR_FULL_METTAL_ACHIEVEMENT_ID"));
		Assert.Equal (1, PlayerPrefs.GetInt (Constants.PREFS_WEAPON_BETTY_BUYED, 0));

		Play.Run ("tap ButtonCharacterRight", "tap CharacterBuy");
		Assert.True (Play.Logged ("PlayGames: report YOUR_ROOKIE_ACHIEVEMENT_ID"));
		Play.Run ("tap ButtonCharacterRight", "tap CharacterBuy", "tap ButtonCharacterRight", "tap CharacterBuy", "tap ButtonCharacterRight");
		// Three bought characters are not enough; the fourth purchase reports special ops, and the
		// spending leaves exactly 0 of the 100000.
		Assert.False (Play.Logged ("PlayGames: report YOUR_SPECIAL_OPS_ACHIEVEMENT_ID"));
		Play.Run ("tap CharacterBuy");
		Assert.True (Play.Logged ("PlayGames: report YOUR_SPECIAL_OPS_ACHIEVEMENT_ID"));
		Assert.Equal ("0 coins", Play.Text ("Coins"));
	}

	[Fact]
	public void OfferDialogBlocksTheShopAndBackReturnsHome () {
		OpenShop (0);
		// The right tap is ignored while the offer dialog is open, so the farmer stays shown.
		Play.Run ("tap ButtonIncent", "tap ButtonCharacterRight");
		Assert.Equal (Constants.TEXT_INCENT, Play.Text ("DialogText"));
		Assert.Equal ("carta_farmer_head", Play.Sprite ("Character"));
		Play.Run ("tap AnswerYes");
		Assert.True (Play.Logged ("Flurry: event Incentivado_clicado"));
		// The shop asks with its own incent id, not the zone id that Home uses.
		Assert.True (Play.Logged ("MobusiIncentSDK: offer requested for YOUR_INCENT_ID"));
		Assert.False (Play.Shown ("DialogBackground"));

		Play.Run ("tap ButtonBack", "wait 0.3");
		Assert.Equal ("Home", Application.loadedLevelName);
		Play.Run ("tap ButtonShop", "wait 1", "key Escape");
		Assert.Equal ("Home", Application.loadedLevelName);
	}
}
