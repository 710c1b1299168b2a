// Stand-in for Unity's UnityEngine.Application, AsyncOperation, RuntimePlatform and SystemLanguage (engine not
// available here): scenes are builders the host registers; loads finish at step 2 of a later frame.
using System;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
		LinuxPlayer = 13, LinuxEditor = 16
	}

	public enum SystemLanguage
	{
		Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7,
		Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15,
		Greek = 16, Hebrew = 17, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23,
		Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30,
		SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37,
		Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42, Hungarian = 18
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
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
	}
}
