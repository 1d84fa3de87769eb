using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Panel framed by a line that shows an image at (InfoBitmapOffsetX, InfoBitmapOffsetY) and a
	/// title above a content text, both inside the panel less the StringsRectOffset margins and
	/// aligned as HorizontalTextAlign and VerticalTextAlign say.
	/// </summary>
	public class InfoPanel : UserControl
	{
		private string titleString = "";
		private Font titleFont = new Font("Arial", 8F);
		private Color titleColor = Color.Orange;
		private string contentString = "";
		private Font contentFont = new Font("Arial", 8F);
		private Color contentColor = Color.Gray;
		private StringAlignment horizontalTextAlign = StringAlignment.Near;
		private StringAlignment verticalTextAlign = StringAlignment.Near;
		private int stringsRectOffsetLeft;
		private int stringsRectOffsetRight;
		private int stringsRectOffsetTop;
		private int stringsRectOffsetBottom;
		private Color lineColor = Color.Gray;
		private float lineWidth = 1F;
		private Bitmap infoImage;
		private int infoBitmapOffsetX;
		private int infoBitmapOffsetY;

		public InfoPanel()
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		}

		public string TitleString { get { return titleString; } set { titleString = value; Invalidate(); } }
		public Font TitleFont { get { return titleFont; } set { titleFont = value; Invalidate(); } }
		public Color TitleColor { get { return titleColor; } set { titleColor = value; Invalidate(); } }
		public string ContentString { get { return contentString; } set { contentString = value; Invalidate(); } }
		public Font ContentFont { get { return contentFont; } set { contentFont = value; Invalidate(); } }
		public Color ContentColor { get { return contentColor; } set { contentColor = value; Invalidate(); } }
		public StringAlignment HorizontalTextAlign { get { return horizontalTextAlign; } set { horizontalTextAlign = value; Invalidate(); } }
		public StringAlignment VerticalTextAlign { get { return verticalTextAlign; } set { verticalTextAlign = value; Invalidate(); } }
		public int StringsRectOffsetLeft { get { return stringsRectOffsetLeft; } set { stringsRectOffsetLeft = value; Invalidate(); } }
		public int StringsRectOffsetRight { get { return stringsRectOffsetRight; } set { stringsRectOffsetRight = value; Invalidate(); } }
		public int StringsRectOffsetTop { get { return stringsRectOffsetTop; } set { stringsRectOffsetTop = value; Invalidate(); } }
		public int StringsRectOffsetBottom { get { return stringsRectOffsetBottom; } set { stringsRectOffsetBottom = value; Invalidate(); } }
		public Color LineColor { get { return lineColor; } set { lineColor = value; Invalidate(); } }
		public float LineWidth { get { return lineWidth; } set { lineWidth = value; Invalidate(); } }
		public Bitmap InfoImage { get { return infoImage; } set { infoImage = value; Invalidate(); } }
		public int InfoBitmapOffsetX { get { return infoBitmapOffsetX; } set { infoBitmapOffsetX = value; Invalidate(); } }
		public int InfoBitmapOffsetY { get { return infoBitmapOffsetY; } set { infoBitmapOffsetY = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle textArea = PaintImage(g);
			textArea = Rectangle.FromLTRB(textArea.Left + stringsRectOffsetLeft, textArea.Top + stringsRectOffsetTop,
				textArea.Right - stringsRectOffsetRight, textArea.Bottom - stringsRectOffsetBottom);
			if (textArea.Width > 0 && textArea.Height > 0)
			{
				StringFormat format = new StringFormat();
				format.Alignment = horizontalTextAlign;
				float titleHeight = g.MeasureString(titleString, titleFont, textArea.Width).Height;
				float contentHeight = g.MeasureString(contentString, contentFont, textArea.Width).Height;
				float top = textArea.Top;
				if (verticalTextAlign == StringAlignment.Center) top += (textArea.Height - titleHeight - contentHeight) / 2;
				if (verticalTextAlign == StringAlignment.Far) top = textArea.Bottom - titleHeight - contentHeight;
				using (Brush titleBrush = new SolidBrush(titleColor), contentBrush = new SolidBrush(contentColor))
				{
					g.DrawString(titleString, titleFont, titleBrush, new RectangleF(textArea.Left, top, textArea.Width, titleHeight), format);
					g.DrawString(contentString, contentFont, contentBrush, new RectangleF(textArea.Left, top + titleHeight, textArea.Width, textArea.Bottom - top - titleHeight), format);
				}
			}
			using (Pen pen = new Pen(lineColor, lineWidth))
			{
				g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}
		}

		/// <summary>
		/// Draws the panel's image and returns the area left for the texts.
		/// </summary>
		protected virtual Rectangle PaintImage(Graphics g)
		{
			if (infoImage != null)
			{
				g.DrawImage(infoImage, infoBitmapOffsetX, infoBitmapOffsetY, infoImage.Width, infoImage.Height);
			}
			return ClientRectangle;
		}
	}
}
