// Stand-in for Unity's UI (not the engine): an image keeps its colour, a text its string.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : MonoBehaviour
	{
		public string text;
	}
}
