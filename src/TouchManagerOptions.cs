/*
 * Drives the options scene. While the dialog is open, taps go to its Yes/No answers. Otherwise
 * they go to buttons that start the controls tutorial, open the reset prompt, return home, or
 * write the music and sound flags to PlayerPrefs. UpdateSprites redraws the on/off button pairs
 * from those flags at start and 0.1 seconds after each toggle.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class TouchManagerOptions : MonoBehaviour {

	GameObject button;
	public GameObject options;
	public GameObject controls;
	/// <summary>
	/// Shared by two screens: the reset prompt shows it with dialogObject active, and the controls
	/// tutorial shows it with dialogObject hidden.
	/// </summary>
	public GameObject dialog;
	public GameObject dialogObject;
	public Image fadein;
	
	// Use this for initialization
	void Start () {
		UpdateSprites ();

		FlurryManager.sendFlurryevent ("Pantalla_Settings");

		controls.SetActive (false);
		dialog.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown (0)) { //check if user click
			RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (
				new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.localPosition.z)), Vector2.zero);
			if (hit.collider != null) {
				if(dialog.activeInHierarchy){
					switch(hit.collider.gameObject.transform.name){
					case "AnswerYes":
						SoundManager.instance.PlayMenuClick();
						// Removes every stored preference, including the coin balance and both
						// sound flags, not just the settings shown here.
						PlayerPrefs.DeleteAll ();
						dialog.SetActive(false);
						break;
					case "AnswerNo":
						SoundManager.instance.PlayMenuClick();
						dialog.SetActive(false);
						break;
					}

				}else{
					switch (hit.collider.gameObject.transform.name) {
					case "ButtonControls":
						SoundManager.instance.PlayMenuClick();
						ShowControlsScreen();
						break;
					case "ButtonReset":
						SoundManager.instance.PlayMenuClick();
						AnimButton(hit);
						dialog.SetActive(true);
						dialogObject.SetActive(true);
						break;
					case "ButtonBack":
						SoundManager.instance.PlayMenuBack();
						AnimButton(hit);
						StartCoroutine (LoadLevelString ("Home", SoundManager.instance.GetMenuBackLength()));
						break;
					case "ButtonMusicOn":
						AnimButton(hit);
						// The flag is written before CheckSoundStatus is called, and the click and
						// menu music are played after it.
						PlayerPrefs.SetInt ("PREFS_MUSIC_STATE", 1);
						SoundManager.instance.CheckSoundStatus();
						SoundManager.instance.PlayMenuClick(); 
						SoundManager.instance.PlayMusicMenu();
						// The sprite refresh runs on the same 0.1 second delay as the button's
						// scale restore.
						Invoke ("UpdateSprites", 0.1f);
						break;
					case "ButtonMusicOff":
						AnimButton(hit);
						PlayerPrefs.SetInt ("PREFS_MUSIC_STATE", 0);
						SoundManager.instance.CheckSoundStatus();
						// Switching music off stops all sources and plays no click sound, unlike
						// the On toggles.
						SoundManager.instance.StopAllSources();
						Invoke ("UpdateSprites", 0.1f);
						break;
					case "ButtonSFXOn":
						AnimButton(hit);
						PlayerPrefs.SetInt ("PREFS_SOUND_STATE", 1);
						SoundManager.instance.CheckSoundStatus();
						SoundManager.instance.PlayMenuClick();
						Invoke ("UpdateSprites", 0.1f);
						break;
					case "ButtonSFXOff":
						AnimButton(hit);
						PlayerPrefs.SetInt ("PREFS_SOUND_STATE", 0);
						SoundManager.instance.CheckSoundStatus();
						Invoke ("UpdateSprites", 0.1f);
						break;
					case "ControlsScreen":
						SoundManager.instance.PlayMenuClick();
						HideControlsScreen();
						break;
					}
				}
			}
		}

		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				// On Android the back key goes straight to Home, without waiting for a sound as
				// ButtonBack does.
				Application.LoadLevel ("Home");
				return;
			}
		}

	}
	
	IEnumerator LoadLevelString(string level, float waitTime){ 
		
		yield return new WaitForSeconds(waitTime); 
		
		Application.LoadLevel (level);
	}
	
	void ScaleDownButton(){
		if (button != null) {
			button.transform.localScale = new Vector3 (0.8f, 0.8f, 0);
		}
	}
	
	void DismissScaleDownButton(){
		if (button != null) {
			button.transform.localScale = new Vector3 (1, 1, 0);
		}
	}

	void UpdateSprites(){
		// A missing key reads as 1, so sound and music count as on until set. In each pair, the
		// button that matches the current state gets the lit sprite.
		if (PlayerPrefs.GetInt ("PREFS_SOUND_STATE", 1) == 1) {
			GameObject.Find("ButtonSFXOn").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Commons/Options/botonon_ON");
			GameObject.Find("ButtonSFXOff").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Commons/Options/botonoff_OFF");
		} else {
			GameObject.Find("ButtonSFXOn").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Commons/Options/botonon_OFF");
			GameObject.Find("ButtonSFXOff").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Commons/Options/botonoff_ON");
		}

		if (PlayerPrefs.GetInt ("PREFS_MUSIC_STATE", 1) == 1) {
			GameObject.Find("ButtonMusicOn").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Commons/Options/botonon_ON");
			GameObject.Find("ButtonMusicOff").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Commons/Options/botonoff_OFF");
		} else {
			GameObject.Find("ButtonMusicOn").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Commons/Options/botonon_OFF");
			GameObject.Find("ButtonMusicOff").GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Commons/Options/botonoff_ON");
		}
	}
	
	/// <summary>
	/// Stores the hit object so both scale helpers act on it; its normal size returns 0.1 seconds
	/// later.
	/// </summary>
	void AnimButton(RaycastHit2D hit){
		button = hit.collider.gameObject;
		ScaleDownButton();
		Invoke ("DismissScaleDownButton", 0.1f);
	}
	
	void ShowControlsScreen(){

		// Opens the dialog with dialogObject hidden, so the reset prompt's content stays off while
		// the dialog's answer routing handles taps.
		GetComponent<Tutorial>().StartTutorial();

		dialog.SetActive (true);
		dialogObject.SetActive (false);

	}
	
	/// <summary>
	/// Reverses the controls view by hiding the controls panel and showing the options panel again.
	/// </summary>
	void HideControlsScreen(){
		controls.SetActive(false);
		options.SetActive (true);
	}
	
}
