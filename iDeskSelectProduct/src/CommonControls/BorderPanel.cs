using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// PanelEx that draws a line in its ForeColor along each side named in BordersToDraw.
	/// </summary>
	public class BorderPanel : PanelEx
	{
		private AnchorStyles bordersToDraw = AnchorStyles.None;

		public AnchorStyles BordersToDraw
		{
			get { return bordersToDraw; }
			set { bordersToDraw = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen pen = new Pen(ForeColor))
			{
				if ((bordersToDraw & AnchorStyles.Top) != 0) e.Graphics.DrawLine(pen, 0, 0, Width - 1, 0);
				if ((bordersToDraw & AnchorStyles.Bottom) != 0) e.Graphics.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
				if ((bordersToDraw & AnchorStyles.Left) != 0) e.Graphics.DrawLine(pen, 0, 0, 0, Height - 1);
				if ((bordersToDraw & AnchorStyles.Right) != 0) e.Graphics.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);
			}
		}
	}
}
