using System;
using System.Drawing;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Preview of a template: its image scaled to fit above a text region TextRegionHeight pixels
	/// high that holds the title and the content text.
	/// </summary>
	public class TemplateInfo : InfoPanel
	{
		private Bitmap templateImage;
		private int textRegionHeight = 120;

		public Bitmap TemplateImage { get { return templateImage; } set { templateImage = value; Invalidate(); } }
		public int TextRegionHeight { get { return textRegionHeight; } set { textRegionHeight = value; Invalidate(); } }

		protected override Rectangle PaintImage(Graphics g)
		{
			Rectangle imageArea = new Rectangle(StringsRectOffsetLeft, StringsRectOffsetTop,
				Width - StringsRectOffsetLeft - StringsRectOffsetRight, Height - textRegionHeight - StringsRectOffsetTop);
			if (templateImage != null && imageArea.Width > 0 && imageArea.Height > 0)
			{
				float scale = Math.Min((float)imageArea.Width / templateImage.Width, (float)imageArea.Height / templateImage.Height);
				int width = (int)(templateImage.Width * scale);
				int height = (int)(templateImage.Height * scale);
				g.DrawImage(templateImage, imageArea.X + (imageArea.Width - width) / 2, imageArea.Y + (imageArea.Height - height) / 2, width, height);
			}
			return new Rectangle(0, Height - textRegionHeight, Width, textRegionHeight);
		}
	}
}
