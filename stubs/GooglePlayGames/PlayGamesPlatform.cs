// Stand-in for the Google Play Games plug-in's platform: signs in a local player, keeps the scores and
// achievements reported to it and lists them when its UIs are asked to show. No server is reached.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {

		bool signedIn;
		readonly List<string> scores = new List<string> ();
		readonly List<string> achievements = new List<string> ();

		public static bool DebugLogEnabled {
			set {
				Debug.Log ("PlayGames: debug log " + (value ? "on" : "off"));
			}
		}

		// Makes the platform Social's, once a run.
		public static void Activate () {
			if (!(Social.Active is PlayGamesPlatform)) {
				Social.Active = new PlayGamesPlatform ();
			}
			Debug.Log ("PlayGames: activated");
		}

		public ILocalUser localUser { get { return this; } }

		public bool authenticated { get { return signedIn; } }

		public void Authenticate (Action<bool> callback) {
			signedIn = true;
			Debug.Log ("PlayGames: local player signed in");
			callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			Report (scores, board + ": " + score, callback);
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Report (achievements, achievementID, callback);
		}

		public void ShowAchievementsUI () {
			Debug.Log ("PlayGames: achievements [" + string.Join (", ", achievements) + "]");
		}

		public void ShowLeaderboardUI () {
			Debug.Log ("PlayGames: leaderboard [" + string.Join (", ", scores) + "]");
		}

		void Report (List<string> list, string entry, Action<bool> callback) {
			if (signedIn && !list.Contains (entry)) {
				list.Add (entry);
			}
			Debug.Log ("PlayGames: report " + entry + (signedIn ? "" : " refused, nobody signed in"));
			callback (signedIn);
		}
	}
}
