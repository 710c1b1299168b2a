// Stand-in for Unity's UnityEngine.Input, Touch, TouchPhase and KeyCode (engine not available here): one touch
// (finger 0) and keys fed by the host for the next frame; the mouse follows touch 0.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3 }

	public enum KeyCode
	{
		Escape = 27
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		enum Ev { Begin, Move, End }
		struct Pending { public Ev ev; public Vector2 pos; }
		static readonly Queue<Pending> s_events = new Queue<Pending>();
		static readonly List<KeyCode> s_keysQueued = new List<KeyCode>();
		static readonly List<KeyCode> s_keysNow = new List<KeyCode>();
		static bool s_down;
		static TouchPhase s_phase;
		static Vector2 s_pos, s_delta;
		static Touch[] s_touches = new Touch[0];

		// host side
		internal static void QueueBegin(float x, float y) { s_events.Enqueue(new Pending { ev = Ev.Begin, pos = new Vector2(x, y) }); }
		internal static void QueueMove(float x, float y) { s_events.Enqueue(new Pending { ev = Ev.Move, pos = new Vector2(x, y) }); }
		internal static void QueueEnd() { s_events.Enqueue(new Pending { ev = Ev.End }); }
		internal static void QueueKey(KeyCode k) { s_keysQueued.Add(k); }

		// frame step 1: one queued touch event per frame
		internal static void Latch()
		{
			s_keysNow.Clear();
			s_keysNow.AddRange(s_keysQueued);
			s_keysQueued.Clear();
			s_delta = Vector2.zero;
			if (s_events.Count > 0)
			{
				Pending p = s_events.Dequeue();
				switch (p.ev)
				{
					case Ev.Begin:
						s_down = true; s_phase = TouchPhase.Began; s_pos = p.pos;
						break;
					case Ev.Move:
						if (!s_down || s_phase == TouchPhase.Ended) { s_down = true; s_phase = TouchPhase.Began; s_pos = p.pos; }
						else { s_delta = p.pos - s_pos; s_pos = p.pos; s_phase = TouchPhase.Moved; }
						break;
					case Ev.End:
						if (s_down && s_phase != TouchPhase.Ended) s_phase = TouchPhase.Ended;
						break;
				}
			}
			else if (s_down)
			{
				if (s_phase == TouchPhase.Ended) s_down = false;
				else s_phase = TouchPhase.Stationary;
			}
			if (s_down)
			{
				Touch t = new Touch();
				t.fingerId = 0; t.position = s_pos; t.deltaPosition = s_delta; t.deltaTime = Host.FrameTime;
				// tapCount is fixed at 1, whereas Unity counts quick successive taps.
				t.tapCount = 1; t.phase = s_phase;
				s_touches = new Touch[] { t };
			}
			else s_touches = new Touch[0];
		}
		internal static void Reset()
		{
			s_events.Clear(); s_keysQueued.Clear(); s_keysNow.Clear();
			s_down = false; s_phase = TouchPhase.Began; s_pos = s_delta = Vector2.zero;
			s_touches = new Touch[0];
		}

		public static int touchCount { get { return s_touches.Length; } }
		public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }
		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= s_touches.Length) throw new ArgumentException("Index out of bounds.");
			return s_touches[index];
		}
		public static bool multiTouchEnabled { get; set; }

		// mouse button 0 follows touch 0
		public static bool GetMouseButton(int button) { return button == 0 && s_down && s_phase != TouchPhase.Ended; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_down && s_phase == TouchPhase.Began; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_down && s_phase == TouchPhase.Ended; }
		public static Vector3 mousePosition { get { return new Vector3(s_pos.x, s_pos.y, 0f); } }

		// a key sent by the host is down and up within its one frame
		public static bool GetKeyDown(KeyCode key) { return s_keysNow.Contains(key); }
		/// <summary>
		/// Up is true in the same frame as down, unlike Unity, where GetKeyUp is true only in the
		/// frame the key is released.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) { return s_keysNow.Contains(key); }
		public static bool GetKey(KeyCode key) { return s_keysNow.Contains(key); }

		// "Mouse X"/"Mouse Y": this frame's touch movement, scaled down
		public static float GetAxis(string axisName)
		{
			if (axisName == "Mouse X") return s_delta.x / 10f;
			if (axisName == "Mouse Y") return s_delta.y / 10f;
			// Any other axis name gives 0, unlike Unity, which throws an ArgumentException for an
			// axis not set up in the input manager.
			return 0f;
		}
	}
}
