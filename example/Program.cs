using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's part: starts the game at "room", runs its frames and feeds the commands
/// typed on standard input, one a line, printing what a player would see and hear.
/// </summary>
public static class Program
{
	const float Frame = 1f / 60f;
	static bool loaded;

	public static int Main(string[] args)
	{
		if (args.Length > 0 && !Store(args[0]))
		{
			Console.WriteLine("stores: GooglePlay, Amazon, iPhone");
			return 1;
		}
		Start(Console.WriteLine);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0)
			{
				continue;
			}
			if (Run(line))
			{
				// A scene loaded at the end of the last frame shows after its first frame.
				if (loaded)
				{
					Frames(1);
				}
				loaded = false;
				Console.WriteLine(Status());
			}
			else
			{
				Console.WriteLine("can't read: " + line);
			}
		}
		return 0;
	}

	/// <summary>
	/// The build to start: GooglePlay or Amazon on Android, or iPhone; false for another name.
	/// </summary>
	public static bool Store(string store)
	{
		if (store == "iPhone")
		{
			Application.platform = RuntimePlatform.IPhonePlayer;
			return true;
		}
		if (Array.IndexOf(Enum.GetNames(typeof(PlatformSettings.AndroidPlatforms)), store) < 0)
		{
			return false;
		}
		Application.platform = RuntimePlatform.Android;
		Scenes.androidPlatform = (PlatformSettings.AndroidPlatforms)Enum.Parse(typeof(PlatformSettings.AndroidPlatforms), store);
		return true;
	}

	/// <summary>
	/// Builds the first scene and runs its first frame; what happens is told to the output.
	/// </summary>
	public static void Start(Action<string> output)
	{
		Engine.sceneBuilder = scene =>
		{
			output("scene: " + scene);
			Scenes.Build(scene);
			loaded = true;
		};
		Engine.log = text => output("log: " + text);
		Engine.clipPlayed = clip => output("sound: " + (clip == null ? "none" : clip.name));
		Engine.urlOpened = url => output("open: " + url);
		Engine.Load("room");
		Frames(1);
		output(Status());
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
		{
			Engine.RunFrame(Frame);
		}
	}

	/// <summary>
	/// Runs one command; false when the line can't be read.
	/// </summary>
	public static bool Run(string line)
	{
		string[] words = line.Trim().Split(new char[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
		float h, v, seconds;
		KeyCode key;
		switch (words[0])
		{
			case "tap":
				return Tap(rest);
			case "swipe":
				return Swipe(rest);
			case "press":
				if (!Enum.TryParse(rest, out key) || int.TryParse(rest, out int _))
				{
					return false;
				}
				// A gamepad button connects the pad.
				if (key.ToString().StartsWith("JoystickButton"))
				{
					Moga_Input.controllersConnected = 1;
				}
				Input.SetKey(key, true);
				Frames(1);
				Input.SetKey(key, false);
				Frames(2);
				return true;
			case "stick":
				string[] axes = rest.Split(' ');
				if (axes.Length != 2 || !float.TryParse(axes[0], NumberStyles.Float, CultureInfo.InvariantCulture, out h) || !float.TryParse(axes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out v))
				{
					return false;
				}
				Moga_Input.controllersConnected = 1;
				Input.SetAxis("Horizontal", h);
				Input.SetAxis("Vertical", v);
				Frames(1);
				return true;
			case "away":
				Engine.SendToAll("OnApplicationPause", true);
				Engine.SendToAll("OnApplicationFocus", false);
				Frames(1);
				return true;
			case "back":
				Engine.SendToAll("OnApplicationPause", false);
				Engine.SendToAll("OnApplicationFocus", true);
				Frames(1);
				return true;
			case "wait":
				if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0f)
				{
					return false;
				}
				Frames((int)Math.Round(seconds / Frame));
				return true;
		}
		return false;
	}

	/// <summary>
	/// Finger down and up over the named object, through the camera that shows it; OnClick goes
	/// to the object under the finger. With no name, the tap is in the middle of the screen.
	/// </summary>
	static bool Tap(string name)
	{
		Vector3 point = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		Camera camera = null;
		if (name.Length > 0)
		{
			GameObject target = GameObject.Find(name);
			if (target == null)
			{
				return false;
			}
			foreach (Camera candidate in (Camera[])UnityEngine.Object.FindObjectsOfType(typeof(Camera)))
			{
				Vector3? seen = OnScreen(candidate, target.transform.position);
				if (seen != null && (camera == null || Hits(candidate, seen.Value, target)))
				{
					camera = candidate;
					point = seen.Value;
				}
			}
			if (camera == null)
			{
				return false;
			}
		}
		Input.mousePosition = point;
		Input.SetMouseButton(true);
		Frames(2);
		Input.SetMouseButton(false);
		RaycastHit hit;
		if (camera != null && Physics.Raycast(camera.ScreenPointToRay(point), out hit))
		{
			hit.collider.gameObject.SendMessage("OnClick");
		}
		Frames(1);
		return true;
	}

	static bool Hits(Camera camera, Vector3 point, GameObject target)
	{
		RaycastHit hit;
		return Physics.Raycast(camera.ScreenPointToRay(point), out hit) && hit.collider.gameObject == target;
	}

	/// <summary>
	/// Where the camera shows a point, in pixels, or null when it is not on the screen.
	/// </summary>
	static Vector3? OnScreen(Camera camera, Vector3 world)
	{
		Vector3 local = Quaternion.Inverse(camera.transform.rotation) * (world - camera.transform.position);
		if (local.z <= 0f)
		{
			return null;
		}
		float halfHeight = camera.orthographic ? camera.orthographicSize : local.z * (float)Math.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad);
		float x = (local.x / (halfHeight * camera.aspect) + 1f) / 2f, y = (local.y / halfHeight + 1f) / 2f;
		if (x < 0f || x > 1f || y < 0f || y > 1f)
		{
			return null;
		}
		return new Vector3(x * Screen.width, y * Screen.height, 0f);
	}

	/// <summary>
	/// A press in the middle of the screen, dragged a fifth of its height the given way over two
	/// frames, held two more, then let go.
	/// </summary>
	static bool Swipe(string way)
	{
		Dictionary<string, Vector3> ways = new Dictionary<string, Vector3> { { "up", Vector3.up }, { "down", Vector3.down }, { "left", Vector3.left }, { "right", Vector3.right } };
		Vector3 direction;
		if (!ways.TryGetValue(way, out direction))
		{
			return false;
		}
		Vector3 start = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		Input.mousePosition = start;
		Input.SetMouseButton(true);
		Frames(1);
		Input.mousePosition = start + direction * (Screen.height / 5f);
		Frames(3);
		Input.SetMouseButton(false);
		Frames(1);
		return true;
	}

	/// <summary>
	/// The scene, where the player is, the texts that show, what shows without text by its
	/// material's name, and the looping music that plays.
	/// </summary>
	public static string Status()
	{
		List<string> parts = new List<string> { "[" + Application.loadedLevelName + "]" };
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		parts.Add("player " + (player == null ? "none" : player.transform.position.ToString()));
		foreach (TextMesh text in (TextMesh[])UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)))
		{
			if (text.text.Length > 0)
			{
				parts.Add(text.text.Replace("\n", " "));
			}
		}
		foreach (GUIText text in (GUIText[])UnityEngine.Object.FindObjectsOfType(typeof(GUIText)))
		{
			if (text.enabled && text.text.Length > 0)
			{
				parts.Add(text.text.Replace("\n", " "));
			}
		}
		foreach (Renderer shown in (Renderer[])UnityEngine.Object.FindObjectsOfType(typeof(Renderer)))
		{
			string material = shown.sharedMaterials.Length > 0 ? shown.sharedMaterials[0].name : shown.material.name;
			if (shown.enabled && shown.GetComponent<TextMesh>() == null && material.Length > 0)
			{
				parts.Add(material);
			}
		}
		foreach (AudioSource music in (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)))
		{
			if (music.enabled && music.loop && music.clip != null)
			{
				parts.Add("music: " + music.clip.name + (music.volume == 0f ? " (silent)" : string.Empty));
			}
		}
		return string.Join(" | ", parts);
	}
}
