// Stand-in for Unity's UI package (UnityEngine.UI): a Text, a Slider and an Image fill, values only.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Slider : Behaviour {
		float current;

		public float value {
			get { return current; }
			set { current = System.Math.Clamp(value, 0, 1); }
		}
	}

	public class Image : Behaviour {
		float fill = 1;

		public float fillAmount {
			get { return fill; }
			set { fill = System.Math.Clamp(value, 0, 1); }
		}
	}
}
