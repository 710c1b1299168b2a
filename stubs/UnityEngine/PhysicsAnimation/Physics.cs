// Stand-in for Unity's UnityEngine.Physics and Collision (engine not available here): rigidbodies move by
// velocity each fixed step, colliders are world boxes, enter messages are sent when boxes start to touch.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collision
	{
		internal Collider m_Collider;
		internal Rigidbody m_Rigidbody;

		// Unity: the body's transform when the other collider has one, else the collider's.
		public Transform transform { get { return m_Rigidbody != null ? m_Rigidbody.transform : (m_Collider != null ? m_Collider.transform : null); } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		// Pairs (by collider id) that were touching at the end of the previous step.
		static HashSet<long> touching = new HashSet<long>();

		// ---- Raycast: nearest enabled collider on an active object (triggers included, as Unity's default).
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Cast(ray, maxDistance, out hitInfo);
		}

		static bool Cast(Ray ray, float maxDistance, out RaycastHit best)
		{
			best = new RaycastHit();
			bool found = false;
			if (ray.direction.sqrMagnitude < 1e-12f) return false;
			foreach (Collider c in LiveColliders())
			{
				RaycastHit h;
				if (c.Raycast(ray, out h, maxDistance) && (!found || h.distance < best.distance))
				{
					best = h;
					found = true;
				}
			}
			return found;
		}

		static List<Collider> LiveColliders()
		{
			Collider.all.RemoveAll(c => c == null);
			List<Collider> list = new List<Collider>();
			foreach (Collider c in Collider.all)
				if (c.IsLive) list.Add(c);
			return list;
		}

		// ---- Fixed step (called by the Host after FixedUpdate).
		struct Contact
		{
			public Collider a, b;      // a belongs to body ra; b is the other collider
			public Rigidbody ra, rb;
			public float t;            // fraction of the step at which they first touch
			public bool isNew;
		}

		internal static void Simulate(float dt)
		{
			Rigidbody.Prune();
			bool any = false;
			foreach (Rigidbody r in Rigidbody.all) if (r.IsLive) { any = true; break; }
			// No bodies: nothing moves and no pair can report.
			if (!any) { touching.Clear(); return; }
			List<Collider> cols = LiveColliders();
			int n = cols.Count;
			var body = new Rigidbody[n];
			var start = new Bounds[n];
			var index = new Dictionary<Rigidbody, int>();
			var bodies = new List<Rigidbody>();
			for (int i = 0; i < n; i++)
			{
				start[i] = cols[i].bounds;
				body[i] = Rigidbody.FindFor(cols[i].transform);
			}
			foreach (Rigidbody r in Rigidbody.all)
				if (r.IsLive) { index[r] = bodies.Count; bodies.Add(r); }

			// Velocity (gravity, constraints) and this step's displacement of each body.
			var disp = new Vector3[bodies.Count];
			var frac = new float[bodies.Count];
			for (int k = 0; k < bodies.Count; k++)
			{
				Rigidbody r = bodies[k];
				frac[k] = 1f;
				if (r.isKinematic) continue;
				Vector3 v = r.velocity;
				if (r.useGravity) v = v + gravity * dt;
				RigidbodyConstraints fc = r.constraints;
				if ((fc & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
				if ((fc & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
				if ((fc & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
				r.velocity = v;
				disp[k] = v * dt;
			}

			// Swept box tests: each collider of a body against every other collider not on the same body.
			var contacts = new List<Contact>();
			var seen = new HashSet<long>();
			for (int i = 0; i < n; i++)
			{
				Rigidbody ri = body[i];
				if (ri == null || !index.ContainsKey(ri)) continue;
				for (int j = 0; j < n; j++)
				{
					if (i == j) continue;
					Rigidbody rj = body[j];
					if (rj != null && (object)rj == (object)ri) continue;
					long key = Key(cols[i], cols[j]);
					if (seen.Contains(key)) continue;
					Vector3 rel = disp[index[ri]];
					if (rj != null && index.ContainsKey(rj)) rel = rel - disp[index[rj]];
					float t;
					if (!Sweep(start[i], rel, start[j], out t)) continue;
					// Solid pairs need a non-kinematic body; trigger pairs need any body.
					bool trig = cols[i].isTrigger || cols[j].isTrigger;
					if (!trig && ri.isKinematic && (rj == null || rj.isKinematic)) continue;
					seen.Add(key);
					contacts.Add(new Contact { a = cols[i], b = cols[j], ra = ri, rb = rj, t = t, isNew = !touching.Contains(key) });
				}
			}

			// A moving body stops where it first meets a new solid collider (no bounce, velocity zeroed).
			foreach (Contact c in contacts)
			{
				if (!c.isNew || c.a.isTrigger || c.b.isTrigger || c.ra.isKinematic) continue;
				int k = index[c.ra];
				if (c.t > 0f && c.t < frac[k]) frac[k] = c.t;
			}
			var stopped = new bool[bodies.Count];
			foreach (Contact c in contacts)
			{
				if (!c.isNew || c.a.isTrigger || c.b.isTrigger || c.ra.isKinematic) continue;
				stopped[index[c.ra]] = true;
			}

			// Move the bodies.
			for (int k = 0; k < bodies.Count; k++)
			{
				Rigidbody r = bodies[k];
				Vector3 d = disp[k] * frac[k];
				if (d.sqrMagnitude > 0f) r.transform.position = r.transform.position + d;
				if (stopped[k]) r.velocity = Vector3.zero;
			}

			// Contacts this body did not reach before stopping are dropped; the rest are kept as touching.
			var now = new HashSet<long>();
			var fresh = new List<Contact>();
			foreach (Contact c in contacts)
			{
				int k = index[c.ra];
				if (c.t > frac[k] + 1e-6f) continue;
				now.Add(Key(c.a, c.b));
				if (c.isNew) fresh.Add(c);
			}
			touching = now;
			fresh.Sort((x, y) => x.t.CompareTo(y.t));

			// Enter messages, to both sides (the collider's object and its body's object).
			foreach (Contact c in fresh)
			{
				if (c.a == null || c.b == null) continue;
				if (c.a.isTrigger || c.b.isTrigger)
				{
					SendBoth(c.a, c.ra, "OnTriggerEnter", c.b);
					SendBoth(c.b, c.rb, "OnTriggerEnter", c.a);
				}
				else
				{
					SendBoth(c.a, c.ra, "OnCollisionEnter", new Collision { m_Collider = c.b, m_Rigidbody = c.rb });
					SendBoth(c.b, c.rb, "OnCollisionEnter", new Collision { m_Collider = c.a, m_Rigidbody = c.ra });
				}
			}
		}

		static void SendBoth(Collider c, Rigidbody r, string message, object arg)
		{
			if (c == null) return;
			GameObject go = c.gameObject;
			Send(go, message, arg);
			if (r != null && (object)r.gameObject != (object)go) Send(r.gameObject, message, arg);
		}

		internal static void Send(GameObject go, string message, object arg)
		{
			if (go == null || string.IsNullOrEmpty(message)) return;
			if (arg == null) go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
			else go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}

		static long Key(Collider a, Collider b)
		{
			int x = Math.Min(a.id, b.id), y = Math.Max(a.id, b.id);
			return ((long)x << 32) | (uint)y;
		}

		// Does box a, moved by d over the step, touch the fixed box b? t = first touching fraction in [0,1].
		internal static bool Sweep(Bounds a, Vector3 d, Bounds b, out float t)
		{
			Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
			float lo = 0f, hi = 1f;
			t = 0f;
			for (int i = 0; i < 3; i++)
			{
				float di = d[i];
				if (Math.Abs(di) < 1e-9f)
				{
					if (amin[i] > bmax[i] || amax[i] < bmin[i]) return false;
					continue;
				}
				float t1 = (bmin[i] - amax[i]) / di, t2 = (bmax[i] - amin[i]) / di;
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				if (t1 > lo) lo = t1;
				if (t2 < hi) hi = t2;
				if (lo > hi) return false;
			}
			t = lo;
			return true;
		}
	}
}
