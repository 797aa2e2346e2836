// Stand-in for the Unity engine: IMGUI, audio, animation, rendering state and the physics
// components. Physics is not simulated: the host delivers trigger and collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	/// Immediate-mode GUI: draws are recorded for the host; a button takes the mouse press of this
	/// frame inside its rect (origin top left), and the first button that takes it uses it up.
	public static class GUI
	{
		static bool clickUsed;

		public static Color color = Color.white;
		public static int depth;
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		internal static void BeginFrame()
		{
			clickUsed = false;
			color = Color.white;
			matrix = Matrix4x4.identity;
		}

		static void Record(string kind, string name, Rect rect)
		{
			Engine.Drawn.Add(new Drawn { kind = kind, name = name, rect = rect });
		}

		public static void DrawTexture(Rect rect, Texture image) { Record("texture", image == null ? "(none)" : image.name, rect); }

		public static void Label(Rect rect, string text, GUIStyle style) { Record("label", text, rect); }

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			Record("button", style == null ? text : style.name, rect);
			Vector3 m = Input.mousePosition;
			if (clickUsed || !Input.GetMouseButtonDown(0) || !rect.Contains(new Vector2(m.x, Screen.height - m.y))) return false;
			clickUsed = true;
			return true;
		}
	}

	public static class GUIUtility
	{
		/// Turns GUI.matrix by angle degrees about the pivot (GUI coordinates).
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			float c = (float)Math.Cos(angle * Math.PI / 180), s = (float)Math.Sin(angle * Math.PI / 180);
			Matrix4x4 turn = Matrix4x4.identity, to = Matrix4x4.identity, back = Matrix4x4.identity;
			turn.m[0] = c; turn.m[1] = -s; turn.m[4] = s; turn.m[5] = c;
			to.m[3] = pivot.x; to.m[7] = pivot.y;
			back.m[3] = -pivot.x; back.m[7] = -pivot.y;
			GUI.matrix = to * turn * back * GUI.matrix;
		}
	}

	/// A screen-space image whose rect, in fractions of the screen from the bottom left, is its
	/// hit area.
	public class GUITexture : Behaviour
	{
		internal Rect screenRect;

		public Rect GetScreenRect()
		{
			return new Rect(screenRect.x * Screen.width, screenRect.y * Screen.height, screenRect.width * Screen.width, screenRect.height * Screen.height);
		}

		public bool HitTest(Vector3 point) { return gameObject.activeInHierarchy && GetScreenRect().Contains(point); }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }

		internal AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// Plays nothing aloud: what would be heard is recorded by clip name for the host.
	public class AudioSource : Behaviour
	{
		float playedAt = float.NegativeInfinity;

		public AudioClip clip;
		public bool mute;
		public float pitch = 1;

		public bool isPlaying { get { return clip != null && Engine.unscaledTime < playedAt + clip.length; } }

		public void Play()
		{
			if (clip == null) return;
			playedAt = Engine.unscaledTime;
			Heard(clip);
		}

		public void PlayOneShot(AudioClip shot) { if (shot != null) Heard(shot); }

		void Heard(AudioClip c)
		{
			if (!mute && AudioListener.volume > 0) Engine.Played.Add(c.name);
		}
	}

	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string clip, PlayMode mode) { playing = clip; return true; }
		public void CrossFade(string clip, float fadeLength, PlayMode mode) { playing = clip; }
		public bool IsPlaying(string clip) { return playing == clip; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Color color = Color.white;

		public Material() { }

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			foreach (KeyValuePair<string, Vector2> kv in source.offsets) offsets[kv.Key] = kv.Value;
		}

		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }
		public Vector2 GetTextureOffset(string property) { Vector2 v; offsets.TryGetValue(property, out v); return v; }
	}

	public class Renderer : Component
	{
		Material shared = new Material();
		bool own;

		/// The renderer's own material, copied from the shared one on first use.
		public Material material
		{
			get
			{
				if (!own) { shared = new Material(shared); own = true; }
				return shared;
			}
			set { shared = value; own = true; }
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider { }

	public class CapsuleCollider : Collider { }

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, radius = 0.5f, rpm;
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
	}

	public class HingeJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; private set; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		/// The nearest active collider ahead on the ray whose object's position lies within half a
		/// unit of it.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = float.MaxValue;
			foreach (GameObject go in Engine.scene)
			{
				Collider c = go.GetComponent<Collider>();
				if (c == null || !go.activeInHierarchy) continue;
				Vector3 p = go.transform.position;
				float t = Vector3.Dot(p - origin, d);
				if (t <= 0 || t >= best || Vector3.Distance(p, origin + d * t) > 0.5f) continue;
				best = t;
				hit.collider = c;
				hit.point = origin + d * t;
			}
			return hit.collider != null;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public float fillAmount = 1;
	}
}
