// Stand-in for the ad network's SDK: logs each request. No ad is shown and no offer ever completes.
using UnityEngine;

public static class MobusiAdSDK {

	public const int Centered = 0;

	public static void AdBanner (string zone, int position) {
		Debug.Log ("MobusiAdSDK: interstitial requested for " + zone);
	}
}

public static class MobusiIncentSDK {

	public static void requestIncentWithId (string id) {
		Debug.Log ("MobusiIncentSDK: offer requested for " + id);
	}
}
