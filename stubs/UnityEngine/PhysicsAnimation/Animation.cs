// Stand-in for Unity's legacy UnityEngine.Animation, AnimationState, AnimationClip, AnimationEvent and WrapMode
// (engine not available here): named clips with a length, wrap mode, speed, events sent with SendMessage when
// playback crosses their time, and optional float curves that write a field/property of a component.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Clamp = 1,
		Loop = 2,
		PingPong = 4,
		ClampForever = 8
	}

	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;

		public AnimationEvent() { }
	}

	public sealed class AnimationClip : Object
	{
		internal sealed class CurveBinding
		{
			public string path;
			public Type type;
			public string property;
			public AnimationCurve curve;
		}

		float m_Length = -1f;
		WrapMode m_WrapMode = WrapMode.Default;
		readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();
		internal readonly List<CurveBinding> curves = new List<CurveBinding>();

		public AnimationClip() { }

		// Builders set the length; without one it is the end of the curves (or 1 s with none).
		public float length
		{
			get
			{
				if (m_Length >= 0f) return m_Length;
				float end = 0f;
				foreach (CurveBinding c in curves)
					if (c.curve.length > 0) end = Math.Max(end, c.curve[c.curve.length - 1].time);
				return curves.Count > 0 ? end : 1f;
			}
			set { m_Length = value; }
		}

		public WrapMode wrapMode { get { return m_WrapMode; } set { m_WrapMode = value; } }
		public bool legacy { get; set; } = true;

		public void AddEvent(AnimationEvent evt)
		{
			if (evt == null) return;
			m_Events.Add(evt);
			SortEvents();
		}

		internal List<AnimationEvent> EventList { get { return m_Events; } }

		// Unity's SetCurve: relativePath "" = the Animation's own object; propertyName is a field or property
		// of `type` on that object ("localPosition.x" style paths reach into a struct; "m_LocalPosition.x" works too).
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
		{
			curves.RemoveAll(c => c.path == (relativePath ?? "") && c.type == type && c.property == propertyName);
			if (curve != null) curves.Add(new CurveBinding { path = relativePath ?? "", type = type, property = propertyName, curve = curve });
		}

		void SortEvents()
		{
			// Stable sort by time.
			var sorted = new List<AnimationEvent>(m_Events);
			m_Events.Clear();
			for (int i = 0; i < sorted.Count; i++)
			{
				int at = m_Events.Count;
				while (at > 0 && m_Events[at - 1].time > sorted[i].time) at--;
				m_Events.Insert(at, sorted[i]);
			}
		}
	}

	public sealed class AnimationState
	{
		internal Animation owner;
		internal AnimationClip m_Clip;
		internal string m_Name;
		internal bool playing;
		internal bool justStarted;
		float m_Time;

		public float speed = 1f;
		public WrapMode wrapMode = WrapMode.Default;

		internal AnimationState(Animation owner, AnimationClip clip, string name)
		{
			this.owner = owner;
			m_Clip = clip;
			m_Name = name;
			wrapMode = clip != null ? clip.wrapMode : WrapMode.Default;
		}

		public string name { get { return m_Name; } set { m_Name = value; } }
		public AnimationClip clip { get { return m_Clip; } }
		public float length { get { return m_Clip != null ? m_Clip.length : 0f; } }
		public float time { get { return m_Time; } set { m_Time = value; } }

		public float normalizedTime
		{
			get { float l = length; return l > 0f ? m_Time / l : 0f; }
			set { m_Time = value * length; }
		}

		// The wrap actually used: the state's own, else the component's, else Once.
		internal WrapMode EffectiveWrap
		{
			get
			{
				if (wrapMode != WrapMode.Default) return wrapMode;
				if (owner != null && owner.wrapMode != WrapMode.Default) return owner.wrapMode;
				return WrapMode.Once;
			}
		}

		internal AnimationState CopyFor(Animation newOwner)
		{
			var s = new AnimationState(newOwner, m_Clip, m_Name);
			s.speed = speed; s.wrapMode = wrapMode;
			s.m_Time = m_Time; s.playing = playing; s.justStarted = justStarted;
			return s;
		}
	}

	public class Animation : Behaviour
	{
		internal static readonly List<Animation> all = new List<Animation>();

		List<AnimationState> m_States = new List<AnimationState>();
		AnimationClip m_Clip;
		WrapMode m_WrapMode = WrapMode.Default;
		bool m_PlayAutomatically = true;
		bool m_AutoPlayed;

		public Animation()
		{
			all.Add(this);
		}

		// The default clip (added as a state under its name when set).
		public AnimationClip clip
		{
			get { return m_Clip; }
			set
			{
				m_Clip = value;
				if (value != null && GetState(value.name) == null) AddClip(value, value.name);
			}
		}

		public bool playAutomatically { get { return m_PlayAutomatically; } set { m_PlayAutomatically = value; } }
		public WrapMode wrapMode { get { return m_WrapMode; } set { m_WrapMode = value; } }

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState s in m_States) if (s.playing) return true;
				return false;
			}
		}

		// Null when there is no such state (as Unity).
		public AnimationState this[string name] { get { return GetState(name); } }

		public void AddClip(AnimationClip clip, string newName)
		{
			if (clip == null || newName == null) return;
			AnimationState old = GetState(newName);
			if (old != null)
			{
				old.m_Clip = clip;
				old.wrapMode = clip.wrapMode;
				return;
			}
			m_States.Add(new AnimationState(this, clip, newName));
		}

		// Plays the named state, stopping the others; a state already playing is not rewound.
		// A missing name does nothing and returns false.
		public bool Play(string animation)
		{
			AnimationState s = GetState(animation);
			if (s == null) return false;
			foreach (AnimationState o in m_States)
				if (o != s && o.playing) { o.playing = false; o.time = 0f; }
			if (!s.playing)
			{
				s.playing = true;
				s.justStarted = true;
			}
			return true;
		}

		// Stopping rewinds.
		public void Stop()
		{
			foreach (AnimationState s in m_States) { s.playing = false; s.time = 0f; }
		}

		public bool IsPlaying(string name)
		{
			AnimationState s = GetState(name);
			return s != null && s.playing;
		}

		AnimationState GetState(string name)
		{
			if (name == null) return null;
			foreach (AnimationState s in m_States)
				if (s.name == name) return s;
			return null;
		}

		// ---- engine side

		// Frame step 6: advance every live Animation on an active object.
		internal static void Tick(float dt)
		{
			all.RemoveAll(a => a == null);
			foreach (Animation a in all.ToArray())
			{
				if (a == null || !a.enabled) continue;
				GameObject go = a.gameObject;
				if (go == null || !go.activeInHierarchy) continue;
				a.Advance(dt);
			}
		}

		void Advance(float dt)
		{
			if (m_PlayAutomatically && !m_AutoPlayed)
			{
				m_AutoPlayed = true;
				if (m_Clip != null && !isPlaying) Play(m_Clip.name);
			}
			var fire = new List<AnimationEvent>();
			foreach (AnimationState s in m_States.ToArray())
			{
				if (!s.playing) continue;
				AdvanceState(s, dt, fire);
			}
			// Events go out after the states are updated, so a handler may Play another clip.
			foreach (AnimationEvent e in fire)
			{
				if (this == null) return;
				GameObject go = gameObject;
				if (go == null) return;
				Physics.Send(go, e.functionName, null);
			}
		}

		void AdvanceState(AnimationState s, float dt, List<AnimationEvent> fire)
		{
			float len = s.length;
			float t0 = s.time;
			float t1 = t0 + dt * s.speed;
			bool fresh = s.justStarted;
			s.justStarted = false;
			WrapMode wrap = s.EffectiveWrap;
			var spans = new List<float[]>();
			float local;
			bool finished = false;

			if (wrap == WrapMode.Loop || wrap == WrapMode.PingPong)
			{
				if (len <= 0f) { local = 0f; s.time = t1; }
				else
				{
					Spans(t0, t1, len, wrap == WrapMode.PingPong, spans);
					s.time = t1;
					local = Local(t1, len, wrap == WrapMode.PingPong);
				}
			}
			else
			{
				float a = Clamp(t0, len), b = Clamp(t1, len);
				if (a != b) spans.Add(new float[] { a, b });
				local = b;
				if (wrap == WrapMode.ClampForever) s.time = b;
				else if ((s.speed > 0f && t1 >= len) || (s.speed < 0f && t1 <= 0f) || len <= 0f) finished = true;
				else s.time = t1;
			}

			// Events: at the start point on the first step, then every one crossed in the direction of play.
			AnimationClip clip = s.clip;
			if (clip != null)
			{
				List<AnimationEvent> evs = clip.EventList;
				if (fresh && (s.speed != 0f || finished))
				{
					float st = Clamp(t0, len);
					if (wrap == WrapMode.Loop || wrap == WrapMode.PingPong) st = len > 0f ? Local(t0, len, wrap == WrapMode.PingPong) : 0f;
					foreach (AnimationEvent e in evs) if (e.time == st) fire.Add(e);
				}
				foreach (float[] sp in spans)
				{
					if (sp[1] > sp[0]) { foreach (AnimationEvent e in evs) if (e.time > sp[0] && e.time <= sp[1]) fire.Add(e); }
					else { for (int i = evs.Count - 1; i >= 0; i--) { AnimationEvent e = evs[i]; if (e.time >= sp[1] && e.time < sp[0]) fire.Add(e); } }
				}
				if (clip.curves.Count > 0) Sample(clip, local);
			}

			if (finished)
			{
				// Once/Clamp: stop at the end and rewind, as Unity.
				s.playing = false;
				s.time = 0f;
			}
		}

		static float Clamp(float t, float len)
		{
			return t < 0f ? 0f : (t > len ? len : t);
		}

		static float Local(float t, float len, bool pingPong)
		{
			double k = Math.Floor(t / len);
			float l = t - (float)k * len;
			if (pingPong && (((long)k % 2) + 2) % 2 == 1) l = len - l;
			return l;
		}

		// Splits [t0,t1] at clip boundaries into local-time spans.
		static void Spans(float t0, float t1, float len, bool pingPong, List<float[]> spans)
		{
			if (t1 == t0) return;
			int dir = t1 > t0 ? 1 : -1;
			float t = t0;
			for (int guard = 0; guard < 10000 && (dir > 0 ? t < t1 : t > t1); guard++)
			{
				double k = dir > 0 ? Math.Floor(t / len) : Math.Ceiling(t / len) - 1;
				float segStart = (float)k * len, segEnd = segStart + len;
				float nt = dir > 0 ? Math.Min(t1, segEnd) : Math.Max(t1, segStart);
				float la = t - segStart, lb = nt - segStart;
				if (pingPong && (((long)k % 2) + 2) % 2 == 1) { la = len - la; lb = len - lb; }
				spans.Add(new float[] { la, lb });
				if (nt == t) break;
				t = nt;
			}
		}

		// Writes each curve's value at local time t into its target member.
		void Sample(AnimationClip clip, float t)
		{
			foreach (AnimationClip.CurveBinding b in clip.curves)
			{
				Transform target = string.IsNullOrEmpty(b.path) ? transform : transform.Find(b.path);
				if (target == null) continue;
				object obj = typeof(GameObject).IsAssignableFrom(b.type) ? (object)target.gameObject : FindComponent(target.gameObject, b.type);
				if (obj == null) continue;
				CurveWriter.Write(obj, b.property, b.curve.Evaluate(t));
			}
		}

		static object FindComponent(GameObject go, Type type)
		{
			return go.FindOwn(type);
		}

		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			Animation s = source as Animation;
			if (s == null) return;
			m_States = new List<AnimationState>();
			foreach (AnimationState st in s.m_States) m_States.Add(st.CopyFor(this));
			m_Clip = s.m_Clip;
			m_WrapMode = s.m_WrapMode;
			m_PlayAutomatically = s.m_PlayAutomatically;
			m_AutoPlayed = false;
		}

		internal override void OnDestroyedByEngine()
		{
			base.OnDestroyedByEngine();
			all.Remove(this);
		}
	}

	// Sets a float (or int/bool) member named by a path such as "shake_Range" or "localPosition.x".
	static class CurveWriter
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

		internal static void Write(object obj, string path, float value)
		{
			if (obj == null || string.IsNullOrEmpty(path)) return;
			string[] parts = path.Split('.');
			if (parts.Length == 1) { SetMember(obj, parts[0], value); return; }
			// Struct member: read, change, write back.
			object inner = GetMember(obj, parts[0]);
			if (inner == null) return;
			SetMember(inner, parts[1], value);
			SetMember(obj, parts[0], inner);
		}

		static MemberInfo Find(Type t, string name)
		{
			for (Type x = t; x != null; x = x.BaseType)
			{
				MemberInfo m = (MemberInfo)x.GetField(name, Flags | BindingFlags.DeclaredOnly) ?? x.GetProperty(name, Flags | BindingFlags.DeclaredOnly);
				if (m != null) return m;
			}
			if (name.StartsWith("m_") && name.Length > 2)
				return Find(t, char.ToLowerInvariant(name[2]) + name.Substring(3));
			return null;
		}

		static object GetMember(object obj, string name)
		{
			MemberInfo m = Find(obj.GetType(), name);
			if (m is FieldInfo f) return f.GetValue(obj);
			if (m is PropertyInfo p && p.CanRead) return p.GetValue(obj);
			return null;
		}

		static void SetMember(object obj, string name, object value)
		{
			MemberInfo m = Find(obj.GetType(), name);
			Type mt = m is FieldInfo f0 ? f0.FieldType : (m is PropertyInfo p0 ? p0.PropertyType : null);
			if (mt == null) return;
			object v = value;
			if (value is float fv)
			{
				if (mt == typeof(int)) v = (int)Math.Round(fv);
				else if (mt == typeof(bool)) v = fv > 0.5f;
				else if (mt == typeof(double)) v = (double)fv;
				else if (mt != typeof(float)) return;
			}
			if (m is FieldInfo f) f.SetValue(obj, v);
			else if (m is PropertyInfo p && p.CanWrite) p.SetValue(obj, v);
		}
	}
}
