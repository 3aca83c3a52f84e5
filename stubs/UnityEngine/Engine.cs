// Stand-in for the Unity engine: the loop that the start program drives, frame by frame, over the
// loaded scene, with the clock, scene loading and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
		public static float timeSinceLevelLoad;
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel (string name)
		{
			Engine.pendingLevel = name;
		}

		public static void Quit ()
		{
			Engine.running = false;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>The host's loop: a scene is the list of GameObjects made since it was loaded.</summary>
	public static class Engine
	{
		class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float resumeAt;
			public int frame;
		}

		/// <summary>Makes the named scene's objects; the start program registers it.</summary>
		public static Action<string> loader;
		/// <summary>UI events for the next frame, sent after the Start calls and before Update, as a button press is.</summary>
		public static Action events;
		public static bool running = true;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
		internal static string pendingLevel;
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<GameObject> destroyed = new List<GameObject> ();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)> ();
		static float clock;
		static int frame;

		public static void Load (string scene)
		{
			objects.Clear ();
			scripts.Clear ();
			coroutines.Clear ();
			destroyed.Clear ();
			contacts.Clear ();
			pendingLevel = null;
			Time.timeSinceLevelLoad = 0;
			Application.loadedLevelName = scene;
			loader (scene);
		}

		/// <summary>Runs one frame of the given length in real seconds.</summary>
		public static void Frame (float step)
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			clock += Time.deltaTime;
			foreach (MonoBehaviour script in scripts.ToArray ())
				if (!script.started && script.gameObject.active) {
					script.started = true;
					Send (script, "Start");
				}
			Action now = events;
			events = null;
			now?.Invoke ();
			foreach (MonoBehaviour script in scripts.ToArray ())
				if (script.started && script.gameObject.active)
					Send (script, "Update");
			Touch ();
			foreach (Coroutine c in coroutines.ToArray ())
				if (!c.owner.gameObject.active || destroyed.Contains (c.owner.gameObject))
					coroutines.Remove (c);
				else if (c.frame < frame && clock >= c.resumeAt)
					Step (c);
			foreach (GameObject obj in destroyed) {
				objects.Remove (obj);
				scripts.RemoveAll (s => s.gameObject == obj);
			}
			destroyed.Clear ();
			if (pendingLevel != null)
				Load (pendingLevel);
		}

		internal static void Destroy (GameObject obj)
		{
			if (!destroyed.Contains (obj))
				destroyed.Add (obj);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (c);
			Step (c);
		}

		internal static void StopCoroutines (MonoBehaviour owner)
		{
			coroutines.RemoveAll (c => c.owner == owner);
		}

		static void Step (Coroutine c)
		{
			if (!c.routine.MoveNext ()) {
				coroutines.Remove (c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = clock + (wait == null ? 0 : wait.seconds);
			c.frame = frame;
		}

		/// <summary>Sends OnTriggerEnter to both objects when a trigger starts to overlap a collider that is not one.</summary>
		static void Touch ()
		{
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			List<Collider> shown = objects.Where (o => o.active).Select (o => o.GetComponent<Collider> ()).Where (c => c != null).ToList ();
			foreach (Collider trigger in shown.Where (c => c.isTrigger))
				foreach (Collider other in shown.Where (c => !c.isTrigger && trigger.Overlaps (c))) {
					now.Add ((trigger, other));
					if (contacts.Contains ((trigger, other)))
						continue;
					Send (trigger.gameObject, other);
					Send (other.gameObject, trigger);
				}
			contacts = now;
		}

		static void Send (GameObject obj, Collider other)
		{
			foreach (Component c in obj.components.ToArray ())
				if (c is MonoBehaviour)
					Send ((MonoBehaviour)c, "OnTriggerEnter", other);
		}

		static void Send (MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			IEnumerator routine = method.Invoke (script, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
			if (routine != null)
				script.StartCoroutine (routine);
		}
	}
}
