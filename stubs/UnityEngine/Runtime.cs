// Stand-in for the Unity engine (not the engine itself): time, application, screen, settings,
// input, log and random numbers. The host (the example) sets what a device would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static float frameTime;
		internal static float frameDeltaTime;
		internal static bool inFixedStep;

		/// <summary>
		/// Scaled seconds since the start; inside FixedUpdate it is the fixed step's time.
		/// </summary>
		public static float time { get { return inFixedStep ? fixedTime : frameTime; } }

		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : frameDeltaTime; } }

		public static float fixedTime { get; internal set; }

		public static float fixedDeltaTime = 0.02f;

		public static float timeScale = 1f;
	}

	public enum RuntimePlatform
	{
		OSXPlayer,
		IPhonePlayer,
		Android
	}

	public enum SystemLanguage
	{
		English,
		French,
		German,
		Japanese,
		Korean,
		Polish,
		Spanish
	}

	public static class Application
	{
		internal static string levelToLoad;

		public static string loadedLevelName { get; internal set; }

		public static bool isLoadingLevel { get { return levelToLoad != null; } }

		/// <summary>
		/// False while the host runs frames in edit mode.
		/// </summary>
		public static bool isPlaying { get; set; } = true;

		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static SystemLanguage systemLanguage = SystemLanguage.English;

		public static int targetFrameRate = -1;

		/// <summary>
		/// The named scene replaces this one at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}

		public static void OpenURL(string url)
		{
			Engine.urlOpened(url);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	/// <summary>
	/// Settings kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}
	}

	public enum KeyCode
	{
		None,
		Escape,
		U,
		JoystickButton0,
		JoystickButton1,
		JoystickButton2,
		JoystickButton3,
		JoystickButton4,
		JoystickButton5,
		JoystickButton6,
		JoystickButton7,
		JoystickButton8,
		JoystickButton9,
		JoystickButton10,
		JoystickButton11,
		JoystickButton12,
		JoystickButton13,
		JoystickButton14,
		JoystickButton15
	}

	/// <summary>
	/// What the device reports. The host sets keys, the mouse and axes between frames; the Down
	/// and Up forms are true for the one frame in which the state changed.
	/// </summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), wasHeld = new HashSet<KeyCode>(), heldNow = new HashSet<KeyCode>();
		static bool mouseNow, mouseHeld, mouseWasHeld;
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition;

		public static void SetKey(KeyCode key, bool down)
		{
			if (down)
			{
				heldNow.Add(key);
			}
			else
			{
				heldNow.Remove(key);
			}
		}

		public static void SetMouseButton(bool down)
		{
			mouseNow = down;
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		internal static void BeginFrame()
		{
			wasHeld.Clear();
			wasHeld.UnionWith(held);
			held.Clear();
			held.UnionWith(heldNow);
			mouseWasHeld = mouseHeld;
			mouseHeld = mouseNow;
		}

		internal static void Reset()
		{
			held.Clear();
			wasHeld.Clear();
			heldNow.Clear();
			axes.Clear();
			mouseNow = mouseHeld = mouseWasHeld = false;
		}

		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !wasHeld.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !held.Contains(key) && wasHeld.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseHeld && !mouseWasHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !mouseHeld && mouseWasHeld; }

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static float GetAxisRaw(string axisName)
		{
			float value = GetAxis(axisName);
			return value > 0f ? 1f : value < 0f ? -1f : 0f;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.log(message == null ? "Null" : message.ToString());
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>
		/// From min up to max, max left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}
}
