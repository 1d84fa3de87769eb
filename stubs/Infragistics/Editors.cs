// Stand-in for Infragistics.Win.UltraWinProgressBar and Infragistics.Win.UltraWinEditors (the
// Infragistics WinForms controls are not served by any registry here): the progress bar and the
// picture box the screens use, on the WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	/// <summary>
	/// A progress bar from 0 to 100 that shows Value.
	/// </summary>
	public class UltraProgressBar : ProgressBar
	{
	}
}

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Shows Image (an Image, given as object) scaled to fit, keeping its proportions.
	/// </summary>
	public class UltraPictureBox : PictureBox
	{
		private Color borderShadowColor = Color.Empty;

		public UltraPictureBox()
		{
			SizeMode = PictureBoxSizeMode.Zoom;
		}

		public new object Image
		{
			get{return base.Image;}
			set{base.Image = value as System.Drawing.Image;}
		}

		public Color BorderShadowColor
		{
			get{return borderShadowColor;}
			set{borderShadowColor = value;}
		}
	}
}
