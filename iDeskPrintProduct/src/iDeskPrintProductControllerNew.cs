/*
 * Creates and drives the print-product user control. It builds the view, wires its two right-hand
 * buttons and its mouse-hover areas, and pushes localized texts and appearance settings into it.
 * The constructor stores the image base path before Appearance is set, because Appearance loads
 * bitmaps through TryLoadBitmap and LoadStyle, which both depend on that path. The first button
 * requires a selected print, marks it with Ajuste "FILL" and raises ButtonRight1, while the second
 * only raises ButtonRight2. Order, Prices, Prints and Adjust are write-only and pass straight to
 * the view.
 */
using System;
using fenvavik.ProductModel;
using System.Windows.Forms;
using fenvavik.ViewInterfaces;
using fenvavik.ProductModel.Products;
using System.IO;
using System.Drawing;
using fenvavik.OrderModel;
using fenvavik.CommonControls;

namespace fenvavik.iDesk
{
	public class iDeskPrintProductControllerNew
	{
		#region IController Members

		#region variables privadas
		private iDeskPrintProductNew view;
		
		#endregion
		
		/// <summary>
		/// Because this is a public field it can be assigned directly, but only the Locales setter
		/// copies texts into the view. The hover handlers read this field and throw if it is null.
		/// </summary>
		public iDeskPrintProductLocalization oPrintProductLocalization = null;
		private iDeskPrintProductAppearanceNew appearance = null;

		public event EventHandler ButtonRight1 = null;
		public event EventHandler ButtonRight2 = null;

		/// <summary>
		/// Remembers the print taken at the last ButtonRight1 click. UnselectAll resets it to null,
		/// and so does a click made with nothing selected.
		/// </summary>
		Print selectedproduct = null;
		string selectedpath = "";
		private string imagesBasePath;

		public Order Order { set { view.Order = value; } }
		public System.Collections.Hashtable Prices { set { view.Prices = value; } }
		public System.Collections.Hashtable Prints { set { view.Prints = value; } }
		public ProductAdjust[] Adjust { set { view.Adjust = value; } }
		public void UnselectAll()
		{
			selectedproduct = null;
			this.view.UnselectAll();
		}
		public Print SelectedProduct { get { return selectedproduct; } }

		/// <summary>
		/// Both locale and appearance must be non-null, because each setter reads their members at
		/// once. The appearance must also be an iDeskPrintProductAppearanceNew, since the
		/// Appearance setter casts to that type.
		/// </summary>
		public iDeskPrintProductControllerNew( string basePath, iDeskPrintProductLocalization locale, iDeskPrintProductAppearanceNew appearance )
		{
			view						= new iDeskPrintProductNew();
			view.ButtonRight1.Click		+= new EventHandler(buttonRight1);
			view.ButtonRight2.Click		+= new EventHandler(buttonRight2);

			// Hovering the control or its main panel restores the default help text. Each later
			// trio of controls (panel, title label, border) shares one handler, so hovering any of
			// the three shows the same message.
			view.MouseHover += new EventHandler(OnControlDeskPrintProduct_MouseHover);
			view.pnlMainPanel.MouseHover += new EventHandler(OnControlDeskPrintProduct_MouseHover);

			view.pnlProducts.MouseHover += new EventHandler(OnPanelProduct_MouseOver);
			view.lbProducts.MouseHover += new EventHandler(OnPanelProduct_MouseOver);
			view.pnlProductBorder.MouseHover += new EventHandler(OnPanelProduct_MouseOver);

			view.pnlPrintType.MouseHover += new EventHandler(OnPanelPrintType_MouseOver);
			view.lbPrintType.MouseHover += new EventHandler(OnPanelPrintType_MouseOver);
			view.pnlPrintTypeBorder.MouseHover += new EventHandler(OnPanelPrintType_MouseOver);

			view.pnlPrintMargin.MouseHover += new EventHandler(OnPanelPrintMargin_MouseOver);
			view.lbPrintMargin.MouseHover += new EventHandler(OnPanelPrintMargin_MouseOver);
			view.pnlPrintMarginBorder.MouseHover += new EventHandler(OnPanelPrintMargin_MouseOver);

			// The path is given to the view and also kept here. It has to be stored before
			// Appearance below, which resolves every bitmap path against it.
			view.ImagesBasePath = basePath;
			this.imagesBasePath = basePath;
			this.Locales = locale;
			this.Appearance = appearance;
		}

