// Stand-in for Infragistics.Win.Misc and Infragistics.Win.Layout (the Infragistics WinForms
// controls are not served by any registry here): label, button, group box and flow layout
// manager, built on the WinForms controls and written from what the screens set on them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infragistics.Win.Layout
{
	public enum FlowLayoutAlignment { Near, Top }
}

namespace Infragistics.Win.Misc
{
	using Infragistics.Win.Layout;

	public enum GroupBoxBorderStyle { Default, RoundedCornerShadow }

	/// <summary>
	/// A label that shows its Appearance's colours and text alignment.
	/// </summary>
	public class UltraLabel : Label
	{
		private AppearanceBase appearance;

		public AppearanceBase Appearance
		{
			get
			{
				if (appearance == null)
					appearance = AppearanceBase.Attach(null, new Appearance(), new EventHandler(OnAppearanceChanged));
				return appearance;
			}
			set
			{
				appearance = AppearanceBase.Attach(appearance, value, new EventHandler(OnAppearanceChanged));
				OnAppearanceChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Space left and right (Width) and above and below (Height) the text.
		/// </summary>
		public new Size Padding
		{
			get{return new Size(base.Padding.Left, base.Padding.Top);}
			set{base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height);}
		}

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			if (appearance == null)
				return;
			appearance.ApplyColors(this, true);
			TextAlign = appearance.GetTextAlign(TextAlign);
			Font = appearance.GetFont(Font);
		}

