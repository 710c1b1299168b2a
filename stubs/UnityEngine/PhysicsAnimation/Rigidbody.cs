// Stand-in for Unity's UnityEngine.Rigidbody and RigidbodyConstraints (engine not available here):
// a body that Physics.Simulate moves by its velocity (plus gravity) each fixed step; no rotation dynamics.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	/// <summary>
	/// Unlike Unity's Rigidbody, this stub has no mass, drag, angular velocity or force methods,
	/// and Physics.Simulate reads only the position freeze flags, never the rotation ones.
	/// </summary>
	public class Rigidbody : Component
	{
		internal static readonly List<Rigidbody> all = new List<Rigidbody>();

		Vector3 m_Velocity = Vector3.zero;
		bool m_UseGravity = true;
		bool m_IsKinematic;
		RigidbodyConstraints m_Constraints = RigidbodyConstraints.None;

		public Rigidbody()
		{
			all.Add(this);
		}

		public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
		public bool useGravity { get { return m_UseGravity; } set { m_UseGravity = value; } }
		public bool isKinematic { get { return m_IsKinematic; } set { m_IsKinematic = value; } }
		public RigidbodyConstraints constraints { get { return m_Constraints; } set { m_Constraints = value; } }

		internal bool IsLive
		{
			get
			{
				if (this == null) return false;
				GameObject go = gameObject;
				return go != null && go.activeInHierarchy;
			}
		}

		// Nearest live Rigidbody on t or one of its parents.
		internal static Rigidbody FindFor(Transform t)
		{
			for (; t != null; t = t.parent)
			{
				for (int i = 0; i < all.Count; i++)
				{
					Rigidbody rb = all[i];
					if (rb != null && (object)rb.transform == (object)t) return rb;
				}
			}
			return null;
		}

		internal static void Prune()
		{
			all.RemoveAll(r => r == null);
		}

		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			Rigidbody s = source as Rigidbody;
			if (s == null) return;
			m_Velocity = s.m_Velocity;
			m_UseGravity = s.m_UseGravity;
			m_IsKinematic = s.m_IsKinematic;
			m_Constraints = s.m_Constraints;
		}

		internal override void OnDestroyedByEngine()
		{
			base.OnDestroyedByEngine();
			all.Remove(this);
		}
	}
}
