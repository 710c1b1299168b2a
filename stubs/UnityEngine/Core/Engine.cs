// Stand-in for the Unity engine's player loop (engine not available here): the object registry, life-cycle
// messages, message dispatch by reflection, Invoke, coroutines, deferred Destroy, Instantiate, placeholders and
// scene loading. Internal; the host drives it through Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		// ---------- registry ----------
		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static int s_deadObjects, s_deadBehaviours;
		internal static int Epoch;
		internal static int TemplateDepth;
		internal static int SuspendLife;          // > 0 while Instantiate builds a copy
		internal static bool BuildingTemplate { get { return TemplateDepth > 0; } }

		internal static void RegisterObject(GameObject go) { s_objects.Add(go); }

		// live objects, templates included; safe against changes while iterating
		internal static IEnumerable<GameObject> LiveObjects()
		{
			int n = s_objects.Count;
			for (int i = 0; i < n && i < s_objects.Count; i++)
			{
				GameObject g = s_objects[i];
				if (!g.m_destroyed) yield return g;
			}
		}
		internal static List<GameObject> Snapshot()
		{
			List<GameObject> l = new List<GameObject>(s_objects.Count);
			foreach (GameObject g in s_objects) if (!g.m_destroyed) l.Add(g);
			return l;
		}

		static void Compact()
		{
			if (s_deadObjects > 64) { s_objects.RemoveAll(g => g.m_destroyed); s_deadObjects = 0; }
			if (s_deadBehaviours > 64) { s_behaviours.RemoveAll(b => b.m_destroyed); s_deadBehaviours = 0; }
		}

		// ---------- logging ----------
		internal static void LogException(Exception e, string where)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Host.RecordException(e);
			Host.WriteLog("Exception in " + where + ": " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		// ---------- reflection cache ----------
		static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> s_methods = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

		// methods of that name, most derived first, public or private, base classes too
		internal static MethodInfo[] Methods(Type type, string name)
		{
			Dictionary<string, MethodInfo[]> d;
			if (!s_methods.TryGetValue(type, out d)) { d = new Dictionary<string, MethodInfo[]>(); s_methods[type] = d; }
			MethodInfo[] r;
			if (d.TryGetValue(name, out r)) return r;
			List<MethodInfo> l = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) l.Add(m);
			r = l.ToArray();
			d[name] = r;
			return r;
		}
		static MethodInfo NoArg(Type type, string name)
		{
			foreach (MethodInfo m in Methods(type, name)) if (m.GetParameters().Length == 0) return m;
			return null;
		}

		// calls a no-argument message; an IEnumerator result runs as a coroutine
		internal static void Call(Component c, string name)
		{
			MethodInfo m = NoArg(c.GetType(), name);
			if (m == null) return;
			Invoke(c, m, null, name);
		}
		static void Invoke(Component c, MethodInfo m, object[] args, string name)
		{
			try
			{
				object r = m.Invoke(c, args);
				IEnumerator e = r as IEnumerator;
				MonoBehaviour mb = c as MonoBehaviour;
				if (e != null && (object)mb != null) StartCoroutine(mb, e);
			}
			catch (Exception e) { LogException(e, c.GetType().Name + "." + name); }
		}
		internal static IEnumerator CallForEnumerator(MonoBehaviour mb, string name, object value)
		{
			foreach (MethodInfo m in Methods(mb.GetType(), name))
			{
				if (!typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) continue;
				int n = m.GetParameters().Length;
				try { return (IEnumerator)m.Invoke(mb, n == 0 ? null : new object[] { value }); }
				catch (Exception e) { LogException(e, mb.GetType().Name + "." + name); return null; }
			}
			Host.WriteLog("Coroutine '" + name + "' couldn't be started!");
			return null;
		}

		// ---------- messages ----------
		internal static void SendMessage(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			if (Object.IsNull(go)) return;
			if (!Deliver(go, name, value, hasValue) && options == SendMessageOptions.RequireReceiver)
				Host.WriteLog("SendMessage " + name + " has no receiver!");
		}
		// to every component of the object that has the method (inactive objects get no messages)
		internal static bool Deliver(GameObject go, string name, object value, bool hasValue)
		{
			if (go.m_destroyed || !go.activeInHierarchy) return false;
			bool any = false;
			foreach (Component c in go.m_components.ToArray())
			{
				if (c.m_destroyed) continue;
				MethodInfo one = null, none = null;
				foreach (MethodInfo m in Methods(c.GetType(), name))
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) { if (none == null) none = m; }
					else if (one == null && (value == null ? !ps[0].ParameterType.IsValueType || !hasValue : ps[0].ParameterType.IsInstanceOfType(value))) one = m;
				}
				if (hasValue && one != null) { any = true; Invoke(c, one, new object[] { value }, name); }
				else if (none != null) { any = true; Invoke(c, none, null, name); }
				else if (one != null) { any = true; Invoke(c, one, new object[] { null }, name); }
			}
			return any;
		}

		internal static List<GameObject> Subtree(GameObject go)
		{
			List<GameObject> l = new List<GameObject>();
			AddSubtree(go, l);
			return l;
		}
		static void AddSubtree(GameObject go, List<GameObject> l)
		{
			l.Add(go);
			foreach (Transform t in go.m_transform.m_children.ToArray()) AddSubtree(t.m_go, l);
		}

		// ---------- life cycle ----------
		internal static Component AddComponent(GameObject go, Type type, string[] keepEmpty, bool fill)
		{
			if (Object.IsNull(go) || type == null) return null;
			if (type == typeof(Transform)) return go.m_transform;
			if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type))
				throw new ArgumentException("AddComponent: cannot add " + type.FullName);
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(go, c);
			if (fill) FillFields(c, keepEmpty, 0);
			if (SuspendLife == 0 && go.activeInHierarchy) Wake(c as MonoBehaviour);
			return c;
		}
		internal static void Attach(GameObject go, Component c)
		{
			c.m_go = go;
			c.m_addedEpoch = Epoch;
			go.m_components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null) s_behaviours.Add(mb);
		}

		// Awake (once) and OnEnable for a behaviour whose object is active
		static void Wake(MonoBehaviour mb)
		{
			if ((object)mb == null || mb.m_destroyed) return;
			if (!mb.m_awoken)
			{
				mb.m_awoken = true;
				Call(mb, "Awake");
			}
			if (mb.m_enabled && !mb.m_onEnabled && !mb.m_destroyed && mb.m_go.activeInHierarchy)
			{
				mb.m_onEnabled = true;
				Call(mb, "OnEnable");
			}
		}
		static void Sleep(MonoBehaviour mb)
		{
			if (mb.m_onEnabled)
			{
				mb.m_onEnabled = false;
				Call(mb, "OnDisable");
			}
		}

		// after an object's activeSelf or parent changed: run OnEnable/Awake or OnDisable below it
		internal static void ActiveChanged(GameObject go, bool wasActive)
		{
			if (go.m_destroyed || SuspendLife > 0) return;
			bool now = go.activeInHierarchy;
			if (now == wasActive) return;
			foreach (GameObject g in Subtree(go))
			{
				if (g.m_destroyed || g.activeInHierarchy != now) continue;
				foreach (Component c in g.m_components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if ((object)mb == null || mb.m_destroyed) continue;
					if (g.activeInHierarchy != now) break;   // a callback switched it back
					if (now) Wake(mb);
					else { Sleep(mb); StopCoroutines(mb, x => true); }
				}
			}
		}
		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if ((object)mb == null || mb.m_destroyed || (object)mb.m_go == null || SuspendLife > 0) return;
			if (!mb.m_go.activeInHierarchy) return;
			if (mb.m_enabled) Wake(mb);
			else Sleep(mb);
		}

		// behaviours that may run in this phase
		static List<MonoBehaviour> Runnable()
		{
			List<MonoBehaviour> l = new List<MonoBehaviour>(s_behaviours.Count);
			foreach (MonoBehaviour mb in s_behaviours)
				if (!mb.m_destroyed && mb.m_addedEpoch < Epoch && mb.m_enabled && mb.m_go.activeInHierarchy) l.Add(mb);
			return l;
		}
		static bool StillRuns(MonoBehaviour mb) { return !mb.m_destroyed && mb.m_enabled && mb.m_go.activeInHierarchy; }

		internal static void RunStarts()
		{
			foreach (MonoBehaviour mb in Runnable())
			{
				if (mb.m_started || !StillRuns(mb)) continue;
				mb.m_started = true;
				Call(mb, "Start");
			}
		}
		internal static void RunMessage(string name)
		{
			foreach (MonoBehaviour mb in Runnable())
			{
				if (!StillRuns(mb)) continue;
				if (!mb.m_started) { mb.m_started = true; Call(mb, "Start"); if (!StillRuns(mb)) continue; }
				Call(mb, name);
			}
		}

		// ---------- Invoke ----------
		sealed class PendingInvoke
		{
			public MonoBehaviour owner; public string name; public double due; public float repeat; public bool dead;
		}
		static readonly List<PendingInvoke> s_invokes = new List<PendingInvoke>();

		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float repeat)
		{
			if (Object.IsNull(mb)) return;
			s_invokes.Add(new PendingInvoke { owner = mb, name = name, due = Time.s_time + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour mb, string name)
		{
			foreach (PendingInvoke p in s_invokes)
				if (ReferenceEquals(p.owner, mb) && (name == null || p.name == name)) p.dead = true;
			s_invokes.RemoveAll(p => p.dead);
		}
		internal static void RunInvokes()
		{
			PendingInvoke[] now = s_invokes.ToArray();
			foreach (PendingInvoke p in now)
			{
				if (p.dead) continue;
				if (p.owner.m_destroyed) { p.dead = true; continue; }
				if (p.due > Time.s_time + 1e-6) continue;
				bool active = p.owner.m_go.activeInHierarchy;
				if (p.repeat >= 0f) p.due += Math.Max(p.repeat, 1e-4f);
				else p.dead = true;
				if (active) Call(p.owner, p.name);
			}
			s_invokes.RemoveAll(p => p.dead);
		}

		// ---------- coroutines ----------
		internal const int WaitNone = 0, WaitFrame = 1, WaitTime = 2, WaitEnd = 3, WaitAsync = 4, WaitChild = 5;
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null || Object.IsNull(mb)) return null;
			if (!mb.m_go.activeInHierarchy && SuspendLife == 0)
			{
				Host.WriteLog("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { m_owner = mb, m_routine = routine };
			s_coroutines.Add(co);
			Advance(co);
			return co;
		}
		internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> which)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
				if (!co.m_done && ReferenceEquals(co.m_owner, mb) && which(co)) Finish(co, false);
		}

		// runs the coroutine to its next yield
		static void Advance(Coroutine co)
		{
			while (!co.m_done)
			{
				bool more;
				try { more = co.m_routine.MoveNext(); }
				catch (Exception e) { LogException(e, "coroutine of " + co.m_owner.GetType().Name); more = false; }
				if (co.m_done) return;   // stopped from inside
				if (!more) { Finish(co, true); return; }
				object y = co.m_routine.Current;
				co.m_yieldFrame = Time.s_frameCount;
				if (y == null) co.m_waitKind = WaitFrame;
				else if (y is WaitForSeconds) { co.m_waitKind = WaitTime; co.m_until = Time.s_time + ((WaitForSeconds)y).m_Seconds; }
				else if (y is WaitForEndOfFrame) co.m_waitKind = WaitEnd;
				else if (y is AsyncOperation) { co.m_waitKind = WaitAsync; co.m_async = (AsyncOperation)y; }
				else if (y is Coroutine || y is IEnumerator)
				{
					Coroutine child = y as Coroutine;
					if (child == null)
					{
						child = new Coroutine { m_owner = co.m_owner, m_routine = (IEnumerator)y };
						s_coroutines.Add(child);
						child.m_parent = co;
						co.m_waitKind = WaitChild;
						Advance(child);
						return;
					}
					if (child.m_done) { co.m_waitKind = WaitFrame; return; }
					child.m_parent = co;
					co.m_waitKind = WaitChild;
				}
				else co.m_waitKind = WaitFrame;
				return;
			}
		}
		static void Finish(Coroutine co, bool resumeParent)
		{
			co.m_done = true;
			s_coroutines.Remove(co);
			Coroutine p = co.m_parent;
			co.m_parent = null;
			if (resumeParent && p != null && !p.m_done && p.m_waitKind == WaitChild)
			{
				p.m_waitKind = WaitNone;
				Advance(p);
			}
		}
		internal static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				if (co.m_done) continue;
				bool go;
				switch (co.m_waitKind)
				{
					case WaitFrame: go = !endOfFrame && Time.s_frameCount > co.m_yieldFrame; break;
					case WaitTime: go = !endOfFrame && Time.s_frameCount > co.m_yieldFrame && Time.s_time + 1e-5 >= co.m_until; break;
					case WaitAsync: go = !endOfFrame && co.m_async.isDone; break;
					case WaitEnd: go = endOfFrame; break;
					default: go = false; break;
				}
				if (go) Advance(co);
			}
		}

		// ---------- destroy ----------
		sealed class PendingDestroy { public Object obj; public double due; }
		static readonly List<PendingDestroy> s_destroys = new List<PendingDestroy>();

		internal static void QueueDestroy(Object obj, float t)
		{
			if (Object.IsNull(obj)) return;
			s_destroys.Add(new PendingDestroy { obj = obj, due = Time.s_time + t });
		}
		internal static void RunDestroys()
		{
			for (int guard = 0; guard < 100; guard++)
			{
				List<PendingDestroy> due = s_destroys.FindAll(p => p.due <= Time.s_time + 1e-6);
				if (due.Count == 0) return;
				s_destroys.RemoveAll(p => p.due <= Time.s_time + 1e-6);
				foreach (PendingDestroy p in due) DestroyNow(p.obj);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj)) return;
			GameObject go = obj as GameObject;
			if ((object)go != null) { DestroyObject(go, true); return; }
			Component c = obj as Component;
			if ((object)c != null)
			{
				if (c is Transform) { Host.WriteLog("Destroying the transform component is not allowed."); return; }
				DestroyComponent(c, true);
				c.m_go.m_components.Remove(c);
				return;
			}
			obj.m_destroyed = true;
			obj.OnDestroyedByEngine();
		}
		static void DestroyObject(GameObject go, bool callbacks)
		{
			if (go.m_destroyed) return;
			List<GameObject> all = Subtree(go);
			if (callbacks && go.activeInHierarchy)
				foreach (GameObject g in all)
					foreach (Component c in g.m_components.ToArray())
						if (c is MonoBehaviour && !c.m_destroyed) Sleep((MonoBehaviour)c);
			foreach (GameObject g in all)
			{
				foreach (Component c in g.m_components.ToArray()) DestroyComponent(c, callbacks);
				g.m_destroyed = true;
				s_deadObjects++;
				g.OnDestroyedByEngine();
			}
			Transform t = go.m_transform;
			if ((object)t.m_parent != null) { t.m_parent.m_children.Remove(t); t.m_parent = null; }
		}
		static void DestroyComponent(Component c, bool callbacks)
		{
			if (c.m_destroyed) return;
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null)
			{
				if (callbacks) Sleep(mb);
				if (callbacks && mb.m_awoken) Call(mb, "OnDestroy");
				StopCoroutines(mb, x => true);
				CancelInvoke(mb, null);
				s_deadBehaviours++;
			}
			c.m_destroyed = true;
			c.OnDestroyedByEngine();
		}

		// ---------- placeholders ----------
		internal static bool IsStandIn(Type t) { return t.Assembly == typeof(Engine).Assembly; }

		internal static GameObject MakePlaceholder(string name, Transform parent)
		{
			GameObject g = new GameObject(name);
			g.m_placeholder = true;
			if ((object)parent != null)
			{
				g.m_transform.m_parent = parent;
				parent.m_children.Add(g.m_transform);
			}
			return g;
		}

		// GetComponent<T> on a placeholder object: a blank T when T is a stand-in type
		internal static Component PlaceholderComponent(GameObject go, Type type)
		{
			Type t = Concrete(type);
			if (t == null) return null;
			return AddComponent(go, t, null, true);
		}
		static readonly Dictionary<Type, Type> s_concrete = new Dictionary<Type, Type>();
		static Type Concrete(Type type)
		{
			if (!typeof(Component).IsAssignableFrom(type) || !IsStandIn(type) || type == typeof(Transform)) return null;
			if (!type.IsAbstract && type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour)) return type;
			Type r;
			if (s_concrete.TryGetValue(type, out r)) return r;
			r = null;
			foreach (Type t in typeof(Engine).Assembly.GetTypes())
				if (!t.IsAbstract && type.IsAssignableFrom(t) && t != type && t.IsPublic && (r == null || string.CompareOrdinal(t.Name, r.Name) < 0)) r = t;
			if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) r = null;
			s_concrete[type] = r;
			return r;
		}

		// serialized fields: public or [SerializeField], not static/readonly/[NonSerialized]; core base classes excluded
		static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();
		internal static FieldInfo[] SerializedFields(Type type)
		{
			FieldInfo[] r;
			if (s_fields.TryGetValue(type, out r)) return r;
			List<FieldInfo> l = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component)
				&& t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
