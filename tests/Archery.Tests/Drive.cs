using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

// What the tests share: a prefs file of their own, a session that starts the game as a new process
// would, the way from the menu into a level, and touch input as a user gives it through the player.
public abstract class Drive : IDisposable
{
	protected readonly string file = Path.GetTempFileName();

	public void Dispose()
	{
		File.Delete(file);
	}

	// A returning player: first start and first play done, today's daily reward taken, the stadium's
	// level 1, the first bow and arrow open; then the extra "KEY\tTYPE\tVALUE" lines.
	protected void ReturningPlayer(params string[] extra)
	{
		DateTime now = DateTime.Now;
		var lines = new List<string> {
			"Archery_firstStart\ti\t1", "Archery_firstPlay\ti\t1", "Archery_sceneLock0\ti\t0", "Archery_level_Lock0_0\ti\t0",
			"Archery_gonglock0\ti\t0", "Archery_jueseLock0\ti\t0", "Archery_challengeModeLock1\ti\t1",
			"Archery_arrowHasBought0\ti\t1", "Archery_ShowWhichDay\ti\t2",
			"Archery_LastDayLanding\ts\t" + now.ToString("yyyyMMdd"),
			"Archery_everyDayFirstStart" + now.Day + "\ti\t0" };
		lines.AddRange(extra);
		File.WriteAllLines(file, lines);
	}

	// The game on this test's prefs file, at its first scene.
	protected Session Open(Action<string> log = null)
	{
		ResetGameStatics();
		return new Session(file, log);
	}

	// The game on this test's prefs file, once the loading bar has led to the menu.
	protected Session Start(Action<string> log = null)
	{
		Session s = Open(log);
		s.Do("wait 3");
		return s;
	}

	// From the main menu into a level of the venue the prefs name, the scene loaded.
	protected static void ToLevel(Session s, string levelButton)
	{
		s.Do("click Main_normalBtn");
		s.Do("click Choose_NextBtn");
		s.Do("click " + levelButton);
		s.Do("wait 3");
	}

	// The first tap that ends the intro pose.
	public static void FirstTap(Session s)
	{
		s.Do("touch 640 360");
		s.Do("release");
		s.Do("wait 0.5");
	}

	// Draw and hold the finger `frames` frames at x,y (the aim drifts that way while held), let go.
	public static void Draw(Session s, int x, int y, int frames)
	{
		s.Do("touch 640 360");
		for (int i = 0; i < frames; i++)
			s.Do("drag " + x + " " + y);
		s.Do("release");
	}

	// A new process would start the game's statics afresh (GameDate, UI_playing.showWhichSceneLabel,
	// the `instance` fields, ...). The tests run many sessions in one process, so the first call
	// keeps a copy of every static field right after the static initializers ran, and each
	// call puts copies of those values back.
	static List<KeyValuePair<FieldInfo, object>> initialStatics;

	static void ResetGameStatics()
	{
		const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		if (initialStatics == null)
		{
			initialStatics = new List<KeyValuePair<FieldInfo, object>>();
			foreach (Type t in typeof(UI_playing).Assembly.GetTypes())
			{
				if (t.IsGenericTypeDefinition || t.IsInterface || t.IsEnum)
					continue;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (FieldInfo f in t.GetFields(flags))
					if (!f.IsLiteral && !f.IsInitOnly)
						initialStatics.Add(new KeyValuePair<FieldInfo, object>(f, DeepCopy(f.GetValue(null), 0)));
			}
		}
		foreach (var kv in initialStatics)
			kv.Key.SetValue(null, DeepCopy(kv.Value, 0));
	}

	static object DeepCopy(object v, int depth)
	{
		if (v == null || depth > 6)
			return v;
		Type t = v.GetType();
		if (t.IsPrimitive || t.IsEnum || v is string || v is Delegate || v is UnityEngine.Object || v is Type)
			return v;
		if (v is Array)
		{
			var a = (Array)((Array)v).Clone();
			if (!t.GetElementType().IsPrimitive)
				for (int i = 0; i < a.Length; i++)
					a.SetValue(DeepCopy(a.GetValue(i), depth + 1), i);
			return a;
		}
		if (v is System.Collections.IList && t.GetConstructor(Type.EmptyTypes) != null)
		{
			var l = (System.Collections.IList)Activator.CreateInstance(t);
			foreach (object e in (System.Collections.IList)v)
				l.Add(DeepCopy(e, depth + 1));
			return l;
		}
		if (t.IsValueType)
			return v;
		// a plain object: a shallow member copy
		MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		return clone.Invoke(v, null);
	}
}
