using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

// One run of the game as a user drives it: a fresh engine, every scene builder registered, the first
// scene loaded. Do() takes one typed command (DESIGN.md "The player") and returns what it prints.
// Frames run only inside commands, never on wall-clock time, so a run is deterministic.
public class Session : IDisposable
{
	public const string FirstScene = "loading";

	readonly string prefsFile;
	readonly Action<string> log;
	bool saved;

	// True after `quit` or after the game called Application.Quit.
	public bool Ended { get; private set; }

	public Session(string prefsFile = null, Action<string> log = null)
	{
		this.prefsFile = prefsFile;
		this.log = log;
		Host.Reset();
		if (log != null)
			Host.Log += log;
		MenuScenes.Register();
		PlayScenes.Register();
		if (prefsFile != null && File.Exists(prefsFile))
			PlayerPrefs.LoadFile(prefsFile);
		Host.Start(FirstScene);
	}

	public void Dispose()
	{
		SavePrefs();
		if (log != null)
			Host.Log -= log;
	}

	void SavePrefs()
	{
		if (saved)
			return;
		saved = true;
		if (prefsFile != null)
			PlayerPrefs.SaveFile(prefsFile);
	}

	// Runs n frames; stops when the game asked to quit.
	void Frames(int n)
	{
		for (int i = 0; i < n && !Host.QuitRequested; i++)
			Host.Step();
		CheckQuit();
	}

	void CheckQuit()
	{
		if (Host.QuitRequested && !Ended)
		{
			Ended = true;
			SavePrefs();
		}
	}

	public string Do(string line)
	{
		if (line == null)
			return "";
		string trimmed = line.Trim();
		if (trimmed.Length == 0 || trimmed.StartsWith("#"))
			return "";
		if (Ended)
			return "error: the game has ended";
		string[] words = trimmed.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		string cmd = words[0].ToLowerInvariant();
		string rest = trimmed.Substring(words[0].Length).Trim();
		try
		{
			switch (cmd)
			{
				case "click": return Click(words.Skip(1).ToArray());
				case "key": return Key(words);
				case "touch": return TouchCmd(words, 0);
				case "drag": return TouchCmd(words, 1);
				case "release":
					Host.TouchEnd();
					Frames(1);
					return "";
				case "wait": return Wait(words);
				case "show": return Show(rest);
				case "prefs": return Prefs(rest);
				case "scene": return Application.loadedLevelName;
				case "quit":
					Ended = true;
					SavePrefs();
					return "";
				default:
					return "error: unknown command '" + words[0] + "' (click NAME [METHOD], key, touch, drag, release, wait, show, prefs, scene, quit)";
			}
		}
		catch (Exception e)
		{
			CheckQuit();
			Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
			return "error: " + inner.GetType().Name + ": " + inner.Message.Replace('\n', ' ');
		}
	}

	// ---- commands ----

	string Key(string[] words)
	{
		if (words.Length < 2)
			return "error: key NAME (e.g. key escape)";
		KeyCode code;
		if (!Enum.TryParse(words[1], true, out code))
			return "error: unknown key '" + words[1] + "'";
		Host.KeyDown(code);
		Frames(1);
		return "";
	}

