// Stand-in for Unity's render and sound types (engine not available here): Material, Shader, Texture, Texture2D,
// Mesh, MeshFilter, MeshRenderer, SkinnedMeshRenderer, TrailRenderer, ParticleSystem, CombineInstance, BoneWeight,
// LayerMask and AudioSource. Nothing is drawn or played; they keep their state.
using System;

namespace UnityEngine
{
	public class Shader : Object
	{
		/// <summary>
		/// Always true in this stub, whereas Unity reports whether the current graphics device can
		/// run the shader.
		/// </summary>
		public bool isSupported { get { return true; } }
	}

	public class Material : Object
	{
		internal Material() { shader = null; }
		public Material(Shader shader) { this.shader = shader; }
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		// nothing is drawn here, so the offset is not kept
		public void SetTextureOffset(string name, Vector2 value) { }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public sealed class Mesh : Object
	{
		public Mesh() { subMeshCount = 1; }
		public int subMeshCount { get; set; }
		// how many meshes were merged into this one (state only)
		internal int m_combined;
		public void CombineMeshes(CombineInstance[] combine) { CombineMeshes(combine, true, true); }
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes) { CombineMeshes(combine, mergeSubMeshes, true); }
		/// <summary>
		/// Only the instance count is kept and useMatrices is ignored, whereas Unity copies each
		/// source mesh's vertices into this one, transformed by its matrix when useMatrices is
		/// true.
		/// </summary>
		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
		{
			m_combined = combine == null ? 0 : combine.Length;
			subMeshCount = mergeSubMeshes ? 1 : Math.Max(1, m_combined);
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh { get; set; }
		public int subMeshIndex { get; set; }
		public Matrix4x4 transform { get; set; }
	}

	public struct BoneWeight
	{
		public int boneIndex0 { get; set; }
		public float weight0 { get; set; }
	}

	public sealed class MeshFilter : Component
	{
		Mesh m_mesh;
		public Mesh sharedMesh { get { return m_mesh; } set { m_mesh = value; } }
		// Unity gives each filter its own mesh on first read
		public Mesh mesh
		{
			// When a shared mesh is already set, that same object is returned here, so changes
			// reach every filter sharing it; Unity returns a copy made on first read.
			get
			{
				if ((object)m_mesh == null) m_mesh = new Mesh();
				return m_mesh;
			}
			set { m_mesh = value; }
		}
		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap) { m_mesh = ((MeshFilter)source).m_mesh; }
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		Transform[] m_bones = new Transform[0];
		public Transform[] bones { get { return (Transform[])m_bones.Clone(); } set { m_bones = value == null ? new Transform[0] : (Transform[])value.Clone(); } }
		public Mesh sharedMesh { get; set; }
		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			SkinnedMeshRenderer s = (SkinnedMeshRenderer)source;
			sharedMesh = s.sharedMesh;
			m_bones = Array.ConvertAll(s.m_bones, b => (Transform)remap(b));
		}
	}

	public class TrailRenderer : Renderer { }

	public sealed class ParticleSystem : Component { }

	public struct LayerMask
	{
		static readonly string[] s_builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public int value;
		/// <summary>
		/// Only the built-in names in s_builtIn resolve; a layer that a Unity project defines
		/// itself gives -1 here.
		/// </summary>
		public static int NameToLayer(string layerName) { return Array.IndexOf(s_builtIn, layerName); }
		public static int GetMask(params string[] layerNames)
		{
			int m = 0;
			foreach (string n in layerNames)
			{
				int l = string.IsNullOrEmpty(n) ? -1 : NameToLayer(n);
				if (l >= 0) m |= 1 << l;
			}
			return m;
		}
		public static implicit operator int(LayerMask mask) { return mask.value; }
	}

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	// plays nothing; keeps the play state and volume
	public sealed class AudioSource : Behaviour
	{
		bool m_playing, m_paused;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool mute { get; set; }
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		/// <summary>
		/// Stays true until Stop or Pause, even for a clip that does not loop, whereas Unity
		/// reports false once such a clip ends.
		/// </summary>
		public bool isPlaying { get { return m_playing && !m_paused; } }
		public void Play() { m_playing = true; m_paused = false; }
		/// <summary>
		/// The delay is ignored and play starts at once.
		/// </summary>
		public void PlayDelayed(float delay) { m_playing = true; m_paused = false; }
		public void Stop() { m_playing = false; m_paused = false; }
		public void Pause() { if (m_playing) m_paused = true; }
		internal override void OnCopiedFrom(Component source, Func<Object, Object> remap)
		{
			AudioSource s = (AudioSource)source;
			clip = s.clip; volume = s.volume; mute = s.mute; loop = s.loop; playOnAwake = s.playOnAwake;
		}
	}
}
