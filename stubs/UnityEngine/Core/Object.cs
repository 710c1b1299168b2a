// Stand-in for Unity's UnityEngine.Object (engine not available here): names, Unity's null rules for destroyed
// objects, Instantiate (deep copy of a hierarchy), Destroy at the end of the frame, DontDestroyOnLoad.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Only two of Unity's HideFlags values exist here, with Unity's numbers; Unity also has None,
	/// HideInInspector, DontSave and the other flags.
	/// </summary>
	public enum HideFlags
	{
		HideInHierarchy = 1, HideAndDontSave = 61
	}

	public class Object
	{
		internal string m_name = "";
		internal bool m_destroyed;
		static int s_nextId = 1;
		readonly int m_id = s_nextId++;

		public HideFlags hideFlags { get; set; }

		public string name
		{
			get
			{
				Component c = this as Component;
				if (c != null) return (object)c.m_go != null ? c.m_go.m_name : "";
				return m_name;
			}
			set
			{
				Component c = this as Component;
				if (c != null) { if ((object)c.m_go != null) c.m_go.m_name = value ?? ""; }
				else m_name = value ?? "";
			}
		}

		public int GetInstanceID() { return m_id; }

		// Stand-ins override this to drop their registrations when the engine destroys them.
		internal virtual void OnDestroyedByEngine() { }

		internal static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && m_destroyed); }
		public override int GetHashCode() { return m_id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.Instantiate(original, false, Vector3.zero, Quaternion.identity);
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Instantiate(original, true, position, rotation);
		}

		public static void Destroy(Object obj) { Engine.QueueDestroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
		/// <summary>
		/// allowDestroyingAssets is ignored here, so this acts like the one-argument overload;
		/// Unity refuses to destroy an asset unless that argument is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNull(target)) return;
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component) go = ((Component)target).m_go;
			if ((object)go == null) return;
			// applies to the whole root object
			go.transform.root.gameObject.m_dontDestroy = true;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { componentMenu = menuName; }
		public AddComponentMenu(string menuName, int order) { componentMenu = menuName; componentOrder = order; }
		public string componentMenu { get; private set; }
		public int componentOrder { get; private set; }
	}
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}
}
