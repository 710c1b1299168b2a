// Stand-in for Unity's UnityEngine.Camera (engine not available here): a perspective (or orthographic)
// camera at its transform, for ScreenPointToRay / WorldToScreenPoint; render settings are kept as state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		internal static readonly List<Camera> all = new List<Camera>();

		float m_FieldOfView = 60f;
		float m_Near = 0.3f, m_Far = 1000f;
		float m_Aspect = -1f;             // < 0: from the screen size
		bool m_Orthographic;
		float m_OrthographicSize = 5f;
		int m_CullingMask = -1;
		float m_Depth;
		Color m_BackgroundColor;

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

		public static Camera[] allCameras
		{
			get
			{
				all.RemoveAll(c => c == null);
				return all.FindAll(c => c.enabled && c.gameObject.activeInHierarchy).ToArray();
			}
		}

		public float fieldOfView { get { return m_FieldOfView; } set { m_FieldOfView = value; } }
		public float nearClipPlane { get { return m_Near; } set { m_Near = value; } }
		public float farClipPlane { get { return m_Far; } set { m_Far = value; } }
		public float aspect
		{
			get { return m_Aspect > 0f ? m_Aspect : (float)Screen.width / Math.Max(1, Screen.height); }
			set { m_Aspect = value; }
		}
		public void ResetAspect() { m_Aspect = -1f; }
		public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
		public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
		public int cullingMask { get { return m_CullingMask; } set { m_CullingMask = value; } }
		public float depth { get { return m_Depth; } set { m_Depth = value; } }
		public Color backgroundColor { get { return m_BackgroundColor; } set { m_BackgroundColor = value; } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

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

		// World point to screen pixels; z is the distance in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 d = position - t.position;
			float cx = Vector3.Dot(d, t.right), cy = Vector3.Dot(d, t.up), cz = Vector3.Dot(d, t.forward);
			float vx, vy;
			if (m_Orthographic)
			{
				vx = cx / (m_OrthographicSize * aspect);
				vy = cy / m_OrthographicSize;
			}
			else
			{
				float tan = (float)Math.Tan(m_FieldOfView * 0.5f * Math.PI / 180.0);
				float z = Math.Abs(cz) < 1e-6f ? 1e-6f : cz;
				vx = cx / (z * tan * aspect);
				vy = cy / (z * tan);
			}
			return new Vector3((vx + 1f) * 0.5f * Screen.width, (vy + 1f) * 0.5f * Screen.height, cz);
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 s = WorldToScreenPoint(position);
			return new Vector3(s.x / Math.Max(1, Screen.width), s.y / Math.Max(1, Screen.height), s.z);
		}

		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			Camera s = source as Camera;
			if (s == null) return;
			m_FieldOfView = s.m_FieldOfView; m_Near = s.m_Near; m_Far = s.m_Far; m_Aspect = s.m_Aspect;
			m_Orthographic = s.m_Orthographic; m_OrthographicSize = s.m_OrthographicSize;
			m_CullingMask = s.m_CullingMask; m_Depth = s.m_Depth; m_BackgroundColor = s.m_BackgroundColor;
		}

		internal override void OnDestroyedByEngine()
		{
			base.OnDestroyedByEngine();
			all.Remove(this);
		}
	}
}
