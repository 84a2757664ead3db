/*
 * Shows a four-page tutorial overlay in the Game or Options scene while game time is frozen.
 * StartTutorial sets Time.timeScale to 0, spawns the prefab at a position set by the scene and
 * shows page 1. Update, which still runs at time scale 0, pages forward on boton_next and, once
 * page 4 is reached, closes on boton_start and restores time scale 1.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

	private SpriteRenderer tutorial;
	private GameObject button;
	/// <summary>
	/// Current page, from 1 to 4; it is also the file name under Sprites/Tutorial.
	/// </summary>
	private int img = 1;

	public GameObject tutorialPrefab;

	public void StartTutorial ()
	{
		Time.timeScale = 0;
		if (Application.loadedLevelName.Equals ("Game")) {
			Instantiate (tutorialPrefab, new Vector3 (18.55f, 0.6f, -2f), Quaternion.identity);
		} else if (Application.loadedLevelName.Equals ("Options")) {
			Instantiate (tutorialPrefab, new Vector3 (0f, 2.5f, -2f), Quaternion.identity);		
		}
		// Finds the instance by the name Unity gives a clone, which depends on the prefab being
		// named Tutorial.
		tutorial = GameObject.Find ("Tutorial(Clone)").transform.GetComponent<SpriteRenderer> ();
		tutorial.sprite = Resources.Load<Sprite> ("Sprites/Tutorial/1");

	}

	void Update()
	{
		if (tutorial != null && Input.GetMouseButtonDown(0)) 
		{
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.transform.localPosition.z)), Vector2.zero);
			if (hit.collider != null) 
			{
				switch (hit.collider.gameObject.transform.name)
				{
					case "boton_next":
						if (img < 4) 
						{
							AnimButtonTuto(hit);
							img++;
							tutorial.transform.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite> ("Sprites/Tutorial/" + img);
							if (img == 4)
							{
								hit.collider.gameObject.transform.GetComponent<SpriteRenderer> ().sprite = null;
							}
						}
						break;
					case "boton_start":
						if (img == 4) 
						{
							AnimButtonTuto(hit);
							img = 1;
							// After Destroy, the tutorial field compares equal to null, so Update
							// stops handling presses until StartTutorial runs again.
							Destroy (GameObject.Find ("Tutorial(Clone)"));
							Time.timeScale = 1;
							if (Application.loadedLevelName.Equals ("Game")) {
								GetComponent<GUIGameManager>().fadeIn.color = new Color(0, 0, 0, 0);
							} else if (Application.loadedLevelName.Equals ("Options")) {
								GameObject.Find ("Canvas").SetActive(false);
							}
						}
						break;
				}
			}
		}
	}
	
	void AnimButtonTuto(RaycastHit2D hit) {
	}
	
	void ScaleDownButtonTuto() {
		
		if (button != null) {
			button.transform.localScale = new Vector3(0.4f, 0.4f, 0);
		}
	}
	
	void DismissScaleDownButtonTuto() {
		if (button != null) {
			button.transform.localScale = new Vector3(0.666666f, 0.6666666f, 0);
		}
	}

}
