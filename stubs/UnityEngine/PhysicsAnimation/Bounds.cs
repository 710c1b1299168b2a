// Stand-in for Unity's UnityEngine.Bounds, Ray and RaycastHit (engine not available here): plain value types.
using System;

namespace UnityEngine
{
	// Axis-aligned box in world space.
	public struct Bounds
	{
		Vector3 m_Center, m_Extents;

		public Bounds(Vector3 center, Vector3 size)
		{
			m_Center = center;
			m_Extents = size * 0.5f;
		}

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public Vector3 extents { get { return m_Extents; } set { m_Extents = value; } }
		public Vector3 size { get { return m_Extents * 2f; } set { m_Extents = value * 0.5f; } }
		public Vector3 min { get { return m_Center - m_Extents; } set { SetMinMax(value, max); } }
		public Vector3 max { get { return m_Center + m_Extents; } set { SetMinMax(min, value); } }

		public void SetMinMax(Vector3 min, Vector3 max)
		{
			m_Extents = (max - min) * 0.5f;
			m_Center = min + m_Extents;
		}

		public void Encapsulate(Vector3 point)
		{
			SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point));
		}

		public void Encapsulate(Bounds b)
		{
			SetMinMax(Vector3.Min(min, b.min), Vector3.Max(max, b.max));
		}

		public void Expand(float amount)
		{
			m_Extents = m_Extents + new Vector3(amount, amount, amount) * 0.5f;
		}

		public bool Contains(Vector3 p)
		{
			Vector3 a = min, b = max;
			return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z;
		}

		// Touching faces count as intersecting, as in Unity.
		public bool Intersects(Bounds o)
		{
			Vector3 a = min, b = max, c = o.min, d = o.max;
			return a.x <= d.x && b.x >= c.x && a.y <= d.y && b.y >= c.y && a.z <= d.z && b.z >= c.z;
		}

		// Slab test; distance along the ray to the entry point (0 when the origin is inside).
		public bool IntersectRay(Ray ray, out float distance)
		{
			float enter, exit;
			bool hit = RaySlab(ray.origin, ray.direction, min, max, out enter, out exit);
			distance = hit ? Math.Max(enter, 0f) : 0f;
			return hit;
		}

		public bool IntersectRay(Ray ray)
		{
			float d;
			return IntersectRay(ray, out d);
		}

		// Entry/exit parameters of o + t*d through the box [a,b]; false when it misses or lies behind.
		internal static bool RaySlab(Vector3 o, Vector3 d, Vector3 a, Vector3 b, out float enter, out float exit)
		{
			enter = float.NegativeInfinity;
			exit = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float oi = o[i], di = d[i], lo = a[i], hi = b[i];
				if (Math.Abs(di) < 1e-12f)
				{
					if (oi < lo || oi > hi) return false;
					continue;
				}
				float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				if (t1 > enter) enter = t1;
				if (t2 < exit) exit = t2;
				if (enter > exit) return false;
			}
			return exit >= 0f;
		}

		public override string ToString()
		{
			return "Center: " + m_Center + ", Extents: " + m_Extents;
		}
	}

	public struct Ray
	{
		Vector3 m_Origin, m_Direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			m_Origin = origin;
			m_Direction = direction.normalized;
		}

		public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
		public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }
		public Vector3 GetPoint(float distance) { return m_Origin + m_Direction * distance; }
		public override string ToString() { return "Origin: " + m_Origin + ", Dir: " + m_Direction; }
	}

	public struct RaycastHit
	{
		internal Collider m_Collider;
		internal Vector3 m_Point, m_Normal;
		internal float m_Distance;

		public Vector3 point { get { return m_Point; } set { m_Point = value; } }
		public Vector3 normal { get { return m_Normal; } set { m_Normal = value; } }
		public float distance { get { return m_Distance; } set { m_Distance = value; } }
		public Collider collider { get { return m_Collider; } }
		public Rigidbody rigidbody { get { return m_Collider != null ? m_Collider.attachedRigidbody : null; } }
		// Unity: the rigidbody's transform when the collider has one, else the collider's.
		public Transform transform
		{
			get
			{
				if (m_Collider == null) return null;
				Rigidbody rb = m_Collider.attachedRigidbody;
				return rb != null ? rb.transform : m_Collider.transform;
			}
		}
	}
}
