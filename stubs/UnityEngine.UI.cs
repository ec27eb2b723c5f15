// Stand-in for Unity's UI (UnityEngine.UI): the values of the widgets that the scripts set and read.
namespace UnityEngine.UI {
	public class Image : Behaviour {
		/// <summary>
		/// Alpha starts at 0 here; Unity's Image starts white.
		/// </summary>
		public Color32 color;
	}

	public class Button : Behaviour {
	}

	public class Text : Behaviour {
		public string text;
	}

	public class Toggle : Behaviour {
		public bool isOn;
	}

	public class Slider : Behaviour {
		public float maxValue = 1;
		float current;

		public float value {
			get { return current; }
			set { current = System.Math.Clamp (value, 0, maxValue); }
		}
	}
}