		public IAppearanceBase Appearance
		{
			get { return this.appearance; }
			set
			{
				// Any IAppearanceBase of another type makes this cast throw InvalidCastException
				// before anything on the view changes.
				this.appearance = (iDeskPrintProductAppearanceNew) value;

				view.BackColor = appearance.AppBackgroundColor.getColor();
				view.pnlMainPanel.BackgroundImage = TryLoadBitmap( appearance.AppBackgroundImage );
				view.AppTopPanelLeftImage = TryLoadBitmap( appearance.AppTopPanelLeftImage );
				view.BottomPanel.BackgroundImage = TryLoadBitmap( appearance.AppBottomPanelTexture );
				view.AppTopPanelTexture = TryLoadBitmap( appearance.AppTopPanelTexture );
				view.pnlHorizontalLineTop.BackColor = appearance.HorizontalLineColor.getColor();
				view.pnlHorizontalLineBottom.BackColor = appearance.HorizontalLineColor.getColor();
				view.pnlHorizontalLineHeader.BackColor = appearance.HorizontalLineColor.getColor();
				view.pnlVerticalLine1.BackColor = appearance.HorizontalLineColor.getColor();
				view.pnlVerticalLine2.BackColor = appearance.HorizontalLineColor.getColor();
				view.pnlButtonSeparator1.BackgroundImage = TryLoadBitmap( appearance.AppButtonSeparatorImage );
				view.pnlButtonSeparator2.BackgroundImage = TryLoadBitmap( appearance.AppButtonSeparatorImage );

				view.lbProducts.Font = appearance.AppSectionTitleFont.getFont();
				view.lbProducts.Appearance.ForeColor = appearance.AppSectionTitleTextColor.getColor();
				view.lbPrintType.Font = appearance.AppSectionTitleFont.getFont();
				view.lbPrintType.Appearance.ForeColor = appearance.AppSectionTitleTextColor.getColor();
				view.lbPrintMargin.Font = appearance.AppSectionTitleFont.getFont();
				view.lbPrintMargin.Appearance.ForeColor = appearance.AppSectionTitleTextColor.getColor();


				// Each button is styled from the base path, a style value and its normal image
				// loaded as a bitmap. AppearanceImagePath and the hot-track path receive the raw
				// strings from the appearance, not joined to the base path here. After
				// FontData.Reset, the font comes from FontText.
				view.ButtonRight1.LoadStyle( imagesBasePath, IDeskButtonStyleNew.Right1, TryLoadBitmap( appearance.AppBtnStyle1Image_NextRight ) ); ;
				view.ButtonRight1.Appearance.FontData.Reset();
				view.ButtonRight1.FontText = appearance.AppBtnStyle1Font.getFont();
				view.ButtonRight1.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
				view.ButtonRight1.AppearanceImagePath = appearance.AppBtnStyle1Image_NextRight;

				view.ButtonRight1.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
				view.ButtonRight1.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_NextRight_ro;
				view.ButtonRight1.ImageSize = new Size( 40, 24 );

				view.ButtonRight2.LoadStyle( imagesBasePath, IDeskButtonStyleNew.Right2, TryLoadBitmap( appearance.AppBtnStyle1Image_PreviousLeft ) ); ;
				view.ButtonRight2.Appearance.FontData.Reset();
				view.ButtonRight2.FontText = appearance.AppBtnStyle1Font.getFont();
				view.ButtonRight2.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
				view.ButtonRight2.AppearanceImagePath = appearance.AppBtnStyle1Image_PreviousLeft;

				view.ButtonRight2.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
				view.ButtonRight2.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_PreviousLeft_ro;
				view.ButtonRight2.ImageSize = new Size( 40, 24 );

	
				view.lbUserInfo.Font = appearance.AppTextStyle1Font.getFont();
				view.lbUserInfo.ForeColor = appearance.AppTextStyle1Color.getColor();

				// These lines set each title label's ForeColor from AppTextStyle1Color. That
				// property is separate from the Appearance.ForeColor assigned earlier from
				// AppSectionTitleTextColor.
				view.lbProducts.Font = appearance.AppSectionTitleFont.getFont();
				view.lbProducts.ForeColor = appearance.AppTextStyle1Color.getColor();

				view.lbPrintMargin.Font = appearance.AppSectionTitleFont.getFont();
				view.lbPrintMargin.ForeColor = appearance.AppTextStyle1Color.getColor();

				view.lbPrintType.Font = appearance.AppSectionTitleFont.getFont();
				view.lbPrintType.ForeColor = appearance.AppTextStyle1Color.getColor();

				view.PrintProductImage = appearance.PrintProductImage;
				view.PrintProductImageSelected = appearance.PrintProductImageSelected;
				view.PrintProductMarginImage = appearance.PrintProductMarginImage;
				view.PrintProductMarginImageSelected = appearance.PrintProductMarginImageSelected;
				view.PrintProductNoMarginImage = appearance.PrintProductNoMarginImage;
				view.PrintProductNoMarginImageSelected = appearance.PrintProductNoMarginImageSelected;
				view.PrintProductTypeImage = appearance.PrintProductTypeImage;
				view.PrintProductTypeImageSelected = appearance.PrintProductTypeImageSelected;
			}
		}

