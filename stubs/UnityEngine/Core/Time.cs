// Stand-in for Unity's UnityEngine.Time, Random, Screen and SystemInfo (engine not available here): time runs in
// fixed host frames (Host.FrameTime); Random as Unity's (Range(int) excludes max, Range(float) includes it).
using System;

namespace UnityEngine
{
	public static class Time
	{
		internal static double s_time, s_realtime, s_fixedAcc;
		internal static float s_deltaTime;
		internal static int s_frameCount;
		internal static bool s_inFixed;
		static float s_timeScale = 1f;
		static float s_fixedDeltaTime = -1f;   // below 0: Host.FixedStep

		// latched at the start of each frame
		internal static void BeginFrame()
		{
			s_deltaTime = Host.FrameTime * s_timeScale;
			s_time += s_deltaTime;
			s_realtime += Host.FrameTime;
		}
		internal static void Reset()
		{
			s_time = s_realtime = s_fixedAcc = 0;
			s_deltaTime = 0f;
			s_frameCount = 0;
			s_inFixed = false;
			s_timeScale = 1f;
			s_fixedDeltaTime = -1f;
		}

		public static float deltaTime { get { return s_inFixed ? fixedDeltaTime : s_deltaTime; } }
		public static float unscaledDeltaTime { get { return Host.FrameTime; } }
		public static float fixedDeltaTime
		{
			get { return s_fixedDeltaTime < 0f ? Host.FixedStep : s_fixedDeltaTime; }
			set { s_fixedDeltaTime = Math.Max(value, 0.0001f); }
		}
		public static float realtimeSinceStartup { get { return (float)s_realtime; } }
		public static int frameCount { get { return s_frameCount; } }
		public static float timeScale
		{
			get { return s_timeScale; }
			set
			{
				if (value < 0f || float.IsNaN(value)) throw new ArgumentException("Time.timeScale is out of range.");
				s_timeScale = value;
			}
		}
	}

	public static class Random
	{
		static System.Random s_rng = new System.Random(0);
		static int s_seed;

		public static int seed
		{
			get { return s_seed; }
			set { s_seed = value; s_rng = new System.Random(value); }
		}
		internal static void Reset() { seed = 0; }

		// min..max, both included
		public static float Range(float min, float max)
		{
			double u = s_rng.Next(0, 0x1000001) / (double)0x1000000;
			return (float)(min + (max - min) * u);
		}
		// min included, max excluded; min when the range is empty
		public static int Range(int min, int max)
		{
			if (max > min) return (int)(min + (long)(s_rng.NextDouble() * ((long)max - min)));
			if (max < min) return (int)(max + 1 + (long)(s_rng.NextDouble() * ((long)min - max)));
			return min;
		}
	}

	public static class Screen
	{
		public static int width { get { return Host.ScreenWidth; } }
		public static int height { get { return Host.ScreenHeight; } }
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "Host Device"; } }
		// as an Android 9 device reports it (the build id follows the API level)
		public static string operatingSystem { get { return "Android OS 9 / API-28 (PPR1.180610.011/host)"; } }
		public static bool supportsImageEffects { get { return true; } }
	}
}
