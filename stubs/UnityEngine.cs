// Stand-in for the Unity engine: what the scripts call, and an Engine that runs the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class SerializeField : Attribute { }
	public class RangeAttribute : Attribute { public RangeAttribute (float min, float max) { } }
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent (Type type) : Attribute { public Type type = type; }
	public struct Vector2 (float x, float y) { public float x = x, y = y; }
	public struct Rect { public float width; }
	public struct Color (float r, float g, float b, float a) { public float r = r, g = g, b = b, a = a; }
	public static class Time { public static float deltaTime; }
	public static class Debug { public static void Log (object message) => Console.WriteLine (message); }

	public static class Application {
		public static event Action quitting;
		public static void Quit () => quitting?.Invoke ();
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public T GetComponentInParent<T> () where T : class => GetComponent<T> () ?? transform.parent?.GetComponentInParent<T> ();
	}

	public class MonoBehaviour : Component { }
	public class Canvas : Component { }

	public class Animation : Component {
		public bool isPlaying;
		public void Play () => isPlaying = true;
	}

	public class Transform : Component {
		internal List<Transform> children = new ();
		public Transform parent;
		public int childCount => children.Count;
		public Transform GetChild (int index) => children[index];
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta;
		/// <summary>
		/// Width is the parent's width plus sizeDelta.x, as if anchors always stretched across the
		/// whole parent; Unity also weighs the anchors.
		/// </summary>
		public Rect rect => new Rect { width = (((RectTransform)parent)?.rect.width ?? 0) + sizeDelta.x };
	}

	public class GameObject {
		readonly List<Component> components = new ();
		internal bool awake;
		public string name;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);

		public GameObject (string name, GameObject parent = null) {
			this.name = name;
			// Every object gets a RectTransform here, whereas Unity gives a new GameObject a plain
			// Transform.
			transform = AddComponent<RectTransform> ();
			transform.parent = parent?.transform;
			parent?.transform.children.Add (transform);
			Engine.scene.Add (this);
		}

		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));

		Component AddComponent (Type type) {
			foreach (var require in type.GetCustomAttributes<RequireComponent> ())
				if (!components.Any (require.type.IsInstanceOfType)) AddComponent (require.type);
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public void SendMessage (string method) {
			foreach (var component in components)
				component.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke (component, null);
		}

		public static GameObject Find (string name) => Engine.scene.Find (o => o.name == name && o.activeInHierarchy);
	}

	public static class Engine {
		internal static List<GameObject> scene = new ();

		public static void Unload () => scene.Clear ();

		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			foreach (var o in scene.Where (o => o.activeInHierarchy)) {
				if (!o.awake) {
					o.awake = true;
					// Awake and Start run back to back for each object, whereas Unity runs every
					// Awake of a loaded scene before any Start.
					o.SendMessage ("Awake");
					o.SendMessage ("Start");
				}
				o.SendMessage ("Update");
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Graphic : MonoBehaviour {
		public Color color = new (1, 1, 1, 1);
		public RectTransform rectTransform => (RectTransform)transform;
	}

	public class Image : Graphic { }
	public class Text : Graphic { public string text = ""; }
}
