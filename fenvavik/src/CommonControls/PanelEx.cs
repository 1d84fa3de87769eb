using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// How a panel lays out its background image. RepeatNone, RepeatHorizontal and TiledBoth are
	/// other names of Fixed, TileHorizontally and Tile.
	/// </summary>
	public enum RepeatingBackground
	{
		Fixed,
		Tile,
		TileHorizontally,
		TileCenter,
		Stretch,
		RepeatNone = Fixed,
		RepeatHorizontal = TileHorizontally,
		TiledBoth = Tile
	}

	/// <summary>
	/// Panel that paints its background colour and then its background image laid out as
	/// BackgroundImageStyle says: at the top left corner, tiled over the panel, tiled along the
	/// top only, tiled from the centre, or stretched.
	/// </summary>
	public class PanelEx : Panel
	{
		private Image backgroundImage;
		private RepeatingBackground backgroundImageStyle = RepeatingBackground.Tile;

		public PanelEx()
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public override Image BackgroundImage
		{
			get { return backgroundImage; }
			set { backgroundImage = value; Invalidate(); }
		}

		public RepeatingBackground BackgroundImageStyle
		{
			get { return backgroundImageStyle; }
			set { backgroundImageStyle = value; Invalidate(); }
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (backgroundImage == null)
			{
				return;
			}
			switch (backgroundImageStyle)
			{
				case RepeatingBackground.Fixed:
					e.Graphics.DrawImage(backgroundImage, 0, 0, backgroundImage.Width, backgroundImage.Height);
					break;
				case RepeatingBackground.Stretch:
					e.Graphics.DrawImage(backgroundImage, ClientRectangle);
					break;
				default:
					Rectangle area = ClientRectangle;
					if (backgroundImageStyle == RepeatingBackground.TileHorizontally)
					{
						area.Height = System.Math.Min(area.Height, backgroundImage.Height);
					}
					using (TextureBrush brush = new TextureBrush(backgroundImage))
					{
						if (backgroundImageStyle == RepeatingBackground.TileCenter)
						{
							brush.TranslateTransform((area.Width - backgroundImage.Width) / 2, (area.Height - backgroundImage.Height) / 2);
						}
						e.Graphics.FillRectangle(brush, area);
					}
					break;
			}
		}
	}
}
