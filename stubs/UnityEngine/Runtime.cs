// Stand-in for the Unity engine: time, input, screen, application, saved preferences, resources
// and the console.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		None, Escape, Space, Return, UpArrow, DownArrow, LeftArrow, RightArrow,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum PlayMode { StopSameLayer, StopAll }

	public enum RuntimePlatform { LinuxPlayer, Android }

	public class HideInInspector : Attribute { }

	public class AsyncOperation { }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// Game time: each frame lasts 0.02 s times timeScale.
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float timeScale { get; set; } = 1;
	}

	/// Reads the input that the host set for this frame.
	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.Keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Engine.Keys.Contains(key) && !Engine.lastKeys.Contains(key); }
		public static Vector3 mousePosition { get { return Engine.MousePosition; } }
		public static bool GetMouseButton(int button) { return button == 0 && Engine.MouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.MouseHeld && !Engine.lastMouseHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !Engine.MouseHeld && Engine.lastMouseHeld; }
		public static Touch[] touches { get { return Engine.Touches; } }
		public static int touchCount { get { return Engine.Touches.Length; } }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		/// The scene's objects go at the end of this frame, when the host builds scene n.
		public static void LoadLevel(int n) { Engine.pendingLevel = n; }

		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.QuitRequested = true;
		}

		/// There is no browser here: the address is printed.
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		/// There is no renderer: the file is a blank image.
		public static void CaptureScreenshot(string file, int superSize)
		{
			File.WriteAllBytes(file, Convert.FromBase64String(
				"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
		}
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("Handheld vibrated"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Printed.Add(message == null ? "Null" : message.ToString()); }

		/// Lines are drawn only in the editor's scene view: nothing here.
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	/// Saved preferences, kept in memory, read at first use from PlayerPrefs.txt in the working
	/// folder and written there by Save.
	public static class PlayerPrefs
	{
		const string File_ = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(File_))
					foreach (string line in File.ReadAllLines(File_))
					{
						string[] p = line.Split('\t');
						if (p.Length == 3) values[p[0]] = p[1] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
					}
				return values;
			}
		}

		public static int GetInt(string key) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void DeleteAll() { values = new Dictionary<string, object>(); }

		public static void Save()
		{
			File.WriteAllLines(File_, Values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "int" : "string") + "\t" + kv.Value));
		}
	}

	/// Loads from the folder Resources/ beside the built program: textures from .png, sounds from
	/// .wav and GameObjects from .prefab files; a missing file gives null.
	public static class Resources
	{
		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (typeof(Texture).IsAssignableFrom(type))
				return File.Exists(file + ".png") ? new Texture2D(1, 1) { name = name } : null;
			if (type == typeof(AudioClip))
				return File.Exists(file + ".wav") ? new AudioClip(name, WavLength(File.ReadAllBytes(file + ".wav"))) : null;
			if (type == typeof(GameObject))
				return File.Exists(file + ".prefab") ? Prefab(name, File.ReadAllLines(file + ".prefab")) : null;
			return null;
		}

		/// Seconds of sound: the data chunk's size over the format's bytes per second.
		static float WavLength(byte[] wav)
		{
			int byteRate = 0;
			for (int at = 12; at + 8 <= wav.Length; )
			{
				string id = System.Text.Encoding.ASCII.GetString(wav, at, 4);
				int size = BitConverter.ToInt32(wav, at + 4);
				if (id == "fmt ") byteRate = BitConverter.ToInt32(wav, at + 16);
				if (id == "data") return byteRate == 0 ? 0 : (float)size / byteRate;
				at += 8 + size + (size & 1);
			}
			return 0;
		}

		/// The stand-in's prefab format: after the first line, one child a line, its name and its
		/// screen rect (x, y, width, height) as fractions of the screen from the bottom left. Each
		/// child is a GUITexture; the GameObject is not in the scene.
		static GameObject Prefab(string name, string[] lines)
		{
			GameObject root = new GameObject(name, false);
			foreach (string line in lines.Skip(1))
			{
				string[] p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (p.Length < 5) continue;
				float[] r = p.Skip(p.Length - 4).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
				GameObject child = new GameObject(string.Join(" ", p.Take(p.Length - 4)), false);
				child.transform.parent = root.transform;
				child.AddComponent<GUITexture>().screenRect = new Rect(r[0], r[1], r[2], r[3]);
			}
			return root;
		}
	}
}