		public iDeskPrintProductLocalization Locales
		{
			get { return this.oPrintProductLocalization; }
			set
			{
				// The view receives the whole localization object first. Then the button captions,
				// the three section titles and the default help text are copied from it, so
				// setting Locales again refreshes all of them.
				this.oPrintProductLocalization = value;
				view.Localization = oPrintProductLocalization;
				this.view.ButtonRight1.Text = this.oPrintProductLocalization.LocaleButtonRight1;
				this.view.ButtonRight2.Text = this.oPrintProductLocalization.LocaleButtonRight2;

				this.view.lbUserInfo.Text = this.oPrintProductLocalization.LocaleUserInfo_Default;

				this.view.lbPrintMargin.Text = this.oPrintProductLocalization.LocalePrintMargin;
				this.view.lbPrintType.Text = this.oPrintProductLocalization.LocalePrintType;
				this.view.lbProducts.Text = this.oPrintProductLocalization.LocaleProducts;

				}
		}
		private void OnControlDeskPrintProduct_MouseHover(object sender, EventArgs e)
		{
			this.view.lbUserInfo.Text = this.oPrintProductLocalization.LocaleUserInfo_Default;
		}
		private void OnPanelProduct_MouseOver(object sender, EventArgs e)
		{
			this.view.lbUserInfo.Text = this.oPrintProductLocalization.LocaleUserInfo_Products;
		}
		private void OnPanelPrintType_MouseOver(object sender, EventArgs e)
		{
			this.view.lbUserInfo.Text = this.oPrintProductLocalization.LocaleUserInfo_PrintType;
		}
		private void OnPanelPrintMargin_MouseOver(object sender, EventArgs e)
		{
			this.view.lbUserInfo.Text = this.oPrintProductLocalization.LocaleUserInfo_PrintMargin;
		}

		/// <summary>
		/// The view selection is copied even when it is null. A click with nothing selected
		/// therefore clears SelectedProduct and shows LocaleSelectProduct in an information box
		/// instead of raising the event. When a print is selected, Ajuste is set to "FILL" before
		/// subscribers run, and they receive the button's own sender and args.
		/// </summary>
		private void buttonRight1(object sender, EventArgs args)
		{
			selectedproduct = view.SelectedPrint;
			if (selectedproduct != null)
			{
				selectedproduct.Ajuste = "FILL";
				if (this.ButtonRight1 != null)
					this.ButtonRight1(sender, args);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(Locales.LocaleSelectProduct, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		private void buttonRight2(object sender, EventArgs args)
		{
			if (this.ButtonRight2 != null)
				this.ButtonRight2(sender, args);
		}

		public string SelectedPath { get { return selectedpath; } }
		public UserControl Control { get { return view; } }
		public void Show() {
			view.Show();
                        this.view.SelectFirst();
                }
		public void Hide() { view.Hide(); }
		public void Dispose() { view.Dispose(); }

		#endregion

		#region Administración de paths de imagenes

		/// <summary>
		/// Setting this changes only the controller's copy. The view keeps the path it got in the
		/// constructor, and bitmaps that are already loaded are not reloaded; only later
		/// TryLoadBitmap calls and Appearance assignments use the new value.
		/// </summary>
		public String ImagesBasePath
		{
			get { return this.imagesBasePath; }
			set { this.imagesBasePath = value; }
		}


		/// <summary>
		/// Intenta cargar una imagen a partir de su path relativo o absoluto comparandolo con el path de imagenes base
		/// </summary>
		/// <param name="path">path relativo o absoluto de una imagen</param>
		/// <returns>un bitmap con la imagen o null si el fichero es inexistente</returns>
		internal Bitmap TryLoadBitmap( string path )
		{
			// For example, base "C:\img" with "top.png" gives "C:\img\top.png", while an absolute
			// path such as "D:\pics\top.png" comes back unchanged from Path.Combine. A null path
			// skips the join, and File.Exists(null) is false, so the method returns null. With a
			// null base, the path is used as given.
			string imagePath = path;
			if (this.imagesBasePath != null && path != null)
			{
				imagePath = System.IO.Path.Combine(this.imagesBasePath, path);
			}
			if ( File.Exists( imagePath ) )
			{
				try
				{
					// A file that exists but cannot be decoded makes the Bitmap constructor throw.
					// The empty catch swallows this and falls through to null, so callers get null
					// for both missing and unreadable files.
					return new Bitmap( imagePath );
				}
				catch { }
			}
			return null;
		}
		#endregion
	}
}
