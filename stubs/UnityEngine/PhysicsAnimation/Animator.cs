// Stand-in for Unity's UnityEngine.Animator and AnimatorStateInfo (engine not available here): a small state
// table that the scene builder gives (states with a length and loop flag, a default state, transitions on
// trigger/bool parameters), parameters, and state time that grows with the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal string m_Name;
		internal float m_NormalizedTime;

		// "Dead" or "Base Layer.Dead".
		public bool IsName(string name)
		{
			if (string.IsNullOrEmpty(m_Name) || name == null) return false;
			return name == m_Name || name == "Base Layer." + m_Name;
		}

		// Grows past 1: the integer part counts the loops done.
		public float normalizedTime { get { return m_NormalizedTime; } }
	}

	public class Animator : Behaviour
	{
		internal static readonly List<Animator> all = new List<Animator>();

		sealed class State
		{
			public string name;
			public float length;
			public bool loop;
		}

		sealed class Transition
		{
			public string from;        // null: from any state
			public string parameter;   // null: on the end of a non-looping state (exit time)
			public bool value;         // bool value to match (a trigger always matches)
			public string to;
		}

		List<State> m_States = new List<State>();
		List<Transition> m_Transitions = new List<Transition>();
		Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
		HashSet<string> m_Triggers = new HashSet<string>();
		string m_Default;
		State m_Current;
		float m_Time;
		float m_Speed = 1f;

		public Animator()
		{
			all.Add(this);
		}

		public float speed { get { return m_Speed; } set { m_Speed = value; } }

		// ---- builder API

		// Adds a state; the first one (or the one marked isDefault) is where the Animator starts.
		public void AddState(string name, float length, bool loop = false, bool isDefault = false)
		{
			State s = FindState(name);
			if (s == null) { s = new State { name = name }; m_States.Add(s); }
			s.length = length;
			s.loop = loop;
			if (isDefault || m_Default == null)
			{
				m_Default = name;
				if (m_Current == null || isDefault) { m_Current = s; m_Time = 0f; }
			}
		}

		// From any state: go to toState when the trigger `parameter` is set (or the bool `parameter` is true).
		public void AddTransition(string parameter, string toState)
		{
			m_Transitions.Add(new Transition { from = null, parameter = parameter, value = true, to = toState });
		}

		// From fromState (null = any state): go to toState when the bool `parameter` equals value (or that trigger is set).
		public void AddTransition(string fromState, string parameter, bool value, string toState)
		{
			m_Transitions.Add(new Transition { from = fromState, parameter = parameter, value = value, to = toState });
		}

		// ---- Unity API

		public void SetTrigger(string name) { if (name != null) m_Triggers.Add(name); }
		public void SetBool(string name, bool value) { if (name != null) m_Bools[name] = value; }
		public bool GetBool(string name) { bool v; return name != null && m_Bools.TryGetValue(name, out v) && v; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			var info = new AnimatorStateInfo();
			if (m_Current == null) return info;
			info.m_Name = m_Current.name;
			info.m_NormalizedTime = m_Current.length > 0f ? m_Time / m_Current.length : 0f;
			return info;
		}

		State FindState(string name)
		{
			foreach (State s in m_States) if (s.name == name) return s;
			return null;
		}

		// ---- engine side

		// Frame step 6: transitions, then state time, for every live Animator on an active object.
		internal static void Tick(float dt)
		{
			all.RemoveAll(a => a == null);
			foreach (Animator a in all.ToArray())
			{
				if (a == null || !a.enabled) continue;
				GameObject go = a.gameObject;
				if (go == null || !go.activeInHierarchy) continue;
				a.Advance(dt);
			}
		}

		void Advance(float dt)
		{
			if (m_Current == null && m_Default != null) { m_Current = FindState(m_Default); m_Time = 0f; }
			if (m_Current == null) return;
			// One transition a frame, the first that matches in the order the builder added them.
			foreach (Transition t in m_Transitions)
			{
				if (t.from != null && t.from != m_Current.name) continue;
				if (t.to == m_Current.name) continue;
				State target = FindState(t.to);
				if (target == null) continue;
				bool go;
				if (t.parameter == null) go = !m_Current.loop && m_Current.length > 0f && m_Time >= m_Current.length;
				else if (m_Triggers.Contains(t.parameter)) { go = true; m_Triggers.Remove(t.parameter); }
				else go = GetBool(t.parameter) == t.value;   // unset bools read false, as Unity
				if (!go) continue;
				m_Current = target;
				m_Time = 0f;
				break;
			}
			m_Time += dt * m_Speed;
		}

		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			Animator s = source as Animator;
			if (s == null) return;
			m_States = new List<State>();
			foreach (State st in s.m_States) m_States.Add(new State { name = st.name, length = st.length, loop = st.loop });
			m_Transitions = new List<Transition>(s.m_Transitions);
			m_Bools = new Dictionary<string, bool>(s.m_Bools);
			m_Triggers = new HashSet<string>(s.m_Triggers);
			m_Default = s.m_Default;
			m_Current = s.m_Current != null ? FindState(s.m_Current.name) : null;
			m_Time = s.m_Time;
			m_Speed = s.m_Speed;
		}

		internal override void OnDestroyedByEngine()
		{
			base.OnDestroyedByEngine();
			all.Remove(this);
		}
	}
}
