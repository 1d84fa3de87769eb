using System;
using System.Drawing;
using System.IO;

using Infragistics.Win.Misc;

namespace fenvavik.CommonControls
{
	public enum IDeskButtonStyleNew
	{
		NextRight,
		PreviousLeft,
		Right1,
		Right2
	}

	/// <summary>
	/// Button of the second design: shows its image and text colour, and while the pointer is
	/// over it the hot-track image (a path relative to the images folder) and text colour.
	/// </summary>
	public class ButtonIDeskNew : UltraButton
	{
		private string imagesBasePath = "";
		private Bitmap image;
		private Color appearanceForeColor = Color.Black;
		private Color hotTrackAppearanceForeColor = Color.Black;
		private string appearanceImagePath;
		private string hotTrackAppearanceImagePath;

		public Font FontText
		{
			get { return Font; }
			set { Font = value; }
		}

		public Color AppearanceForeColor
		{
			get { return appearanceForeColor; }
			set { appearanceForeColor = value; Appearance.ForeColor = value; }
		}

		public Color HotTrackAppearanceForeColor
		{
			get { return hotTrackAppearanceForeColor; }
			set { hotTrackAppearanceForeColor = value; }
		}

		public string AppearanceImagePath
		{
			get { return appearanceImagePath; }
			set { appearanceImagePath = value; }
		}

		public string HotTrackAppearanceImagePath
		{
			get { return hotTrackAppearanceImagePath; }
			set { hotTrackAppearanceImagePath = value; }
		}

		/// <summary>
		/// Shows the given image on the button; imagesBasePath is the folder the image paths are
		/// relative to.
		/// </summary>
		public void LoadStyle(string imagesBasePath, IDeskButtonStyleNew style, Bitmap image)
		{
			this.imagesBasePath = imagesBasePath == null ? "" : imagesBasePath;
			this.image = image;
			Appearance.Image = image;
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			Appearance.ForeColor = hotTrackAppearanceForeColor;
			if (hotTrackAppearanceImagePath != null && File.Exists(Path.Combine(imagesBasePath, hotTrackAppearanceImagePath)))
			{
				Appearance.Image = new Bitmap(Path.Combine(imagesBasePath, hotTrackAppearanceImagePath));
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			Appearance.ForeColor = appearanceForeColor;
			Appearance.Image = image;
		}
	}
}
