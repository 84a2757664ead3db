// Stand-in for the Unity engine's static services: the application, prefs, resources, input,
// the tap's raycast, time, the log, the Social API and the Android Java bridge (which only logs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	public static class Application {
		public static string absoluteURL { get; internal set; }
		public static RuntimePlatform platform { get; internal set; }
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return Engine.sceneNames[loadedLevel]; } }

		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}

		/// <summary>
		/// An unknown name gives level -1 here, which throws when Engine loads the scene, whereas
		/// Unity logs an error and loads nothing.
		/// </summary>
		public static void LoadLevel (string name) {
			LoadLevel (Array.IndexOf (Engine.sceneNames, name));
		}

		public static void Quit () {
			Debug.Log ("Application: quit");
			Engine.quit = true;
		}
	}

	// Kept in memory for one run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue) {
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	// Loads from the Resources folder beside the program: sprites from .png, clips from .wav files.
	public static class Resources {

		public static Object Load (string path, Type type) {
			bool audio = type == typeof (AudioClip);
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + (audio ? ".wav" : ".png"));
			if (!File.Exists (file)) {
				return null;
			}
			if (!audio) {
				return new Sprite { name = Path.GetFileName (path) };
			}
			byte[] wav = File.ReadAllBytes (file);
			int bytesPerSecond = BitConverter.ToInt32 (wav, 28);
			return new AudioClip { name = Path.GetFileName (path), length = (wav.Length - 44) / (float)bytesPerSecond };
		}

		public static T Load<T> (string path) where T : Object {
			return Load (path, typeof (T)) as T;
		}
	}

	public static class Input {
		internal static bool mouseDown;
		internal static KeyCode? key;
		internal static bool keyDown;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetKeyDown (KeyCode code) {
			return keyDown && key == code;
		}
	}

	public static class Physics2D {

		// The active collider whose object stands at the point.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			// Unlike Unity's ray, direction is ignored: the hit is the first active Collider2D, in
			// scene order, whose object's position lies within 1 unit of the origin on both axes.
			return new RaycastHit2D {
				collider = Engine.All ().Where (go => go.activeInHierarchy).Select (go => go.GetComponent<Collider2D> ())
					.FirstOrDefault (c => c != null && Math.Abs (c.transform.position.x - origin.x) < 1 && Math.Abs (c.transform.position.y - origin.y) < 1)
			};
		}
	}

	public static class Time {
		public static float timeScale = 1;
	}

	public static class Debug {
		public static void Log (object message) {
			// A null message throws here; Unity logs it as Null.
			Engine.log.Add (message.ToString ());
		}
	}

	public static class GUI {
		public static void Label (Rect position, string text) {
			Engine.labels.Add (text);
		}
	}

	public static class Social {
		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Active.ReportScore (score, board, callback);
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress (achievementID, progress, callback);
		}

		public static void ShowAchievementsUI () {
			Active.ShowAchievementsUI ();
		}

		public static void ShowLeaderboardUI () {
			Active.ShowLeaderboardUI ();
		}
	}

	public class AndroidJavaObject {
		string className;

		AndroidJavaObject () {
		}

		public AndroidJavaObject (string className, params object[] args) {
			this.className = className;
			Debug.Log ("AndroidJava: new " + className + "(" + string.Join (", ", args) + ")");
		}

		/// <summary>
		/// Reads no Java field and gives a logging object instead, so any T but AndroidJavaObject
		/// throws here.
		/// </summary>
		public T GetStatic<T> (string fieldName) {
			Debug.Log ("AndroidJava: get " + className + "." + fieldName);
			return (T)(object)new AndroidJavaObject { className = className + "." + fieldName };
		}

		public void Call (string methodName, params object[] args) {
			Debug.Log ("AndroidJava: call " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public override string ToString () {
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) {
		}
	}
}

namespace UnityEngine.SocialPlatforms {

	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI ();
		void ShowLeaderboardUI ();
	}
}
