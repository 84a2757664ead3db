/*
 * Checks the Options scene and its tutorial. The sound and music switches write 0 or 1 to their
 * prefs and swap the sprites of both buttons. Reset asks through a dialog that holds back other
 * taps. The tutorial pauses time, pages up to four and closes from its last page, also inside a
 * game.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OptionsTests {

	static void OpenOptions () {
		Play.Start ();
		Play.Run ("tap ButtonOptions", "wait 0.5");
	}

	[Fact]
	public void SoundSwitchesSaveThePrefsAndSwapTheSprites () {
		OpenOptions ();
		Assert.True (Play.Logged ("Flurry: event Pantalla_Settings"));
		Assert.Equal ("botonon_ON", Play.Sprite ("ButtonSFXOn"));
		Assert.Equal ("botonoff_OFF", Play.Sprite ("ButtonMusicOff"));
		Assert.False (Play.Shown ("Dialog"));

		Play.Run ("tap ButtonSFXOff", "wait 0.1");
		// The default given to the read is 1, so reading 0 shows that the switch wrote the pref.
		Assert.Equal (0, PlayerPrefs.GetInt (Constants.PREFS_SOUND_STATE, 1));
		Assert.Equal ("botonon_OFF", Play.Sprite ("ButtonSFXOn"));
		Assert.Equal ("botonoff_ON", Play.Sprite ("ButtonSFXOff"));

		// With sound off no click plays; music off stops every source.
		Engine.log.Clear ();
		Play.Run ("tap ButtonMusicOff", "wait 0.1");
		Assert.Equal (new[] { "AudioSource: stop", "AudioSource: stop" }, Engine.log);
		Assert.Equal (0, PlayerPrefs.GetInt (Constants.PREFS_MUSIC_STATE, 1));
		Assert.Equal ("botonon_OFF", Play.Sprite ("ButtonMusicOn"));

		Engine.log.Clear ();
		Play.Run ("tap ButtonSFXOn", "tap ButtonMusicOn", "wait 0.1");
		// Sound comes back on with the first tap, so both taps click before the menu music starts.
		Assert.Equal (new[] { "AudioSource: play menu_click", "AudioSource: play menu_click", "AudioSource: play music_menu" }, Engine.log);
		Assert.Equal (1, PlayerPrefs.GetInt (Constants.PREFS_MUSIC_STATE, 0));
		Assert.Equal ("botonon_ON", Play.Sprite ("ButtonSFXOn"));
		Assert.Equal ("botonoff_OFF", Play.Sprite ("ButtonMusicOff"));
	}

	[Fact]
	public void ResetAsksFirstAndBackReturnsHome () {
		OpenOptions ();
		PlayerPrefs.SetInt (Constants.PREFS_COINS, 700);
		// The back tap is ignored while the reset dialog is open, so Options is still loaded half
		// a second later.
		Play.Run ("tap ButtonReset", "tap ButtonBack", "wait 0.5");
		Assert.Equal ("Options", Application.loadedLevelName);
		Play.Run ("tap AnswerNo");
		Assert.False (Play.Shown ("Dialog"));
		Assert.Equal (700, PlayerPrefs.GetInt (Constants.PREFS_COINS, -1));

		Play.Run ("tap ButtonReset", "tap AnswerYes");
		Assert.False (Play.Shown ("Dialog"));
		// Confirming clears the coins: the read falls back to its default of -1 instead of 700.
		Assert.Equal (-1, PlayerPrefs.GetInt (Constants.PREFS_COINS, -1));

		// The back key, held for a moment, returns to Home and does not quit there too.
		Play.Run ("key Escape");
		Assert.Equal ("Home", Application.loadedLevelName);
		Assert.False (Engine.quit);
		// Home loads between 0.28 and 0.3 s after the back tap.
		Play.Run ("tap ButtonOptions", "wait 0.5", "tap ButtonBack", "wait 0.28");
		Assert.Equal ("Options", Application.loadedLevelName);
		Play.Run ("wait 0.02");
		Assert.Equal ("Home", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialPagesToFourClosesFromTheLastAndReopensOnPageOne () {
		OpenOptions ();
		// While the tutorial is open, the reset and start taps do nothing on page one, and time
		// stays frozen.
		Play.Run ("tap ButtonControls", "tap ButtonReset", "tap boton_start", "wait 1");
		Assert.Equal (0, Time.timeScale);
		Assert.False (Play.Shown ("AnswerYes"));
		Assert.Equal ("1", Play.Sprite ("Tutorial(Clone)"));

		Play.Run ("tap boton_next", "tap boton_next", "tap boton_next");
		Assert.Equal ("4", Play.Sprite ("Tutorial(Clone)"));
		// The last page hides the next button by clearing its sprite.
		Assert.Null (GameObject.Find ("boton_next").GetComponent<SpriteRenderer> ().sprite);
		Play.Run ("tap boton_start");
		Assert.False (Play.Shown ("Tutorial(Clone)"));
		Assert.False (Play.Shown ("Canvas"));
		Assert.Equal (1, Time.timeScale);

		// Reopening starts over, so one next tap gives page 2.
		Play.Run ("tap ButtonControls", "tap boton_next");
		Assert.Equal ("2", Play.Sprite ("Tutorial(Clone)"));
	}

	[Fact]
	public void ClosingTheTutorialInGameClearsTheFade () {
		Play.Start ();
		Play.Run ("tap ButtonShop", "wait 1", "tap ButtonPlay", "wait 1");
		// StartTutorial is called directly in a running game; closing the tutorial must also bring
		// the fade image's alpha to 0.
		GameObject.Find ("GUIGameManager").GetComponent<Tutorial> ().StartTutorial ();
		Play.Run ("tap boton_next", "tap boton_next", "tap boton_next", "tap boton_start");
		Assert.Equal (0, GameObject.Find ("FadeIn").GetComponent<Image> ().color.a);
		Assert.Equal (1, Time.timeScale);
	}
}
