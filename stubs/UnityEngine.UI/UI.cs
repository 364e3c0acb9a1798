// Stand-in for Unity's UI module (UnityEngine.UI): text, slider, button and image components with
// only the members that the game's scripts call. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; }
		public Color color { get; set; }
	}

	public class Slider : Component
	{
		float current;

		public Slider()
		{
			minValue = 0f;
			maxValue = 1f;
		}

		public float minValue { get; set; }
		public float maxValue { get; set; }

		/// <summary>
		/// Kept between minValue and maxValue.
		/// </summary>
		public float value
		{
			get { return current; }
			set { current = System.Math.Clamp(value, minValue, maxValue); }
		}
	}

	public class Image : Component
	{
		public Sprite overrideSprite { get; set; }
	}

	public class Button : Component
	{
		public Image image { get; set; }
	}
}
