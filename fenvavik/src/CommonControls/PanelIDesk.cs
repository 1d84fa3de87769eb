using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Framed panel with a title strip (28 pixels high) above its content. PathToImagesFolder names
	/// the folder of the panel's frame art; no art file names are in the code, so the panel draws
	/// a plain frame line.
	/// </summary>
	public class PanelIDesk : PanelEx
	{
		private string pathToImagesFolder = "";
		private string title = "";
		private Font titleFont = new Font("Arial", 12F);
		private ContentAlignment titleTextAlign = ContentAlignment.MiddleLeft;
		private Color titleForeColor = Color.Black;
		private bool showTitle = true;

		public string PathToImagesFolder
		{
			get { return pathToImagesFolder; }
			set { pathToImagesFolder = value; Invalidate(); }
		}

		public string Title
		{
			get { return title; }
			set { title = value; Invalidate(); }
		}

		public Font TitleFont
		{
			get { return titleFont; }
			set { titleFont = value; Invalidate(); }
		}

		public ContentAlignment TitleTextAlign
		{
			get { return titleTextAlign; }
			set { titleTextAlign = value; Invalidate(); }
		}

		public Color TitleForeColor
		{
			get { return titleForeColor; }
			set { titleForeColor = value; Invalidate(); }
		}

		public bool ShowTitle
		{
			get { return showTitle; }
			set { showTitle = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
			if (showTitle && title != null)
			{
				int align = (int)titleTextAlign;
				StringFormat format = new StringFormat();
				format.Alignment = (align & 0x444) != 0 ? StringAlignment.Far : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near;
				format.LineAlignment = align < 0x10 ? StringAlignment.Near : align < 0x100 ? StringAlignment.Center : StringAlignment.Far;
				using (Brush brush = new SolidBrush(titleForeColor))
				{
					e.Graphics.DrawString(title, titleFont, brush, new RectangleF(8, 0, Width - 16, 28), format);
				}
			}
		}
	}
}
