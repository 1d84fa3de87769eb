/*
 * A Windows Forms control for choosing a print product, a paper surface and a margin, which
 * resolves the three choices to a single Print. Setting Prints rebuilds three panels of
 * PrintProductNew tiles. The Print values are grouped by normalized description, by IdPapel and by
 * Border, and each tile keeps the Print objects of its group. Picking a product hides the paper
 * and margin tiles that none of its prints share, then makes sure one visible tile is selected in
 * each of those columns. Localization, ImagesBasePath and the image path properties are read while
 * tiles are built, so they must be set before Prints.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using fenvavik.CommonControls;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.OrderModel;
using fenvavik.PRBDManager.PaperSurfaces;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Summary description for iDeskPrintProductNew.
	/// </summary>
	public class iDeskPrintProductNew : System.Windows.Forms.UserControl
	{

        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Supplies the captions for paper and margin tiles; GetMarginString and GetPrintString
		/// dereference it, so building tiles with it unset throws.
		/// </summary>
		public iDeskPrintProductLocalization localization;

		private Order order;
		private Hashtable prices;
		/// <summary>
		/// Only the values are used; each value must be a Print, since every loop casts them.
		/// </summary>
		private Hashtable prints;
		private ProductAdjust[] adjust;
		/// <summary>
		/// Prefix joined to each relative image path by TryLoadBitmap; when null, the relative
		/// paths are used as given.
		/// </summary>
		private string imagesBasePath = "";
		/// <summary>
		/// Relative image paths, in normal/selected pairs for each tile kind; they are read only
		/// while tiles are built, so changing one takes effect on the next Prints assignment.
		/// </summary>
		private string printProductImage = "Common\\PrintProduct.png";
		private string printProductImageSelected = "Common\\PrintProduct_selected.png";
		private string printProductTypeImage = "Common\\PrintProduct_Type.png";
		private string printProductTypeImageSelected = "Common\\PrintProduct_Type_selected.png";
		private string printProductMarginImage = "Common\\PrintProduct_WithMargin.png";
		private string printProductMarginImageSelected = "Common\\PrintProduct_WithMargin_selected.png";
		private string printProductNoMarginImage = "Common\\PrintProduct_NoMargin.png";
		private string printProductNoMarginImageSelected = "Common\\PrintProduct_NoMargin_selected.png";

		public System.Windows.Forms.PictureBox TopPanelPictureLeft;
		public System.Windows.Forms.Panel pnlHorizontalLineTop;
        public System.Windows.Forms.Panel pnlHorizontalLineBottom;
		public System.Windows.Forms.Label lbUserInfo;
		public PanelEx BottomPanel;
        public PanelEx TopPanel;
        public PanelEx pnlMainPanel;
		public ButtonIDeskNew ButtonRight2;
		public ButtonIDeskNew ButtonRight1;
		public PanelEx pnlProducts;
		public PanelIDesk pnlProductBorder;
        public UltraLabel lbPrintType;
		public UltraLabel lbPrintMargin;
		public UltraLabel lbProducts;
		public UltraFlowLayoutManager lmProducts;
		public UltraFlowLayoutManager lmPrintType;
		public UltraFlowLayoutManager lmPrintMargin;
		public iDeskPrintProductLocalization Localization
		{
			set
			{
				localization = value;
			}
		}

		public string ImagesBasePath
		{
			set
			{
                imagesBasePath = value;
			}
		}

        /// <summary>
        /// Returns null rather than throwing when the path is null, the file does not exist or the
        /// Bitmap constructor fails; callers assign that null straight to the tile image.
        /// </summary>
        private Bitmap TryLoadBitmap(string path)
        {
            string fullPath = path;
            if (imagesBasePath != null && path != null)
            {
                fullPath = Path.Combine(imagesBasePath, path);
            }
            if (File.Exists(fullPath))
            {
                try
                {
                    return new Bitmap(fullPath);
                }
                catch
                {
                }
            }
            return null;
        }

		/// <summary>
		/// Scans every tile without stopping, so if several were selected the last one wins;
		/// returns the first Print of that tile's group, which stands for its IdPapel.
		/// </summary>
		public Print SelectedType
		{
			get
			{
				Print p = null;
				foreach (Control c in pnlPrintType.Controls)
				{
					PrintProductNew pp;
					if (c is PrintProductNew)
					{
						pp = (PrintProductNew)c;
						if (pp.Selected)
						{
							if (pp.ProductList != null && pp.ProductList.Count > 0)
							{
								p = (Print)pp.ProductList[0];
							}
						}
					}
				}
				return p;
			}
		}

		/// <summary>
		/// Same scan as SelectedType over the margin column; the returned Print stands for one
		/// exact Border value.
		/// </summary>
		public Print SelectedMargin
		{
			get
			{
				Print p = null;
				foreach (Control c in pnlPrintMargin.Controls)
				{
					PrintProductNew pp;
					if (c is PrintProductNew)
					{
						pp = (PrintProductNew)c;
						if (pp.Selected)
						{
							if (pp.ProductList != null && pp.ProductList.Count > 0)
							{
								p = (Print)pp.ProductList[0];
							}
						}
					}
				}
				return p;
			}
		}

		/// <summary>
		/// Returns the first selected product tile in control order, or null when none is selected.
		/// </summary>
		public PrintProductNew SelectedProduct
		{
			get
			{
				PrintProductNew pp;
				foreach (Control c in pnlProducts.Controls)
				{
					if (c is PrintProductNew)
					{
						pp = (PrintProductNew)c;
						if (pp.Selected)
						{
							return pp;
						}
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Needs a selection in all three columns, otherwise null. Example: a product tile holding
		/// A (IdPapel 1, Border 0) and B (IdPapel 1, Border 3), with paper representative IdPapel 1
		/// and margin representative Border 3, returns B. It returns null when the product has no
		/// print with that pair.
		/// </summary>
		public Print SelectedPrint
		{
			get
			{
				Print type = SelectedType;
				if (type == null) return null;

				Print margin = SelectedMargin;
				if (margin == null) return null;

				PrintProductNew pp = SelectedProduct;
				if (pp == null) return null;

				foreach (Print print in pp.ProductList)
				{
					if (print.IdPapel == type.IdPapel && print.Border == margin.Border)
					{
						return print;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Clears selection in all three columns but leaves tile visibility as the last product
		/// filter set it.
		/// </summary>
		public void UnselectAll()
		{
			UnselectAllPanelProducts(pnlProducts);
			UnselectAllPanelProducts(pnlPrintMargin);
			UnselectAllPanelProducts(pnlPrintType);
		}

        # region SetData

        /// <summary>
        /// Each step clears its panel first, so the tiles and handlers from a previous Prints
        /// assignment are discarded.
        /// </summary>
        private void SetData()
		{
			SetData_Products();
			SetData_PrintTypes();
			SetData_PrintMargins();
		}
		
        /// <summary>
        /// Margin tiles are keyed by the exact Border value, so borders 3 and 5 give two tiles,
        /// although both show the same margin caption. Tile order follows Hashtable enumeration,
        /// which has no defined order.
        /// </summary>
        private void SetData_PrintMargins()
		{
			pnlPrintMargin.Controls.Clear();
			pnlPrintMargin.AutoScroll = true;

			Hashtable hprints = new Hashtable();
			foreach (Print print in prints.Values)
			{
				string sborder = String.Format("{0}", print.Border);
				PrintProductNew ppn = null;

				if (hprints.ContainsKey(sborder))
				{
					ppn = (PrintProductNew)hprints[sborder];
				}
				else
				{
					ppn = new PrintProductNew();
                    // Border 0 gets the no-margin images; every other value gets the margin
                    // images.
                    string path = (print.Border == 0) ? printProductNoMarginImage : printProductMarginImage;
                    string pathSelected = (print.Border == 0) ? printProductNoMarginImageSelected : printProductMarginImageSelected;
					ppn.ProductImage = TryLoadBitmap(path);
                    ppn.ProductImageSelected = TryLoadBitmap(pathSelected);
                    ppn.ProductDescription = GetMarginString(print.Border);
					ppn.ProductSelected += new PrintProductNew.ProductSelectedEventHandler(OnProductMarginSelected);
					pnlPrintMargin.Controls.Add(ppn);
					hprints.Add(sborder, ppn);
				}
				if (ppn != null)
				{
					ppn.AddToProductList(print);
				}
			}
			
			Label lb = new Label();
			lb.Location = new Point(60, 1500);
			pnlPrintMargin.Controls.Add(lb);
        }

        /// <summary>
        /// One tile per distinct IdPapel; the caption comes from casting IdPapel to
        /// enumPaperSurfaces.
        /// </summary>
        private void SetData_PrintTypes()
		{
			pnlPrintType.Controls.Clear();
			pnlPrintType.AutoScroll = true;

			Hashtable hprints = new Hashtable();
			foreach (Print print in prints.Values)
			{
				string sidpapel = String.Format("{0}", print.IdPapel);
				PrintProductNew ppn = null;

				if (hprints.ContainsKey(sidpapel))
				{
					ppn = (PrintProductNew)hprints[sidpapel];
				}
				else
				{
					ppn = new PrintProductNew();
                    ppn.ProductImageSelected = TryLoadBitmap(printProductTypeImageSelected);
					ppn.ProductImage = TryLoadBitmap(printProductTypeImage);
					ppn.ProductDescription = GetPrintString((enumPaperSurfaces)print.IdPapel);
					ppn.ProductSelected += new PrintProductNew.ProductSelectedEventHandler(OnProductTypeSelected);
					pnlPrintType.Controls.Add(ppn);
					hprints.Add(sidpapel, ppn);
				}
				if (ppn != null)
				{
					ppn.AddToProductList(print);
				}
			}
			
            Label lb = new Label();
			lb.Location = new Point(60, 1500);
			pnlPrintType.Controls.Add(lb);
		}

		/// <summary>
		/// Trims whitespace at both ends and lowercases, so " Foto " and "foto" share one tile;
		/// Descripcion must not be null.
		/// </summary>
		private string GetUniqueDescription(Print print)
		{
			string s = print.Descripcion.TrimEnd(null);
			s = s.TrimStart(null);
			s = s.ToLower();
			return s;
		}

		/// <summary>
		/// Copies the prints into a list and sorts it with PrintSorter before grouping, so tile
		/// order and the first print of each group follow that sort.
		/// </summary>
		private void SetData_Products()
		{
			pnlProducts.Controls.Clear();
			pnlProducts.AutoScroll = true;

			Hashtable hprints = new Hashtable();
			ArrayList plist = new ArrayList();
			foreach (Print print in prints.Values)
			{
				plist.Add(print);
			}

			plist.Sort(new PrintSorter());

			foreach (Print print in plist)
			{
				string desc = GetUniqueDescription(print);
				PrintProductNew ppn = null;

				if (hprints.ContainsKey(desc))
				{
					ppn = (PrintProductNew)hprints[desc];
				}
				else
				{
					ppn = new PrintProductNew();
					ppn.ProductImage = TryLoadBitmap(printProductImage);
					ppn.ProductImageSelected = TryLoadBitmap(printProductImageSelected);
					// The caption keeps the untrimmed, original-case Descripcion of the first
					// print in the group.
					ppn.ProductDescription = print.Descripcion;
					ppn.ProductSelected += new PrintProductNew.ProductSelectedEventHandler(OnProductSelected);
					pnlProducts.Controls.Add(ppn);
					hprints.Add(desc, ppn);
				}
				if (ppn != null)
				{
					ppn.AddToProductList(print);
					// The flags accumulate over the group: prints with borders 0 and 3 set both to
					// true.
					ppn.HasWithMargin = ppn.HasWithMargin || print.Border > 0;
					ppn.HasWithoutMargin = ppn.HasWithoutMargin || print.Border == 0;
				}
			}
			
            Label lb = new Label();
			lb.Location = new Point(60, 1500);
			pnlProducts.Controls.Add(lb);
        }

        # endregion

        # region GetString

        /// <summary>
        /// Zero maps to the no-margin text; any other value, negative included, maps to the margin
        /// text.
        /// </summary>
        private string GetMarginString(int borderwith)
        {
            if (borderwith == 0)
				return localization.LocalePaperNoMargin;
            return localization.LocalePaperMargin;
		}

		private string GetPrintString(enumPaperSurfaces idpapel)
		{
			switch (idpapel)
			{
				case enumPaperSurfaces.Otro: return localization.LocalePaperOtro; 
				case enumPaperSurfaces.Mate: return localization.LocalePaperMate;
				case enumPaperSurfaces.Semimate: return localization.LocalePaperSemimate;
				case enumPaperSurfaces.Brillo: return localization.LocalePaperBrillo;
				case enumPaperSurfaces.Smoothluster: return localization.LocalePaperSmoothluster;
				case enumPaperSurfaces.Ultrasmoothhiluster: return localization.LocalePaperUltrasmoothhiluster;
				case enumPaperSurfaces.Finegrainedluster: return localization.LocalePaperFinegrainedluster;
				case enumPaperSurfaces.Seda: return localization.LocalePaperSeda;
				case enumPaperSurfaces.Luster: return localization.LocalePaperLuster;
				case enumPaperSurfaces.Deepmate: return localization.LocalePaperDeepmate;
				case enumPaperSurfaces.HighgLoss: return localization.LocalePaperHighgloss;
				case enumPaperSurfaces.Mateseda: return localization.LocalePaperMateseda;
				case enumPaperSurfaces.Metallic: return localization.LocalePaperMetalico;
				case enumPaperSurfaces.Duratrans: return localization.LocalePaperDuratrans;
				case enumPaperSurfaces.Sinplastificar: return localization.LocalePaperSinplastificar;
				// Values outside the listed surfaces get a fixed literal rather than a localized
				// string.
				default: return "Desconocido";
			}
		}

        # endregion

		public Order Order
		{
			set
			{
				order = value;
			}
		}

		public Hashtable Prices
		{
			set
			{
				prices = value;
			}
		}

		/// <summary>
		/// Assigning triggers a full rebuild of all three panels but selects nothing; call
		/// SelectFirst afterwards for a starting selection.
		/// </summary>
		public Hashtable Prints
		{
			set
			{
				prints = value;
				SetData();
			}
		}

		/// <summary>
		/// The handler is called directly so that the filtering and defaulting run for the first
		/// product tile.
		/// </summary>
		public void SelectFirst()
		{
			foreach (Control c in pnlProducts.Controls)
			{
				if (c is PrintProductNew)
				{
					((PrintProductNew)c).Selected = true;
					OnProductSelected(c, new ProductSelectArgs(true));
					break;
				}
			}
			// Repeats the defaulting so the paper and margin columns still get a selection when
			// there are no product tiles.
			SelectDefaultPaperAndMargin();
		}


		private void SelectDefaultPaperAndMargin()
		{
			SelectDefaultMargin();
			SelectDefaultPaper();
		}

		/// <summary>
		/// Keeps the current margin if it sits on a visible tile, comparing representative Print
		/// references. Otherwise it clears the column and selects the first visible tile in control
		/// order. If no tile is visible, nothing is selected.
		/// </summary>
		private void SelectDefaultMargin()
		{
			Print margin = SelectedMargin;

			bool found = false;
			foreach (Control c in pnlPrintMargin.Controls)
			{
				PrintProductNew pp;
				if (c is PrintProductNew)
				{
					pp = (PrintProductNew)c;
					if (pp.Visible)
					{
						if (pp.ProductList != null && pp.ProductList.Count > 0)
						{
							found = ((Print)pp.ProductList[0]) == margin;
						}
						if (found) break;
					}
				}
			}
			if (!found)
			{
				UnselectAllPanelProducts(pnlPrintMargin);
				foreach (Control c in pnlPrintMargin.Controls)
				{
					if (c is PrintProductNew)
					{
						if (((PrintProductNew)c).Visible)
						{
							((PrintProductNew)c).Selected = true;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same rule as SelectDefaultMargin, applied to the paper column.
		/// </summary>
		private void SelectDefaultPaper()
		{
			Print type = SelectedType;

			bool found = false;
			foreach (Control c in pnlPrintType.Controls)
			{
				PrintProductNew pp;
				if (c is PrintProductNew)
				{
					pp = (PrintProductNew)c;
					if (pp.Visible)
					{
						if (pp.ProductList != null && pp.ProductList.Count > 0)
						{
							found = ((Print)pp.ProductList[0]) == type;
						}
						if (found) break;
					}
				}
			}
			if (!found)
			{
				UnselectAllPanelProducts(pnlPrintType);
				foreach (Control c in pnlPrintType.Controls)
				{
					if (c is PrintProductNew)
					{
						if (((PrintProductNew)c).Visible)
						{
							((PrintProductNew)c).Selected = true;
							break;
						}
					}
				}
			}
		}

		public ProductAdjust[] Adjust
		{
			set
			{
				adjust = value;
			}
		}

		/// <summary>
		/// Leaves localization null; set Localization before Prints.
		/// </summary>
		public iDeskPrintProductNew()
		{
			InitializeComponent();
        }

        public iDeskPrintProductNew(iDeskPrintProductLocalization locale)
		{
			InitializeComponent();
			localization = locale;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public System.Drawing.Bitmap AppTopPanelTexture 
		{ 
			set 
			{ 
				this.TopPanel.BackgroundImage = value; 
			} 
		} 

		public System.Drawing.Bitmap AppTopPanelLeftImage 
		{ 
			set 
			{ 
				this.TopPanelPictureLeft.Image = value; 
			} 
		} 
		public System.Drawing.Bitmap AppTopPanelRightImage 
		{ 
			set 
			{ 
			} 
		}

        /// <summary>
        /// Hidden from the designer property grid; set these path properties in code before Prints.
        /// </summary>
        [Browsable(false)]
        public string PrintProductImage
        {
            get { return printProductImage; }
            set { printProductImage = value; }
        }
        [Browsable(false)]
        public string PrintProductImageSelected
        {
            get { return printProductImageSelected; }
            set { printProductImageSelected = value; }
        }
        [Browsable(false)]
        public string PrintProductTypeImage
        {
            get { return printProductTypeImage; }
            set { printProductTypeImage = value; }
        }
        [Browsable(false)]
        public string PrintProductTypeImageSelected
        {
            get { return printProductTypeImageSelected; }
            set { printProductTypeImageSelected = value; }
        }
        [Browsable(false)]
        public string PrintProductMarginImage
        {
            get { return printProductMarginImage; }
            set { printProductMarginImage = value; }
        }
        [Browsable(false)]
        public string PrintProductMarginImageSelected
        {
            get { return printProductMarginImageSelected; }
            set { printProductMarginImageSelected = value; }
        }
        [Browsable(false)]
        public string PrintProductNoMarginImage
        {
            get { return printProductNoMarginImage; }
            set { printProductNoMarginImage = value; }
        }
        [Browsable(false)]
        public string PrintProductNoMarginImageSelected
        {
            get { return printProductNoMarginImageSelected; }
            set { printProductNoMarginImageSelected = value; }
        }

        public PanelEx pnlButtonSeparator1;
        public PanelEx pnlButtonSeparator2;

        public PanelIDesk pnlPrintTypeBorder;
        public PanelEx pnlPrintType;
        public PanelIDesk pnlPrintMarginBorder;
        public PanelEx pnlPrintMargin;
        public System.Windows.Forms.Panel pnlHorizontalLineHeader;
        public System.Windows.Forms.Panel pnlVerticalLine1;
        public System.Windows.Forms.Panel pnlVerticalLine2;


		/// <summary>
		/// Designer layout. Each of the three column panels gets an UltraFlowLayoutManager that
		/// arranges the tiles the SetData methods add, aligned to the top.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskPrintProductNew));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.BottomPanel = new fenvavik.CommonControls.PanelEx();
            this.pnlButtonSeparator2 = new fenvavik.CommonControls.PanelEx();
            this.pnlButtonSeparator1 = new fenvavik.CommonControls.PanelEx();
            this.pnlHorizontalLineBottom = new System.Windows.Forms.Panel();
            this.ButtonRight2 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.ButtonRight1 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.lbUserInfo = new System.Windows.Forms.Label();
            this.TopPanel = new fenvavik.CommonControls.PanelEx();
            this.pnlHorizontalLineTop = new System.Windows.Forms.Panel();
            this.TopPanelPictureLeft = new System.Windows.Forms.PictureBox();
            this.pnlMainPanel = new fenvavik.CommonControls.PanelEx();
            this.pnlVerticalLine2 = new System.Windows.Forms.Panel();
            this.pnlVerticalLine1 = new System.Windows.Forms.Panel();
            this.pnlHorizontalLineHeader = new System.Windows.Forms.Panel();
            this.pnlPrintTypeBorder = new fenvavik.CommonControls.PanelIDesk();
            this.lbPrintType = new Infragistics.Win.Misc.UltraLabel();
            this.pnlPrintType = new fenvavik.CommonControls.PanelEx();
            this.pnlProductBorder = new fenvavik.CommonControls.PanelIDesk();
            this.lbProducts = new Infragistics.Win.Misc.UltraLabel();
            this.pnlProducts = new fenvavik.CommonControls.PanelEx();
            this.pnlPrintMarginBorder = new fenvavik.CommonControls.PanelIDesk();
            this.lbPrintMargin = new Infragistics.Win.Misc.UltraLabel();
            this.pnlPrintMargin = new fenvavik.CommonControls.PanelEx();
            this.lmProducts = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.lmPrintType = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.lmPrintMargin = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.BottomPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.pnlMainPanel.SuspendLayout();
            this.pnlPrintTypeBorder.SuspendLayout();
            this.pnlProductBorder.SuspendLayout();
            this.pnlPrintMarginBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lmProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lmPrintType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lmPrintMargin)).BeginInit();
            this.SuspendLayout();
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.White;
            this.BottomPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BottomPanel.BackgroundImage")));
            this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Fixed;
            this.BottomPanel.Controls.Add(this.pnlButtonSeparator2);
            this.BottomPanel.Controls.Add(this.pnlButtonSeparator1);
            this.BottomPanel.Controls.Add(this.pnlHorizontalLineBottom);
            this.BottomPanel.Controls.Add(this.ButtonRight2);
            this.BottomPanel.Controls.Add(this.ButtonRight1);
            this.BottomPanel.Controls.Add(this.lbUserInfo);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 686);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(1012, 50);
            this.BottomPanel.TabIndex = 21;
            // 
            // pnlButtonSeparator2
            // 
            this.pnlButtonSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButtonSeparator2.Location = new System.Drawing.Point(824, 12);
            this.pnlButtonSeparator2.Name = "pnlButtonSeparator2";
            this.pnlButtonSeparator2.Size = new System.Drawing.Size(8, 28);
            this.pnlButtonSeparator2.TabIndex = 42;
            // 
            // pnlButtonSeparator1
            // 
            this.pnlButtonSeparator1.Location = new System.Drawing.Point(192, 12);
            this.pnlButtonSeparator1.Name = "pnlButtonSeparator1";
            this.pnlButtonSeparator1.Size = new System.Drawing.Size(8, 28);
            this.pnlButtonSeparator1.TabIndex = 41;
            // 
            // pnlHorizontalLineBottom
            // 
            this.pnlHorizontalLineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineBottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.pnlHorizontalLineBottom.Location = new System.Drawing.Point(0, 0);
            this.pnlHorizontalLineBottom.Name = "pnlHorizontalLineBottom";
            this.pnlHorizontalLineBottom.Size = new System.Drawing.Size(1024, 1);
            this.pnlHorizontalLineBottom.TabIndex = 40;
            // 
            // ButtonRight2
            // 
            this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.DarkRed;
            appearance1.BackColor2 = System.Drawing.Color.Red;
            appearance1.BorderColor = System.Drawing.Color.White;
            appearance1.BorderColor3DBase = System.Drawing.Color.Gray;
            appearance1.FontData.BoldAsString = "True";
            appearance1.ForeColor = System.Drawing.Color.White;
            this.ButtonRight2.Appearance = appearance1;
            this.ButtonRight2.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ButtonRight2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ButtonRight2.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ButtonRight2.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight2.Location = new System.Drawing.Point(16, 8);
            this.ButtonRight2.Name = "ButtonRight2";
            this.ButtonRight2.Size = new System.Drawing.Size(152, 32);
            this.ButtonRight2.SupportThemes = false;
            this.ButtonRight2.TabIndex = 39;
            this.ButtonRight2.Tag = "CANCELAR";
            this.ButtonRight2.Text = "Cancelar";
            // 
            // ButtonRight1
            // 
            this.ButtonRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.DarkGreen;
            appearance2.BackColor2 = System.Drawing.Color.YellowGreen;
            appearance2.BorderColor = System.Drawing.Color.White;
            appearance2.BorderColor3DBase = System.Drawing.Color.Gray;
            appearance2.ForeColor = System.Drawing.Color.White;
            this.ButtonRight1.Appearance = appearance2;
            this.ButtonRight1.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight1.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ButtonRight1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ButtonRight1.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ButtonRight1.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight1.Location = new System.Drawing.Point(848, 8);
            this.ButtonRight1.Name = "ButtonRight1";
            this.ButtonRight1.Size = new System.Drawing.Size(144, 32);
            this.ButtonRight1.SupportThemes = false;
            this.ButtonRight1.TabIndex = 38;
            this.ButtonRight1.Tag = "CONTINUAR";
            this.ButtonRight1.Text = "Continuar";
            // 
            // lbUserInfo
            // 
            this.lbUserInfo.Location = new System.Drawing.Point(208, 12);
            this.lbUserInfo.Name = "lbUserInfo";
            this.lbUserInfo.Size = new System.Drawing.Size(608, 28);
            this.lbUserInfo.TabIndex = 0;
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.White;
            this.TopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TopPanel.BackgroundImage")));
            this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Fixed;
            this.TopPanel.Controls.Add(this.pnlHorizontalLineTop);
            this.TopPanel.Controls.Add(this.TopPanelPictureLeft);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1012, 90);
            this.TopPanel.TabIndex = 27;
            // 
            // pnlHorizontalLineTop
            // 
            this.pnlHorizontalLineTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.pnlHorizontalLineTop.Location = new System.Drawing.Point(0, 89);
            this.pnlHorizontalLineTop.Name = "pnlHorizontalLineTop";
            this.pnlHorizontalLineTop.Size = new System.Drawing.Size(1024, 1);
            this.pnlHorizontalLineTop.TabIndex = 1;
            // 
            // TopPanelPictureLeft
            // 
            this.TopPanelPictureLeft.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureLeft.Image = ((System.Drawing.Image)(resources.GetObject("TopPanelPictureLeft.Image")));
            this.TopPanelPictureLeft.Location = new System.Drawing.Point(0, 0);
            this.TopPanelPictureLeft.Name = "TopPanelPictureLeft";
            this.TopPanelPictureLeft.Size = new System.Drawing.Size(400, 90);
            this.TopPanelPictureLeft.TabIndex = 0;
            this.TopPanelPictureLeft.TabStop = false;
            // 
            // pnlMainPanel
            // 
            this.pnlMainPanel.BackColor = System.Drawing.Color.White;
            this.pnlMainPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMainPanel.BackgroundImage")));
            this.pnlMainPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TiledBoth;
            this.pnlMainPanel.Controls.Add(this.pnlVerticalLine2);
            this.pnlMainPanel.Controls.Add(this.pnlVerticalLine1);
            this.pnlMainPanel.Controls.Add(this.pnlHorizontalLineHeader);
            this.pnlMainPanel.Controls.Add(this.pnlPrintTypeBorder);
            this.pnlMainPanel.Controls.Add(this.pnlProductBorder);
            this.pnlMainPanel.Controls.Add(this.pnlPrintMarginBorder);
            this.pnlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainPanel.Location = new System.Drawing.Point(0, 90);
            this.pnlMainPanel.Name = "pnlMainPanel";
            this.pnlMainPanel.Size = new System.Drawing.Size(1012, 596);
            this.pnlMainPanel.TabIndex = 28;
            // 
            // pnlVerticalLine2
            // 
            this.pnlVerticalLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVerticalLine2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.pnlVerticalLine2.Location = new System.Drawing.Point(794, 0);
            this.pnlVerticalLine2.Name = "pnlVerticalLine2";
            this.pnlVerticalLine2.Size = new System.Drawing.Size(1, 600);
            this.pnlVerticalLine2.TabIndex = 44;
            // 
            // pnlVerticalLine1
            // 
            this.pnlVerticalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVerticalLine1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.pnlVerticalLine1.Location = new System.Drawing.Point(576, 0);
            this.pnlVerticalLine1.Name = "pnlVerticalLine1";
            this.pnlVerticalLine1.Size = new System.Drawing.Size(1, 600);
            this.pnlVerticalLine1.TabIndex = 43;
            // 
            // pnlHorizontalLineHeader
            // 
            this.pnlHorizontalLineHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineHeader.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.pnlHorizontalLineHeader.Location = new System.Drawing.Point(0, 30);
            this.pnlHorizontalLineHeader.Name = "pnlHorizontalLineHeader";
            this.pnlHorizontalLineHeader.Size = new System.Drawing.Size(1024, 1);
            this.pnlHorizontalLineHeader.TabIndex = 42;
            // 
            // pnlPrintTypeBorder
            // 
            this.pnlPrintTypeBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPrintTypeBorder.BackColor = System.Drawing.Color.Transparent;
            this.pnlPrintTypeBorder.Controls.Add(this.lbPrintType);
            this.pnlPrintTypeBorder.Controls.Add(this.pnlPrintType);
            this.pnlPrintTypeBorder.Location = new System.Drawing.Point(576, 0);
            this.pnlPrintTypeBorder.Name = "pnlPrintTypeBorder";
            this.pnlPrintTypeBorder.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Medium";
            this.pnlPrintTypeBorder.ShowTitle = false;
            this.pnlPrintTypeBorder.Size = new System.Drawing.Size(216, 584);
            this.pnlPrintTypeBorder.TabIndex = 41;
            this.pnlPrintTypeBorder.Title = "titulo";
            this.pnlPrintTypeBorder.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // 
            // lbPrintType
            // 
            this.lbPrintType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrintType.BackColor = System.Drawing.Color.Transparent;
            this.lbPrintType.Font = new System.Drawing.Font("Verdana", 10F);
            this.lbPrintType.ForeColor = System.Drawing.Color.Gray;
            this.lbPrintType.Location = new System.Drawing.Point(8, 8);
            this.lbPrintType.Name = "lbPrintType";
            this.lbPrintType.Size = new System.Drawing.Size(192, 16);
            this.lbPrintType.TabIndex = 5;
            this.lbPrintType.Text = "Tipo de papel";
            // 
            // pnlPrintType
            // 
            this.pnlPrintType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPrintType.AutoScroll = true;
            this.pnlPrintType.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this.pnlPrintType.BackColor = System.Drawing.Color.White;
            this.pnlPrintType.ForeColor = System.Drawing.Color.Black;
            this.pnlPrintType.Location = new System.Drawing.Point(30, 40);
            this.pnlPrintType.Name = "pnlPrintType";
            this.pnlPrintType.Size = new System.Drawing.Size(185, 520);
            this.pnlPrintType.TabIndex = 40;
            // 
            // pnlProductBorder
            // 
            this.pnlProductBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProductBorder.BackColor = System.Drawing.Color.Transparent;
            this.pnlProductBorder.Controls.Add(this.lbProducts);
            this.pnlProductBorder.Controls.Add(this.pnlProducts);
            this.pnlProductBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlProductBorder.Name = "pnlProductBorder";
            this.pnlProductBorder.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Medium";
            this.pnlProductBorder.ShowTitle = false;
            this.pnlProductBorder.Size = new System.Drawing.Size(576, 584);
            this.pnlProductBorder.TabIndex = 0;
            this.pnlProductBorder.Title = "titulo";
            this.pnlProductBorder.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // 
            // lbProducts
            // 
            this.lbProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProducts.BackColor = System.Drawing.Color.Transparent;
            this.lbProducts.Font = new System.Drawing.Font("Verdana", 10F);
            this.lbProducts.ForeColor = System.Drawing.Color.Gray;
            this.lbProducts.Location = new System.Drawing.Point(8, 8);
            this.lbProducts.Name = "lbProducts";
            this.lbProducts.Size = new System.Drawing.Size(544, 16);
            this.lbProducts.TabIndex = 5;
            this.lbProducts.Text = "Tipo de copia";
            // 
            // pnlProducts
            // 
            this.pnlProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProducts.AutoScroll = true;
            this.pnlProducts.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this.pnlProducts.BackColor = System.Drawing.Color.White;
            this.pnlProducts.ForeColor = System.Drawing.Color.Black;
            this.pnlProducts.Location = new System.Drawing.Point(7, 40);
            this.pnlProducts.Name = "pnlProducts";
            this.pnlProducts.Size = new System.Drawing.Size(569, 520);
            this.pnlProducts.TabIndex = 40;
            // 
            // pnlPrintMarginBorder
            // 
            this.pnlPrintMarginBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPrintMarginBorder.BackColor = System.Drawing.Color.Transparent;
            this.pnlPrintMarginBorder.Controls.Add(this.lbPrintMargin);
            this.pnlPrintMarginBorder.Controls.Add(this.pnlPrintMargin);
            this.pnlPrintMarginBorder.Location = new System.Drawing.Point(795, 0);
            this.pnlPrintMarginBorder.Name = "pnlPrintMarginBorder";
            this.pnlPrintMarginBorder.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Medium";
            this.pnlPrintMarginBorder.ShowTitle = false;
            this.pnlPrintMarginBorder.Size = new System.Drawing.Size(216, 584);
            this.pnlPrintMarginBorder.TabIndex = 0;
            this.pnlPrintMarginBorder.Title = "titulo";
            this.pnlPrintMarginBorder.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // 
            // lbPrintMargin
            // 
            this.lbPrintMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPrintMargin.BackColor = System.Drawing.Color.Transparent;
            this.lbPrintMargin.Font = new System.Drawing.Font("Verdana", 10F);
            this.lbPrintMargin.ForeColor = System.Drawing.Color.Gray;
            this.lbPrintMargin.Location = new System.Drawing.Point(8, 8);
            this.lbPrintMargin.Name = "lbPrintMargin";
            this.lbPrintMargin.Size = new System.Drawing.Size(192, 16);
            this.lbPrintMargin.TabIndex = 5;
            this.lbPrintMargin.Text = "Tipo de margen";
            // 
            // pnlPrintMargin
            // 
            this.pnlPrintMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPrintMargin.AutoScroll = true;
            this.pnlPrintMargin.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this.pnlPrintMargin.BackColor = System.Drawing.Color.White;
            this.pnlPrintMargin.ForeColor = System.Drawing.Color.Black;
            this.pnlPrintMargin.Location = new System.Drawing.Point(30, 40);
            this.pnlPrintMargin.Name = "pnlPrintMargin";
            this.pnlPrintMargin.Size = new System.Drawing.Size(185, 520);
            this.pnlPrintMargin.TabIndex = 40;
            // 
            // lmProducts
            // 
            this.lmProducts.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Top;
            this.lmProducts.ContainerControl = this.pnlProducts;
            // 
            // lmPrintType
            // 
            this.lmPrintType.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Top;
            this.lmPrintType.ContainerControl = this.pnlPrintType;
            // 
            // lmPrintMargin
            // 
            this.lmPrintMargin.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Top;
            this.lmPrintMargin.ContainerControl = this.pnlPrintMargin;
            // 
            // iDeskPrintProductNew
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMainPanel);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.BottomPanel);
            this.Name = "iDeskPrintProductNew";
            this.Size = new System.Drawing.Size(1012, 736);
            this.BottomPanel.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.pnlMainPanel.ResumeLayout(false);
            this.pnlPrintTypeBorder.ResumeLayout(false);
            this.pnlProductBorder.ResumeLayout(false);
            this.pnlPrintMarginBorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lmProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lmPrintType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lmPrintMargin)).EndInit();
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Filtering runs before defaulting, so tiles hidden for this product lose their selection
		/// and can no longer be kept as the current choice.
		/// </summary>
		private void OnProductSelected(object sender, ProductSelectArgs e)
		{
			UnselectPanelProducts(sender, pnlProducts);
			PrintProductNew ppn = (sender as PrintProductNew);
			if (ppn != null)
			{
				UpdateAvailableTypes(ppn);
				UpdateAvailableMargins(ppn);
				SelectDefaultPaperAndMargin();
			}
		}

		/// <summary>
		/// Keeps single selection within the paper column; the sender's own state is left to the
		/// tile.
		/// </summary>
		private void OnProductTypeSelected(object sender, ProductSelectArgs e)
		{
			UnselectPanelProducts(sender, pnlPrintType);
		}

		/// <summary>
		/// Keeps single selection within the margin column.
		/// </summary>
		private void OnProductMarginSelected(object sender, ProductSelectArgs e)
		{
			UnselectPanelProducts(sender, pnlPrintMargin);
		}

		/// <summary>
		/// A margin tile stays visible only if some print of the chosen product has the same Border
		/// as the tile's representative. For example, a product whose prints all have Border 0
		/// hides the Border 3 tile. A hidden tile is also deselected.
		/// </summary>
		private void UpdateAvailableMargins(PrintProductNew productprint)
		{
			foreach (Control c in pnlPrintMargin.Controls)
			{
				if (c is PrintProductNew)
				{
					PrintProductNew ppn = (PrintProductNew)c;
					if (ppn != null && ppn.ProductList != null && ppn.ProductList.Count > 0)
					{
						Print print = (Print)ppn.ProductList[0];
						bool found = false;
						foreach (Print p in productprint.ProductList)
						{
							found = print.Border == p.Border;
							if (found) break;
						}
						ppn.Visible = found;
						ppn.Selected = ppn.Selected && ppn.Visible;
					}
				}
			}
		}

		/// <summary>
		/// Same rule as UpdateAvailableMargins, matching on IdPapel for the paper column.
		/// </summary>
		private void UpdateAvailableTypes(PrintProductNew productprint)
		{
			foreach (Control c in pnlPrintType.Controls)
			{
				if (c is PrintProductNew)
				{
					PrintProductNew ppn = (PrintProductNew)c;
					if (ppn != null && ppn.ProductList != null && ppn.ProductList.Count > 0)
					{
						Print print = (Print)ppn.ProductList[0];
						bool found = false;
						foreach (Print p in productprint.ProductList)
						{
							found = print.IdPapel == p.IdPapel;
							if (found) break;
						}
						ppn.Visible = found;
						ppn.Selected = ppn.Selected && ppn.Visible;
					}
				}
			}
		}

		/// <summary>
		/// Deselects every tile in the panel except the sender, matched by reference; non-tile
		/// controls are skipped.
		/// </summary>
		private void UnselectPanelProducts(object sender, System.Windows.Forms.Panel panel)
		{
			foreach (Control c in panel.Controls)
			{
				if (c != sender)
				{
					if (c is PrintProductNew)
					{
						PrintProductNew ppnx = (PrintProductNew)c;
						if (ppnx.Selected)
						{
							ppnx.Selected = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Deselects every tile in the panel without sparing a sender; visibility is untouched.
		/// </summary>
		private void UnselectAllPanelProducts(System.Windows.Forms.Panel panel)
		{
			foreach (Control c in panel.Controls)
			{
				if (c is PrintProductNew)
				{
					PrintProductNew ppnx = (PrintProductNew)c;
					ppnx.Selected = false;
				}
			}
		}
	}
}
