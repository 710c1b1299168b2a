// Stand-in entry for the host (engine not available here): what Unity's player does outside the scripts — registers
// scenes and prefabs, runs frames, feeds input, and lets builders add components the way a scene file would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		public static float FrameTime = 0.02f;            // unscaled seconds per frame; Time.deltaTime = FrameTime * Time.timeScale
		public static float FixedStep = 0.02f;            // Time.fixedDeltaTime default; fixed steps run on scaled time
		public static int ScreenWidth = 1280, ScreenHeight = 720;

		internal static bool s_quit;
		public static bool QuitRequested { get { return s_quit; } }
		public static event Action<string> Log;

		// exceptions thrown by game code during messages (Unity logs them and goes on)
		public static readonly List<Exception> Exceptions = new List<Exception>();

		internal static void WriteLog(string text)
		{
			Action<string> l = Log;
			if (l != null) l(text);
		}
		internal static void RecordException(Exception e) { Exceptions.Add(e); }

		// registrations
		public static void RegisterScene(string name, Action build) { Engine.Scenes[name] = build; }
		public static void RegisterPrefab(string path, Func<GameObject> build)
		{
			Engine.PrefabBuilders[path] = build;
			Engine.Templates.Remove(path);
		}
		// the template for a registered path, built once; hidden, never runs, survives loads
		public static GameObject Prefab(string path)
		{
			GameObject g = Engine.Template(path);
			if ((object)g == null) WriteLog("Host.Prefab: no prefab registered for '" + path + "'");
			return g;
		}

		// running
		public static void Start(string firstScene) { Engine.LoadNow(firstScene, false); }
		public static void Step() { Engine.Step(); }
		public static void Run(float seconds)
		{
			if (FrameTime <= 0f) return;
			int n = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
			for (int i = 0; i < n; i++) Engine.Step();
		}
		public static void Reset()
		{
			Engine.ResetAll();
			FrameTime = 0.02f;
			FixedStep = 0.02f;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.Reset();
			Random.Reset();
			GUI.Reset();
			s_quit = false;
			Exceptions.Clear();
		}

		// input for the next frame(s); each queued touch event takes one frame
		public static void TouchBegin(float x, float y) { Input.QueueBegin(x, y); }
		public static void TouchMove(float x, float y) { Input.QueueMove(x, y); }
		public static void TouchEnd() { Input.QueueEnd(); }
		public static void KeyDown(KeyCode key) { Input.QueueKey(key); }

		// builder support
		public static T Add<T>(GameObject go, params string[] keepEmpty) where T : Component
		{
			return (T)Engine.AddComponent(go, typeof(T), keepEmpty, true);
		}
		// every live object (prefab templates excluded)
		public static IEnumerable<GameObject> AllObjects()
		{
			foreach (GameObject g in Engine.Snapshot())
				if (!g.m_template) yield return g;
		}
	}
}
