// Stand-in for the Unity engine's UI: each element holds its values, and nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite overrideSprite;
	}

	public class Button : Behaviour
	{
		public Image image { get { return GetComponent<Image> () ?? gameObject.AddComponent<Image> (); } }
	}
}
