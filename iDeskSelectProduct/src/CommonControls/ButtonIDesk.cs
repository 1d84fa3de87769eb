using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.Misc;

namespace fenvavik.CommonControls
{
	public enum IDeskButtonStyle
	{
		Acceptbutton,
		Cancelbutton
	}

	/// <summary>
	/// Button of the first design's button bar.
	/// </summary>
	public class ButtonIDesk : UltraButton
	{
		/// <summary>
		/// Gives the button the look of its kind: a green gradient for accept, a red one for
		/// cancel. imagesBasePath is the folder of the button art; no art file names are in the
		/// code.
		/// </summary>
		public void LoadStyle(string imagesBasePath, IDeskButtonStyle style)
		{
			bool accept = style == IDeskButtonStyle.Acceptbutton;
			Appearance.BackColor = accept ? Color.DarkGreen : Color.DarkRed;
			Appearance.BackColor2 = accept ? Color.YellowGreen : Color.Red;
			Appearance.BackGradientStyle = GradientStyle.Vertical;
			Appearance.ForeColor = Color.White;
		}
	}
}
