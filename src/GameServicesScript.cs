using UnityEngine;

/// <summary>
/// Reports to the Google Play Games services through Social: the score to the leaderboard and the
/// achievements. A report fails while nobody is signed in.
/// </summary>
public class GameServicesScript : MonoBehaviour {

	public void submitScore (int score) {
		Social.ReportScore (score, "YOUR_LEADERBOARD_ID", (bool success) => {
			if (!success) {
				Debug.Log ("Submit score; Failed");
			}
		});
	}

	public void unlockAChieve (string achievementId) {
		Social.ReportProgress (achievementId, 100.0f, (bool success) => {
			if (!success) {
				Debug.Log ("Unlock achievement; Failed");
			}
		});
	}

	public void showLeaderBoard () {
		Social.ShowLeaderboardUI ();
	}
}
