// Stand-in for the Unity engine: scene objects, components, behaviours and transforms.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name = "";

		public virtual string name { get { return _name; } set { _name = value; } }

		/// Copies a GameObject with its children and components into the scene; Awake runs on the copies.
		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject;
			// Only GameObjects are copied here; Unity also instantiates a lone component.
			if (source == null) throw new ArgumentException("Instantiate copies GameObjects only");
			GameObject copy = Copy(source, null);
			copy.name = source.name + "(Clone)";
			copy.Wake();
			return copy;
		}

		static GameObject Copy(GameObject source, Transform parent)
		{
			GameObject go = new GameObject(source.name, true);
			go.tag = source.tag;
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				// Field values are copied as they stand, so a copy's references into the original
				// hierarchy still point at the original, where Unity repoints them at the copies.
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(n, f.GetValue(c));
				go.Attach(n);
			}
			foreach (Transform child in source.transform.children) Copy(child.gameObject, go.transform);
			go.activeSelf = source.activeSelf;
			return go;
		}

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		/// A new GameObject joins the scene.
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (inScene) Engine.scene.Add(this);
		}

		public bool activeSelf { get { return active; } internal set { active = value; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			// Only Awake is sent here; Unity also calls OnEnable and OnDisable when activation
			// changes.
			if (activeInHierarchy) Wake();
		}

		/// Awake for every component not yet woken, here and in active children.
		internal void Wake()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray())
				if (!c.awoken) { c.awoken = true; Engine.Call(c, "Awake"); }
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			// As the engine's serializer does, public GUIStyle fields start as new styles.
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null) f.SetValue(c, new GUIStyle());
			Attach(c);
			if (activeInHierarchy) { c.awoken = true; Engine.Call(c, "Awake"); }
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (c.GetType().Name == type) return c;
			return null;
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// Calls the named method on every MonoBehaviour of this object that has it.
		public void SendMessage(string method, object value)
		{
			// A method that no component has is skipped silently; Unity's default SendMessage logs
			// an error when nothing receives it.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Engine.Call(c, method, value);
		}

		/// The first active object in the scene with this name, or null.
		public static GameObject Find(string name)
		{
			// Matches the whole name only; Unity's GameObject.Find also takes a path with slashes.
			foreach (GameObject go in Engine.scene)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }

		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public void SendMessage(string method, object value) { gameObject.SendMessage(method, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// Calls the named method after delay seconds of game time.
		public void Invoke(string method, float delay) { Engine.AddInvoke(this, method, delay, -1); }

		public void InvokeRepeating(string method, float delay, float rate) { Engine.AddInvoke(this, method, delay, rate); }

		public static void print(object message) { Debug.Log(message); }
	}

	/// Position and rotation kept relative to the parent, as in the engine (no scale).
	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition; }
			set { localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position); }
		}

		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform FindChild(string name)
		{
			foreach (Transform c in children) if (c.gameObject.name == name) return c;
			return null;
		}

		public void Translate(Vector3 v) { position = position + rotation * v; }
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public Vector3 TransformDirection(Vector3 v) { return rotation * v; }
		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 point)
		{
			Vector3 d = point - position;
			if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d);
		}
	}
}
