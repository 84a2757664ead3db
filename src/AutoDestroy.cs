using UnityEngine;

public class AutoDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy (gameObject, 2.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
