// Plain stand-in of Unity's UI (not Unity's code): a text and an image keep what they show.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
