/*
 * Awake makes the latest manager the static instance and adds two AudioSources, one for effects
 * and one for music. It then loads the four clips from Resources/Sounds and caches the two on/off
 * flags from the prefs. Every Play method goes through those cached flags, so a pref change takes
 * effect only after CheckSoundStatus runs again.
 */
using UnityEngine;

/// <summary>
/// The menu sounds and music of a scene. Effects play only while PREFS_SOUND_STATE is 1 and music
/// only while PREFS_MUSIC_STATE is 1; both are 1 when unset.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	AudioSource efxSource;
	AudioSource musicSource;

	AudioClip menuClick;
	AudioClip menuBack;
	AudioClip menuPlay;
	AudioClip musicMenu;

	bool soundOn;
	bool musicOn;

	void Awake () {
		instance = this;

		efxSource = gameObject.AddComponent<AudioSource> ();
		musicSource = gameObject.AddComponent<AudioSource> ();

		menuClick = Resources.Load<AudioClip> ("Sounds/menu_click");
		menuBack = Resources.Load<AudioClip> ("Sounds/menu_back");
		menuPlay = Resources.Load<AudioClip> ("Sounds/menu_play");
		musicMenu = Resources.Load<AudioClip> ("Sounds/music_menu");

		CheckSoundStatus ();
	}

	public void CheckSoundStatus () {
		soundOn = PlayerPrefs.GetInt (Constants.PREFS_SOUND_STATE, 1) == 1;
		musicOn = PlayerPrefs.GetInt (Constants.PREFS_MUSIC_STATE, 1) == 1;
	}

	public void PlayMenuClick () {
		PlayEffect (menuClick);
	}

	public void PlayMenuBack () {
		PlayEffect (menuBack);
	}

	public void PlayMenuPlay () {
		PlayEffect (menuPlay);
	}

	/// <summary>
	/// Throws when the clip failed to load, since Resources.Load then gives null.
	/// </summary>
	public float GetMenuClickLength () {
		return menuClick.length;
	}

	public float GetMenuBackLength () {
		return menuBack.length;
	}

	public float GetMenuPlayLength () {
		return menuPlay.length;
	}

	/// <summary>
	/// The flag is checked only here, so music already playing keeps on after it is turned off,
	/// until StopAllSources.
	/// </summary>
	public void PlayMusicMenu () {
		if (musicOn) {
			musicSource.clip = musicMenu;
			musicSource.Play ();
		}
	}

	public void StopAllSources () {
		efxSource.Stop ();
		musicSource.Stop ();
	}

	void PlayEffect (AudioClip clip) {
		if (soundOn) {
			efxSource.clip = clip;
			efxSource.Play ();
		}
	}
}
