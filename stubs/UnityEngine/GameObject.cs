// Stand-in for the Unity engine (not the engine itself): game objects and their components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool activeSelfState = true;
		internal bool isAsset;
		internal bool keepOnLoad;
		internal readonly List<Component> components = new List<Component>();

		public Transform transform { get; internal set; }

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool withTransform)
		{
			this.name = name;
			if (withTransform)
			{
				transform = new Transform();
				transform.gameObject = this;
				components.Add(transform);
			}
			Engine.Register(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return activeSelfState; } internal set { activeSelfState = value; } }

		public bool activeInHierarchy
		{
			get { return activeSelfState && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			activeSelfState = value;
			Engine.Sync(this);
		}

		public void SetActiveRecursively(bool state)
		{
			SetTree(transform, state);
			Engine.Sync(this);
		}

		static void SetTree(Transform t, bool state)
		{
			t.gameObject.activeSelfState = state;
			foreach (Transform child in t.children)
			{
				SetTree(child, state);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			Engine.Sync(this);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		/// <summary>
		/// This object and its children, depth first, only those active in the hierarchy.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found) where T : Component
		{
			if (!t.gameObject.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in t.gameObject.components)
			{
				if (c is T)
				{
					found.Add((T)c);
				}
			}
			foreach (Transform child in t.children)
			{
				Collect(child, found);
			}
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				// Names are compared whole in this stub, so a slash-separated path never matches,
				// unlike Unity's Find, which also accepts such a path through the hierarchy.
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws a
		/// UnityException for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (go.tag == tag && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the named method, public or private, on every script of this object, with the
		/// value when the method takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			// When no script on the object has the method, nothing happens in this stub, while
			// Unity by default logs a no-receiver error.
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour)
				{
					Engine.Call((MonoBehaviour)c, methodName, value);
				}
			}
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public Camera camera { get { return gameObject.camera; } }
		public GUIText guiText { get { return gameObject.guiText; } }
	}

	public class Behaviour : Component
	{
		bool enabledState = true;

		public bool enabled
		{
			get { return enabledState; }
			set
			{
				enabledState = value;
				if (gameObject != null)
				{
					Engine.Sync(gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Scripts. The engine calls their Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate and
	/// OnDisable by name, public or private.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal bool live;

		internal void ResetLife()
		{
			awoken = false;
			started = false;
			live = false;
		}
	}
}
