// Stand-in for Unity's UnityEngine.PlayerPrefs (engine not available here): an in-memory store; the host loads and
// saves it as text lines "key<TAB>type<TAB>value" (type i, f or s).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary and are written out only when the host calls
		/// SaveFile, whereas Unity also writes PlayerPrefs to disk on its own when the application
		/// quits.
		/// </summary>
		static readonly SortedDictionary<string, object> s_store = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return s_store.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}
		public static string GetString(string key, string defaultValue)
		{
			object v;
			return s_store.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}
		public static void SetInt(string key, int value) { s_store[key] = value; }
		public static void SetString(string key, string value) { s_store[key] = value ?? ""; }
		public static bool HasKey(string key) { return s_store.ContainsKey(key); }

		// host helpers
		public static string[] Keys() { return new List<string>(s_store.Keys).ToArray(); }
		// the stored int, float or string; null when not set
		public static object GetRaw(string key)
		{
			object v;
			return s_store.TryGetValue(key, out v) ? v : null;
		}
		static string Describe(string key)
		{
			object v;
			if (!s_store.TryGetValue(key, out v)) return null;
			return v is float ? ((float)v).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		public static void LoadFile(string path)
		{
			s_store.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
			{
				string[] p = line.Split('\t');
				if (p.Length < 3) continue;
				string key = Unescape(p[0]), val = Unescape(p[2]);
				switch (p[1])
				{
					case "i": int i; if (int.TryParse(val, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) s_store[key] = i; break;
					case "f": float f; if (float.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) s_store[key] = f; break;
					default: s_store[key] = val; break;
				}
			}
		}
		public static void SaveFile(string path)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in s_store)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				sb.Append(Escape(kv.Key)).Append('\t').Append(type).Append('\t').Append(Escape(Describe(kv.Key))).Append('\n');
			}
			File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else sb.Append(s[i]);
			}
			return sb.ToString();
		}
		internal static void Reset() { s_store.Clear(); }
	}
}
