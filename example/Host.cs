// The player's part, as the engine passes it on: taps on buttons, swipes, tilts, the back key and
// the passing of time.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// A number runs that many seconds at 60 frames a second; Object.Method taps a button, as an NGUI
	/// button message does; swipe-left, swipe-right; tilt-left, tilt-right, tilt-none; back.
	/// </summary>
	public static void Do(string command)
	{
		if (float.TryParse(command, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Engine.Run(seconds);
		else if (command == "swipe-left" || command == "swipe-right") Swipe(command == "swipe-left" ? -100 : 100);
		else if (command.StartsWith("tilt-")) Input.acceleration = new Vector3(command == "tilt-left" ? -0.5f : command == "tilt-right" ? 0.5f : 0, 0, 0);
		else if (command == "back") { Input.keysDown.Add(KeyCode.Escape); Engine.Frame(); }
		else Tap(command);
	}

	/// <summary>A touch that begins, moves and ends, a frame each.</summary>
	static void Swipe(float dx)
	{
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended })
		{
			Input.touches.Add(new Touch { phase = phase, position = new Vector2(phase == TouchPhase.Began ? 200 : 200 + dx, 300) });
			Engine.Frame();
		}
	}

	static void Tap(string command)
	{
		int dot = command.LastIndexOf('.');
		GameObject button = dot > 0 ? GameObject.Find(command.Substring(0, dot)) : null;
		if (button == null) { Debug.LogError("No button to tap: " + command); return; }
		try { button.SendMessage(command.Substring(dot + 1)); }
		catch (System.Exception e) { Debug.LogError(e.GetType().Name + ": " + e.Message + " in " + command); }
	}

	/// <summary>What the screen shows: the text of every active label, by object name.</summary>
	public static List<string> Labels()
	{
		List<string> labels = new List<string>();
		foreach (UILabel l in Object.FindObjectsOfType<UILabel>()) labels.Add(l.name + ": " + l.text);
		foreach (Text t in Object.FindObjectsOfType<Text>()) labels.Add(t.name + ": " + t.text);
		return labels;
	}
}
