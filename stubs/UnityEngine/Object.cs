// Stand-in for the Unity engine: objects, components and scripts, with only what src/ and the
// start program call. A GameObject belongs to the scene that is loaded when it is made.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Takes the object out of its scene at the end of the frame.</summary>
		public static void Destroy (GameObject obj)
		{
			Engine.Destroy (obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		public bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public Animation animation { get { return GetComponent<Animation> (); } }

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour)
				Engine.scripts.Add ((MonoBehaviour)c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Light light { get { return GetComponent<Light> (); } }

		/// <summary>The old shorthand for its GameObject's active flag.</summary>
		public bool active {
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}

		public void StopAllCoroutines ()
		{
			Engine.StopCoroutines (this);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		/// <summary>Moves along the object's own axes, as turned by eulerAngles (z, then x, then y).</summary>
		public void Translate (Vector3 by)
		{
			double x = by.x, y = by.y, z = by.z, r, c, s, t;
			r = eulerAngles.z * Math.PI / 180; c = Math.Cos (r); s = Math.Sin (r);
			t = x * c - y * s; y = x * s + y * c; x = t;
			r = eulerAngles.x * Math.PI / 180; c = Math.Cos (r); s = Math.Sin (r);
			t = y * c - z * s; z = y * s + z * c; y = t;
			r = eulerAngles.y * Math.PI / 180; c = Math.Cos (r); s = Math.Sin (r);
			t = x * c + z * s; z = z * c - x * s; x = t;
			position = position + new Vector3 ((float)x, (float)y, (float)z);
		}

		public void Translate (float x, float y, float z)
		{
			Translate (new Vector3 (x, y, z));
		}

		public void Rotate (float x, float y, float z)
		{
			eulerAngles = new Vector3 ((eulerAngles.x + x) % 360, (eulerAngles.y + y) % 360, (eulerAngles.z + z) % 360);
		}
	}
}
