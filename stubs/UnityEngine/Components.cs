// Stand-in for the Unity engine: the components and assets that src/ uses; each holds its values,
// and nothing is drawn or heard.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour { }

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Material : Object { }

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The clip last started and not stopped since.</summary>
		public AudioClip playing;

		public void PlayOneShot (AudioClip clip)
		{
			playing = clip;
		}

		public void Stop ()
		{
			playing = null;
		}
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
	}

	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState> ();
		/// <summary>The name of the clip that plays, or null.</summary>
		public string playing;

		public void AddClip (string name)
		{
			states.Add (new AnimationState { name = name });
		}

		public bool Play (string name)
		{
			if (!states.Exists (s => s.name == name))
				return false;
			playing = name;
			return true;
		}

		public void Stop (string name)
		{
			if (playing == name)
				playing = null;
		}

		public void Stop ()
		{
			playing = null;
		}

		public IEnumerator GetEnumerator ()
		{
			return states.GetEnumerator ();
		}
	}

	/// <summary>A box of the given size centred on its object's position.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3 (1, 1, 1);

		internal bool Overlaps (Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return System.Math.Abs (a.x - b.x) * 2 < size.x + other.size.x
				&& System.Math.Abs (a.y - b.y) * 2 < size.y + other.size.y
				&& System.Math.Abs (a.z - b.z) * 2 < size.z + other.size.z;
		}
	}
}
