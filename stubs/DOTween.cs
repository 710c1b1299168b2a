// Stand-in for the DOTween tween engine (DG.Tweening) and DOTween Pro's DOTweenPath component.
// Tweens advance on engine frames with scaled Time.deltaTime, from a hidden runner object created on first
// use; every Ease is linear. Start values are taken when a tween first runs (the frame after it is made).
// A tween whose target Transform was destroyed is killed without its callback.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	// every ease is played as Linear here
	public enum Ease
	{
		Linear,
	}

	public enum LoopType
	{
		Restart,
		Yoyo,
		Incremental,
	}

	// how a DOTweenPath turns its object: not at all, or to look along the path
	public enum OrientType
	{
		None,
		ToPath,
	}

	public abstract class Tween
	{
		internal float duration;
		internal int loops = 1;              // -1 = infinite
		internal LoopType loopType = LoopType.Restart;
		internal TweenCallback onComplete;
		internal Transform target;
		internal bool killed;
		internal bool nested;                // appended to a Sequence, which drives it
		internal bool started;
		internal bool completeFired;
		float elapsed;                       // over all loops

		// total time over all loops (infinity when looping forever)
		internal float FullDuration
		{
			get { return loops < 0 ? float.PositiveInfinity : duration * loops; }
		}

		internal bool TargetLost
		{
			get { return (object)target != null && target == null; }
		}

		internal void StartIfNeeded()
		{
			if (started)
				return;
			started = true;
			Startup();
		}

		// top-level advance by dt seconds
		internal void Advance(float dt)
		{
			StartIfNeeded();
			elapsed += dt;
			if (loops >= 0 && elapsed >= FullDuration)
			{
				elapsed = FullDuration;
				Goto(elapsed);
				killed = true;
				FireComplete();
				return;
			}
			Goto(elapsed);
		}

		// puts the tween at a time counted over all its loops
		internal void Goto(float time)
		{
			if (duration <= 0f)
			{
				Apply(1f, 0);
				return;
			}
			int n = (int)Math.Floor(time / duration);
			float local = time - n * duration;
			if (loops >= 0 && n >= loops)
			{
				n = loops - 1;
				local = duration;
			}
			float t = local / duration;
			if (loopType == LoopType.Yoyo && (n & 1) == 1)
				t = 1f - t;
			Apply(t, loopType == LoopType.Incremental ? n : 0);
		}

		internal void FireComplete()
		{
			if (completeFired)
				return;
			completeFired = true;
			if (onComplete != null)
				onComplete();
		}

		internal void KillInternal(bool complete)
		{
			if (killed)
				return;
			if (complete)
			{
				StartIfNeeded();
				Goto(loops < 0 ? duration : FullDuration);
				killed = true;
				FireComplete();
			}
			killed = true;
		}

		// captures the start values
		internal abstract void Startup();

		// applies the state at fraction t of one loop; loopIndex > 0 only for incremental loops
		internal abstract void Apply(float t, int loopIndex);
	}

	public class Tweener : Tween
	{
		readonly Func<Action<float, int>> setup;
		Action<float, int> apply;

		internal Tweener(Transform target, float duration, Func<Action<float, int>> setup)
		{
			this.target = target;
			this.duration = duration;
			this.setup = setup;
			DOTween.Add(this);
		}

		internal override void Startup()
		{
			apply = setup();
		}

		internal override void Apply(float t, int loopIndex)
		{
			if (apply != null && !TargetLost)
				apply(t, loopIndex);
		}
	}

	public class Sequence : Tween
	{
		internal readonly List<Tween> items = new List<Tween>();

		internal Sequence()
		{
			DOTween.Add(this);
		}

		internal void AppendTween(Tween t)
		{
			t.nested = true;
			items.Add(t);
			duration += t.FullDuration;
		}

		internal bool AnyTargetLost()
		{
			foreach (Tween t in items)
				if (t.TargetLost)
					return true;
			return false;
		}

		internal override void Startup()
		{
		}

		internal override void Apply(float t, int loopIndex)
		{
			float time = t * duration;
			float offset = 0f;
			foreach (Tween item in items)
			{
				if (item.killed || time < offset)
					break;
				float full = item.FullDuration;
				item.StartIfNeeded();
				float local = time - offset;
				item.Goto(local < full ? local : full);
				if (local >= full)
					item.FireComplete();
				offset += full;
			}
		}
	}

	public static class DOTween
	{
		static readonly List<Tween> active = new List<Tween>();
		static DOTweenRunner runner;

		public static Sequence Sequence()
		{
			return new Sequence();
		}

		internal static void Add(Tween t)
		{
			if (runner == null)
			{
				// a fresh engine (or first use): old tweens belong to destroyed objects
				active.Clear();
				GameObject go = new GameObject("[DOTween]");
				go.hideFlags = HideFlags.HideInHierarchy;
				UnityEngine.Object.DontDestroyOnLoad(go);
				runner = go.AddComponent<DOTweenRunner>();
			}
			active.Add(t);
		}

		// one engine frame
		internal static void Tick(float dt)
		{
			Tween[] snapshot = active.ToArray();
			foreach (Tween t in snapshot)
			{
				if (t.killed || t.nested)
					continue;
				Sequence s = t as Sequence;
				if (t.TargetLost || (s != null && s.AnyTargetLost()))
				{
					t.killed = true;
					continue;
				}
				t.Advance(dt);
			}
			active.RemoveAll(x => x.killed || x.nested);
		}
	}

	// hidden object that advances the tweens each frame
	internal class DOTweenRunner : MonoBehaviour
	{
		void Update()
		{
			DOTween.Tick(Time.deltaTime);
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 start = target.position;
				return (t, n) => target.position = LerpInc(start, endValue, t, n);
			});
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return new Tweener(target, duration, () =>
			{
				float start = target.localPosition.x;
				return (t, n) =>
				{
					Vector3 p = target.localPosition;
					float x = start + (endValue - start) * (t + n);
					target.localPosition = new Vector3(snapping ? (float)Math.Round(x) : x, p.y, p.z);
				};
			});
		}

		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				Quaternion start = target.rotation;
				Quaternion end = Quaternion.Euler(endValue);
				return (t, n) => target.rotation = Quaternion.Slerp(start, end, t);
			});
		}

		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				Quaternion start = Quaternion.Euler(target.localEulerAngles);
				Quaternion end = Quaternion.Euler(endValue);
				return (t, n) => target.localEulerAngles = Quaternion.Slerp(start, end, t).eulerAngles;
			});
		}

		static Vector3 LerpInc(Vector3 a, Vector3 b, float t, int n)
		{
			float k = t + n;
			return new Vector3(a.x + (b.x - a.x) * k, a.y + (b.y - a.y) * k, a.z + (b.z - a.z) * k);
		}
	}

	public static class TweenSettingsExtensions
	{
		public static Sequence Append(this Sequence s, Tween t)
		{
			if (t != null && !t.killed)
				s.AppendTween(t);
			return s;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		// all eases run linear here
		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			return t;
		}

		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
		{
			t.loops = loops < 0 ? -1 : (loops == 0 ? 1 : loops);
			t.loopType = loopType;
			return t;
		}
	}

	public static class TweenExtensions
	{
		public static void Kill(this Tween t, bool complete = false)
		{
			t.KillInternal(complete);
			Sequence s = t as Sequence;
			if (s != null)
				foreach (Tween item in s.items)
					item.killed = true;
		}
	}

	/// <summary>Base of DOTween Pro's animation components.</summary>
	public class ABSAnimationComponent : MonoBehaviour
	{
		// seconds to wait before the animation starts (on autoplay and on each restart)
		public float delay;
	}

	/// <summary>
	/// Moves its object along a path: the object's position when the path starts, then each of
	/// wayPoints (offsets from that start when isRelative), at constant speed over `duration` seconds
	/// per loop. autoPlay starts it after Start unless DORestart/DOPlay already did. At the end of the
	/// last loop it sends onCompleteMethod to its own object.
	/// </summary>
	public class DOTweenPath : ABSAnimationComponent
	{
		public List<Vector3> wayPoints = new List<Vector3>();
		public float duration = 1f;
		public int loops = 1;                      // -1 = infinite
		public LoopType loopType = LoopType.Restart;
		public bool isRelative;
		public bool autoPlay = true;
		public OrientType orientType = OrientType.None;
		public string onCompleteMethod;

		bool begun;
		bool playing;
		bool completed;
		float delayLeft;
		float elapsed;
		Vector3 origin;
		Vector3[] points;

		void Start()
		{
			if (autoPlay && !begun)
				Begin(true);
		}

		public void DOPlay()
		{
			if (!begun)
			{
				Begin(true);
				return;
			}
			if (!completed)
				playing = true;
		}

		public void DOPause()
		{
			playing = false;
		}

		public void DORestart(bool fromHere = false)
		{
			Begin(fromHere);
		}

		void Begin(bool fromHere)
		{
			if (fromHere || !begun)
				origin = transform.position;
			begun = true;
			completed = false;
			playing = true;
			elapsed = 0f;
			delayLeft = delay;
			points = new Vector3[wayPoints.Count + 1];
			points[0] = origin;
			for (int i = 0; i < wayPoints.Count; i++)
				points[i + 1] = isRelative ? origin + wayPoints[i] : wayPoints[i];
			Place(0f, 0);
		}

		void Update()
		{
			if (!begun || !playing || completed)
				return;
			float dt = Time.deltaTime;
			if (delayLeft > 0f)
			{
				delayLeft -= dt;
				if (delayLeft > 0f)
					return;
				dt = -delayLeft;
				delayLeft = 0f;
			}
			elapsed += dt;
			if (duration <= 0f || (loops >= 0 && elapsed >= duration * loops))
			{
				int last = loops < 0 ? 0 : loops - 1;
				bool back = loopType == LoopType.Yoyo && (last & 1) == 1;
				Place(back ? 0f : 1f, loopType == LoopType.Incremental ? last : 0);
				completed = true;
				playing = false;
				FireComplete();
				return;
			}
			int n = (int)Math.Floor(elapsed / duration);
			float t = (elapsed - n * duration) / duration;
			if (loopType == LoopType.Yoyo && (n & 1) == 1)
				t = 1f - t;
			Place(t, loopType == LoopType.Incremental ? n : 0);
		}

		// puts the object at fraction t of the path's length
		void Place(float t, int loopIndex)
		{
			if (points == null || points.Length < 2)
				return;
			float total = 0f;
			for (int i = 1; i < points.Length; i++)
				total += Vector3.Distance(points[i - 1], points[i]);
			Vector3 shift = (points[points.Length - 1] - points[0]) * loopIndex;
			float s = t * total;
			int seg = 1;
			float segT = 1f;
			for (; seg < points.Length; seg++)
			{
				float len = Vector3.Distance(points[seg - 1], points[seg]);
				if (s <= len || seg == points.Length - 1)
				{
					segT = len > 0f ? Math.Min(1f, s / len) : 1f;
					break;
				}
				s -= len;
			}
			Vector3 a = points[seg - 1], b = points[seg];
			Vector3 pos = a + (b - a) * segT + shift;
			transform.position = pos;

			if (orientType == OrientType.ToPath)
			{
				Vector3 dir = b - a;
				bool backwards = loopType == LoopType.Yoyo && IsBackwardLoop();
				if (backwards)
					dir = a - b;
				if (dir.magnitude > 1e-5f)
					transform.rotation = Quaternion.LookRotation(dir);
			}
		}

		bool IsBackwardLoop()
		{
			if (duration <= 0f)
				return false;
			int n = (int)Math.Floor(elapsed / duration);
			if (loops >= 0 && n >= loops)
				n = loops - 1;
			return (n & 1) == 1;
		}

		void FireComplete()
		{
			if (!string.IsNullOrEmpty(onCompleteMethod))
				gameObject.SendMessage(onCompleteMethod, SendMessageOptions.DontRequireReceiver);
		}

		internal override void OnCopiedFrom(Component source, Func<UnityEngine.Object, UnityEngine.Object> remap)
		{
			base.OnCopiedFrom(source, remap);
			DOTweenPath s = (DOTweenPath)source;
			wayPoints = new List<Vector3>(s.wayPoints);
			duration = s.duration;
			loops = s.loops;
			loopType = s.loopType;
			isRelative = s.isRelative;
			autoPlay = s.autoPlay;
			orientType = s.orientType;
			delay = s.delay;
			onCompleteMethod = s.onCompleteMethod;
		}
	}
}
