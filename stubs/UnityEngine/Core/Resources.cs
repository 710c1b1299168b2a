// Stand-in for Unity's UnityEngine.Resources, TextAsset, Debug and GUI (engine not available here): Resources.Load
// finds text files under a Resources/ folder and prefabs the host registered; Debug writes to Host.Log.
using System;
using System.IO;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		string m_text = "";
		public TextAsset() { }
		internal TextAsset(string text) { m_text = text; }
		public string text { get { return m_text; } }
		public override string ToString() { return m_text; }
	}

	public static class Resources
	{
		static string s_root;

		// the Resources/ folder next to the program or in a parent directory
		internal static string Root
		{
			get
			{
				if (s_root != null) return s_root;
				for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
				{
					string p = Path.Combine(d.FullName, "Resources");
					if (Directory.Exists(p)) { s_root = p; break; }
				}
				return s_root;
			}
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) return null;
			Type type = systemTypeInstance ?? typeof(Object);
			if (type.IsAssignableFrom(typeof(GameObject)))
			{
				GameObject g = Engine.Template(path);
				if ((object)g != null) return g;
			}
			if (type.IsAssignableFrom(typeof(TextAsset)))
			{
				TextAsset t = LoadText(path);
				if ((object)t != null) return t;
			}
			// a texture with nothing behind it is a blank texture
			if (typeof(Texture).IsAssignableFrom(type) && !type.IsAbstract)
			{
				// Unity would return null here when nothing exists at the path.
				Object o = (Object)Activator.CreateInstance(type == typeof(Texture) ? typeof(Texture2D) : type, true);
				o.name = Path.GetFileName(path);
				return o;
			}
			return null;
		}

		static TextAsset LoadText(string path)
		{
			string root = Root;
			if (root == null) return null;
			string full = Path.Combine(root, path.Replace('/', Path.DirectorySeparatorChar));
			string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
			if (!Directory.Exists(dir)) return null;
			string[] files = Directory.GetFiles(dir, name + ".*");
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string f in files)
			{
				if (Path.GetFileNameWithoutExtension(f) != name || f.EndsWith(".meta")) continue;
				TextAsset t = new TextAsset(File.ReadAllText(f));
				t.name = name;
				return t;
			}
			return null;
		}

		/// <summary>
		/// Frees nothing; the returned operation is already done.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return AsyncOperation.Done(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.WriteLog(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Host.WriteLog("Warning: " + (message == null ? "Null" : message.ToString())); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}

	// immediate-mode GUI: drawing is a no-op, state is kept
	public static class GUI
	{
		public static Color color { get; set; } = Color.white;
		public static int depth { get; set; }
		public static void DrawTexture(Rect position, Texture image) { }
		public static void Label(Rect position, string text) { }
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			// With no user input, this only returns the value clamped to the slider's range.
			return Mathf.Clamp(value, Math.Min(leftValue, rightValue), Math.Max(leftValue, rightValue));
		}
		internal static void Reset() { color = Color.white; depth = 0; }
	}
}
