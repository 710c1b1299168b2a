// Stand-in for Unity's UnityEngine.Renderer (engine not available here): keeps enabled/material state and
// gives world bounds of a local box (unit box by default; builders set localBounds for another size).
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		bool m_Enabled = true;
		Material[] m_Materials;
		Bounds m_LocalBounds = new Bounds(Vector3.zero, Vector3.one);

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

		// Local box of the mesh (builders: set it, e.g. new Bounds(Vector3.zero, new Vector3(0.05f, 0.05f, 0.8f))).
		public Bounds localBounds { get { return m_LocalBounds; } set { m_LocalBounds = value; } }

		// World-space axis-aligned bounds of localBounds under the whole transform.
		public Bounds bounds { get { return Collider.WorldBox(transform, m_LocalBounds.center, m_LocalBounds.size); } }

		// One material slot is made on first use, so material is never null.
		public Material material
		{
			get
			{
				if (m_Materials == null || m_Materials.Length == 0) m_Materials = new Material[] { NewMaterial() };
				if (m_Materials[0] == null) m_Materials[0] = NewMaterial();
				return m_Materials[0];
			}
			set
			{
				if (m_Materials == null || m_Materials.Length == 0) m_Materials = new Material[1];
				m_Materials[0] = value;
			}
		}

		public Material sharedMaterial { get { return material; } set { material = value; } }

		public Material[] materials
		{
			get
			{
				if (m_Materials == null || m_Materials.Length == 0) m_Materials = new Material[] { NewMaterial() };
				return (Material[])m_Materials.Clone();
			}
			set { m_Materials = value != null ? (Material[])value.Clone() : null; }
		}

		public Material[] sharedMaterials { get { return materials; } set { materials = value; } }

		static Material NewMaterial()
		{
			return new Material((Shader)null);
		}

		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			Renderer s = source as Renderer;
			if (s == null) return;
			m_Enabled = s.m_Enabled;
			m_LocalBounds = s.m_LocalBounds;
			m_Materials = s.m_Materials != null ? (Material[])s.m_Materials.Clone() : null;
		}
	}
}
