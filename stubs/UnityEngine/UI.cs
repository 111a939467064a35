// Stand-in for the Unity engine's UI components that the scripts call: Image, Text and Button.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}

	public class Button : MonoBehaviour
	{
		public Image image { get { return GetComponent<Image>(); } }
	}
}
