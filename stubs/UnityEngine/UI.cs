// Stand-in for Unity's UI components: what they show, nothing drawn.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text = string.Empty;
	}

	public class Slider : Component {
		public float value;
	}

	public class Image : Component {
		public Color color = new Color (1, 1, 1, 1);
	}
}
