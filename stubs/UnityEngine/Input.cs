// Stand-in for the Unity engine: the input that the start program sets for a frame, and the screen.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static readonly List<Touch> touches = new List<Touch> ();
		public static Vector3 acceleration;

		public static int touchCount { get { return touches.Count; } }

		public static bool GetKey (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static Touch GetTouch (int index)
		{
			return touches[index];
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}
}
