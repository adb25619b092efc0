// Stand-in for the MOGA gamepad plug-in, a device that is not rebuilt. What no pad sends is
// answered from the engine's Input, as the plug-in does; the host connects a pad by setting
// controllersConnected.
using System.Collections.Generic;
using UnityEngine;

public static class Moga_Input
{
	public static int controllersConnected = 0;

	static readonly Dictionary<KeyCode, int> keyCodes = new Dictionary<KeyCode, int>();
	static readonly Dictionary<string, int> axisCodes = new Dictionary<string, int>();

	/// <summary>
	/// Records which pad code stands for the key.
	/// </summary>
	public static void RegisterInputKey(KeyCode key, int padCode)
	{
		keyCodes[key] = padCode;
	}

	public static void RegisterInputAxis(string axisName, int padAxis)
	{
		axisCodes[axisName] = padAxis;
	}

	public static Vector3 mousePosition { get { return Input.mousePosition; } }

	public static bool GetKeyDown(KeyCode key) { return Input.GetKeyDown(key); }
	public static bool GetKeyUp(KeyCode key) { return Input.GetKeyUp(key); }
	public static float GetAxis(string axisName) { return Input.GetAxis(axisName); }
	public static float GetAxisRaw(string axisName) { return Input.GetAxisRaw(axisName); }
	public static bool GetMouseButton(int button) { return Input.GetMouseButton(button); }
	public static bool GetMouseButtonDown(int button) { return Input.GetMouseButtonDown(button); }
	public static bool GetMouseButtonUp(int button) { return Input.GetMouseButtonUp(button); }
}