		/// <summary>
		/// Draws the text clipped to the label, aligned as TextAlign says: Mono's Label leaves out
		/// a line that is a little taller than the label (a 16-pixel label with a 16-pixel font
		/// shows nothing).
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			int align = (int)TextAlign;
			using (StringFormat format = new StringFormat())
			using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
			{
				format.Alignment = (align & 0x111) != 0 ? StringAlignment.Near : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
				format.LineAlignment = align < 0x10 ? StringAlignment.Near : align < 0x100 ? StringAlignment.Center : StringAlignment.Far;
				Rectangle rc = ClientRectangle;
				rc = new Rectangle(rc.X + base.Padding.Left, rc.Y + base.Padding.Top, rc.Width - base.Padding.Horizontal, rc.Height - base.Padding.Vertical);
				e.Graphics.DrawString(Text, Font, brush, rc, format);
			}
		}
	}

	/// <summary>
	/// A push button that shows its Appearance: colours, bold font, background picture and an
	/// image given as an Image or as an index into ImageList, drawn at ImageSize before the text.
	/// </summary>
	public class UltraButton : Button
	{
		private AppearanceBase appearance;
		private UIElementButtonStyle buttonStyle;
		private ImageList imageList;
		private Size imageSize = Size.Empty;
		private bool showFocusRect = true;
		private bool showOutline = true;
		private bool supportThemes = true;

		public AppearanceBase Appearance
		{
			get
			{
				if (appearance == null)
					appearance = AppearanceBase.Attach(null, new Appearance(), new EventHandler(OnAppearanceChanged));
				return appearance;
			}
			set
			{
				appearance = AppearanceBase.Attach(appearance, value, new EventHandler(OnAppearanceChanged));
				OnAppearanceChanged(this, EventArgs.Empty);
			}
		}

		public UIElementButtonStyle ButtonStyle
		{
			get{return buttonStyle;}
			set
			{
				buttonStyle = value;
				FlatStyle = value == UIElementButtonStyle.Default || value == UIElementButtonStyle.Border3D ? FlatStyle.Standard : FlatStyle.Flat;
				FlatAppearance.BorderSize = value == UIElementButtonStyle.FlatBorderless ? 0 : 1;
			}
		}

		public new ImageList ImageList
		{
			get{return imageList;}
			set{imageList = value; OnAppearanceChanged(this, EventArgs.Empty);}
		}

		/// <summary>
		/// Size the image is drawn at; Size.Empty keeps the image's own size.
		/// </summary>
		public Size ImageSize
		{
			get{return imageSize;}
			set{imageSize = value; OnAppearanceChanged(this, EventArgs.Empty);}
		}

		public bool ShowFocusRect
		{
			get{return showFocusRect;}
			set{showFocusRect = value;}
		}

		public bool ShowOutline
		{
			get{return showOutline;}
			set{showOutline = value;}
		}

		public bool SupportThemes
		{
			get{return supportThemes;}
			set{supportThemes = value;}
		}

		protected override bool ShowFocusCues
		{
			get{return showFocusRect && base.ShowFocusCues;}
		}

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			if (appearance == null)
				return;
			appearance.ApplyColors(this, true);
			Font = appearance.GetFont(Font);
			TextAlign = appearance.GetTextAlign(TextAlign);
			if (appearance.ImageBackground != null)
			{
				BackgroundImage = appearance.ImageBackground;
				BackgroundImageLayout = ImageLayout.Stretch;
			}
			Image picture = appearance.GetImage(imageList);
			if (picture == null)
				return;
			if (!imageSize.IsEmpty && picture.Size != imageSize)
				picture = new Bitmap(picture, imageSize);
			Image = picture;
			TextImageRelation = TextImageRelation.ImageBeforeText;
		}
	}

	/// <summary>
	/// A panel with a frame whose background is its Appearance's BackColor, or a vertical
	/// gradient from BackColor to BackColor2.
	/// </summary>
	public class UltraGroupBox : Panel, ISupportInitialize
	{
		private AppearanceBase appearance;
		private GroupBoxBorderStyle borderStyle;
		private bool supportThemes = true;

		public UltraGroupBox()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public AppearanceBase Appearance
		{
			get
			{
				if (appearance == null)
					appearance = AppearanceBase.Attach(null, new Appearance(), new EventHandler(OnAppearanceChanged));
				return appearance;
			}
			set
			{
				appearance = AppearanceBase.Attach(appearance, value, new EventHandler(OnAppearanceChanged));
				OnAppearanceChanged(this, EventArgs.Empty);
			}
		}

		public new GroupBoxBorderStyle BorderStyle
		{
			get{return borderStyle;}
			set{borderStyle = value; Invalidate();}
		}

		public bool SupportThemes
		{
			get{return supportThemes;}
			set{supportThemes = value;}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			if (appearance != null)
				appearance.ApplyColors(this, true);
			Invalidate(true);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			Rectangle area = ClientRectangle;
			if (appearance != null && appearance.BackGradientStyle == GradientStyle.Vertical && !appearance.BackColor2.IsEmpty && area.Height > 0)
			{
				Color top = appearance.BackColor.IsEmpty ? BackColor : appearance.BackColor;
				using (LinearGradientBrush brush = new LinearGradientBrush(area, top, appearance.BackColor2, LinearGradientMode.Vertical))
					e.Graphics.FillRectangle(brush, area);
			}
			if (borderStyle != GroupBoxBorderStyle.Default)
				ControlPaint.DrawBorder(e.Graphics, area, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
	}

	/// <summary>
	/// Lays out the children of ContainerControl in their order, left to right in rows that wrap
	/// at the container's width, HorizontalGap apart, whenever the container lays itself out.
	/// </summary>
	public class UltraFlowLayoutManager : Component, ISupportInitialize
	{
		private const int VerticalGap = 5;
		private Control container;
		private FlowLayoutAlignment alignment;
		private int horizontalGap = 5;
		private bool initializing;
		private bool arranging;

		public UltraFlowLayoutManager(IContainer components)
		{
			components.Add(this);
		}

		/// <summary>
		/// Near and Top both start each row at the left and the rows at the top.
		/// </summary>
		public FlowLayoutAlignment Alignment
		{
			get{return alignment;}
			set{alignment = value; Arrange();}
		}

		public Control ContainerControl
		{
			get{return container;}
			set
			{
				if (container != null)
					container.Layout -= new LayoutEventHandler(OnContainerLayout);
				container = value;
				if (container != null)
					container.Layout += new LayoutEventHandler(OnContainerLayout);
				Arrange();
			}
		}

		public int HorizontalGap
		{
			get{return horizontalGap;}
			set{horizontalGap = value; Arrange();}
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			Arrange();
		}

		private void OnContainerLayout(object sender, LayoutEventArgs e)
		{
			Arrange();
		}

		private void Arrange()
		{
			if (container == null || initializing || arranging)
				return;
			arranging = true;
			try
			{
				Point origin = Point.Empty;
				if (container is ScrollableControl)
					origin = ((ScrollableControl)container).AutoScrollPosition;
				int x = horizontalGap;
				int y = VerticalGap;
				int rowHeight = 0;
				foreach (Control child in container.Controls)
				{
					if (x > horizontalGap && x + child.Width > container.ClientSize.Width)
					{
						x = horizontalGap;
						y += rowHeight + VerticalGap;
						rowHeight = 0;
					}
					child.Location = new Point(origin.X + x, origin.Y + y);
					x += child.Width + horizontalGap;
					rowHeight = Math.Max(rowHeight, child.Height);
				}
			}
			finally
			{
				arranging = false;
			}
		}
	}
}
