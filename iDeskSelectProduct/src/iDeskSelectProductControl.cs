/*
 * Builds a product-selection screen as a WinForms user control. It has a header strip, a left
 * column with an info box above a product tree, a resizable preview area on the right, a
 * two-button bar and a footer. InitializeComponent creates and docks every child control. After
 * construction, the host configures the screen through setter-only properties that pass text,
 * fonts, colors, images, image-folder paths and click handlers to those children. The product-tree
 * properties act on treeControl, and the preview properties act on productInfo and its inner
 * panels.
 */
#region Usings

using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;

#endregion

namespace fenvavik.iDesk
{
	/// <summary>
	/// Control of Browse products (Item selector)
	/// </summary>
	public class iDeskSelectProductControl : System.Windows.Forms.UserControl
	{
		#region Components
		//----- PANELS ------------------
		public fenvavik.CommonControls.PanelEx TopPanel;					// Panel superior;
		/// <summary>
		/// Docked to the bottom edge with a height of 26; because it is docked before panelEx1, it
		/// sits below the button strip (y = 665 in the designer layout).
		/// </summary>
		public fenvavik.CommonControls.PanelEx BottomPanel;				// Panel inferior;		

		/// <summary>
		/// Docked left in pnlMain at a width of 384; it stacks pnlInfo (top, y = 8) above
		/// pnlBrowseProducts (y = 104). Both are anchored so they stretch with this panel's width.
		/// </summary>
		public System.Windows.Forms.Panel LeftPanel;					// Panel DESKINFO;

		//---------- Buton Panels ---------------------

		public fenvavik.CommonControls.PanelEx ButtonPanel;				// Panel con los botones de la izquierda;
		public System.Windows.Forms.Button buttonLeft2;					// Botón opción 1 izquierda; 
		public System.Windows.Forms.Label fenvavikRightsLabel;			// Label abajo;

		/// <summary>
		/// Product tree; the LocaleTreeNode* setters reach its root nodes through treeControl.tree,
		/// and the App* appearance setters forward to its properties.
		/// </summary>
		public BrowseProducts treeControl;								// Control con el árbol de selección;
		//-------------------------------------

		// PICTURES
		public System.Windows.Forms.PictureBox TopPanelPictureRight;	// Imagen superior 1
		public System.Windows.Forms.PictureBox TopPanelPictureLeft;		// Imagen superior 2
		public System.Windows.Forms.PictureBox bottomPanelLogo;			// Imagen inferior

		// CONTROLS
		public fenvavik.CommonControls.PanelIDesk pnlInfo;		    	// Panel de Información;
		public System.Windows.Forms.PictureBox pbInfoLogo;				// Imagen del panel de información;
		public System.Windows.Forms.Label lbInfo;						// texto del panel de información;

		/// <summary>
		/// Disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;	    // Container;
		/// <summary>
		/// Bottom strip that holds ButtonRight1 and ButtonRight2; docked just above BottomPanel (y
		/// = 639).
		/// </summary>
		public fenvavik.CommonControls.PanelEx panelEx1;
		public fenvavik.CommonControls.ButtonIDesk ButtonRight1;
		public fenvavik.CommonControls.ButtonIDesk ButtonRight2;
		/// <summary>
		/// Fills the space to the right of the splitter, so it is 1016 - 387 = 629 wide in the
		/// designer size; AppBackTemplateTexture sets its background image.
		/// </summary>
		public System.Windows.Forms.Panel pnlProductInfo;
		public ProductInfo productInfo;

		public fenvavik.CommonControls.PanelEx pnlMain;
		/// <summary>
		/// Splitter 3 pixels wide at x = 384, between LeftPanel and pnlProductInfo; dragging it
		/// resizes the left column against the preview area.
		/// </summary>
		public System.Windows.Forms.Splitter splitProducts;
		/// <summary>
		/// Holds treeControl, which is anchored on all four sides so the tree grows and shrinks
		/// with this panel.
		/// </summary>
		public fenvavik.CommonControls.PanelIDesk pnlBrowseProducts;
		#endregion

		#region Constructor

		/// <summary>
		/// Creates the child controls and then turns on double-buffered, whole-control painting;
		/// ResizeRedraw repaints the entire control when it is resized instead of only the newly
		/// exposed area.
		/// </summary>
		public iDeskSelectProductControl()
		{	
			InitializeComponent();
			// The SetStyle calls come after InitializeComponent, so they affect only this
			// control's own painting and not the children's.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
		}

		#endregion

