// Stand-in for Unity's UnityEngine.Application, AsyncOperation, RuntimePlatform and SystemLanguage (engine not
// available here): scenes are builders the host registers; loads finish at step 2 of a later frame.
using System;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11
	}

	public enum SystemLanguage
	{
		English = 10
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string m_scene;
		internal bool m_additive, m_async, m_done;
		internal int m_allowedFrame;
		bool m_allow = true;

		public bool isDone { get { return m_done; } }
		// a held scene load stops at 0.9
		public float progress { get { return m_done ? 1f : 0.9f; } }
		public int priority { get; set; }
		public bool allowSceneActivation
		{
			get { return m_allow; }
			set
			{
				if (value && !m_allow) m_allowedFrame = Engine.RequestFrame;
				m_allow = value;
			}
		}
		internal static AsyncOperation Done() { AsyncOperation a = new AsyncOperation(); a.m_done = true; return a; }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.RequestLoad(name, false, false); }
		public static void LoadLevelAdditive(string name) { Engine.RequestLoad(name, true, false); }
		public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.RequestLoad(levelName, false, true); }
		public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { return Engine.RequestLoad(levelName, true, true); }
		public static string loadedLevelName { get { return Engine.LoadedLevel; } }
		public static void Quit() { Host.s_quit = true; }
		/// <summary>
		/// platform and systemLanguage are fixed at Android and English in this stub, whereas Unity
		/// reports the platform the player actually runs on and the language of the user's
		/// operating system.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
	}
}
