using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.ProductModel.Products;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Argument of PrintProductNew.ProductSelected: whether the tile is now selected.
	/// </summary>
	public class ProductSelectArgs : EventArgs
	{
		private bool selected;

		public ProductSelectArgs(bool selected)
		{
			this.selected = selected;
		}

		public bool Selected
		{
			get { return selected; }
		}
	}

	/// <summary>
	/// Tile of the print screen: stands for the prints of one size, paper or margin (ProductList)
	/// and shows ProductImage (ProductImageSelected, on a highlight, while Selected) over
	/// ProductDescription; a size tile marks at its top right whether it is offered with margin
	/// (a framed square) and without (a full one). A click selects the tile and raises
	/// ProductSelected.
	/// </summary>
	public class PrintProductNew : UserControl
	{
		public delegate void ProductSelectedEventHandler(object sender, ProductSelectArgs e);

		public event ProductSelectedEventHandler ProductSelected;

		private ArrayList productList = new ArrayList();
		private Image productImage;
		private Image productImageSelected;
		private string productDescription = "";
		private bool selected;
		private bool hasWithMargin;
		private bool hasWithoutMargin;

		public PrintProductNew()
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
			Cursor = Cursors.Hand;
			Size = new Size(160, 100);
		}

		public ArrayList ProductList
		{
			get { return productList; }
		}

		public void AddToProductList(Print print)
		{
			productList.Add(print);
		}

		public Image ProductImage
		{
			get { return productImage; }
			set { productImage = value; Invalidate(); }
		}

		public Image ProductImageSelected
		{
			get { return productImageSelected; }
			set { productImageSelected = value; Invalidate(); }
		}

		public string ProductDescription
		{
			get { return productDescription; }
			set { productDescription = value; Invalidate(); }
		}

		public bool Selected
		{
			get { return selected; }
			set { selected = value; Invalidate(); }
		}

		public bool HasWithMargin
		{
			get { return hasWithMargin; }
			set { hasWithMargin = value; Invalidate(); }
		}

		public bool HasWithoutMargin
		{
			get { return hasWithoutMargin; }
			set { hasWithoutMargin = value; Invalidate(); }
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Selected = true;
			if (ProductSelected != null)
				ProductSelected(this, new ProductSelectArgs(true));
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
			Image picture = (selected && productImageSelected != null) ? productImageSelected : productImage;
			if (picture != null && rcImage.Width > 0 && rcImage.Height > 0)
			{
				float scale = Math.Min((float)rcImage.Width / picture.Width, (float)rcImage.Height / picture.Height);
				int w = (int)(picture.Width * scale);
				int h = (int)(picture.Height * scale);
				g.DrawImage(picture, rcImage.X + (rcImage.Width - w) / 2, rcImage.Y + (rcImage.Height - h) / 2, w, h);
			}
			int x = Width - 4;
			if (hasWithoutMargin)
			{
				x -= 12;
				g.FillRectangle(Brushes.Gray, x, 4, 10, 10);
			}
			if (hasWithMargin)
			{
				x -= 14;
				g.DrawRectangle(Pens.Gray, x, 4, 10, 10);
				g.FillRectangle(Brushes.Gray, x + 3, 7, 5, 5);
			}
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.Trimming = StringTrimming.EllipsisWord;
			using (Brush brush = new SolidBrush(ForeColor))
				g.DrawString(productDescription, Font, brush, new RectangleF(2, Height - 4 - textHeight, Width - 4, textHeight), format);
		}
	}
}
