// Stand-in for Unity's UnityEngine.AnimationCurve and Keyframe (engine not available here): keys with
// tangents, evaluated with cubic Hermite interpolation, clamped outside the key range.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Keyframe
	{
		float m_Time, m_Value, m_InTangent, m_OutTangent;

		public Keyframe(float time, float value)
		{
			m_Time = time; m_Value = value; m_InTangent = 0f; m_OutTangent = 0f;
		}

		public float time { get { return m_Time; } set { m_Time = value; } }
		public float value { get { return m_Value; } set { m_Value = value; } }
		public float inTangent { get { return m_InTangent; } set { m_InTangent = value; } }
		public float outTangent { get { return m_OutTangent; } set { m_OutTangent = value; } }
	}

	public class AnimationCurve
	{
		readonly List<Keyframe> m_Keys = new List<Keyframe>();

		public AnimationCurve(params Keyframe[] keys)
		{
			if (keys != null) m_Keys.AddRange(keys);
			Sort();
		}

		public AnimationCurve() { }

		public int length { get { return m_Keys.Count; } }
		public Keyframe this[int index] { get { return m_Keys[index]; } }

		public float Evaluate(float time)
		{
			int n = m_Keys.Count;
			if (n == 0) return 0f;
			// Outside the key range, the value is always clamped to the end keys. This stub has no
			// preWrapMode or postWrapMode, unlike Unity, whose curves can also loop or ping-pong
			// there.
			if (n == 1 || time <= m_Keys[0].time) return m_Keys[0].value;
			if (time >= m_Keys[n - 1].time) return m_Keys[n - 1].value;
			int i = 0;
			while (i < n - 2 && time >= m_Keys[i + 1].time) i++;
			Keyframe k0 = m_Keys[i], k1 = m_Keys[i + 1];
			float dt = k1.time - k0.time;
			if (dt <= 0f) return k1.value;
			float m0 = k0.outTangent, m1 = k1.inTangent;
			// Infinite tangents make a step.
			if (float.IsInfinity(m0) || float.IsInfinity(m1)) return k0.value;
			float s = (time - k0.time) / dt, s2 = s * s, s3 = s2 * s;
			float h00 = 2f * s3 - 3f * s2 + 1f, h10 = s3 - 2f * s2 + s, h01 = -2f * s3 + 3f * s2, h11 = s3 - s2;
			return h00 * k0.value + h10 * dt * m0 + h01 * k1.value + h11 * dt * m1;
		}

		void Sort()
		{
			m_Keys.Sort((a, b) => a.time.CompareTo(b.time));
		}
	}
}