	string TouchCmd(string[] words, int kind)
	{
		float x, y;
		if (words.Length < 3 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			|| !float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			return "error: " + words[0] + " X Y";
		if (kind == 0)
			Host.TouchBegin(x, y);
		else
			Host.TouchMove(x, y);
		Frames(1);
		return "";
	}

	string Wait(string[] words)
	{
		float s;
		if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out s) || s < 0)
			return "error: wait SECONDS";
		if (s > 0)
			Host.Run(s);
		else
			Host.Step();
		CheckQuit();
		return "";
	}

	string Show(string name)
	{
		if (name.Length == 0)
			return "error: show NAME";
		GameObject go = FindObject(name, false);
		if (go == null)
			return name + " not found";
		var sb = new StringBuilder();
		sb.Append(name).Append(" active=").Append(go.activeInHierarchy ? "True" : "False");
		UILabel label = LabelOf(go);
		if (label != null)
			sb.Append(" text=\"").Append(label.text).Append('"');
		return sb.ToString();
	}

	static UILabel LabelOf(GameObject go)
	{
		foreach (Component c in go.GetComponents<Component>())
			if (c is UILabel && c != null)
				return (UILabel)c;
		return null;
	}

	string Prefs(string key)
	{
		if (key.Length > 0)
		{
			if (!PlayerPrefs.HasKey(key))
				return key + " not set";
			return key + "=" + PrefValue(key);
		}
		var sb = new StringBuilder();
		foreach (string k in PlayerPrefs.Keys().OrderBy(k => k, StringComparer.Ordinal))
		{
			if (sb.Length > 0)
				sb.Append('\n');
			sb.Append(k).Append('=').Append(PrefValue(k));
		}
		return sb.ToString();
	}

	static string PrefValue(string key)
	{
		object v = PlayerPrefs.GetRaw(key);
		return v == null ? "" : Convert.ToString(v, CultureInfo.InvariantCulture);
	}

	// ---- click ----

	string Click(string[] words)
	{
		if (words.Length == 0)
			return "error: click NAME [METHOD]";
		// NAME may hold spaces: take the longest run of leading words that names an active object.
		GameObject go = null;
		int used = 0;
		for (int n = words.Length; n >= 1 && go == null; n--)
		{
			go = FindObject(string.Join(" ", words, 0, n), true);
			if (go != null)
				used = n;
		}
		if (go == null)
		{
			GameObject any = FindObject(string.Join(" ", words), false);
			if (any == null)
				any = FindObject(words[0], false);
			return any != null ? "error: " + any.name.Trim() + " is not active" : "error: no active object named '" + string.Join(" ", words) + "'";
		}
		string name = string.Join(" ", words, 0, used);
		if (used + 1 < words.Length)
			return "error: click NAME [METHOD]";
		string method = used < words.Length ? words[used] : null;

		// NGUI sends clicks only to an object whose collider is enabled (a switched-off day button).
		Collider[] cols = go.GetComponents<Collider>();
		if (cols.Length > 0 && !cols.Any(c => c != null && c.enabled))
			return "error: " + name + " does not take clicks (its collider is disabled)";

		ClickWiring[] wirings = go.GetComponents<ClickWiring>();
		string failure = null;
		if (method == null)
		{
			go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			foreach (ClickWiring w in wirings)
				if (w != null && go != null)
					failure = failure ?? Invoke(w);
		}
		else
		{
			var hits = wirings.Where(w => w != null && w.method == method).ToArray();
			if (hits.Length == 0)
				return "error: " + name + " has no handler " + method + (wirings.Length > 0
					? " (wired: " + string.Join(", ", wirings.Select(w => w.method)) + ")" : "");
			foreach (ClickWiring w in hits)
				failure = failure ?? Invoke(w);
		}
		Frames(1);
		return failure ?? "";
	}

	// Calls a wired handler. A null target means "the live singleton that has this method": scene
	// objects cannot point into a prefab copy made at run time (e.g. the challenge level buttons
	// and the UI_playing inside the instantiated UI Root (2D)), so the handler is looked up when
	// clicked on the game types with a static `instance` field, e.g. UI_playing.instance.
	// Returns an error line, or null. An exception in the handler is logged as Unity would and the
	// frame still runs.
	static string Invoke(ClickWiring w)
	{
		string method = w.method, arg = w.argument;
		if (string.IsNullOrEmpty(method))
			return null;
		object target = w.target;
		if (w.target == null)
			target = ResolveInstance(method);
		if (target == null)
			return "error: no live target for " + method;
		MethodInfo mi = FindMethod(target.GetType(), method, arg != null);
		if (mi == null)
			return "error: " + target.GetType().Name + " has no method " + method;
		ParameterInfo[] ps = mi.GetParameters();
		object[] args = new object[ps.Length];
		try
		{
			if (ps.Length == 1)
				args[0] = ConvertArg(arg ?? "", ps[0].ParameterType);
		}
		catch (Exception)
		{
			return "error: " + method + " takes " + ps[0].ParameterType.Name + ", not '" + arg + "'";
		}
		try
		{
			mi.Invoke(target, args);
		}
		catch (TargetInvocationException e)
		{
			Exception x = e.InnerException ?? e;
			Debug.Log("Exception in " + target.GetType().Name + "." + method + ": " + x.GetType().Name + ": " + x.Message + "\n" + x.StackTrace);
			return "error: " + target.GetType().Name + "." + method + " threw " + x.GetType().Name + ": " + x.Message;
		}
		return null;
	}

	static MethodInfo FindMethod(Type t, string name, bool withArg)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		MethodInfo best = null;
		for (Type k = t; k != null; k = k.BaseType)
			foreach (MethodInfo m in k.GetMethods(flags | BindingFlags.DeclaredOnly))
			{
				if (m.Name != name || m.GetParameters().Length > 1)
					continue;
				int n = m.GetParameters().Length;
				if (best == null || (withArg ? n == 1 : n == 0))
					best = m;
			}
		return best;
	}

	static object ConvertArg(string s, Type t)
	{
		if (t == typeof(string))
			return s;
		if (t == typeof(int))
			return int.Parse(s, CultureInfo.InvariantCulture);
		if (t == typeof(float))
			return float.Parse(s, CultureInfo.InvariantCulture);
		if (t == typeof(bool))
			return bool.Parse(s);
		if (t.IsEnum)
			return Enum.Parse(t, s, true);
		return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
	}

	static object ResolveInstance(string method)
	{
		Assembly game = typeof(UI_playing).Assembly;
		foreach (Type t in new[] { typeof(UI_playing) }.Concat(game.GetTypes()))
		{
			if (!typeof(Component).IsAssignableFrom(t) || FindMethod(t, method, false) == null)
				continue;
			FieldInfo f = t.GetField("instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (f == null)
				continue;
			var c = f.GetValue(null) as Component;
			if (c != null)
				return c;
		}
		return null;
	}

	// ---- lookup ----

	// An object by name (a trailing space in the scene's name, e.g. "Music_on ", need not be typed).
	// activeOnly: only objects active in the hierarchy; otherwise prefer an active one.
	static GameObject FindObject(string name, bool activeOnly)
	{
		GameObject inactive = null;
		foreach (GameObject go in Host.AllObjects())
		{
			if (go == null || (go.name != name && go.name.Trim() != name))
				continue;
			if (go.activeInHierarchy)
				return go;
			if (inactive == null)
				inactive = go;
		}
		return activeOnly ? null : inactive;
	}
}
