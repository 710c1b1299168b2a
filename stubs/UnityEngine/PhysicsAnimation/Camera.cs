// Stand-in for Unity's UnityEngine.Camera (engine not available here): a perspective (or orthographic)
// camera at its transform, for ScreenPointToRay; render settings are kept as state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		internal static readonly List<Camera> all = new List<Camera>();

		float m_FieldOfView = 60f;
		float m_Near = 0.3f;
		bool m_Orthographic;
		float m_OrthographicSize = 5f;
		int m_CullingMask = -1;

		public Camera()
		{
			all.Add(this);
		}

		// First enabled camera on an active object tagged MainCamera.
		public static Camera main
		{
			get
			{
				all.RemoveAll(c => c == null);
				foreach (Camera c in all)
					if (c.enabled && c.gameObject.activeInHierarchy && c.gameObject.tag == "MainCamera") return c;
				return null;
			}
		}

		public float aspect { get { return (float)Screen.width / Math.Max(1, Screen.height); } }
		public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
		public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
		public int cullingMask { get { return m_CullingMask; } set { m_CullingMask = value; } }

		// Screen pixels (origin bottom-left) to a world ray starting on the near plane.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Transform t = transform;
			float nx = 2f * position.x / Math.Max(1, Screen.width) - 1f;
			float ny = 2f * position.y / Math.Max(1, Screen.height) - 1f;
			Vector3 right = t.right, up = t.up, fwd = t.forward, pos = t.position;
			if (m_Orthographic)
			{
				Vector3 o = pos + right * (nx * m_OrthographicSize * aspect) + up * (ny * m_OrthographicSize) + fwd * m_Near;
				return new Ray(o, fwd);
			}
			float tan = (float)Math.Tan(m_FieldOfView * 0.5f * Math.PI / 180.0);
			Vector3 dir = fwd + right * (nx * tan * aspect) + up * (ny * tan);
			return new Ray(pos + dir * m_Near, dir);
		}

		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			Camera s = source as Camera;
			if (s == null) return;
			m_FieldOfView = s.m_FieldOfView; m_Near = s.m_Near;
			m_Orthographic = s.m_Orthographic; m_OrthographicSize = s.m_OrthographicSize;
			m_CullingMask = s.m_CullingMask;
		}

		internal override void OnDestroyedByEngine()
		{
			base.OnDestroyedByEngine();
			all.Remove(this);
		}
	}
}
