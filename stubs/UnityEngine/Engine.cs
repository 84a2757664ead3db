// The part of the Unity engine that runs the scripts, driven by example/ and tests/: scenes in build
// order, frames of 0.02 s with the Unity messages, timers in scaled time, one tap a frame, key presses
// held for 0.1 s, and the log. Not Unity's API: Unity does this itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		const float frameTime = 0.02f;

		public static readonly List<string> log = new List<string> ();
		public static readonly List<string> labels = new List<string> ();
		public static bool quit;

		internal static readonly List<GameObject> roots = new List<GameObject> ();
		internal static string[] sceneNames;
		internal static int? pendingLevel;
		internal static Camera camera;

		static Action<string> buildScene;
		static double clock;
		static readonly List<Timer> timers = new List<Timer> ();

		class Timer {
			public Object owner;
			public double due;
			public Action action;
		}

		// A new run: prefs and log cleared, then level 0 of the scenes, which build makes by name.
		public static void Begin (string url, string[] scenes, Action<string> build) {
			PlayerPrefs.DeleteAll ();
			log.Clear ();
			quit = false;
			Time.timeScale = 1;
			Social.Active = null;
			Application.absoluteURL = url;
			Application.platform = url == string.Empty ? RuntimePlatform.Android : RuntimePlatform.WebGLPlayer;
			sceneNames = scenes;
			buildScene = build;
			Application.LoadLevel (0);
			LoadPending ();
			Frame ();
		}

		public static void Frame () {
			clock += frameTime * Time.timeScale;
			List<MonoBehaviour> behaviours = Behaviours ();
			Start (behaviours);
			Send (behaviours, "Update");
			foreach (Timer timer in timers.Where (t => t.due <= clock + 1e-6).ToList ()) {
				timers.Remove (timer);
				if (timer.owner != null) {
					timer.action ();
				}
			}
			labels.Clear ();
			Send (Behaviours (), "OnGUI");
			Input.mouseDown = false;
			Input.keyDown = false;
			LoadPending ();
		}

		public static void Wait (float seconds) {
			for (int i = 0; i < Math.Round (seconds / frameTime) && !quit; i++) {
				Frame ();
			}
		}

		// A tap on the active object of that name, or on nothing when there is none.
		public static void Tap (string name) {
			GameObject target = GameObject.Find (name);
			Input.mousePosition = target == null ? new Vector3 (-1000, -1000, 0) : target.transform.position;
			Input.mouseDown = true;
			Frame ();
		}

		// A press of that key: down on the first frame, then held, as a finger holds it, for 0.1 s.
		public static void Key (KeyCode code) {
			Input.key = code;
			Input.keyDown = true;
			for (int i = 0; i < 5 && !quit; i++) {
				Frame ();
			}
			Input.key = null;
		}

		// The active objects of the loaded scene, parents before their children.
		public static IEnumerable<GameObject> Objects () {
			return All ().Where (go => go.activeInHierarchy);
		}

		internal static IEnumerable<GameObject> All () {
			return roots.ToList ().SelectMany (Tree);
		}

		internal static IEnumerable<GameObject> Tree (GameObject go) {
			return new[] { go }.Concat (go.transform.children.ToList ().SelectMany (child => Tree (child.gameObject)));
		}

		internal static void Schedule (Object owner, float time, Action action) {
			timers.Add (new Timer { owner = owner, due = clock + time, action = action });
		}

		// A Unity message: the method of that name, private or public, when the script has one.
		internal static void Call (object target, string methodName) {
			MethodInfo method = target.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) {
				method.Invoke (target, null);
			}
		}

		static List<MonoBehaviour> Behaviours () {
			return Objects ().SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static void Send (List<MonoBehaviour> behaviours, string message) {
			foreach (MonoBehaviour behaviour in behaviours.Where (b => b.gameObject.activeInHierarchy)) {
				Call (behaviour, message);
			}
		}

		static void Start (List<MonoBehaviour> behaviours) {
			foreach (MonoBehaviour behaviour in behaviours.Where (b => !b.started && b.gameObject.activeInHierarchy)) {
				behaviour.started = true;
				Call (behaviour, "Start");
			}
		}

		// Replaces the scene at the end of the frame: Awake for the whole new scene, then Start.
		static void LoadPending () {
			while (pendingLevel != null) {
				int level = pendingLevel.Value;
				pendingLevel = null;
				foreach (GameObject go in roots.ToList ()) {
					go.Remove ();
				}
				timers.Clear ();
				Application.loadedLevel = level;
				camera = new GameObject ("Main Camera").AddComponent<Camera> ();
				camera.transform.localPosition = new Vector3 (0, 0, -10);
				buildScene (sceneNames[level]);
				List<MonoBehaviour> behaviours = Behaviours ();
				Send (behaviours, "Awake");
				Start (behaviours);
			}
		}
	}
}
