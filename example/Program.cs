// The start. It does the engine's part: builds the scenes, starts at level 0, reads one command a line
// from standard input and prints after each the scene, the new log lines and what the screen holds.
// Its one optional argument is the page URL; without it, an Android build with an empty URL.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	const string usage = "commands: tap NAME | key Escape | wait SECONDS | send OBJECT METHOD | gameover SCORE COINS BATS WOLVES ZOMBIES CLOUDS (in Game) | quit";

	static int printed;

	public static void Main (string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Start (args.Length > 0 ? args[0] : string.Empty);
		Console.Write (Screen ());
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Console.Write (Run (line) ? Screen () : usage + "\n");
		}
	}

	public static void Start (string url) {
		Engine.Begin (url, Scenes.names, Scenes.Build);
	}

	// Runs one command; false when it is none of the commands or its words are wrong.
	public static bool Run (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float[] numbers = words.Skip (1).Select (w => float.TryParse (w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : float.NaN).ToArray ();
		KeyCode key;
		switch (words.FirstOrDefault () + " " + numbers.Length) {
		case "tap 1":
			Engine.Tap (words[1]);
			return true;
		case "key 1":
			if (!Enum.TryParse (words[1], out key)) {
				return false;
			}
			Engine.Key (key);
			return true;
		case "wait 1":
			if (!(numbers[0] >= 0)) {
				return false;
			}
			Engine.Wait (numbers[0]);
			return true;
		case "send 2":
			GameObject target = GameObject.Find (words[1]);
			if (target == null) {
				return false;
			}
			target.SendMessage (words[2]);
			Engine.Frame ();
			return true;
		case "gameover 6":
			if (Application.loadedLevelName != "Game" || numbers.Any (float.IsNaN)) {
				return false;
			}
			// The run's results, as the Game scene's player would leave them.
			Global.SCORE = numbers[0];
			Global.GAME_COINS = (int)numbers[1];
			Global.GAME_BATS_KILLED = (int)numbers[2];
			Global.GAME_WEREWOLF_KILLED = (int)numbers[3];
			Global.GAME_ZOMBIES_KILLED = (int)numbers[4];
			Global.GAME_CLOUDS_KILLED = (int)numbers[5];
			Application.LoadLevel ("GameOver");
			Engine.Frame ();
			return true;
		case "quit 0":
			Engine.quit = true;
			return true;
		}
		return false;
	}

	static string Screen () {
		StringBuilder screen = new StringBuilder ("[" + Application.loadedLevelName + "]\n");
		foreach (string line in Engine.log.Skip (printed)) {
			screen.Append ("  log: " + line.Replace ("\n", "\\n") + "\n");
		}
		printed = Engine.log.Count;
		foreach (string label in Engine.labels) {
			screen.Append ("  label: " + label + "\n");
		}
		foreach (GameObject go in Engine.Objects ()) {
			screen.Append ("  " + go.name);
			Text text = go.GetComponent<Text> ();
			if (text != null) {
				screen.Append (" text \"" + text.text.Replace ("\n", "\\n") + "\"");
			}
			SpriteRenderer renderer = go.GetComponent<SpriteRenderer> ();
			if (renderer != null) {
				screen.Append (" sprite " + (renderer.sprite == null ? "none" : renderer.sprite.name));
			}
			Slider slider = go.GetComponent<Slider> ();
			if (slider != null) {
				screen.Append (" slider " + slider.value);
			}
			screen.Append (" scale " + go.transform.localScale.x + "x" + go.transform.localScale.y + "\n");
		}
		return screen.ToString ();
	}
}
