// Stand-in for uCPf's ColorPicker (a colour-picker asset): it keeps the colour it shows; the
// host sends a picked colour as ColorEditManager.ColorChange.
using UnityEngine;

namespace uCPf
{
	public class ColorPicker : MonoBehaviour
	{
		public Color color;

		public void Show(Color shown)
		{
			color = shown;
		}
	}
}