#pragma warning disable SYSLIB0050
					if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) continue;
#pragma warning restore SYSLIB0050
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
					l.Add(f);
				}
			r = l.ToArray();
			s_fields[type] = r;
			return r;
		}

		static void FillFields(Component c, string[] keepEmpty, int depth)
		{
			if (depth > 4) return;
			foreach (FieldInfo f in SerializedFields(c.GetType()))
			{
				Type ft = f.FieldType;
				if (!typeof(Object).IsAssignableFrom(ft) || !IsStandIn(ft)) continue;
				if (keepEmpty != null && Array.IndexOf(keepEmpty, f.Name) >= 0) continue;
				if (!Object.IsNull((Object)f.GetValue(c))) continue;
				Object v = null;
				try
				{
					if (ft == typeof(GameObject)) v = MakePlaceholder(f.Name, c.m_go.m_transform);
					else if (ft == typeof(Transform)) v = MakePlaceholder(f.Name, c.m_go.m_transform).m_transform;
					else if (typeof(Component).IsAssignableFrom(ft))
					{
						Type ct = Concrete(ft);
						if (ct == null) continue;
						GameObject g = MakePlaceholder(f.Name, c.m_go.m_transform);
						Component nc = (Component)Activator.CreateInstance(ct, true);
						Attach(g, nc);
						FillFields(nc, null, depth + 1);
						if (SuspendLife == 0 && g.activeInHierarchy) Wake(nc as MonoBehaviour);
						v = nc;
					}
					else if (!ft.IsAbstract) v = (Object)Activator.CreateInstance(ft, true);
				}
				catch (Exception e) { LogException(e, "placeholder for " + c.GetType().Name + "." + f.Name); }
				if ((object)v != null) f.SetValue(c, v);
			}
		}

		// ---------- Instantiate ----------
		internal static Object Instantiate(Object original, bool place, Vector3 pos, Quaternion rot)
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcRoot = original as GameObject;
			if ((object)srcRoot == null && original is Component) srcRoot = ((Component)original).m_go;
			if ((object)srcRoot == null)
			{
				// plain assets: a new object of the same type with the serialized fields copied
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				copy.name = original.name + "(Clone)";
				CopyFields(original, copy, o => o);
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			Func<Object, Object> remap = o => { Object r; return (object)o != null && map.TryGetValue(o, out r) ? r : o; };
			GameObject dstRoot;
			SuspendLife++;
			try
			{
				dstRoot = CopyTree(srcRoot, null, map);
				dstRoot.m_name = srcRoot.m_name + "(Clone)";
				// Unity's clone keeps the original's activeSelf, but here the clone of a template
				// root is made active even when the template itself is inactive.
				dstRoot.m_activeSelf = srcRoot.m_activeSelf || srcRoot.m_template;
				Transform st = srcRoot.m_transform, dt = dstRoot.m_transform;
				dt.m_localPosition = place ? pos : st.position;
				dt.m_localRotation = place ? rot : st.rotation;
				foreach (KeyValuePair<Object, Object> kv in new List<KeyValuePair<Object, Object>>(map))
				{
					Component sc = kv.Key as Component;
					if ((object)sc == null || sc is Transform) continue;
					Component dc = (Component)kv.Value;
					CopyFields(sc, dc, remap);
					if (sc is Behaviour) ((Behaviour)dc).m_enabled = ((Behaviour)sc).m_enabled;
					try { dc.OnCopiedFrom(sc, remap); }
					catch (Exception e) { LogException(e, dc.GetType().Name + ".OnCopiedFrom"); }
				}
			}
			finally { SuspendLife--; }
			if (dstRoot.activeInHierarchy)
				foreach (GameObject g in Subtree(dstRoot))
				{
					if (g.m_destroyed || !g.activeInHierarchy) continue;
					foreach (Component c in g.m_components.ToArray())
						if (c is MonoBehaviour && !c.m_destroyed && g.activeInHierarchy) Wake((MonoBehaviour)c);
				}
			return remap(original);
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.m_name);
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.m_activeSelf = src.m_activeSelf;
			dst.m_placeholder = src.m_placeholder;
			dst.hideFlags = src.hideFlags;
			Transform st = src.m_transform, dt = dst.m_transform;
			if ((object)parent != null) { dt.m_parent = parent; parent.m_children.Add(dt); }
			dt.m_localPosition = st.m_localPosition;
			dt.m_localRotation = st.m_localRotation;
			dt.m_localScale = st.m_localScale;
			map[src] = dst;
			map[st] = dt;
			foreach (Component sc in src.m_components)
			{
				if (sc is Transform || sc.m_destroyed) continue;
				Component dc = (Component)Activator.CreateInstance(sc.GetType(), true);
				Attach(dst, dc);
				map[sc] = dc;
			}
			foreach (Transform c in st.m_children)
				if (!c.m_destroyed) CopyTree(c.m_go, dt, map);
			return dst;
		}

		static readonly object Skip = new object();
		internal static void CopyFields(object src, object dst, Func<Object, Object> remap)
		{
			foreach (FieldInfo f in SerializedFields(src.GetType()))
			{
				object v = CopyValue(f.GetValue(src), f.FieldType, remap, 0);
				if (v != Skip) f.SetValue(dst, v);
			}
		}
		static object CopyValue(object v, Type declared, Func<Object, Object> remap, int depth)
		{
			if (v == null) return null;
			Type t = v.GetType();
			if (v is Object) return remap((Object)v);
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
			if (depth > 8) return Skip;
			if (t.IsArray)
			{
				Array a = (Array)v;
				if (a.Rank != 1) return Skip;
				Array r = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
				{
					object e = CopyValue(a.GetValue(i), t.GetElementType(), remap, depth + 1);
					if (e != Skip) r.SetValue(e, i);
				}
				return r;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)v;
				IList r = (IList)Activator.CreateInstance(t);
				Type et = t.GetGenericArguments()[0];
				foreach (object e in l)
				{
					object x = CopyValue(e, et, remap, depth + 1);
					r.Add(x == Skip ? null : x);
				}
				return r;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t))
			{
				object r;
				try { r = Activator.CreateInstance(t, true); }
				catch (MissingMethodException) { r = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
				foreach (FieldInfo f in SerializedFields(t))
				{
					object x = CopyValue(f.GetValue(v), f.FieldType, remap, depth + 1);
					if (x != Skip) f.SetValue(r, x);
				}
				return r;
			}
			return Skip;
		}

		// ---------- scenes ----------
		internal static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Func<GameObject>> PrefabBuilders = new Dictionary<string, Func<GameObject>>();
		internal static readonly Dictionary<string, GameObject> Templates = new Dictionary<string, GameObject>();
		internal static readonly List<AsyncOperation> Loads = new List<AsyncOperation>();
		internal static string LoadedLevel = "";

		internal static GameObject Template(string path)
		{
			GameObject g;
			if (Templates.TryGetValue(path, out g) && !Object.IsNull(g)) return g;
			Func<GameObject> build;
			if (!PrefabBuilders.TryGetValue(path, out build)) return null;
			TemplateDepth++;
			try { g = build(); }
			catch (Exception e) { LogException(e, "prefab builder " + path); g = null; }
			finally { TemplateDepth--; }
			if (Object.IsNull(g)) return null;
			foreach (GameObject x in Subtree(g)) x.m_template = true;
			Templates[path] = g;
			return g;
		}

		internal static AsyncOperation RequestLoad(string name, bool additive, bool async)
		{
			AsyncOperation op = new AsyncOperation();
			op.m_scene = name; op.m_additive = additive; op.m_async = async;
			op.m_allowedFrame = RequestFrame;
			Loads.Add(op);
			return op;
		}
		// step 2: finish loads requested earlier, in order; a held one blocks the rest
		// the frame a request belongs to; between frames it counts for the one before the next
		internal static bool InFrame;
		internal static int RequestFrame { get { return InFrame ? Time.s_frameCount : Time.s_frameCount - 1; } }
		internal static void RunLoads()
		{
			while (Loads.Count > 0)
			{
				AsyncOperation op = Loads[0];
				if (!op.allowSceneActivation || op.m_allowedFrame >= Time.s_frameCount) return;
				Loads.RemoveAt(0);
				LoadNow(op.m_scene, op.m_additive);
				op.m_done = true;
			}
		}
		internal static void LoadNow(string name, bool additive)
		{
			Action build;
			if (name == null || !Scenes.TryGetValue(name, out build))
			{
				Host.WriteLog("Scene '" + name + "' couldn't be loaded: no builder registered.");
				return;
			}
			if (!additive)
			{
				foreach (GameObject g in Snapshot())
					if (!g.m_destroyed && (object)g.m_transform.m_parent == null && !g.m_dontDestroy && !g.m_template)
						DestroyObject(g, true);
				LoadedLevel = name;
			}
			try { build(); }
			catch (Exception e) { LogException(e, "scene builder " + name); }
		}

		// ---------- frame ----------
		internal static void Step()
		{
			InFrame = true;
			try { Frame(); }
			finally { InFrame = false; }
		}
		static void Frame()
		{
			Input.Latch();
			Time.BeginFrame();
			RunLoads();
			Epoch++;
			// fixed steps on scaled time
			Time.s_fixedAcc += Time.s_deltaTime;
			int guard = 0;
			while (Time.fixedDeltaTime > 0f && Time.s_fixedAcc + 1e-7 >= Time.fixedDeltaTime && guard++ < 10000)
			{
				float fdt = Time.fixedDeltaTime;
				Time.s_fixedAcc -= fdt;
				Time.s_inFixed = true;
				try
				{
					RunStarts();
					RunMessage("FixedUpdate");
					Hooks.Simulate(fdt);
				}
				finally { Time.s_inFixed = false; }
			}
			RunStarts();
			RunMessage("Update");
			RunInvokes();
			RunCoroutines(false);
			Hooks.AnimationTick(Time.s_deltaTime);
			Hooks.AnimatorTick(Time.s_deltaTime);
			RunMessage("LateUpdate");
			// Unity calls OnGUI once per GUI event, so usually several times in a frame. This stub
			// calls it once per frame, right after LateUpdate, like the other messages.
			RunMessage("OnGUI");
			RunCoroutines(true);
			RunDestroys();
			Compact();
			Time.s_frameCount++;
		}

		internal static void ResetAll()
		{
			foreach (GameObject g in Snapshot())
				if (!g.m_destroyed && (object)g.m_transform.m_parent == null) DestroyObject(g, false);
			foreach (GameObject g in Snapshot()) DestroyObject(g, false);
			s_objects.Clear(); s_behaviours.Clear(); s_deadObjects = s_deadBehaviours = 0;
			s_invokes.Clear(); s_coroutines.Clear(); s_destroys.Clear();
			Scenes.Clear(); PrefabBuilders.Clear(); Templates.Clear(); Loads.Clear();
			LoadedLevel = "";
			Epoch = 0; TemplateDepth = 0; SuspendLife = 0; InFrame = false;
		}
	}

	// PHYSANIM's frame hooks (Physics.Simulate, Animation.Tick, Animator.Tick), errors logged like Unity
	internal static class Hooks
	{
		internal static void Simulate(float dt)
		{
			try { Physics.Simulate(dt); }
			catch (Exception e) { Engine.LogException(e, "Physics.Simulate"); }
		}
		internal static void AnimationTick(float dt)
		{
			try { Animation.Tick(dt); }
			catch (Exception e) { Engine.LogException(e, "Animation.Tick"); }
		}
		internal static void AnimatorTick(float dt)
		{
			try { Animator.Tick(dt); }
			catch (Exception e) { Engine.LogException(e, "Animator.Tick"); }
		}
	}
}
