using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Icon tile of the second design's product browser: stands for one tree node (a folder or a
	/// product) and shows its picture (the BackgroundImage, else the image file at ImagePath) with
	/// its Text under it, on a highlight while Selected. Status 0 is a breadcrumb tile, 1 a tile of
	/// the current folder's contents. A click raises Click with the tile as sender.
	/// </summary>
	public class imaxIcoNode : UserControl
	{
		public delegate void ButtonClickEventHandler(imaxIcoNode sender, EventArgs e);

		public new event ButtonClickEventHandler Click;

		private UltraTreeNode node;
		private int status;
		private string imagePath;
		private Image image;
		private bool selected;
		private string childClickedKey;

		public imaxIcoNode()
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
			Cursor = Cursors.Hand;
		}

		public UltraTreeNode Node
		{
			get { return node; }
			set { node = value; }
		}

		public int Status
		{
			get { return status; }
			set { status = value; }
		}

		public string ImagePath
		{
			get { return imagePath; }
			set
			{
				imagePath = value;
				image = null;
				if (File.Exists(imagePath))
				{
					try
					{
						image = Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath)));
					}
					catch { }
				}
				Invalidate();
			}
		}

		public bool Selected
		{
			get { return selected; }
			set { selected = value; Invalidate(); }
		}

		/// <summary>
		/// Key of the node whose tile a plugin clicked.
		/// </summary>
		public string ChildClickedKey
		{
			get { return childClickedKey; }
			set { childClickedKey = value; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (Click != null)
				Click(this, e);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			e.Graphics.Clear(selected ? Color.LightSteelBlue : BackColor);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int textHeight = Font.Height * 2 + 4;
			Rectangle rcImage = new Rectangle(4, 4, Width - 8, Height - 8 - textHeight);
			Image picture = BackgroundImage != null ? BackgroundImage : image;
			if (picture != null && rcImage.Width > 0 && rcImage.Height > 0)
			{
				float scale = Math.Min((float)rcImage.Width / picture.Width, (float)rcImage.Height / picture.Height);
				int w = (int)(picture.Width * scale);
				int h = (int)(picture.Height * scale);
				g.DrawImage(picture, rcImage.X + (rcImage.Width - w) / 2, rcImage.Y + (rcImage.Height - h) / 2, w, h);
			}
			else
			{
				g.DrawRectangle(Pens.LightGray, rcImage);
			}
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.Trimming = StringTrimming.EllipsisWord;
			using (Brush brush = new SolidBrush(ForeColor))
				g.DrawString(Text, Font, brush, new RectangleF(2, Height - 4 - textHeight, Width - 4, textHeight), format);
		}
	}
}
