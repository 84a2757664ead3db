/*
 * Runs the character and weapon selection screen. On load it reads the saved coins and last
 * choices from PlayerPrefs; after that, each mouse press is raycast, and the name of the collider
 * it hits decides the action. Browsing cycles the character index through 1–5 and the weapon index
 * through 1–3, and UpdateCharacter and UpdateWeapon then redraw the card, stat sliders and buy
 * button and push movement modifiers into Global. Buying deducts coins, stores an owned flag and
 * the new balance in PlayerPrefs and evaluates achievements; with too few coins the modal dialog
 * opens instead, and while it shows only its two answers respond. The play button is shown only
 * when both the current character and weapon are owned, and pressing it copies the choice into
 * Global and PlayerPrefs before loading the game scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TouchManagerSelect : MonoBehaviour {

	GameObject play;
	/// <summary>
	/// Last object pressed; ScaleDownButton shrinks it and DismissScaleDownButton restores it 0.1 s
	/// later.
	/// </summary>
	GameObject button;

	SpriteRenderer character;

	SpriteRenderer weapon;

	GameObject characterBuy;

	GameObject weaponBuy;

	Text characterPrice;

	Text weaponPrice;

	Text coinsBag;

	Slider sliderHealth;

	Slider sliderSpeed;

	Slider sliderStrength;

	Slider sliderJump;

	/// <summary>
	/// One-based index from 1 to 5, where 1 is always owned; ButtonPlay stores it minus one in
	/// Global.
	/// </summary>
	int characterSelected;

	/// <summary>
	/// One-based index from 1 to 3, where 1 is always owned.
	/// </summary>
	int weaponSelected;

	/// <summary>
	/// Balance shown in coinsBag; it is written back to PlayerPrefs only by BuyCharacter and
	/// BuyWeapon.
	/// </summary>
	int coins;

	public GameObject dialog;

	public GameObject dialogBackground;

	public GameObject loading;

	public GameObject dialogText;

	public GameObject okText;

	public GameObject noText;

	void Awake()
	{
		// Both start hidden, so Update begins in normal button mode rather than dialog mode.
		dialog.SetActive (false);
		dialogBackground.SetActive (false);

		play = GameObject.Find ("ButtonPlay");

		character = GameObject.Find("Character").GetComponent<SpriteRenderer>();
		weapon = GameObject.Find("Weapon").GetComponent<SpriteRenderer>();

		// GameObject.Find returns only active objects, so play and the buy buttons must be looked
		// up here, before UpdateCharacter and UpdateWeapon can deactivate them.
		characterBuy = GameObject.Find ("CharacterBuy");
		weaponBuy = GameObject.Find ("WeaponBuy");

		characterPrice = GameObject.Find ("CharacterPrice").GetComponent<Text>();
		weaponPrice = GameObject.Find ("WeaponPrice").GetComponent<Text>();
	
		// With no saved balance, the player starts with Constants.PREFS_START_COINS.
		coins = PlayerPrefs.GetInt ("PREFS_COINS", Constants.PREFS_START_COINS);
		coinsBag = GameObject.Find ("Coins").GetComponent<Text>();
		coinsBag.text = coins + " coins";

		sliderHealth = GameObject.Find ("SliderHealth").GetComponent<Slider>();
		sliderSpeed = GameObject.Find ("SliderSpeed").GetComponent<Slider>();
		sliderStrength = GameObject.Find ("SliderStrength").GetComponent<Slider>();
		sliderJump = GameObject.Find ("SliderJump").GetComponent<Slider>();

		//Selecciono el tipo de personaje guardado en las preferencias con el que mostraré
		//una descripción básica de sus características
		characterSelected = PlayerPrefs.GetInt("PREFS_PLAYER_TYPE", 1);
		//Selecciono el tipo de arma guardado en las preferencias con el que mostraré una
		//descripcion básica de sus características
		weaponSelected = PlayerPrefs.GetInt("PREFS_WEAPON_TYPE", 1);

		// Sets the cards, sliders, buy buttons and play button for the restored selection; this
		// relies on every lookup above having been assigned first.
		UpdateCharacter ();
		UpdateWeapon ();
	}

	void Start () 
	{
		FlurryManager.sendFlurryevent ("Pantalla_Seleccion");
	}

	void Update() 
	{
		int price = 0;

		// when the mouse is pressed
		if (Input.GetMouseButtonDown(0)) 
		{
			// Converts the press to world space and casts with a zero direction, which reports the
			// collider lying under that point, if any.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.localPosition.z)), Vector2.zero);

			// if the mouse is over a object
			if (hit.collider != null) 
			{
				// A visible dialog blocks the menu: only its answers are handled, and any other
				// press has no effect.
				if (dialog.activeInHierarchy)
				{
					switch (hit.collider.gameObject.transform.name)
					{
					case "AnswerYes":
						SoundManager.instance.PlayMenuClick();
						FlurryManager.sendFlurryevent ("Incentivado_clicado");
						// The dialog closes right after the request; no coins are added here, and
						// IncentReward later reloads the balance from PlayerPrefs.
						MobusiIncentSDK.requestIncentWithId ("YOUR_INCENT_ID");
						dialog.SetActive (false);
						dialogBackground.SetActive (false);
						break;
					case "AnswerNo":
						SoundManager.instance.PlayMenuClick();
						dialog.SetActive (false);
						dialogBackground.SetActive (false);
						break;
					}
				}
				else
				{
					// Every menu press gets the 0.1 s press-down animation before the name switch
					// runs, even for names the switch ignores.
					button = hit.collider.gameObject;
					ScaleDownButton ();
					Invoke("DismissScaleDownButton", .1f);

					switch (hit.collider.gameObject.transform.name)
					{
					case "ButtonBack":
						SoundManager.instance.PlayMenuBack();
						// Waiting for the sound's length before loading lets the back sound
						// finish.
						StartCoroutine(LoadLevelString("Home", SoundManager.instance.GetMenuBackLength()));
						break;
					case "ButtonIncent":
						SoundManager.instance.PlayMenuClick();
						AskForIncent();
						break;
					case "ButtonCharacterLeft":
						SoundManager.instance.PlayMenuClick();
						// Wraps around: going left from 1 gives 0, which becomes 5; going right
						// from 5 gives 6, which becomes 1.
						characterSelected--;
						if (characterSelected <= 0)
						{
							characterSelected = 5;
						}
						UpdateCharacter();
						break;
					case "ButtonCharacterRight":
						SoundManager.instance.PlayMenuClick();
						characterSelected++;
						if (characterSelected >= 6)
						{
							characterSelected = 1;
						}
						UpdateCharacter();
						break;
					case "ButtonWeaponLeft":
						SoundManager.instance.PlayMenuClick();
						// Same wrap for the three weapons: 0 becomes 3 and 4 becomes 1.
						weaponSelected--;
						if (weaponSelected <= 0)
						{
							weaponSelected = 3;
						}
						UpdateWeapon();
						break;
					case "ButtonWeaponRight":
						SoundManager.instance.PlayMenuClick();
						weaponSelected++;
						if (weaponSelected >= 4)
						{
							weaponSelected = 1;
						}
						UpdateWeapon();
						break;
					case "CharacterBuy":
						SoundManager.instance.PlayMenuClick();
						price = GetCoinsNeededForPlayer();
						// An equal price and balance is enough. Example: 1500 coins and a price of
						// 1000 leave 500, deducted in memory here and saved by BuyCharacter.
						if(price <= coins)
						{
							coins = coins - price;
							coinsBag.text = coins + " coins";
							// Re-running UpdateCharacter afterwards reads the new owned flag,
							// hides the buy button and may reveal the play button.
							BuyCharacter();
							UpdateCharacter();
						}
						else
						{
							// When coins are short, the dialog offering the incentive opens
							// instead.
							AskForIncent ();
						}
						break;
					case "WeaponBuy":
						SoundManager.instance.PlayMenuClick();
						price = GetCoinsNeededForWeapon();
						if(price <= coins)
						{
							coins = coins - price;
							coinsBag.text = coins + " coins";
							BuyWeapon();
							UpdateWeapon();
						}
						else
						{
							AskForIncent ();
						}
						break;
					case "ButtonPlay":
						SoundManager.instance.PlayMenuClick();
						dialogBackground.SetActive (true);
						loading.SetActive (true);
						// Global takes zero-based indexes, so the one-based choice is reduced by
						// one, while PlayerPrefs keeps the one-based value that Awake reads back.
						Global.SELECTED_PLAYER = characterSelected - 1;
						PlayerPrefs.SetInt("PREFS_PLAYER_TYPE", characterSelected);
						Global.SELECTED_WEAPON = weaponSelected - 1;
						PlayerPrefs.SetInt("PREFS_WEAPON_TYPE", weaponSelected);
						// Only the health and speed slider values are copied here; the speed, jump
						// and heart modifiers were already written to Global by UpdateCharacter.
						Global.PLAYER_HEALTH = sliderHealth.value;
						Global.PLAYER_SPEED = sliderSpeed.value;
						Global.GAME_STATE = "GAME_STATE_PLAYING";
						Global.GAME_STAGE = "GAME_STAGE_CLEAR";
						StartCoroutine(LoadLevelString("Game", SoundManager.instance.GetMenuClickLength()));
						break;
					}
				}
			}
		}
		
		// The Android back key goes Home at once, with no sound delay and regardless of the
		// dialog.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Home");
		}
		
	}

	/// <summary>
	/// Waits waitTime seconds of scaled game time, then loads the named scene.
	/// </summary>
	IEnumerator LoadLevelString(string level, float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel(level);
	}

	/// <summary>
	/// Applies the card for characterSelected: sprite, buy button, price, stat sliders and the
	/// Global modifiers, which therefore change while browsing, not only on play. An index outside
	/// 1–5 changes none of them but still re-evaluates the play button.
	/// </summary>
	void UpdateCharacter()
	{
		switch (characterSelected)
		{
			case 1:
				character.sprite = Resources.Load("Sprites/Commons/Select/carta_farmer_head", typeof(Sprite)) as Sprite;
				// The first character needs no purchase, so its buy button and price are cleared.
				characterBuy.SetActive(false);
				characterPrice.text = string.Empty;
				sliderHealth.value = Constants.COSTUME_FARMER_HEALTH;
				sliderSpeed.value = Constants.COSTUME_FARMER_SPEED;
				sliderJump.value = Constants.COSTUME_FARMER_JUMP;
				Global.SPEED_MODIFIER = Constants.SPEED_FARMER;
				Global.JUMP_MODIFIER = Constants.JUMP_FARMER;
				Global.HEART_MODIFIER = Constants.HEARTS_POINTS_FARMER;
					break;
				case 2:
				character.sprite = Resources.Load("Sprites/Commons/Select/carta_hunter_head", typeof(Sprite)) as Sprite;
				// The buy button stays visible unless the owned flag is exactly 1.
				characterBuy.SetActive(PlayerPrefs.GetInt("PREFS_VAMPIREHUNTER_BUYED", 0) == 1 ? false : true);
				characterPrice.text = Constants.COSTUME_VAMPIREHUNTER_PRICE + " coins";
				sliderHealth.value = Constants.COSTUME_VAMPIREHUNTER_HEALTH;
				sliderSpeed.value = Constants.COSTUME_VAMPIREHUNTER_SPEED;
				sliderJump.value = Constants.COSTUME_VAMPIREHUNTER_JUMP;
				Global.SPEED_MODIFIER = Constants.SPEED_VHELLSING;
				Global.JUMP_MODIFIER = Constants.JUMP_VHELLSING;
				Global.HEART_MODIFIER = Constants.HEARTS_POINTS_VHELLSING;
					break;
				case 3:
				character.sprite = Resources.Load("Sprites/Commons/Select/carta_juggernaut_head", typeof(Sprite)) as Sprite;
				characterBuy.SetActive(PlayerPrefs.GetInt("PREFS_JUGGERNAUT_BUYED", 0) == 1 ? false : true);
				characterPrice.text = Constants.COSTUME_JUGGERNAUT_PRICE + " coins";
				sliderHealth.value = Constants.COSTUME_JUGGERNAUT_HEALTH;
				sliderSpeed.value = Constants.COSTUME_JUGGERNAUT_SPEED;
				sliderJump.value = Constants.COSTUME_JUGGERNAUT_JUMP;
				Global.SPEED_MODIFIER = Constants.SPEED_JUGGERNAUT;
				Global.JUMP_MODIFIER = Constants.JUMP_JUGGERNAUT;
				Global.HEART_MODIFIER = Constants.HEARTS_POINTS_JUGGERNAUT;
					break;
				case 4:
				character.sprite = Resources.Load("Sprites/Commons/Select/carta_skull_head", typeof(Sprite)) as Sprite;
				characterBuy.SetActive(PlayerPrefs.GetInt("PREFS_HELLRIDER_BUYED", 0) == 1 ? false : true);
				characterPrice.text = Constants.COSTUME_HELLRIDER_PRICE + " coins";
				sliderHealth.value = Constants.COSTUME_HELLRIDER_HEALTH;
				sliderSpeed.value = Constants.COSTUME_HELLRIDER_SPEED;
				sliderJump.value = Constants.COSTUME_HELLRIDER_JUMP;
				Global.SPEED_MODIFIER = Constants.SPEED_HELLRIDER;
				Global.JUMP_MODIFIER = Constants.JUMP_HELLRIDER;
				Global.HEART_MODIFIER = Constants.HEARTS_POINTS_HELLRIDER;
					break;
				case 5:
				character.sprite = Resources.Load("Sprites/Commons/Select/carta_ironman_head", typeof(Sprite)) as Sprite;
				characterBuy.SetActive(PlayerPrefs.GetInt("PREFS_STEAMPUNK_BUYED", 0) == 1 ? false : true);
				characterPrice.text = Constants.COSTUME_STEAMPUNK_PRICE + " coins";
				sliderHealth.value = Constants.COSTUME_STEAMPUNK_HEALTH;
				sliderSpeed.value = Constants.COSTUME_STEAMPUNK_SPEED;
				sliderJump.value = Constants.COSTUME_STEAMPUNK_JUMP;
				Global.SPEED_MODIFIER = Constants.SPEED_STEAMPUNK;
				Global.JUMP_MODIFIER = Constants.JUMP_STEAMPUNK;
				Global.HEART_MODIFIER = Constants.HEARTS_POINTS_STEAMPUNK;
					break;
		}
		CanPlay ();
	}

	/// <summary>
	/// Same scheme for the weapon card and strength slider: weapon 1 is free, and the others show a
	/// buy button until their flag is 1.
	/// </summary>
	void UpdateWeapon()
	{
		switch (weaponSelected)
		{
			case 1:
				weapon.sprite = Resources.Load("Sprites/Commons/Select/carta_crossbow", typeof(Sprite)) as Sprite;
				weaponBuy.SetActive(false);
				weaponPrice.text = string.Empty;
				sliderStrength.value = Constants.WEAPON_CROSSBOW_STRENGTH;
					break;
				case 2:
				weapon.sprite = Resources.Load("Sprites/Commons/Select/carta_gun", typeof(Sprite)) as Sprite;
				weaponBuy.SetActive(PlayerPrefs.GetInt("PREFS_WEAPON_GUN_BUYED", 0) == 1 ? false : true);
				weaponPrice.text = Constants.WEAPON_GUN_PRICE + " coins";
				sliderStrength.value = Constants.WEAPON_GUN_STRENGTH;
					break;
				case 3:
				weapon.sprite = Resources.Load("Sprites/Commons/Select/carta_betty", typeof(Sprite)) as Sprite;
				weaponBuy.SetActive(PlayerPrefs.GetInt("WPREFS_EAPON_BETTY_BUYED", 0) == 1 ? false : true);
				weaponPrice.text = Constants.WEAPON_BETTY_PRICE + " coins";
				sliderStrength.value = Constants.WEAPON_BETTY_STRENGTH;
					break;
		}
		CanPlay ();
	}

	void CanPlay()
	{
		// Play appears only when neither buy button is active, meaning the shown character and
		// weapon are both owned.
		play.SetActive (characterBuy.activeSelf || weaponBuy.activeSelf ? false : true);
	}

	/// <summary>
	/// Picks a pressed scale by button name (0.8 by default, 0.95 for the buy buttons, 0.5 for
	/// ButtonIncent) and keeps the sign of x so mirrored buttons stay mirrored: an x of -1 becomes
	/// -0.8. Z is set to 0.
	/// </summary>
	void ScaleDownButton() {
		if (button != null) {
			float newScale = .8f;
			if (button.name.Equals("CharacterBuy") || button.name.Equals("WeaponBuy"))
			{
				newScale = .95f;
			}

			if (button.name.Equals("ButtonIncent"))
			{
				newScale = .5f;
			}

			bool mirrored = button.transform.localScale.x < 0 ? true : false;
			button.transform.localScale = new Vector3(mirrored ? newScale * -1 : newScale, newScale, 0);
		}
	}

	/// <summary>
	/// Restores the resting scale (1, or 0.6 for ButtonIncent), again keeping the sign of x.
	/// </summary>
	void DismissScaleDownButton() {

		if (button != null) {
			float newScale = 1f;

			if (button.name.Equals("ButtonIncent"))
			{
				newScale = .6f;
			}

			bool mirrored = button.transform.localScale.x < 0 ? true : false;
			button.transform.localScale = new Vector3(mirrored ? newScale * -1 : newScale, newScale, 0);
		}
	}

	/// <summary>
	/// Price of the current character; any index outside 1–5 costs 0.
	/// </summary>
	private int GetCoinsNeededForPlayer()
	{
		switch (characterSelected)
		{
			case 1:
				return Constants.COSTUME_FARMER_PRICE;
			case 2:
				return Constants.COSTUME_VAMPIREHUNTER_PRICE;
			case 3:
				return Constants.COSTUME_JUGGERNAUT_PRICE;
			case 4:
				return Constants.COSTUME_HELLRIDER_PRICE;
			case 5:
				return Constants.COSTUME_STEAMPUNK_PRICE;
			default:
				return 0;
		}
	}

	/// <summary>
	/// Achievements are checked before and after the owned flag is stored, so they see the
	/// collection both as it was and as it is now. On the first purchase, the first check still
	/// sees nothing owned; buying the last of the four completes the set on the second check. Coins
	/// are saved last, after the caller has already deducted the price.
	/// </summary>
	void BuyCharacter () 
	{
		CheckAchivements ();
		switch (characterSelected) 
		{
			case 2:
				PlayerPrefs.SetInt("PREFS_VAMPIREHUNTER_BUYED", 1);
				break;
			case 3:
				PlayerPrefs.SetInt("PREFS_JUGGERNAUT_BUYED", 1);
				break;
			case 4:
				PlayerPrefs.SetInt("PREFS_HELLRIDER_BUYED", 1);
				break;
			case 5:
				PlayerPrefs.SetInt("PREFS_STEAMPUNK_BUYED", 1);
				break;
		}
		CheckAchivements ();
		PlayerPrefs.SetInt("PREFS_COINS", coins);
	}

	/// <summary>
	/// Weapon 1 and any unknown index cost 0.
	/// </summary>
	private int GetCoinsNeededForWeapon()
	{
		switch (weaponSelected)
		{
			case 2:
				return Constants.WEAPON_GUN_PRICE;
			case 3:
				return Constants.WEAPON_BETTY_PRICE;
			default:
				return 0;
		}
	}
	
	void BuyWeapon () 
	{
		CheckAchivements ();
		switch (weaponSelected) 
		{
			case 2:
				PlayerPrefs.SetInt ("PREFS_WEAPON_GUN_BUYED", 1);
				break;
			case 3:
				PlayerPrefs.SetInt ("WPREFS_EAPON_BETTY_BUYED", 1);
				break;
		}
		CheckAchivements ();
		PlayerPrefs.SetInt("PREFS_COINS", coins);
	}

	/// <summary>
	/// Only opens the dialog with its offer text; the answer is handled in Update.
	/// </summary>
	void AskForIncent ()
	{
		dialog.SetActive (true);
		dialogText.GetComponent<Text> ().text = "Install and run a free app\nto get 1000 coins";
		dialogBackground.SetActive (true);
	}

	/// <summary>
	/// Rereads the balance from PlayerPrefs, so the reward must already be stored there. It then
	/// refreshes the coin text and opens the dialog with the congratulation message.
	/// </summary>
	public void IncentReward ()
	{
		coins = PlayerPrefs.GetInt ("PREFS_COINS", Constants.PREFS_START_COINS);
		coinsBag = GameObject.Find ("Coins").GetComponent<Text>();
		coinsBag.text = coins + " coins";
		dialog.SetActive (true);
		dialogBackground.SetActive (true);
		dialogText.GetComponent<Text> ().text = "Congrats you won 1000 coins.\nContinue supporting us installing\n more free games";
		noText.GetComponent<Text> ().text = "Congrats you won 1000 coins.\nContinue supporting us installing\n more free games";
	}

	/// <summary>
	/// Unlocks achievements through the GameServicesScript on this GameObject, based on the stored
	/// owned flags. One unlocks when none of the four characters is owned and another when all four
	/// are; weapons work the same way for none or both. Partial collections, or flags other than 0
	/// and 1, unlock nothing.
	/// </summary>
	void CheckAchivements ()
	{
		int unlockHunter = PlayerPrefs.GetInt("PREFS_VAMPIREHUNTER_BUYED", 0);
		int unlockJuggernaut = PlayerPrefs.GetInt("PREFS_JUGGERNAUT_BUYED", 0);
		int unlockHellRider = PlayerPrefs.GetInt("PREFS_HELLRIDER_BUYED", 0);
		int unlockSteampunk = PlayerPrefs.GetInt("PREFS_STEAMPUNK_BUYED", 0);

		//rookie
		if (unlockHunter == 0 && unlockJuggernaut == 0 && unlockHellRider == 0 && unlockSteampunk == 0)
		{
			GetComponent<GameServicesScript>().unlockAChieve("YOUR_ROOKIE_ACHIEVEMENT_ID");
		}
		//Special Ops
		else if (unlockHunter == 1 && unlockJuggernaut == 1 && unlockHellRider == 1 && unlockSteampunk == 1)
		{
			GetComponent<GameServicesScript>().unlockAChieve("YOUR_SPECIAL_OPS_ACHIEVEMENT_ID");
		}	

		int unlockGun = PlayerPrefs.GetInt("PREFS_WEAPON_GUN_BUYED", 0);
		int unlockBetty = PlayerPrefs.GetInt("WPREFS_EAPON_BETTY_BUYED", 0);
		
		//Like a Sir
		if (unlockGun == 0 && unlockBetty == 0)
		{
			GetComponent<GameServicesScript>().unlockAChieve("YOUR_LIKE_A_SIR_ACHIEVEMENT_ID");
		}
		//Full Mettal
		else if (unlockGun == 1 && unlockBetty == 1)
		{
			GetComponent<GameServicesScript>().unlockAChieve("YOUR_FULL_METTAL_ACHIEVEMENT_ID");

		}	
	}
}
