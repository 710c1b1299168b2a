// Stand-in for Unity's UnityEngine.GameObject (engine not available here): name, tag, active state, components,
// Find by name or path (active objects only), tag searches, SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
	public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal Transform m_transform;
		internal bool m_activeSelf = true;
		internal bool m_dontDestroy;
		internal bool m_placeholder;     // blank object made by Transform.Find or a field fill
		internal bool m_template;        // part of a registered prefab template: hidden, never runs
		string m_tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			m_name = name ?? "";
			m_template = Engine.BuildingTemplate;
			m_transform = new Transform();
			m_transform.m_go = this;
			m_components.Add(m_transform);
			Engine.RegisterObject(this);
		}
		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }
		/// <summary>
		/// Any value is kept here, unlike Unity, which only accepts layers 0 to 31.
		/// </summary>
		public int layer { get; set; }
		public bool CompareTag(string t) { return m_tag == t; }

		public bool activeSelf { get { return m_activeSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				for (GameObject g = this; (object)g != null; g = g.m_transform.m_parent == null ? null : g.m_transform.m_parent.m_go)
					if (!g.m_activeSelf || g.m_template || g.m_destroyed) return false;
				return true;
			}
		}
		// obsolete Unity property: reads as activeInHierarchy, sets like SetActive
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (m_destroyed || m_activeSelf == value) return;
			bool was = activeInHierarchy;
			m_activeSelf = value;
			Engine.ActiveChanged(this, was);
		}

		// obsolete Unity API: sets the state of this object and of every child below it
		public void SetActiveRecursively(bool state)
		{
			if (m_destroyed) return;
			bool was = activeInHierarchy;
			SetSelfRecursive(this, state);
			Engine.ActiveChanged(this, was);
		}
		static void SetSelfRecursive(GameObject g, bool state)
		{
			g.m_activeSelf = state;
			foreach (Transform c in g.m_transform.m_children) SetSelfRecursive(c.m_go, state);
		}

		// components
		public T AddComponent<T>() where T : Component { return (T)Engine.AddComponent(this, typeof(T), null, true); }
		public Component AddComponent(Type componentType) { return Engine.AddComponent(this, componentType, null, true); }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			Component c = FindOwn(type);
			if ((object)c == null && m_placeholder) c = Engine.PlaceholderComponent(this, type);
			return c;
		}
		internal Component FindOwn(Type type)
		{
			foreach (Component c in m_components)
				if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T[] GetComponents<T>()
		{
			List<T> l = new List<T>();
			foreach (Component c in m_components)
				if (!c.m_destroyed && c is T t) l.Add(t);
			return l.ToArray();
		}
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			Component c = FindInChildren(this, typeof(T), includeInactive);
			if ((object)c == null && m_placeholder) c = Engine.PlaceholderComponent(this, typeof(T));
			return (T)(object)c;
		}
		static Component FindInChildren(GameObject g, Type type, bool includeInactive)
		{
			if (!includeInactive && !g.activeInHierarchy) return null;
			Component c = g.FindOwn(type);
			if ((object)c != null) return c;
			foreach (Transform t in g.m_transform.m_children)
			{
				c = FindInChildren(t.m_go, type, includeInactive);
				if ((object)c != null) return c;
			}
			return null;
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> l = new List<T>();
			CollectInChildren(this, includeInactive, l);
			return l.ToArray();
		}
		static void CollectInChildren<T>(GameObject g, bool includeInactive, List<T> l)
		{
			if (!includeInactive && !g.activeInHierarchy) return;
			foreach (Component c in g.m_components)
				if (!c.m_destroyed && c is T t) l.Add(t);
			foreach (Transform t in g.m_transform.m_children) CollectInChildren(t.m_go, includeInactive, l);
		}
		/// <summary>
		/// Walks up from this object through every parent, inactive ones included, whereas Unity's
		/// overload without includeInactive only returns components found on active objects.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = m_transform; t != null; t = t.m_parent)
			{
				Component c = t.m_go.FindOwn(typeof(T));
				if ((object)c != null) return (T)(object)c;
			}
			return default(T);
		}

		// messages
		public void SendMessage(string methodName, SendMessageOptions options) { Engine.SendMessage(this, methodName, null, false, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Engine.SendMessage(this, methodName, value, true, options); }

		// searches (active objects only; templates are never active)
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			bool rooted = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			string last = parts[parts.Length - 1];
			foreach (GameObject g in Engine.LiveObjects())
			{
				if (g.m_name != last || !g.activeInHierarchy) continue;
				Transform t = g.m_transform;
				bool ok = true;
				for (int i = parts.Length - 2; i >= 0 && ok; i--)
				{
					t = t.m_parent;
					ok = t != null && t.m_go.m_name == parts[i];
				}
				if (ok && rooted && t.m_parent != null) ok = false;
				if (ok) return g;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		/// <summary>
		/// The tag is only compared as a string, so a tag that is not defined gives null here (and
		/// an empty array below), unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject g in Engine.LiveObjects())
				if (g.m_tag == tag && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> l = new List<GameObject>();
			foreach (GameObject g in Engine.LiveObjects())
				if (g.m_tag == tag && g.activeInHierarchy) l.Add(g);
			return l.ToArray();
		}

		/// <summary>
		/// The mesh here is empty and no collider is added, unlike Unity, whose primitives get the
		/// built-in mesh and a matching collider.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject g = new GameObject(type.ToString());
			Mesh m = new Mesh();
			m.name = type.ToString();
			g.AddComponent<MeshFilter>().sharedMesh = m;
			g.AddComponent<MeshRenderer>();
			return g;
		}
	}
}
