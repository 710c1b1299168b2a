// Stand-in for Unity's UnityEngine.Collider, BoxCollider and SphereCollider (engine not available here):
// colliders are axis-aligned world boxes, used by Physics.Simulate and Physics.Raycast.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		// Every collider made (constructors also run for Instantiate copies); dead ones are dropped lazily.
		internal static readonly List<Collider> all = new List<Collider>();
		static int nextId;
		internal readonly int id;
		bool m_Enabled = true;
		bool m_IsTrigger;

		public Collider()
		{
			id = ++nextId;
			all.Add(this);
		}

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }

		// The nearest Rigidbody on this object or a parent (Unity's compound-collider rule).
		public Rigidbody attachedRigidbody { get { return Rigidbody.FindFor(transform); } }

		// World-space axis-aligned bounds.
		public Bounds bounds { get { return ComputeBounds(); } }

		internal virtual Bounds ComputeBounds()
		{
			return new Bounds(transform.position, Vector3.zero);
		}

		// Alive, enabled, and on an active object.
		internal bool IsLive
		{
			get
			{
				if (this == null || !m_Enabled) return false;
				GameObject go = gameObject;
				return go != null && go.activeInHierarchy;
			}
		}

		// Raycast against this collider only.
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float enter, exit;
			Bounds b = bounds;
			if (!Bounds.RaySlab(ray.origin, ray.direction, b.min, b.max, out enter, out exit)) return false;
			// Unity does not report colliders that contain the ray origin.
			if (enter < 0f || enter > maxDistance) return false;
			hitInfo.m_Collider = this;
			hitInfo.m_Distance = enter;
			hitInfo.m_Point = ray.GetPoint(enter);
			return true;
		}

		// World AABB of a local box under t, taking the whole transform (position, rotation, scale) into account
		// (also Renderer.bounds).
		internal static Bounds WorldBox(Transform t, Vector3 localCenter, Vector3 localSize)
		{
			Vector3 h = localSize * 0.5f;
			Vector3 mn = Vector3.zero, mx = Vector3.zero;
			for (int i = 0; i < 8; i++)
			{
				Vector3 c = new Vector3((i & 1) != 0 ? h.x : -h.x, (i & 2) != 0 ? h.y : -h.y, (i & 4) != 0 ? h.z : -h.z);
				Vector3 w = t.TransformPoint(localCenter + c);
				if (i == 0) { mn = w; mx = w; }
				else { mn = Vector3.Min(mn, w); mx = Vector3.Max(mx, w); }
			}
			Bounds b = new Bounds();
			b.SetMinMax(mn, mx);
			return b;
		}

		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			Collider s = source as Collider;
			if (s == null) return;
			m_Enabled = s.m_Enabled;
			m_IsTrigger = s.m_IsTrigger;
		}

		internal override void OnDestroyedByEngine()
		{
			base.OnDestroyedByEngine();
			all.Remove(this);
		}
	}

	public class BoxCollider : Collider
	{
		Vector3 m_Center = Vector3.zero;
		Vector3 m_Size = Vector3.one;

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public Vector3 size { get { return m_Size; } set { m_Size = value; } }

		internal override Bounds ComputeBounds()
		{
			return WorldBox(transform, m_Center, m_Size);
		}

		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			BoxCollider s = source as BoxCollider;
			if (s == null) return;
			m_Center = s.m_Center;
			m_Size = s.m_Size;
		}
	}

	public class SphereCollider : Collider
	{
		Vector3 m_Center = Vector3.zero;
		float m_Radius = 0.5f;

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public float radius { get { return m_Radius; } set { m_Radius = value; } }

		// The sphere's box: world centre +- radius times the largest world scale.
		internal override Bounds ComputeBounds()
		{
			Transform t = transform;
			Vector3 wc = t.TransformPoint(m_Center);
			float r = 0f;
			for (int i = 0; i < 3; i++)
			{
				Vector3 e = Vector3.zero;
				e[i] = m_Radius;
				r = Math.Max(r, (t.TransformPoint(m_Center + e) - wc).magnitude);
			}
			return new Bounds(wc, new Vector3(2f * r, 2f * r, 2f * r));
		}

		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			SphereCollider s = source as SphereCollider;
			if (s == null) return;
			m_Center = s.m_Center;
			m_Radius = s.m_Radius;
		}
	}
}
