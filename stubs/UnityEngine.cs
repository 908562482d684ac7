// Plain stand-in for the Unity engine (UnityEngine), which can't be had here: only the members
// that the project calls. It makes none of the engine's calls (Start, Update, OnTriggerEnter,
// OnMouseDown...): the start in example/ and the tests make them. Positions are plain values,
// not recomputed through parents; rotation carries the euler angles.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Copies only the name with "(Clone)" added, plus the tag, position, scale and angles, and
		/// leaves out components and children. Unity clones the whole object.
		/// </summary>
		public static Object Instantiate(Object original) {
			GameObject orig = (GameObject)original;
			GameObject copy = new GameObject(orig.name + "(Clone)");
			copy.tag = orig.tag;
			copy.transform.position = orig.transform.position;
			copy.transform.localScale = orig.transform.localScale;
			copy.transform.eulerAngles = orig.transform.eulerAngles;
			return copy;
		}

		/// <summary>
		/// Takes the object out at once, whereas Unity waits until the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is Component comp) {
				comp.gameObject.components.Remove(comp);
				return;
			}
			GameObject go = (GameObject)obj;
			foreach (Transform child in new List<Transform>(go.transform.children)) Destroy(child.gameObject);
			go.transform.parent = null;
			GameObject.scene.Remove(go);
		}
	}

	public class GameObject : Object {
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;

		public GameObject() : this("New Game Object") {}
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		/// <summary>
		/// Finds inactive objects too, unlike Unity, which returns only active ones.
		/// </summary>
		public static GameObject Find(string name) {
			return scene.Find(go => go.name == name);
		}
		public T AddComponent<T>() where T : Component, new() {
			T comp = new T();
			comp.gameObject = this;
			components.Add(comp);
			return comp;
		}
		public T GetComponent<T>() where T : Component {
			foreach (Component comp in components) if (comp is T found) return found;
			return null;
		}
		public Component GetComponent(string type) {
			return components.Find(comp => comp.GetType().Name == type);
		}
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public void SetActive(bool value) { activeSelf = value; }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class MonoBehaviour : Component {}

	public class Transform : Component, IEnumerable {
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;

		public Quaternion rotation {
			get { return new Quaternion { eulerAngles = eulerAngles }; }
			set { eulerAngles = value.eulerAngles; }
		}
		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
		public void Rotate(float x, float y, float z) {
			eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
		}
		public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Collision {
		public Transform transform;
	}

	public class Material {
		public Shader shader;
	}

	public class Shader : Object {
		/// <summary>
		/// Never gives null, unlike Unity, which returns null for a shader it can't find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();
		// The max is left out, as in the scripts' comments.
		public static int Range(int min, int max) { return generator.Next(min, max); }
		/// <summary>
		/// Leaves out max, unlike Unity, whose float Range includes it.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Mathf {
		public static float Floor(float f) { return (float)System.Math.Floor(f); }
	}

	public static class Time {
		// Moved on by the start and the tests, as the engine would each frame.
		public static float time;
	}

	public static class Debug {
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}
