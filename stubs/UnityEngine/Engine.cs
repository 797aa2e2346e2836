// Stand-in for the Unity engine: the host's side of it. The host (player/ or a test) builds the
// scenes, sets the input for a frame, runs frames and reads what each frame drew, played and logged.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// What one GUI call drew: kind is texture, label or button; name is the texture name, the
	/// label text or the button's style name.
	public struct Drawn
	{
		public string kind, name;
		public Rect rect;

		public override string ToString() { return kind + " " + name + " " + rect; }
	}

	public static class Engine
	{
		class Pending { public MonoBehaviour target; public string method; public float due, rate; }

		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Pending> invokes = new List<Pending>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// Builds scene n into the empty scene and returns its name.
		public static Func<int, string> SceneBuilder;

		public static readonly List<Drawn> Drawn = new List<Drawn>();
		public static readonly List<string> Played = new List<string>();
		public static readonly List<string> Printed = new List<string>();

		/// Input of the next frames: keys held, mouse button 0 and its position (pixels, origin
		/// bottom left), touches.
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		public static bool MouseHeld;
		public static Vector3 MousePosition;
		public static Touch[] Touches = new Touch[0];

		internal static readonly HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();
		internal static bool lastMouseHeld;
		internal static int pendingLevel = -1;
		internal static float unscaledTime;

		public static bool QuitRequested { get; internal set; }

		/// True from a level load until the next frame starts: the new scene has not run yet.
		public static bool LevelLoaded { get; private set; }

		/// The objects of the scene, for the host to show.
		public static IEnumerable<GameObject> Objects { get { return scene.ToArray(); } }

		/// Empties the scene and puts time, input, audio and the records back as at start.
		public static void Reset()
		{
			scene.Clear();
			invokes.Clear();
			Drawn.Clear();
			Played.Clear();
			Printed.Clear();
			Keys.Clear();
			lastKeys.Clear();
			MouseHeld = lastMouseHeld = false;
			Touches = new Touch[0];
			pendingLevel = -1;
			QuitRequested = false;
			Time.time = Time.deltaTime = unscaledTime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
		}

		/// Removes the scene's objects and has the SceneBuilder build scene n.
		public static void LoadLevel(int n)
		{
			scene.Clear();
			invokes.Clear();
			pendingLevel = -1;
			Application.loadedLevel = n;
			Application.loadedLevelName = SceneBuilder(n);
			LevelLoaded = true;
		}

		/// One frame: Start, Update, due invokes, LateUpdate and OnGUI, then a pending level load.
		public static void Frame()
		{
			LevelLoaded = false;
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			unscaledTime += 0.02f;
			Drawn.Clear();
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Running())
				if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
			Each("Update");
			if (Time.timeScale > 0)
			{
				foreach (Pending p in invokes.ToArray())
				{
					if (p.due > Time.time) continue;
					if (p.rate < 0) invokes.Remove(p); else p.due += p.rate;
					Call(p.target, p.method);
				}
			}
			Each("LateUpdate");
			Each("OnGUI");
			lastKeys.Clear();
			lastKeys.UnionWith(Keys);
			lastMouseHeld = MouseHeld;
			if (pendingLevel >= 0) LoadLevel(pendingLevel);
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour b in Running())
				if (b.started && Runs(b)) Call(b, method);
		}

		static bool Runs(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour && Runs((MonoBehaviour)c)) list.Add((MonoBehaviour)c);
			return list;
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float delay, float rate)
		{
			invokes.Add(new Pending { target = target, method = method, due = Time.time + delay, rate = rate });
		}

		/// Calls a method of a component by name, private or public, with no argument or one.
		internal static void Call(Component target, string method, object value = null)
		{
			Type type = target.GetType();
			string key = type.FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
					foreach (MethodInfo c in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (c.Name == method && c.GetParameters().Length <= 1) { m = c; break; }
				methods[key] = m;
			}
			if (m == null) return;
			try
			{
				m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}
}
