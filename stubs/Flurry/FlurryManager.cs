// Stand-in for the analytics service: logs the login and each event. Nothing is sent.
using UnityEngine;

public static class FlurryManager {

	public static void LoginFlurry () {
		Debug.Log ("Flurry: login");
	}

	public static void sendFlurryevent (string name) {
		Debug.Log ("Flurry: event " + name);
	}
}
