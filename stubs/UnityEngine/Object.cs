// Stand-in for the Unity engine's objects and components: a scene tree in memory, no rendering.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {

		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		internal virtual bool dead { get { return destroyed; } }

		// A destroyed object equals null, as in Unity.
		public static bool operator == (Object a, Object b) {
			bool aNull = ReferenceEquals (a, null) || a.dead;
			bool bNull = ReferenceEquals (b, null) || b.dead;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return other is Object o && this == o;
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		/// <summary>
		/// Unlike Unity, which also removes a destroyed component and waits for the end of the
		/// frame, this stub ignores all but a GameObject and removes it at once.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject go = obj as GameObject;
			if (go != null) {
				go.Remove ();
			}
		}

		public static void Destroy (Object obj, float t) {
			Engine.Schedule (obj, t, () => Destroy (obj));
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = ((GameObject)original).Copy (null);
			clone.name = original.name + "(Clone)";
			clone.transform.localPosition = position;
			return clone;
		}
	}

	public class GameObject : Object {

		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			components.Add (new Transform { owner = this });
			Engine.roots.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return !dead && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Unity calls Awake on a new script as it is added to an active object; this stub does
		/// not, and Engine sends Awake only while loading a scene.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { owner = this };
			components.Add (component);
			return component;
		}

		// Calls the method of that name on every component that has one.
		public void SendMessage (string methodName) {
			// A method that no component has is skipped silently here, where Unity logs an error
			// by default.
			foreach (Component component in components.ToList ()) {
				Engine.Call (component, methodName);
			}
		}

		// Finds an active object of the loaded scene by name.
		public static GameObject Find (string name) {
			return Engine.All ().FirstOrDefault (go => go.name == name && go.activeInHierarchy);
		}

		internal void Remove () {
			foreach (GameObject go in Engine.Tree (this)) {
				go.destroyed = true;
			}
			if (transform.parent != null) {
				transform.parent.children.Remove (transform);
			} else {
				Engine.roots.Remove (this);
			}
		}

		internal GameObject Copy (Transform parent) {
			GameObject copy = new GameObject (name);
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip (1)) {
				copy.components.Add (component.CloneFor (copy));
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Copy (copy.transform);
			}
			return copy;
		}
	}

	public class Component : Object {

		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name {
			get { return owner.name; }
			set { owner.name = value; }
		}

		internal override bool dead { get { return owner.dead; } }

		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		public T GetComponent<T> () {
			return owner.GetComponent<T> ();
		}

		internal Component CloneFor (GameObject copy) {
			Component clone = (Component)MemberwiseClone ();
			clone.owner = copy;
			return clone;
		}
	}

	public class Transform : Component {

		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			// Unity keeps the world position when the parent changes; this stub keeps
			// localPosition.
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				} else {
					Engine.roots.Remove (gameObject);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				} else {
					Engine.roots.Add (gameObject);
				}
			}
		}

		internal Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
		}
	}

	public class MonoBehaviour : Component {

		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Schedule (this, time, () => Engine.Call (this, methodName));
		}

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Engine.Schedule (this, wait == null ? 0 : wait.seconds, () => StartCoroutine (routine));
			}
		}
	}

	public class Sprite : Object {
	}

	public class Renderer : Component {
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class ParticleSystem : Component {
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
	}

	public class Collider2D : Component {
	}

	public class Camera : Component {
		public static Camera main { get { return Engine.camera; } }

		// The screen is the world here: taps are given in world units.
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			Debug.Log ("AudioSource: play " + (clip == null ? "nothing" : clip.name));
		}

		public void Stop () {
			Debug.Log ("AudioSource: stop");
		}
	}
}