		#region Dispose
		/// <summary>
		/// When disposing is true, this disposes the component container if there is one;
		/// base.Dispose then disposes the child controls held in Controls.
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Suspends layout on every container, then builds and configures the children, then
		/// resumes layout without forcing a pass. Docking is resolved in reverse order of addition,
		/// so TopPanel (116 high) is docked first, then BottomPanel (26) and panelEx1 (26). pnlMain
		/// then fills the rest: 691 - 116 - 26 - 26 = 523 pixels high. Inside pnlMain, LeftPanel
		/// docks left first, then the splitter, and pnlProductInfo fills what remains. Changing the
		/// order of the Controls.Add calls changes this stacking.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskSelectProductControl));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.TopPanel = new fenvavik.CommonControls.PanelEx();
			this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
			this.TopPanelPictureLeft = new System.Windows.Forms.PictureBox();
			this.BottomPanel = new fenvavik.CommonControls.PanelEx();
			this.bottomPanelLogo = new System.Windows.Forms.PictureBox();
			this.fenvavikRightsLabel = new System.Windows.Forms.Label();
			this.LeftPanel = new System.Windows.Forms.Panel();
			this.pnlBrowseProducts = new fenvavik.CommonControls.PanelIDesk();
			this.treeControl = new fenvavik.iDesk.BrowseProducts();
			this.pnlInfo = new fenvavik.CommonControls.PanelIDesk();
			this.lbInfo = new System.Windows.Forms.Label();
			this.pbInfoLogo = new System.Windows.Forms.PictureBox();
			this.ButtonPanel = new fenvavik.CommonControls.PanelEx();
			this.buttonLeft2 = new System.Windows.Forms.Button();
			this.pnlProductInfo = new System.Windows.Forms.Panel();
			this.productInfo = new fenvavik.iDesk.ProductInfo();
			this.panelEx1 = new fenvavik.CommonControls.PanelEx();
			this.ButtonRight1 = new fenvavik.CommonControls.ButtonIDesk();
			this.ButtonRight2 = new fenvavik.CommonControls.ButtonIDesk();
			this.pnlMain = new fenvavik.CommonControls.PanelEx();
			this.splitProducts = new System.Windows.Forms.Splitter();
			this.TopPanel.SuspendLayout();
			this.BottomPanel.SuspendLayout();
			this.LeftPanel.SuspendLayout();
			this.pnlBrowseProducts.SuspendLayout();
			this.pnlInfo.SuspendLayout();
			this.pnlProductInfo.SuspendLayout();
			this.panelEx1.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// TopPanel
			// 
			this.TopPanel.BackColor = System.Drawing.Color.Black;
			this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Tile;
			this.TopPanel.Controls.Add(this.TopPanelPictureRight);
			this.TopPanel.Controls.Add(this.TopPanelPictureLeft);
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.Location = new System.Drawing.Point(0, 0);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Size = new System.Drawing.Size(1016, 116);
			this.TopPanel.TabIndex = 0;
			// 
			// TopPanelPictureRight
			// 
			this.TopPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TopPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
			this.TopPanelPictureRight.Location = new System.Drawing.Point(660, 0);
			this.TopPanelPictureRight.Name = "TopPanelPictureRight";
			this.TopPanelPictureRight.Size = new System.Drawing.Size(348, 116);
			this.TopPanelPictureRight.TabIndex = 1;
			this.TopPanelPictureRight.TabStop = false;
			// 
			// TopPanelPictureLeft
			// 
			this.TopPanelPictureLeft.BackColor = System.Drawing.Color.Transparent;
			this.TopPanelPictureLeft.Location = new System.Drawing.Point(-3, 0);
			this.TopPanelPictureLeft.Name = "TopPanelPictureLeft";
			this.TopPanelPictureLeft.Size = new System.Drawing.Size(343, 116);
			this.TopPanelPictureLeft.TabIndex = 0;
			this.TopPanelPictureLeft.TabStop = false;
			// 
			// BottomPanel
			// 
			this.BottomPanel.BackColor = System.Drawing.Color.White;
			this.BottomPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BottomPanel.BackgroundImage")));
			this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TileHorizontally;
			this.BottomPanel.Controls.Add(this.bottomPanelLogo);
			this.BottomPanel.Controls.Add(this.fenvavikRightsLabel);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.Location = new System.Drawing.Point(0, 665);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(1016, 26);
			this.BottomPanel.TabIndex = 1;
			// 
			// bottomPanelLogo
			// 
			this.bottomPanelLogo.BackColor = System.Drawing.Color.Transparent;
            this.bottomPanelLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bottomPanelLogo.BackgroundImage")));
			this.bottomPanelLogo.Dock = System.Windows.Forms.DockStyle.Left;
			this.bottomPanelLogo.Location = new System.Drawing.Point(0, 0);
			this.bottomPanelLogo.Name = "bottomPanelLogo";
			this.bottomPanelLogo.Size = new System.Drawing.Size(186, 26);
			this.bottomPanelLogo.TabIndex = 1;
			this.bottomPanelLogo.TabStop = false;
			// 
			// fenvavikRightsLabel
			// 
			this.fenvavikRightsLabel.BackColor = System.Drawing.Color.Transparent;
			this.fenvavikRightsLabel.Dock = System.Windows.Forms.DockStyle.Right;
			this.fenvavikRightsLabel.Location = new System.Drawing.Point(471, 0);
			this.fenvavikRightsLabel.Name = "fenvavikRightsLabel";
			this.fenvavikRightsLabel.Size = new System.Drawing.Size(545, 26);
			this.fenvavikRightsLabel.TabIndex = 0;
			this.fenvavikRightsLabel.Text = "fenvavikRights";
			this.fenvavikRightsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LeftPanel
			// 
			this.LeftPanel.BackColor = System.Drawing.Color.Transparent;
			this.LeftPanel.Controls.Add(this.pnlBrowseProducts);
			this.LeftPanel.Controls.Add(this.pnlInfo);
			this.LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.LeftPanel.Location = new System.Drawing.Point(0, 0);
			this.LeftPanel.Name = "LeftPanel";
			this.LeftPanel.Size = new System.Drawing.Size(384, 523);
			this.LeftPanel.TabIndex = 2;
			// 
			// pnlBrowseProducts
			// 
			this.pnlBrowseProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.pnlBrowseProducts.BackColor = System.Drawing.Color.Transparent;
			this.pnlBrowseProducts.Controls.Add(this.treeControl);
			this.pnlBrowseProducts.Location = new System.Drawing.Point(18, 104);
			this.pnlBrowseProducts.Name = "pnlBrowseProducts";
			this.pnlBrowseProducts.PathToImagesFolder = @"C:\WORK\Project iDesk\ImageDesk\bin\Debug\Data\Img\Common\Panels\Blue\Medium";
			this.pnlBrowseProducts.ShowTitle = false;
			this.pnlBrowseProducts.Size = new System.Drawing.Size(362, 411);
			this.pnlBrowseProducts.TabIndex = 3;
			this.pnlBrowseProducts.Title = "titulo";
			this.pnlBrowseProducts.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// treeControl
			// 
			this.treeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.treeControl.BackColor = System.Drawing.Color.Transparent;
			this.treeControl.ExpandedNodeAppearance = appearance1;
			this.treeControl.HoverNodeApperance = appearance2;
			this.treeControl.LineWidth = 1F;
			this.treeControl.Location = new System.Drawing.Point(3, 3);
			this.treeControl.Name = "treeControl";
			this.treeControl.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.treeControl.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.None;
			this.treeControl.NormalNodeAppearance = appearance3;
			this.treeControl.Selected = new Infragistics.Win.UltraWinTree.UltraTreeNode[0];
			this.treeControl.SelectedNodeAppearance = appearance4;
			this.treeControl.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
			this.treeControl.ShowLines = true;
			this.treeControl.Size = new System.Drawing.Size(356, 389);
			this.treeControl.SquareBackColor = System.Drawing.Color.WhiteSmoke;
			this.treeControl.SquareLineColor = System.Drawing.Color.DimGray;
			this.treeControl.TabBackColor = System.Drawing.Color.DimGray;
			this.treeControl.TabIndex = 1; 
			this.treeControl.TitleAlignment = System.Drawing.StringAlignment.Near;
			this.treeControl.TitleColor = System.Drawing.Color.White;
			this.treeControl.TitleFont = new System.Drawing.Font("Arial", 8F);
			this.treeControl.TitleString = "";
			this.treeControl.TreeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.treeControl.TreeImageList = null;
			this.treeControl.TreeImageSize = new System.Drawing.Size(16, 16);
			this.treeControl.TreeSelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
			// 
			// pnlInfo
			// 
			this.pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlInfo.BackColor = System.Drawing.Color.Transparent;
			this.pnlInfo.Controls.Add(this.lbInfo);
			this.pnlInfo.Controls.Add(this.pbInfoLogo);
			this.pnlInfo.Location = new System.Drawing.Point(18, 8);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.PathToImagesFolder = @"C:\WORK\Project iDesk\ImageDesk\bin\Debug\Data\Img\Common\Panels\Orange\Small";
			this.pnlInfo.Size = new System.Drawing.Size(362, 88);
			this.pnlInfo.TabIndex = 2;
			this.pnlInfo.Title = "Información";
			this.pnlInfo.TitleFont = new System.Drawing.Font("Arial", 12F);
			this.pnlInfo.TitleTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbInfo
			// 
			this.lbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.lbInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbInfo.Location = new System.Drawing.Point(47, 30);
			this.lbInfo.Name = "lbInfo";
			this.lbInfo.Size = new System.Drawing.Size(306, 49);
			this.lbInfo.TabIndex = 0;
			this.lbInfo.Text = "Navegue por las carpetas para seleccionar el producto que desee";
			// 
			// pbInfoLogo
			// 
			this.pbInfoLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbInfoLogo.Image")));
			this.pbInfoLogo.Location = new System.Drawing.Point(11, 30);
			this.pbInfoLogo.Name = "pbInfoLogo";
			this.pbInfoLogo.Size = new System.Drawing.Size(28, 28);
			this.pbInfoLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbInfoLogo.TabIndex = 0;
			this.pbInfoLogo.TabStop = false;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonPanel.BackColor = System.Drawing.Color.White;
			this.ButtonPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Tile;
			this.ButtonPanel.Location = new System.Drawing.Point(424, 639);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 26);
			this.ButtonPanel.TabIndex = 3;
			// 
			// buttonLeft2
			// 
			this.buttonLeft2.Location = new System.Drawing.Point(0, 0);
			this.buttonLeft2.Name = "buttonLeft2";
			this.buttonLeft2.TabIndex = 0; 
			// 
			// pnlProductInfo
			// 
			this.pnlProductInfo.BackColor = System.Drawing.Color.Transparent;
			this.pnlProductInfo.Controls.Add(this.productInfo);
			this.pnlProductInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlProductInfo.Location = new System.Drawing.Point(387, 0);
			this.pnlProductInfo.Name = "pnlProductInfo";
			this.pnlProductInfo.Size = new System.Drawing.Size(629, 523);
			this.pnlProductInfo.TabIndex = 4;
			// 
			// productInfo
			// 
			this.productInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.productInfo.AvailableProduct = true;
			this.productInfo.BackColor = System.Drawing.Color.Transparent;
			this.productInfo.Location = new System.Drawing.Point(4, 8);
			this.productInfo.Name = "productInfo";
			this.productInfo.ProductDescription = "TITULO";
			this.productInfo.ProductTitle = "CONTENT STRING";
			this.productInfo.Size = new System.Drawing.Size(612, 508);
			this.productInfo.TabIndex = 0;
			this.productInfo.TemplateImage = null;
			this.productInfo.Title = "Previsualización producto";
			// 
			// panelEx1
			// 
			this.panelEx1.BackColor = System.Drawing.Color.White;
            this.panelEx1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEx1.BackgroundImage")));
			this.panelEx1.Controls.Add(this.ButtonRight1);
			this.panelEx1.Controls.Add(this.ButtonRight2);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelEx1.Location = new System.Drawing.Point(0, 639);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(1016, 26);
			this.panelEx1.TabIndex = 24;
			// 
			// ButtonRight1
			// 
			this.ButtonRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance5.BackColor = System.Drawing.Color.DarkGreen;
			appearance5.BackColor2 = System.Drawing.Color.YellowGreen;
			appearance5.BorderColor = System.Drawing.Color.White;
			appearance5.BorderColor3DBase = System.Drawing.Color.Gray;
			appearance5.ForeColor = System.Drawing.Color.White;
			this.ButtonRight1.Appearance = appearance5;
			this.ButtonRight1.BackColor = System.Drawing.Color.Transparent;
			this.ButtonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Border3D;
			this.ButtonRight1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ButtonRight1.Location = new System.Drawing.Point(901, 3);
			this.ButtonRight1.Name = "ButtonRight1";
			this.ButtonRight1.Size = new System.Drawing.Size(103, 21);
			this.ButtonRight1.SupportThemes = false;
			this.ButtonRight1.TabIndex = 34;
			this.ButtonRight1.Tag = "CONTINUAR";
			this.ButtonRight1.Text = "Continuar";
			// 
			// ButtonRight2
			// 
			this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance6.BackColor = System.Drawing.Color.DarkRed;
			appearance6.BackColor2 = System.Drawing.Color.Red;
			appearance6.BorderColor = System.Drawing.Color.White;
			appearance6.BorderColor3DBase = System.Drawing.Color.Gray;
			appearance6.FontData.BoldAsString = "True";
			appearance6.ForeColor = System.Drawing.Color.White;
			this.ButtonRight2.Appearance = appearance6;
			this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
			this.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Border3D;
			this.ButtonRight2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ButtonRight2.Location = new System.Drawing.Point(11, 4);
			this.ButtonRight2.Name = "ButtonRight2";
			this.ButtonRight2.Size = new System.Drawing.Size(96, 21);
			this.ButtonRight2.SupportThemes = false;
			this.ButtonRight2.TabIndex = 35;
			this.ButtonRight2.Tag = "CANCELAR";
			this.ButtonRight2.Text = "Cancelar";
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMain.BackgroundImage")));
			this.pnlMain.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TileHorizontally;
			this.pnlMain.Controls.Add(this.pnlProductInfo);
			this.pnlMain.Controls.Add(this.splitProducts);
			this.pnlMain.Controls.Add(this.LeftPanel);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 116);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(1016, 523);
			this.pnlMain.TabIndex = 25;
			// 
			// splitProducts
			// 
			this.splitProducts.Location = new System.Drawing.Point(384, 0);
			this.splitProducts.Name = "splitProducts";
			this.splitProducts.Size = new System.Drawing.Size(3, 523);
			this.splitProducts.TabIndex = 5;
			this.splitProducts.TabStop = false;
			// 
			// iDeskSelectProductControl
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.BottomPanel);
			this.Controls.Add(this.TopPanel);
			this.Name = "iDeskSelectProductControl";
			this.Size = new System.Drawing.Size(1016, 691);
			this.TopPanel.ResumeLayout(false);
			this.BottomPanel.ResumeLayout(false);
			this.LeftPanel.ResumeLayout(false);
			this.pnlBrowseProducts.ResumeLayout(false);
			this.pnlInfo.ResumeLayout(false);
			this.pnlProductInfo.ResumeLayout(false);
			this.panelEx1.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region GENERAL
		/// <summary>
		/// OnButtonRight1Click EVENT HANDLER;
		/// </summary>
		public System.EventHandler OnButtonRight1Click
		{
			// Write-only; each assignment adds another handler with += and leaves earlier ones
			// attached, so assigning the same handler twice makes it run twice per click.
			set
			{
				ButtonRight1.Click += value;
			}
		}


		/// <summary>
		/// OnButtonRight2Click EVENT HANDLER;
		/// </summary>
		public System.EventHandler OnButtonRight2Click
		{
			// Works the same way as OnButtonRight1Click: each assignment adds one more handler to
			// ButtonRight2.Click, and no handler is ever removed here.
			set
			{
				ButtonRight2.Click += value;
			}
		}

		#endregion

		#region LOCALE
		/// <summary>
		/// LocaleInfoPanelTitle;
		/// </summary>
		public string LocaleInfoPanelTitle
		{
			set
			{
				pnlInfo.Title = value;
			}
		}

		/// <summary>
		/// LocaleInfoPanelContent;
		/// </summary>
		public string LocaleInfoPanelContent
		{
			set
			{
				lbInfo.Text = value;
			}
		}

		/// <summary>
		/// LocaleWindowTitle;
		/// </summary>
		public string LocaleWindowTitle
		{
			// Sets this control's own Text, not the Text of a hosting form.
			set
			{
				this.Text = value;
			}
		}

		/// <summary>
		/// LocaleButtonRight1;
		/// </summary>
		public string LocaleButtonRight1
		{
			set
			{
				ButtonRight1.Text = value;
			}
		}

		/// <summary>
		/// LocaleButtonRight2;
		/// </summary>
		public string LocaleButtonRight2
		{
			set
			{
				ButtonRight2.Text = value;
			}
		}

		/// <summary>
		/// LocaleFenvavikRights;
		/// </summary>
		public string LocaleFenvavikRights
		{
			set
			{
				fenvavikRightsLabel.Text = value;
			}
		}

		/// <summary>
		/// LocaleDirectoryTree;
		/// </summary>
		public string LocaleDirectoryTree
		{
			set
			{
				treeControl.TitleString = value;
			}
		}

		/// <summary>
		/// LocaleTreeNodeAlbum;
		/// </summary>
		public string LocaleTreeNodeAlbum
		{
			set
			{
				// Looks up the root-level tree node by its key; only the top level of tree.Nodes
				// is searched. If the node is missing (IndexOf returns -1), the value is silently
				// dropped, so this must be set after the tree has been filled.
				int iIndex = treeControl.tree.Nodes.IndexOf("MainAlbum");
				if ( -1 != iIndex )
					treeControl.tree.Nodes[iIndex].Text = value;
			}
		}

		/// <summary>
		/// LocaleTreeNodeComposition;
		/// </summary>
		public string LocaleTreeNodeComposition
		{
			set
			{
				// Uses the same lookup-and-rename pattern as LocaleTreeNodeAlbum, with the key
				// "MainComposition"; nothing happens if that root node does not exist yet.
				int iIndex = treeControl.tree.Nodes.IndexOf("MainComposition");
				if ( -1 != iIndex )
					treeControl.tree.Nodes[iIndex].Text = value;
			}
		}

		/// <summary>
		/// LocaleTreeNodeGift;
		/// </summary>
		public string LocaleTreeNodeGift
		{
			set
			{
				// Uses the same lookup-and-rename pattern, with the key "MainGift"; only the
				// visible Text changes, and the key used for the lookup stays the same.
				int iIndex = treeControl.tree.Nodes.IndexOf("MainGift");
				if ( -1 != iIndex )
					treeControl.tree.Nodes[iIndex].Text = value;
			}
		}
		#endregion

		#region APPEARANCE

		#region LAYOUT

		/// <summary>
		/// Font of the Right TextBox of the step;
		/// </summary>
		public System.Drawing.Font AppFenvavikRightsFont 
		{ 
			set 
			{ 
				fenvavikRightsLabel.Font = value;
			} 
		}	

		/// <summary>
		/// TextColor of the Right TextBox of the step;
		/// </summary>
		public System.Drawing.Color AppFenvavikRightsTextColor 
		{ 
			set 
			{ 
				fenvavikRightsLabel.ForeColor = value;
			} 
		}	

		/// <summary>
		/// Font of the right button 1 (not applied);
		/// </summary>
		public System.Drawing.Font AppButtonRight1Font 
		{ 
			set 
			{ 
				;
			} 
		}	

		/// <summary>
		/// TextColor of the right button 1 (not applied);
		/// </summary>
		public System.Drawing.Color AppButtonRight1TextColor 
		{ 
			set 
			{ 
				;
			} 
		}	

		/// <summary>
		/// Font of the right button 2 (not applied);
		/// </summary>
		public System.Drawing.Font AppButtonRight2Font 
		{ 
			set 
			{ 
				;
			} 
		}	

		/// <summary>
		/// TextColor of the right button 2 (not applied);
		/// </summary>
		public System.Drawing.Color AppButtonRight2TextColor 
		{ 
			set 
			{ 
				;
			} 
		}	

		

		/// <summary>
		/// Font of the Tree title;
		/// </summary>
		public System.Drawing.Font AppTreeTitleFont 
		{ 
			set 
			{ 
				treeControl.TitleFont = value;
			} 
		}	

		/// <summary>
		/// Color of the Tree title;
		/// </summary>
		public System.Drawing.Color AppTreeTitleColor 
		{ 
			set 
			{ 
				treeControl.TitleColor = value;
			} 
		}	

		/// <summary>
		/// Alignment of the Tree title;
		/// </summary>
		public System.Drawing.StringAlignment AppTreeTitleAlignment 
		{ 
			set 
			{ 
				treeControl.TitleAlignment = value;
			} 
		}	

		/// <summary>
		/// Color of the Tree title tab background;
		/// </summary>
		public System.Drawing.Color AppTreeTitleTabBackgroundColor 
		{ 
			set 
			{ 
				treeControl.TabBackColor = value;
			} 
		}	

		
		/// <summary>
		/// Color of the background of the square which surrounds the back tree;
		/// </summary>
		public System.Drawing.Color AppTreeBackSquareBackgroundColor 
		{ 
			set 
			{ 
				treeControl.SquareBackColor = value;
			} 
		}	

		/// <summary>
		/// Color of the line of the square which surrounds the back tree;
		/// </summary>
		public System.Drawing.Color AppTreeBackSquareLineColor 
		{ 
			set 
			{ 
				treeControl.SquareLineColor = value;
			} 
		}	

		/// <summary>
		/// Width of the line of the square which surrounds the back tree;
		/// </summary>
		public float AppTreeBackSquareLineWidth 
		{ 
			set 
			{ 
				treeControl.LineWidth = value;
			} 
		}	


		/// <summary>
		/// Size of the tree nodes images;
		/// </summary>
		public System.Drawing.Size AppTreeImageSize 
		{ 
			// This and AvailableProduct are the only properties here with a getter; this one reads
			// the size back from treeControl.
			set 
			{ 
				treeControl.TreeImageSize = value;
			} 
			get
			{
				return treeControl.TreeImageSize;
			}
		}	

		/// <summary>
		/// Color of the tree's lines;
		/// </summary>
		public System.Drawing.Color AppTreeNodeConnectorColor 
		{ 
			set 
			{ 
				treeControl.NodeConnectorColor = value;
			} 
		}	

		/// <summary>
		/// Style in which the tree's lines are drawn;
		/// </summary>
		public NodeConnectorStyle AppTreeNodeConnectorStyle 
		{ 
			set 
			{ 
				treeControl.NodeConnectorStyle = value;
			} 
		}	

		/// <summary>
		/// Whether show the tree's lines or not;
		/// </summary>
		public bool AppTreeShowLines 
		{ 
			set 
			{ 
				treeControl.ShowLines = value;
			} 
		}	

		/// <summary>
		/// When shows the expansion indicator;
		/// </summary>
		public ShowExpansionIndicator AppTreeShowExpansionIndicator
		{ 
			set 
			{ 
				treeControl.ShowExpansionIndicator = value;
			} 
		}	

		/// <summary>
		/// Selection type of the tree;
		/// </summary>
		public SelectType AppTreeSelectionType 
		{ 
			set 
			{ 
				treeControl.TreeSelectionType = value;
			} 
		}	

		/// <summary>
		/// Node style type;
		/// </summary>
		public NodeStyle AppTreeNodeStyle 
		{ 
			set 
			{ 
				treeControl.NodeStyle = value;
			} 
		}	

		/// <summary>
		/// Font of the tree's nodes;
		/// </summary>
		public System.Drawing.Font AppTreeNodesFont 
		{ 
			set 
			{ 
				treeControl.TreeFont = value;
			} 
		}	

		/// <summary>
		/// Normal node image;
		/// </summary>
		public System.Drawing.Image AppTreeNormalNodeImageIndex
		{ 
			set 
			{ 
				// Changes the Image on the Appearance object that InitializeComponent assigned to
				// the tree, rather than replacing that object; the other node-appearance setters
				// below edit their Appearance objects in place the same way.
				treeControl.NormalNodeAppearance.Image = value;
			} 
		}	


		/// <summary>
		/// Normal node foreColor;
		/// </summary>
		public System.Drawing.Color AppTreeNormalNodeForeColor 
		{ 
			set 
			{ 
				treeControl.NormalNodeAppearance.ForeColor = value;
			} 
		}	

		/// <summary>
		///  Normal node BackColor;
		/// </summary>
		public System.Drawing.Color AppTreeNormalNodeBackColor 
		{ 
			set 
			{ 
				treeControl.NormalNodeAppearance.BackColor = value;
			} 
		}	

		

		/// <summary>
		/// Expanded node image;
		/// </summary>		
		public System.Drawing.Image AppTreeExpandedNodeImageIndex 
		{ 
			set 
			{ 
				treeControl.ExpandedNodeAppearance.Image = value;
			} 
		}	


		/// <summary>
		/// Expanded node foreColor;
		/// </summary>
		public System.Drawing.Color AppTreeExpandedNodeForeColor 
		{ 
			set 
			{ 
				treeControl.ExpandedNodeAppearance.ForeColor = value;
			} 
		}	

		/// <summary>
		/// Expanded node BackColor;
		/// </summary>
		public System.Drawing.Color AppTreeExpandedNodeBackColor 
		{ 
			set 
			{ 
				treeControl.ExpandedNodeAppearance.BackColor = value;
			} 
		}	



		/// <summary>
		/// Selected node image;
		/// </summary>
		public System.Drawing.Image AppTreeSelectedNodeImageIndex 
		{ 
			set 
			{ 
				treeControl.SelectedNodeAppearance.Image = value;
			} 
		}	


		/// <summary>
		/// Selected node foreColor;
		/// </summary>
		public System.Drawing.Color AppTreeSelectedNodeForeColor 
		{ 
			set 
			{ 
				treeControl.SelectedNodeAppearance.ForeColor = value;
			} 
		}	

		/// <summary>
		/// Selected node BackColor;
		/// </summary>
		public System.Drawing.Color AppTreeSelectedNodeBackColor 
		{ 
			set 
			{ 
				treeControl.SelectedNodeAppearance.BackColor = value;
			} 
		}	


		/// <summary>
		/// Hover node image;
		/// </summary>
		public System.Drawing.Image AppTreeHoverNodeImageIndex 
		{ 
			set 
			{ 
				treeControl.HoverNodeApperance.Image = value;
			} 
		}	


		/// <summary>
		/// Hover node foreColor;
		/// </summary>
		public System.Drawing.Color AppTreeHoverNodeForeColor 
		{ 
			set 
			{ 
				treeControl.HoverNodeApperance.ForeColor = value;
			} 
		}	

		/// <summary>
		/// Hover node BackColor;
		/// </summary>
		public System.Drawing.Color AppTreeHoverNodeBackColor 
		{ 
			set 
			{ 
				treeControl.HoverNodeApperance.BackColor = value;
			} 
		}	


		/// <summary>
		/// Template Panel Background Color;
		/// </summary>
		public System.Drawing.Color AppTemplatePanelBackgroundColor
		{
			set
			{
				// Only productInfo's own BackColor is set here; its inner panels keep their own
				// settings.
				productInfo.BackColor = value;
			}
		}

		/// <summary>
		/// Template Panel Title Color;
		/// </summary>
		public System.Drawing.Color AppTemplatePanelTitleColor
		{
			set
			{
				// Reaches into productInfo's description panel and sets only its title color.
				productInfo.pnlProductDescription.TitleForeColor = value;
			}
		}

		/// <summary>
		/// Template Panel Content Color;
		/// </summary>
		public System.Drawing.Color AppTemplatePanelContentColor
		{
			set
			{
				productInfo.ForeColor = value;
			}
		}

		#endregion

		#region IMAGES
		/// <summary>
		/// App background Image;
		/// </summary>		
		public System.Drawing.Bitmap AppBackTemplateTexture
		{
			set
			{
				// Sets the image behind the preview area; pnlProductInfo is the panel that
				// contains productInfo.
				pnlProductInfo.BackgroundImage = value;
			}
		}

		/// <summary>
		/// App background Image;
		/// </summary>		
		public System.Drawing.Bitmap AppButtonPanelTexture
		{
			set
			{
				ButtonPanel.BackgroundImage = value;
			}
		}

		/// <summary>
		/// App BottomPanelTexture;
		/// </summary>
		public System.Drawing.Bitmap AppBottomPanelTexture
		{
			set
			{
				BottomPanel.BackgroundImage = value;
			}
		}

		/// <summary>
		/// App TopPanelTexture;
		/// </summary>
		public System.Drawing.Bitmap AppTopPanelTexture
		{
			set
			{
				TopPanel.BackgroundImage = value;
			}
		}

		
		/// <summary>
		/// App TopPanelLeftImage;
		/// </summary>
		public System.Drawing.Bitmap AppTopPanelLeftImage
		{
			set
			{
				TopPanelPictureLeft.Image = value;
			}
		}

		/// <summary>
		/// App TopPanelRightImage;
		/// </summary>
		public System.Drawing.Bitmap AppTopPanelRightImage
		{
			set
			{
				TopPanelPictureRight.Image = value;
			}
		}

		/// <summary>
		/// App BottomPanelLogo;
		/// </summary>
		public System.Drawing.Bitmap AppBottomPanelLogo
		{
			set
			{
				bottomPanelLogo.Image = value;
			}
		}

		#endregion

		#region BOOLEANS
		/// <summary>
		/// AppShowButton1Right;
		/// </summary>
		public bool AppShowButton1Right
		{
			set
			{
				// Hiding the button leaves its Click handlers attached.
				ButtonRight1.Visible = value;
			}
		}
	
		/// <summary>
		/// AppShowButton2Right;
		/// </summary>
		public bool AppShowButton2Right
		{
			set
			{
				ButtonRight2.Visible = value;
			}		
		}

		/// <summary>
		/// AvailableProduct;
		/// </summary>
		public bool AvailableProduct
		{
			set
			{
				// Passes straight through to productInfo; the getter reads it back from there, so
				// both sides always agree.
				productInfo.AvailableProduct = value;
			}
			get
			{
				return productInfo.AvailableProduct;
			}
		}

		/// <summary>
		/// AvailableProductText;
		/// </summary>
		public string AvailableProductText
		{
			set
			{
				productInfo.AvailableProductText = value;
			}
		}
		#endregion
		#endregion

		#region IMAGES
		/// <summary>
		/// PanelInfoImages;
		/// </summary>
		public string PanelInfoImages
		{
			set
			{
				// PanelIDesk takes a folder path; these setters replace the path set in
				// InitializeComponent.
				pnlInfo.PathToImagesFolder = value;
			}
		}

		/// <summary>
		/// PanelBrowseProducts;
		/// </summary>
		public string PanelBrowseProductsImages
		{
			set
			{
				pnlBrowseProducts.PathToImagesFolder = value;
			}
		}

		/// <summary>
		/// PanelProductPreviewImages;
		/// </summary>
		public string PanelProductPreviewImages
		{
			set
			{
				// Sets the image-folder path of the preview panel inside productInfo.
				productInfo.pnlProductPreview.PathToImagesFolder = value;
			}
		}

		/// <summary>
		/// PanelProductDescriptionImages;
		/// </summary>
		public string PanelProductDescriptionImages
		{
			set
			{
				productInfo.pnlProductDescription.PathToImagesFolder = value;
			}
		}
	
		#endregion

		#region METHODS

		/// <summary>
		/// Sets the description, title and image shown in the product panel;
		/// </summary>
		/// <param name="productdescription">Description of the product</param>
		/// <param name="producttitle">Title of the product</param>
		/// <param name="templateImage">Preview image of the product</param>
		public void SetTemplatePanel(string productdescription, string producttitle, System.Drawing.Bitmap templateImage)
		{
			// Sets the description, then the title, then the preview image on productInfo; a null
			// templateImage is allowed, as in the designer setup, where TemplateImage starts as
			// null.
			productInfo.ProductDescription = productdescription;
			productInfo.ProductTitle = producttitle;
			productInfo.TemplateImage = templateImage;
		}

		/// <summary>
		/// Sets the sort type on the tree's Override, which applies to the whole tree rather than
		/// to a single node collection.
		/// </summary>
		public void SortNodes(SortType pSortType)
		{
			treeControl.tree.Override.Sort = pSortType;
		}
		#endregion


	}
}
