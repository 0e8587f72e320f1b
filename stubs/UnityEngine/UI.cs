// Stand-in for Unity's UI module (UnityEngine.UI), which can't be had here: it is not Unity, only the
// members the game's scripts and the host program use. Nothing is drawn; the host's `look` reads them.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		public float minValue;
		public float maxValue = 1;
		float current;

		// Kept between minValue and maxValue, as Unity's slider does.
		public float value
		{
			get { return current; }
			set { current = Math.Clamp (value, minValue, maxValue); }
		}
	}

	public class Toggle : Behaviour
	{
		bool on = true;
		// Called with the new state each time isOn changes, from a flip or from a script.
		public Action<bool> onValueChanged;

		public bool isOn
		{
			get { return on; }
			set
			{
				if (on != value)
				{
					on = value;
					onValueChanged?.Invoke (value);
				}
			}
		}
	}
}
