// The scenes, in build order, as Unity's scene files would hold them: the objects that the scripts
// look up, their components and the references set on them. Each tappable object stands at a place
// of its own, so that a tap on it hits it alone.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Engine calls Build with the name at the loaded level's index, then sends Awake and Start to the
/// scripts added here, so the references set below are in place before those run, as a scene file
/// would leave them.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The index is the level number: Engine.Begin loads level 0, SiteLock, and
	/// Application.LoadLevel by name searches this array, so order and spelling must match what the
	/// scripts load.
	/// </summary>
	public static readonly string[] names = { "SiteLock", "Home", "Options", "Select", "Game", "GameOver" };

	/// <summary>
	/// Never reset, so every Button of a run gets an x of its own, the first 10, the second 20 and
	/// so on, while Physics2D.Raycast hits only within 1 unit.
	/// </summary>
	static int places;

	/// <summary>
	/// A name without a case builds nothing, leaving the scene with only the camera that Engine
	/// adds.
	/// </summary>
	public static void Build (string name) {
		switch (name) {
		case "SiteLock":
			Make ("SiteLocker").AddComponent<SiteLocker> ();
			break;
		case "Home":
			Home ();
			break;
		case "Options":
			Options ();
			break;
		case "Select":
			Select ();
			break;
		case "Game":
			Game ();
			break;
		case "GameOver":
			GameOver ();
			break;
		}
	}

	static void Home () {
		TouchManagerHome home = Make ("TouchManager").AddComponent<TouchManagerHome> ();
		Button ("ButtonShop");
		Button ("ButtonOptions");
		Button ("ButtonIncent");
		// The answer buttons live under the dialog, so Find and taps reach them only while the
		// dialog and its ancestors are active.
		home.dialog = Make ("Dialog");
		home.dialogText = Label ("DialogText", home.dialog, string.Empty);
		Button ("AnswerYes", home.dialog);
		Button ("AnswerNo", home.dialog);
		Make ("SoundManager").AddComponent<SoundManager> ();
	}

	static void Options () {
		GameObject manager = Make ("TouchManager");
		TouchManagerOptions options = manager.AddComponent<TouchManagerOptions> ();
		manager.AddComponent<Tutorial> ().tutorialPrefab = TutorialPrefab ();
		options.options = Make ("options");
		Button ("ButtonControls", options.options);
		Button ("ButtonReset", options.options);
		Button ("ButtonBack", options.options);
		foreach (string name in new[] { "ButtonMusicOn", "ButtonMusicOff", "ButtonSFXOn", "ButtonSFXOff" }) {
			Button (name, options.options).AddComponent<SpriteRenderer> ();
		}
		options.controls = Make ("controls");
		Button ("ControlsScreen", options.controls);
		// The inner Make runs first, so Canvas is a root and Dialog its child.
		options.dialog = Make ("Dialog", Make ("Canvas"));
		options.dialogObject = Make ("dialogObject", options.dialog);
		Label ("DialogText", options.dialogObject, "Delete all progress?");
		Button ("AnswerYes", options.dialogObject);
		Button ("AnswerNo", options.dialogObject);
		options.fadein = Make ("fadein").AddComponent<Image> ();
		Make ("SoundManager").AddComponent<SoundManager> ();
	}

	static void Select () {
		GameObject manager = Make ("TouchManager");
		TouchManagerSelect select = manager.AddComponent<TouchManagerSelect> ();
		manager.AddComponent<GameServicesScript> ();
		Button ("ButtonPlay");
		Make ("Character").AddComponent<SpriteRenderer> ();
		Make ("Weapon").AddComponent<SpriteRenderer> ();
		Button ("CharacterBuy");
		Button ("WeaponBuy");
		foreach (string name in new[] { "CharacterPrice", "WeaponPrice", "Coins" }) {
			Label (name, null, string.Empty);
		}
		foreach (string name in new[] { "SliderHealth", "SliderSpeed", "SliderStrength", "SliderJump" }) {
			Make (name).AddComponent<Slider> ();
		}
		Button ("ButtonBack");
		// Scale changes only what Program prints; taps ignore it, since Raycast looks at position
		// alone.
		Button ("ButtonIncent").transform.localScale = new Vector3 (.6f, .6f, 1);
		Button ("ButtonCharacterLeft").transform.localScale = new Vector3 (-1, 1, 1);
		Button ("ButtonCharacterRight");
		Button ("ButtonWeaponLeft").transform.localScale = new Vector3 (-1, 1, 1);
		Button ("ButtonWeaponRight");
		select.dialog = Make ("Dialog");
		select.dialogText = Label ("DialogText", select.dialog, string.Empty);
		select.okText = Label ("OkText", select.dialog, "YES");
		select.noText = Label ("NoText", select.dialog, "NO");
		Button ("AnswerYes", select.dialog);
		Button ("AnswerNo", select.dialog);
		select.dialogBackground = Make ("DialogBackground");
		// Loading starts hidden under a visible DialogBackground here, while GameOver builds the
		// reverse; either way Loading shows only when both are active.
		select.loading = Make ("Loading", select.dialogBackground, false);
		Make ("SoundManager").AddComponent<SoundManager> ();
	}

	/// <summary>
	/// No TouchManager, buttons or SoundManager here: the example's gameover command sets the
	/// results in Global and loads GameOver itself.
	/// </summary>
	static void Game () {
		GameObject manager = Make ("GUIGameManager");
		manager.AddComponent<GUIGameManager> ().fadeIn = Make ("FadeIn").AddComponent<Image> ();
		manager.AddComponent<Tutorial> ().tutorialPrefab = TutorialPrefab ();
		GameObject particles = Make ("Particles");
		particles.AddComponent<ParticleSystem> ();
		// ParticleSystem.renderer finds this Renderer through GetComponent, so it must sit on the
		// same object.
		particles.AddComponent<Renderer> ();
		particles.AddComponent<SetParticleSortingLayer> ().sortingLayerName = "Effects";
		Make ("Explosion").AddComponent<AutoDestroy> ();
	}

	static void GameOver () {
		GameObject manager = Make ("TouchManager");
		TouchManagerGameOver gameOver = manager.AddComponent<TouchManagerGameOver> ();
		manager.AddComponent<GameServicesScript> ();
		Label ("TextCoins", null, "0 COINS");
		Label ("TextDistance", null, "DISTANCE: 0");
		foreach (string name in new[] { "TextWolves", "TextBats", "TextZombies" }) {
			Label (name, null, string.Empty);
		}
		gameOver.dialogBackground = Make ("DialogBackground", null, false);
		gameOver.loading = Make ("Loading", gameOver.dialogBackground);
		foreach (string name in new[] { "ButtonHome", "ButtonAgain", "ButtonRank", "ButtonAchieve" }) {
			Button (name).transform.localScale = new Vector3 (2, 2, 1);
		}
		Button ("Board");
		Make ("SoundManager").AddComponent<SoundManager> ();
	}

	// The prefab that Tutorial instantiates, kept under an inactive holder out of sight.
	static GameObject TutorialPrefab () {
		// The holder is inactive, so the prefab gets no messages and is skipped by Find and taps;
		// Instantiate copies the prefab alone, with its own active flag, so each clone is a live
		// root.
		GameObject prefab = Make ("Tutorial", Make ("Prefabs", null, false));
		prefab.AddComponent<SpriteRenderer> ();
		Button ("boton_next", prefab).AddComponent<SpriteRenderer> ().sprite = new Sprite { name = "boton_next" };
		Button ("boton_start", prefab).AddComponent<SpriteRenderer> ().sprite = new Sprite { name = "boton_start" };
		return prefab;
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject (name);
		if (parent != null) {
			// A new GameObject starts as a root, and setting the parent moves it from Engine's
			// roots into the parent's children.
			go.transform.parent = parent.transform;
		}
		go.SetActive (active);
		return go;
	}

	static GameObject Button (string name, GameObject parent = null) {
		GameObject go = Make (name, parent);
		go.AddComponent<Collider2D> ();
		places++;
		// Tap aims at the world position, the parent's plus this, so under a parent at the origin
		// the tap lands at this x.
		go.transform.localPosition = new Vector3 (places * 10, 0, 0);
		return go;
	}

	static GameObject Label (string name, GameObject parent, string text) {
		GameObject go = Make (name, parent);
		go.AddComponent<Text> ().text = text;
		return go;
	}
}
