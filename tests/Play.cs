using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine and the game's statics are shared: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Drives the game as the example does: a new run, then its commands.
static class Play {

	public static void Start (string url = "") {
		Program.Start (url);
	}

	public static void Run (params string[] commands) {
		foreach (string command in commands) {
			Assert.True (Program.Run (command), command);
		}
	}

	public static bool Logged (string line) {
		return Engine.log.Contains (line);
	}

	public static string Text (string name) {
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	public static string Sprite (string name) {
		return GameObject.Find (name).GetComponent<SpriteRenderer> ().sprite.name;
	}

	public static bool Shown (string name) {
		return GameObject.Find (name) != null;
	}
}
