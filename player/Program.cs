/*
 * Builds the menu into the engine and runs one frame, then turns each input line into held mouse
 * or key input and a run of frames. After a command, one more frame runs only if the command ended
 * in a level load, so the new scene has started and drawn before anything is printed. Show reports
 * what happened, then empties the played and printed records, so each report covers only its own
 * command. A failing command is reported and the loop goes on. End of input, quit or a quit
 * request saves PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Runs the game from its menu scene, one command a line from standard input, and prints after
/// each command the scene, what its last frame drew, what played and what was logged.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadLevel(1);
		Engine.Frame();
		Show("start");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			// RemoveEmptyEntries lets words be split by several spaces.
			string[] p = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// quit is checked before Run, so it gets no report and leads straight to
			// PlayerPrefs.Save.
			if (p[0] == "quit") break;
			try
			{
				Run(p);
				if (Engine.LevelLoaded && !Engine.QuitRequested) Engine.Frame();
			}
			catch (Exception e)
			{
				// A bad number, a missing word or an unknown object lands here, shown by exception
				// type name; Show still follows, so the records of any frames that did run are
				// reported and cleared.
				Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
			}
			Show(line.Trim());
		}
		PlayerPrefs.Save();
	}

	static void Run(string[] p)
	{
		switch (p[0])
		{
			case "click":
				// click holds the button for one frame and releases it on the next, so the press
				// and its release fall in separate frames.
				Engine.MousePosition = Point(p);
				Engine.MouseHeld = true;
				Engine.Frame();
				Engine.MouseHeld = false;
				Engine.Frame();
				break;
			case "press":
				Engine.MousePosition = Point(p);
				Engine.MouseHeld = true;
				// press leaves the button held after its N frames (1 by default) until a release
				// command.
				Frames(p.Length > 3 ? int.Parse(p[3]) : 1);
				break;
			case "release":
				Engine.MouseHeld = false;
				Engine.Frame();
				break;
			case "key":
				// Key names are matched ignoring case; an unknown name throws ArgumentException.
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), p[1], true);
				Engine.Keys.Add(key);
				Frames(p.Length > 2 ? int.Parse(p[2]) : 1);
				Engine.Keys.Remove(key);
				break;
			case "wait":
				Frames(int.Parse(p[1]));
				break;
			case "enter":
			case "exit":
				Trigger(p[1], p[2], p[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit");
				Engine.Frame();
				break;
			case "hit":
				Hit(p[1], p[2]);
				Engine.Frame();
				break;
			default:
				throw new ArgumentException("commands: click X Y, press X Y [N], release, key K [N], wait N, enter A B, exit A B, hit A B, quit");
		}
	}

	/// B's collider enters or leaves A's trigger: both hear of it, as physics tells them.
	public static void Trigger(string trigger, string other, string message)
	{
		GameObject a = Find(trigger), b = Find(other);
		Collider zone = a.GetComponent<Collider>();
		// Nothing is sent when A has no collider or its first collider is not a trigger;
		// GetComponent returns the first Collider of any kind, a WheelCollider included.
		if (zone == null || !zone.isTrigger) return;
		a.SendMessage(message, b.GetComponent<Collider>());
		b.SendMessage(message, zone);
	}

	/// A collides with B: both hear of it.
	public static void Hit(string a, string b)
	{
		GameObject one = Find(a), other = Find(b);
		one.SendMessage("OnCollisionEnter", new Collision(other));
		other.SendMessage("OnCollisionEnter", new Collision(one));
	}

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) throw new ArgumentException("no active object " + name);
		return go;
	}

	/// X, Y as fractions of the screen from the top left, in pixels from the bottom left.
	static Vector3 Point(string[] p)
	{
		// On an 800 by 600 screen, "click 0.5 0.25" gives (400, 450): y is flipped because the
		// mouse origin is at the bottom.
		return new Vector3(Number(p[1]) * Screen.width, (1 - Number(p[2])) * Screen.height, 0);
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Frames(int n)
	{
		// Stops early once a frame asks to quit.
		for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Frame();
	}

	static void Show(string command)
	{
		Console.WriteLine("> " + command);
		Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + ", time "
			+ Time.time.ToString("0.00", CultureInfo.InvariantCulture) + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
		foreach (Drawn d in Engine.Drawn) Console.WriteLine("  " + d);
		foreach (GameObject go in Engine.Objects)
		{
			if (go.activeInHierarchy && go.renderer != null) Console.WriteLine("  object " + go.name + " " + go.renderer.material.color);
			WheelCollider wheel = go.GetComponent<WheelCollider>();
			if (wheel != null) Console.WriteLine("  wheel " + go.name + " motorTorque " + wheel.motorTorque + ", brakeTorque " + wheel.brakeTorque + ", steerAngle " + wheel.steerAngle);
		}
		if (Engine.Played.Count > 0) Console.WriteLine("played: " + string.Join(", ", Engine.Played));
		// Repeated log lines are folded in first-seen order with a count: a, b, a prints "log: a
		// (x2)" and then "log: b".
		List<string> seen = new List<string>();
		foreach (string s in Engine.Printed)
			if (!seen.Contains(s)) seen.Add(s);
		foreach (string s in seen)
		{
			int n = Engine.Printed.FindAll(x => x == s).Count;
			Console.WriteLine("log: " + s + (n > 1 ? " (x" + n + ")" : ""));
		}
		Engine.Played.Clear();
		Engine.Printed.Clear();
	}
}
