/*
 * Drives the home menu. Start sends an analytics login and screen event, hands the current Android
 * activity to a push plugin, activates Google Play Games and signs the user in if needed. Update
 * sends taps to the reward-offer dialog's answers while it is open, and otherwise to the menu
 * buttons, using the button field as a one-press lock.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections;

using GooglePlayGames;

public class TouchManagerHome : MonoBehaviour {
	
	/// <summary>
	/// Holds the last pressed menu button. While it is non-null, further menu presses are ignored;
	/// only the dialog answers clear it.
	/// </summary>
	GameObject button;
	public GameObject dialog;
	public GameObject dialogText;
	
	// Use this for initialization
	void Start () {

		//FlurrySDK
		FlurryManager.LoginFlurry();
		
		dialog.SetActive(false);

		FlurryManager.sendFlurryevent ("Pantalla_Menu");

		// Fetches the running Unity activity through Java interop and passes it to a plugin's init
		// together with an app name and a registration endpoint.
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject jo = new AndroidJavaObject("com.mobusi.gcmunityplugin.GCMMobusi", currentActivity);
		jo.Call("init", "DeadLandRunnerAndroid", "http://push.example/apps/push/keepRegistration.php");

		// Activate the Google Play Games platform
		PlayGamesPlatform.Activate();
		// recommended for debugging:
		PlayGamesPlatform.DebugLogEnabled = true;

		if (!Social.localUser.authenticated) {
			// authenticate user:
			Social.localUser.Authenticate((bool success) => {
				if(!success){
					Debug.Log("Logging in; Failed");
					return;
				}

			});
		}

	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetMouseButtonDown (0)) { //check if user click
			RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (
				new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.localPosition.z)), Vector2.zero);
			if (hit.collider != null) {
				// While the dialog is open, only the answer objects respond, so the menu buttons
				// behind it cannot be pressed.
				if(dialog.activeInHierarchy){
					switch(hit.collider.gameObject.transform.name){
					case "AnswerYes":
						SoundManager.instance.PlayMenuClick();
						FlurryManager.sendFlurryevent("Incentivado_clicado");
						MobusiIncentSDK.requestIncentWithId ("YOUR_INCENT_ZONE_ID");
						
						dialog.SetActive(false);
						// Clearing the lock lets the menu buttons respond again after the dialog
						// closes.
						button = null;
						break;
					case "AnswerNo":
						SoundManager.instance.PlayMenuClick();
						dialog.SetActive(false);
						button = null;
						break;
					}
					
				}else{
					// Scene-loading presses never clear the lock, so a second tap during the sound
					// delay cannot start another load.
					if(button == null){
						button = hit.collider.gameObject;
						ScaleDownButton();
						Invoke ("DismissScaleDownButton", 0.1f);
						switch (hit.collider.gameObject.transform.name) {
						case "ButtonShop":
							SoundManager.instance.PlayMenuPlay();
							StartCoroutine (LoadLevelString ("Select", SoundManager.instance.GetMenuPlayLength()));
							break;
						case "ButtonOptions":
							SoundManager.instance.PlayMenuClick();
							StartCoroutine (LoadLevelString ("Options", SoundManager.instance.GetMenuClickLength()));
							break;
						case "ButtonIncent":
							SoundManager.instance.PlayMenuClick();
							askForIncent();
							break;
						}
					}
				}
				
			}
		}

		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				// On Android the back key quits the application from this scene.
				Application.Quit ();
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
	
	void askForIncent(){
		dialog.SetActive(true);
		dialogText.GetComponent<UnityEngine.UI.Text>().text = "Install and run a free app\nto get 1000 coins";
	}

	/// <summary>
	/// Public entry that reopens the same dialog with reward text. Its answer handling is
	/// unchanged, so Yes there requests another offer, just as it does in the offer prompt.
	/// </summary>
	public void IncentReward(){
		dialog.SetActive(true);
		dialogText.GetComponent<UnityEngine.UI.Text>().text = "Congrats you won 1000 coins.\nContinue supporting us installing\n more free games";
	}

}
