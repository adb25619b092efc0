// Stand-in for the Unity engine (not the engine itself): the frame loop and the host's handle on
// it. The host (the example) builds scenes, runs frames and sees what a device would show.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Builds the named scene from plain objects; set by the host.
		/// </summary>
		public static Action<string> sceneBuilder = name => { };
		public static Action<string> log = Console.WriteLine;
		public static Action<string> urlOpened = url => { };
		public static Action<AudioClip> clipPlayed = clip => { };
		public static bool quit;

		internal static int holdMessages;
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo[]> methods = new Dictionary<Tuple<Type, string>, MethodInfo[]>();

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static bool InScene(GameObject go)
		{
			return !go.destroyed && !go.transform.root.gameObject.isAsset;
		}

		internal static List<GameObject> SceneObjects()
		{
			return objects.FindAll(InScene);
		}

		/// <summary>
		/// A new object kept out of the scene, with all that is parented under it, until
		/// Instantiate copies it in.
		/// </summary>
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.isAsset = true;
			return go;
		}

		/// <summary>
		/// Every scene object not kept by DontDestroyOnLoad goes, then the named scene is built and
		/// its scripts wake and start.
		/// </summary>
		public static void Load(string name)
		{
			Application.levelToLoad = null;
			foreach (GameObject go in SceneObjects())
			{
				if (go.transform.parent == null && !go.keepOnLoad)
				{
					DestroyNow(go);
				}
			}
			Application.loadedLevelName = name;
			holdMessages++;
			try
			{
				sceneBuilder(name);
			}
			finally
			{
				holdMessages--;
			}
			foreach (GameObject go in SceneObjects())
			{
				Sync(go);
			}
			RunStarts();
		}

		/// <summary>
		/// One frame of the given real seconds: fixed steps with physics, then Update and
		/// LateUpdate, then the destroyed objects go and a requested scene loads.
		/// </summary>
		public static void RunFrame(float seconds = 1f / 60f)
		{
			Input.BeginFrame();
			RunStarts();
			float dt = seconds * Time.timeScale;
			Time.frameTime += dt;
			Time.frameDeltaTime = dt;
			Time.inFixedStep = true;
			while (Time.fixedDeltaTime > 0f && Time.fixedTime + Time.fixedDeltaTime <= Time.frameTime)
			{
				Time.fixedTime += Time.fixedDeltaTime;
				RunStarts();
				Each("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			Time.inFixedStep = false;
			RunStarts();
			Each("Update");
			Each("LateUpdate");
			Object[] dead = destroyQueue.ToArray();
			destroyQueue.Clear();
			foreach (Object obj in dead)
			{
				DestroyNow(obj);
			}
			if (Application.levelToLoad != null)
			{
				Load(Application.levelToLoad);
			}
		}

		/// <summary>
		/// Sends a message to every script in the scene, as the engine does for the app's pause and
		/// focus.
		/// </summary>
		public static void SendToAll(string message, object value)
		{
			foreach (GameObject go in SceneObjects())
			{
				go.SendMessage(message, value);
			}
		}

		/// <summary>
		/// Back to a new start: no objects, settings, time or input, and the default device.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			destroyQueue.Clear();
			PlayerPrefs.values.Clear();
			Input.Reset();
			Physics.Reset();
			Time.frameTime = Time.frameDeltaTime = 0f;
			Time.fixedTime = 0f;
			Time.fixedDeltaTime = 0.02f;
			Time.timeScale = 1f;
			Application.levelToLoad = null;
			Application.loadedLevelName = null;
			Application.platform = RuntimePlatform.Android;
			Application.isPlaying = true;
			Application.systemLanguage = SystemLanguage.English;
			quit = false;
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in SceneObjects())
			{
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour)
					{
						found.Add((MonoBehaviour)c);
					}
				}
			}
			return found;
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour b in Scripts())
			{
				Sync(b);
				if (b.live && !b.started)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Scripts())
			{
				if (b.live && b.started)
				{
					Call(b, message, null);
				}
			}
		}

		internal static void Sync(GameObject go)
		{
			if (holdMessages > 0)
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour)
				{
					Sync((MonoBehaviour)c);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				Sync(child.gameObject);
			}
		}

		/// <summary>
		/// Awake when the script's object first comes alive, OnEnable and OnDisable as it comes and
		/// goes.
		/// </summary>
		static void Sync(MonoBehaviour b)
		{
			bool active = !b.destroyed && InScene(b.gameObject) && b.gameObject.activeInHierarchy;
			if (active && !b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake", null);
			}
			bool on = active && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
			if (on != b.live)
			{
				b.live = on;
				Call(b, on ? "OnEnable" : "OnDisable", null);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			GameObject go = obj as GameObject;
			Component component = obj as Component;
			if (component is Transform)
			{
				go = component.gameObject;
			}
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray())
				{
					DestroyNow(child.gameObject);
				}
				foreach (Component c in go.components.ToArray())
				{
					if (!(c is Transform))
					{
						DestroyNow(c);
					}
				}
				if (go.transform.parent != null)
				{
					go.transform.parent.children.Remove(go.transform);
				}
				go.transform.destroyed = true;
				go.destroyed = true;
				objects.Remove(go);
				return;
			}
			if (component is MonoBehaviour && ((MonoBehaviour)component).live)
			{
				((MonoBehaviour)component).live = false;
				Call((MonoBehaviour)component, "OnDisable", null);
			}
			obj.destroyed = true;
			if (component != null)
			{
				component.gameObject.components.Remove(component);
			}
		}

		/// <summary>
		/// Calls the named method, public or private, with the value when it takes one. An
		/// exception is logged and the frame goes on, as the engine does.
		/// </summary>
		internal static void Call(MonoBehaviour b, string name, object value)
		{
			MethodInfo[] found;
			Tuple<Type, string> key = Tuple.Create(b.GetType(), name);
			if (!methods.TryGetValue(key, out found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name == name && m.GetParameters().Length < 2)
						{
							list.Add(m);
						}
					}
				}
				list.Sort((x, y) => y.GetParameters().Length - x.GetParameters().Length);
				found = methods[key] = list.ToArray();
			}
			foreach (MethodInfo m in found)
			{
				ParameterInfo[] parameters = m.GetParameters();
				if (parameters.Length == 1 && (value == null || !parameters[0].ParameterType.IsInstanceOfType(value)))
				{
					continue;
				}
				try
				{
					m.Invoke(b, parameters.Length == 1 ? new object[] { value } : null);
				}
				catch (TargetInvocationException e)
				{
					log(e.InnerException.ToString());
				}
				return;
			}
		}
	}
}
