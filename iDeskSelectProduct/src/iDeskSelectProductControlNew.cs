/*
 * Builds a product-selection screen as a Windows Forms user control. It has a top banner, a bottom
 * bar with two buttons, a left panel (hidden) that holds a product tree, and a central area with
 * flow-laid-out panels and a product preview on the right. Most public members are write-only
 * properties that pass text, fonts, colors, images and paths to the child controls created in
 * InitializeComponent, so the constructor must have finished before any of them is set.
 * SetTemplatePanel fills the preview panel with one product's details, and SortNodes sets tree
 * ordering. Host code attaches its click logic through the two OnButtonRight properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using fenvavik.CommonControls;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Layout;

namespace fenvavik.iDesk
{
    /// <summary>
    /// Control where user can select a product
    /// </summary>
    public class iDeskSelectProductControlNew : System.Windows.Forms.UserControl
    {
        #region Iniciacion

        /// <summary>
        /// Second picture box in the top banner, created 10x10 and hidden, anchored to the
        /// top-right corner; no property in this class writes to it.
        /// </summary>
        public PictureBox TopPanelPictureRight_;
        /// <summary>
        /// Visible banner image at the right. It is loaded from the resource file in
        /// InitializeComponent and replaced when AppTopPanelRightImage is set.
        /// </summary>
        public PictureBox TopPanelPictureRight;

        #endregion

        #region Constructores
        /// <summary>
        /// InitializeComponent must run before anything else, because every property below
        /// dereferences child fields that stay null until it has created them.
        /// </summary>
        public iDeskSelectProductControlNew()
            : base()
        {
            // This call is required by the Windows.Forms Designer. 
            InitializeComponent();

            // Eliminar parpadeo
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // AllPaintingInWmPaint and DoubleBuffer work as a pair: painting goes to an offscreen
            // buffer and the background erase is skipped. ResizeRedraw makes the whole control
            // repaint on every resize rather than only the newly exposed strip.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }
        #endregion 

        #region Metodos

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on the explicit-dispose path are managed objects touched. components holds the
            // two flow layout managers, which were constructed with this.components as their
            // container.
            if (disposing)
                if (components != null)
                    components.Dispose();

            // The base call disposes the child controls in the Controls collection, so they need
            // no separate handling here.
            base.Dispose(disposing);
        }

        #region Propiedades

        /// <summary>
        /// Each assignment adds another handler with +=. Setting it twice registers both, and with
        /// no getter there is no way to remove a handler through this property.
        /// </summary>
        public EventHandler OnButtonRight1Click
        {
            set { ButtonRight1.Click += value; }
        }

        public EventHandler OnButtonRight2Click
        {
            set { ButtonRight2.Click += value; }
        }

        //INFP
        public string LocaleInfoPanelTitle
        {
            set { }
        }

        public string LocaleInfoPanelContent
        {
            set { }
        }

        public string LocaleWindowTitle
        {
            set { this.Text = value; }
        }

        public string LocaleButtonRight1
        {
            set { ButtonRight1.Text = value; }
        }

        public string LocaleButtonRight2
        {
            set { ButtonRight2.Text = value; }
        }

        public string LocaleFenvavikRights
        {
            set { }
        }

        public string LocaleDirectoryTree
        {
            set { treeControl.TitleString = value; }
        }

        public string LocaleTreeNodeAlbum
        {
            set
            {
                // Searches only the tree's top-level Nodes collection for "MainAlbum". If it
                // returns -1 (for example, the nodes have not been loaded yet), the text is
                // silently dropped and is not applied to nodes added later.
                int i = treeControl.tree.Nodes.IndexOf("MainAlbum");

                if (-1 != i)
                    treeControl.tree.Nodes[i].Text = value;
            }
        }

        public string LocaleTreeNodeComposition
        {
            set
            {
                // Same lookup as LocaleTreeNodeAlbum, for the top-level "MainComposition" node; a
                // miss does nothing.
                int i = treeControl.tree.Nodes.IndexOf("MainComposition");

                if (-1 != i)
                    treeControl.tree.Nodes[i].Text = value;
            }
        }

        public string LocaleTreeNodeGift
        {
            set
            {
                // Same lookup for the top-level "MainGift" node; a miss does nothing.
                int i = treeControl.tree.Nodes.IndexOf("MainGift");

                if (-1 != i)
                    treeControl.tree.Nodes[i].Text = value;
            }
        }

        public Font AppFenvavikRightsFont
        {
            set { }
        }

        public Color AppFenvavikRightsTextColor
        {
            set { }
        }

        public Font AppButtonRight1Font
        {
            set { }
        }

        public Color AppButtonRight1TextColor
        {
            set { }
        }

        public Font AppButtonRight2Font
        {
            set { }
        }

        public Color AppButtonRight2TextColor
        {
            set { }
        }

        /// <summary>
        /// This group of App* tree setters passes each value unchanged to treeControl.
        /// InitializeComponent gives the starting values, for example Verdana 10 for the title and
        /// lines shown.
        /// </summary>
        public Font AppTreeTitleFont
        {
            set { treeControl.TitleFont = value; }
        }

        public Color AppTreeTitleColor
        {
            set { treeControl.TitleColor = value; }
        }

        public float AppTreeTitleFontSize
        {
            set { treeControl.TitleSize = value; }
        }

        public StringAlignment AppTreeTitleAlignment
        {
            set { treeControl.TitleAlignment = value; }
        }

        public Color AppTreeTitleTabBackgroundColor
        {
            set { treeControl.TabBackColor = value; }
        }

        public Color AppTreeBackSquareBackgroundColor
        {
            set { treeControl.SquareBackColor = value; }
        }

        public Color AppTreeBackSquareLineColor
        {
            set { treeControl.SquareLineColor = value; }
        }

        public float AppTreeBackSquareLineWidth
        {
            set { treeControl.LineWidth = value; }
        }

        /// <summary>
        /// One of only two properties here with a getter. It reads straight back from treeControl,
        /// which InitializeComponent starts at 16x16.
        /// </summary>
        public Size AppTreeImageSize
        {
            set { treeControl.TreeImageSize = value; }
            get { return treeControl.TreeImageSize; }
        }

        public Color AppTreeNodeConnectorColor
        {
            set { treeControl.NodeConnectorColor = value; }
        }

        public NodeConnectorStyle AppTreeNodeConnectorStyle
        {
            set { treeControl.NodeConnectorStyle = value; }
        }

        public bool AppTreeShowLines
        {
            set { treeControl.ShowLines = value; }
        }

        public ShowExpansionIndicator AppTreeShowExpansionIndicator
        {
            set { treeControl.ShowExpansionIndicator = value; }
        }

        public SelectType AppTreeSelectionType
        {
            set { treeControl.TreeSelectionType = value; }
        }

        public NodeStyle AppTreeNodeStyle
        {
            set { treeControl.NodeStyle = value; }
        }

        public Font AppTreeNodesFont
        {
            set { treeControl.TreeFont = value; }
        }

        public Image AppTreeNormalNodeImageIndex
        {
            set { treeControl.NormalNodeAppearance.Image = value; }
        }

        public Color AppTreeNormalNodeForeColor
        {
            set { treeControl.NormalNodeAppearance.ForeColor = value; }
        }

        public Color AppTreeNormalNodeBackColor
        {
            set { treeControl.NormalNodeAppearance.BackColor = value; }
        }

        public Image AppTreeExpandedNodeImageIndex
        {
            set { treeControl.ExpandedNodeAppearance.Image = value; }
        }

        public Color AppTreeExpandedNodeForeColor
        {
            set { treeControl.ExpandedNodeAppearance.ForeColor = value; }
        }

        public Color AppTreeExpandedNodeBackColor
        {
            set { treeControl.ExpandedNodeAppearance.BackColor = value; }
        }

        public Image AppTreeSelectedNodeImageIndex
        {
            set { treeControl.SelectedNodeAppearance.Image = value; }
        }

        public Color AppTreeSelectedNodeForeColor
        {
            set { treeControl.SelectedNodeAppearance.ForeColor = value; }
        }

        public Color AppTreeSelectedNodeBackColor
        {
            set { treeControl.SelectedNodeAppearance.BackColor = value; }
        }

        public Image AppTreeHoverNodeImageIndex
        {
            set { treeControl.HoverNodeApperance.Image = value; }
        }

        public Color AppTreeHoverNodeForeColor
        {
            set { treeControl.HoverNodeApperance.ForeColor = value; }
        }

        public Color AppTreeHoverNodeBackColor
        {
            set { treeControl.HoverNodeApperance.BackColor = value; }
        }

        public Color AppTemplatePanelBackgroundColor
        {
            // Colors and fonts in this group go to productInfo, the preview control docked to fill
            // panel3 on the right side of the central area.
            set { productInfo.BackColor = value; }
        }

        public Color AppTemplatePanelTitleColor
        {
            set { productInfo.TitleForeColor = value; }
        }

        public Color AppTemplatePanelContentColor
        {
            set { productInfo.ForeColor = value; }
        }

        public Font AppTemplatePanelTittleFont
        {
            set { productInfo.TitleFont = value; }
        }

        public Bitmap AppBackTemplateTexture
        {
            set
            {
                pnlProductInfo.BackgroundImage = value;
            }
        }

        public Bitmap AppButtonPanelTexture
        {
            set
            {
            }

        }

        public Bitmap AppBottomPanelTexture
        {
            set
            {
                // BottomPanel uses RepeatNone, so the texture is drawn once and is not tiled
                // across the 50-pixel bar.
                BottomPanel.BackgroundImage = value;
            }
        }

        public Bitmap AppTopPanelTexture
        {
            set
            {
                // TopPanel uses RepeatHorizontal, so a narrow texture is tiled across the full
                // banner width as the control widens.
                TopPanel.BackgroundImage = value;
            }
        }

        public Bitmap AppTopPanelLeftImage
        {
            // The left banner image box is fixed at 400x89 from the top-left corner and has no
            // anchor beyond the default.
            set { TopPanelPictureLeft.Image = value; }
        }

        public Bitmap AppTopPanelRightImage
        {
            // The right banner image box is anchored top-right, so the image stays at the right
            // edge when the control is resized.
            set { TopPanelPictureRight.Image = value; }
        }

        public Bitmap AppBottomPanelLogo
        {
            set { }
        }

        public bool AppShowButton1Right
        {
            // ButtonRight1 starts as "Continuar" and is anchored bottom-right at x=872.
            set { ButtonRight1.Visible = value; }
        }

        public bool AppShowButton2Right
        {
            // ButtonRight2 starts as "Cancelar" and sits at x=20, anchored bottom-left, so it
            // stays on the left edge despite its name.
            set { ButtonRight2.Visible = value; }
        }

        //PreviewProduct

        //GetSet Availability
        /// <summary>
        /// Set / Get the avaiability of the product
        /// </summary>
        public bool AvailableProduct
        {
            // InitializeComponent starts productInfo with AvailableProduct set to true.
            set { productInfo.AvailableProduct = value; }
            get { return productInfo.AvailableProduct; }
        }

        /// <summary>
        /// Set the message of non available product
        /// </summary>
        public string AvailableProductText
        {
            set { productInfo.AvailableProductText = value; }
        }

        //Image Set's
        /// <summary>
        /// Path to info panel images
        /// </summary>
        public string PanelInfoImages
        {
            set { }
        }

        /// <summary>
        /// Path to browser panel images
        /// </summary>
        public string PanelBrowseProductsImages
        {
            // InitializeComponent gives pnlBrowseProducts a fixed absolute folder, so hosts should
            // set this before the panel is shown.
            set { pnlBrowseProducts.PathToImagesFolder = value; }
        }

        /// <summary>
        /// Path to preview panel images
        /// </summary>
        public string PanelProductPreviewImages
        {
            // Reaches through productInfo into its public pnlProductPreview field, so the preview
            // panel's image folder is set directly.
            set { productInfo.pnlProductPreview.PathToImagesFolder = value;}
        }

        /// <summary>
        /// Path to description panel images
        /// </summary>
        public string PanelProductDescriptionImages
        {
            set { }
        }

        /// <summary>
        /// Set the parameters of the panel template
        /// </summary>
        /// <param name="productdescription"></param>
        /// <param name="producttitle"></param>
        /// <param name="templateImage"></param>
        /// <param name="priceValue"></param>
        public void SetTemplatePanel(string productdescription, string producttitle, Bitmap templateImage, string priceValue)
        {
            // The four values are assigned in sequence with no validation. priceValue goes
            // verbatim into the label's Text, so any formatting such as currency must be done by
            // the caller.
            productInfo.ProductDescription = productdescription;
            productInfo.ProductTitle = producttitle;
            productInfo.TemplateImage = templateImage;
            productInfo.lblProductFrom.Text = priceValue;
        }

        /// <summary>
        /// Sort the product nodes in the tree control
        /// </summary>
        public void SortNodes(SortType pSortType)
        {
            // Setting Sort on the tree-level Override makes it the default for the node
            // collections in the tree, rather than sorting one collection once.
            this.treeControl.tree.Override.Sort = pSortType;
        }
        #endregion

        #endregion 

        #region Codigo auto generado
        /// <summary>
        /// Componentes
        /// </summary>
        public PanelEx TopPanel;
        /// <summary>
        /// Docked to the bottom, 50 pixels high; it holds both buttons, the two separators and a
        /// 1-pixel grey top line.
        /// </summary>
        public PanelEx BottomPanel;
        public Panel LeftPanel;
        public Button buttonLeft2;
        /// <summary>
        /// The tree sits inside pnlBrowseProducts inside LeftPanel, which InitializeComponent
        /// hides, so the tree is not on screen unless the host makes LeftPanel visible.
        /// </summary>
        public BrowseProductsNew treeControl;
        //INFP
        public PictureBox TopPanelPictureLeft;
        public ButtonIDeskNew ButtonRight1;
        public ButtonIDeskNew ButtonRight2;
        public Panel pnlProductInfo;
        /// <summary>
        /// The preview control fills panel3, which is docked right at 408 pixels wide and separated
        /// from the flow area by the 1-pixel splitRightPanel.
        /// </summary>
        public ProductInfoNew productInfo;
        /// <summary>
        /// Added to the control before BottomPanel and TopPanel. WinForms docks the last-added
        /// controls first, so those two claim their edges and pnlMain fills what remains.
        /// </summary>
        public PanelEx pnlMain;
        /// <summary>
        /// Placed at x=88, next to LeftPanel's width, as a 1-pixel grey divider between the left
        /// panel and pnlProductInfo.
        /// </summary>
        public System.Windows.Forms.Splitter splitProducts;
        public PanelIDesk pnlBrowseProducts;
        public System.Windows.Forms.Panel pnlHorizontalLineTop;
        public System.Windows.Forms.Panel pnlHorizontalLineBottom;
        public System.Windows.Forms.Panel pnlHorizontalLineTopTree;
        public PanelEx picBoxSeparator2;
        public PanelEx picBoxSeparator1;
        public PanelEx panelExTreeFlow;
        /// <summary>
        /// Lays out any controls placed in panelExTreeFlow in near-aligned flowing rows;
        /// panelExTreeFlow scrolls automatically when they overflow.
        /// </summary>
        private Infragistics.Win.Misc.UltraFlowLayoutManager uflmTreeFlow;
        public PanelEx panelExParents;
        /// <summary>
        /// Does the same for panelExParents, the 152-pixel strip at the top of the central area,
        /// with a 10-pixel horizontal gap between items.
        /// </summary>
        private Infragistics.Win.Misc.UltraFlowLayoutManager uflmParents;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Splitter splitRightPanel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Title label in panel4, a 27-pixel strip above the flow area; it starts with no text and
        /// is drawn grey and vertically centred.
        /// </summary>
        public Infragistics.Win.Misc.UltraLabel lblViewerTitle;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(iDeskSelectProductControlNew));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.TopPanel = new fenvavik.CommonControls.PanelEx();
            this.pnlHorizontalLineTop = new System.Windows.Forms.Panel();
            this.TopPanelPictureRight_ = new System.Windows.Forms.PictureBox();
            this.TopPanelPictureLeft = new System.Windows.Forms.PictureBox();
            this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
            this.BottomPanel = new fenvavik.CommonControls.PanelEx();
            this.picBoxSeparator1 = new fenvavik.CommonControls.PanelEx();
            this.picBoxSeparator2 = new fenvavik.CommonControls.PanelEx();
            this.pnlHorizontalLineBottom = new System.Windows.Forms.Panel();
            this.ButtonRight2 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.ButtonRight1 = new fenvavik.CommonControls.ButtonIDeskNew();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.pnlHorizontalLineTopTree = new System.Windows.Forms.Panel();
            this.pnlBrowseProducts = new fenvavik.CommonControls.PanelIDesk();
            this.treeControl = new fenvavik.iDesk.BrowseProductsNew();
            this.buttonLeft2 = new System.Windows.Forms.Button();
            this.pnlProductInfo = new System.Windows.Forms.Panel();
            this.panelExTreeFlow = new fenvavik.CommonControls.PanelEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblViewerTitle = new Infragistics.Win.Misc.UltraLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.splitRightPanel = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.productInfo = new fenvavik.iDesk.ProductInfoNew();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelExParents = new fenvavik.CommonControls.PanelEx();
            this.pnlMain = new fenvavik.CommonControls.PanelEx();
            this.splitProducts = new System.Windows.Forms.Splitter();
            this.uflmTreeFlow = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.uflmParents = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.TopPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.LeftPanel.SuspendLayout();
            this.pnlBrowseProducts.SuspendLayout();
            this.pnlProductInfo.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uflmTreeFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uflmParents)).BeginInit();
            this.SuspendLayout();
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.White;
            this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.RepeatHorizontal;
            this.TopPanel.Controls.Add(this.pnlHorizontalLineTop);
            this.TopPanel.Controls.Add(this.TopPanelPictureRight_);
            this.TopPanel.Controls.Add(this.TopPanelPictureLeft);
            this.TopPanel.Controls.Add(this.TopPanelPictureRight);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1016, 90);
            this.TopPanel.TabIndex = 0;
            // 
            // pnlHorizontalLineTop
            // 
            this.pnlHorizontalLineTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.pnlHorizontalLineTop.Location = new System.Drawing.Point(0, 89);
            this.pnlHorizontalLineTop.Name = "pnlHorizontalLineTop";
            this.pnlHorizontalLineTop.Size = new System.Drawing.Size(1010, 1);
            this.pnlHorizontalLineTop.TabIndex = 2;
            // 
            // TopPanelPictureRight_
            // 
            this.TopPanelPictureRight_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TopPanelPictureRight_.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureRight_.Location = new System.Drawing.Point(999, 32);
            this.TopPanelPictureRight_.Name = "TopPanelPictureRight_";
            this.TopPanelPictureRight_.Size = new System.Drawing.Size(10, 10);
            this.TopPanelPictureRight_.TabIndex = 1;
            this.TopPanelPictureRight_.TabStop = false;
            this.TopPanelPictureRight_.Visible = false;
            // 
            // TopPanelPictureLeft
            // 
            this.TopPanelPictureLeft.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureLeft.Location = new System.Drawing.Point(0, 0);
            this.TopPanelPictureLeft.Name = "TopPanelPictureLeft";
            this.TopPanelPictureLeft.Size = new System.Drawing.Size(400, 89);
            this.TopPanelPictureLeft.TabIndex = 0;
            this.TopPanelPictureLeft.TabStop = false;
            // 
            // TopPanelPictureRight
            // 
            this.TopPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TopPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureRight.Image = ((System.Drawing.Image)(resources.GetObject("TopPanelPictureRight.Image")));
            this.TopPanelPictureRight.Location = new System.Drawing.Point(672, 0);
            this.TopPanelPictureRight.Name = "TopPanelPictureRight";
            this.TopPanelPictureRight.Size = new System.Drawing.Size(344, 90);
            this.TopPanelPictureRight.TabIndex = 3;
            this.TopPanelPictureRight.TabStop = false;
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.White;
            this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.RepeatNone;
            this.BottomPanel.Controls.Add(this.picBoxSeparator1);
            this.BottomPanel.Controls.Add(this.picBoxSeparator2);
            this.BottomPanel.Controls.Add(this.pnlHorizontalLineBottom);
            this.BottomPanel.Controls.Add(this.ButtonRight2);
            this.BottomPanel.Controls.Add(this.ButtonRight1);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(0, 641);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(1016, 50);
            this.BottomPanel.TabIndex = 1;
            // 
            // picBoxSeparator1
            // 
            this.picBoxSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picBoxSeparator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBoxSeparator1.BackgroundImage")));
            this.picBoxSeparator1.Location = new System.Drawing.Point(152, 11);
            this.picBoxSeparator1.Name = "picBoxSeparator1";
            this.picBoxSeparator1.Size = new System.Drawing.Size(8, 28);
            this.picBoxSeparator1.TabIndex = 38;
            // 
            // picBoxSeparator2
            // 
            this.picBoxSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picBoxSeparator2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBoxSeparator2.BackgroundImage")));
            this.picBoxSeparator2.Location = new System.Drawing.Point(856, 11);
            this.picBoxSeparator2.Name = "picBoxSeparator2";
            this.picBoxSeparator2.Size = new System.Drawing.Size(8, 28);
            this.picBoxSeparator2.TabIndex = 37;
            // 
            // pnlHorizontalLineBottom
            // 
            this.pnlHorizontalLineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineBottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.pnlHorizontalLineBottom.Location = new System.Drawing.Point(0, 0);
            this.pnlHorizontalLineBottom.Name = "pnlHorizontalLineBottom";
            this.pnlHorizontalLineBottom.Size = new System.Drawing.Size(1010, 1);
            this.pnlHorizontalLineBottom.TabIndex = 36;
            // 
            // ButtonRight2
            // 
            this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance7.BackColor = System.Drawing.Color.Gray;
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            appearance7.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance7.FontData.BoldAsString = "True";
            appearance7.ForeColor = System.Drawing.Color.White;
            this.ButtonRight2.Appearance = appearance7;
            this.ButtonRight2.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight2.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.ButtonRight2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ButtonRight2.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ButtonRight2.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight2.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight2.Location = new System.Drawing.Point(20, 10);
            this.ButtonRight2.Name = "ButtonRight2";
            this.ButtonRight2.ShowFocusRect = false;
            this.ButtonRight2.ShowOutline = false;
            this.ButtonRight2.Size = new System.Drawing.Size(120, 32);
            this.ButtonRight2.SupportThemes = false;
            this.ButtonRight2.TabIndex = 35;
            this.ButtonRight2.Tag = "CANCELAR";
            this.ButtonRight2.Text = "Cancelar";
            // 
            // ButtonRight1
            // 
            this.ButtonRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Gray;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor3DBase = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.White;
            this.ButtonRight1.Appearance = appearance1;
            this.ButtonRight1.AppearanceForeColor = System.Drawing.Color.White;
            this.ButtonRight1.BackColor = System.Drawing.Color.Transparent;
            this.ButtonRight1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ButtonRight1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ButtonRight1.FontText = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ButtonRight1.HotTrackAppearanceForeColor = System.Drawing.Color.Empty;
            this.ButtonRight1.ImageSize = new System.Drawing.Size(40, 24);
            this.ButtonRight1.Location = new System.Drawing.Point(872, 10);
            this.ButtonRight1.Name = "ButtonRight1";
            this.ButtonRight1.ShowFocusRect = false;
            this.ButtonRight1.ShowOutline = false;
            this.ButtonRight1.Size = new System.Drawing.Size(120, 32);
            this.ButtonRight1.SupportThemes = false;
            this.ButtonRight1.TabIndex = 34;
            this.ButtonRight1.Tag = "CONTINUAR";
            this.ButtonRight1.Text = "Continuar";
            // 
            // LeftPanel
            // 
            this.LeftPanel.BackColor = System.Drawing.Color.Transparent;
            this.LeftPanel.Controls.Add(this.pnlHorizontalLineTopTree);
            this.LeftPanel.Controls.Add(this.pnlBrowseProducts);
            this.LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(88, 551);
            this.LeftPanel.TabIndex = 2;
            this.LeftPanel.Visible = false;
            // 
            // pnlHorizontalLineTopTree
            // 
            this.pnlHorizontalLineTopTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHorizontalLineTopTree.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.pnlHorizontalLineTopTree.Location = new System.Drawing.Point(0, 30);
            this.pnlHorizontalLineTopTree.Name = "pnlHorizontalLineTopTree";
            this.pnlHorizontalLineTopTree.Size = new System.Drawing.Size(218, 1);
            this.pnlHorizontalLineTopTree.TabIndex = 4;
            // 
            // pnlBrowseProducts
            // 
            this.pnlBrowseProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBrowseProducts.BackColor = System.Drawing.Color.Transparent;
            this.pnlBrowseProducts.Controls.Add(this.treeControl);
            this.pnlBrowseProducts.Location = new System.Drawing.Point(0, 0);
            this.pnlBrowseProducts.Name = "pnlBrowseProducts";
            this.pnlBrowseProducts.PathToImagesFolder = "C:\\WORK\\Project iDesk\\ImageDesk\\bin\\Debug\\Data\\Img\\Common\\Panels\\Blue\\Medium";
            this.pnlBrowseProducts.ShowTitle = false;
            this.pnlBrowseProducts.Size = new System.Drawing.Size(72, 552);
            this.pnlBrowseProducts.TabIndex = 3;
            this.pnlBrowseProducts.Title = "titulo";
            this.pnlBrowseProducts.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // 
            // treeControl
            // 
            this.treeControl.BackColor = System.Drawing.Color.Transparent;
            this.treeControl.ExpandedNodeAppearance = appearance4;
            this.treeControl.HoverNodeApperance = appearance5;
            this.treeControl.LineWidth = 1F;
            this.treeControl.Location = new System.Drawing.Point(8, 40);
            this.treeControl.Name = "treeControl";
            this.treeControl.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.treeControl.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Default;
            this.treeControl.NormalNodeAppearance = appearance6;
            this.treeControl.Selected = new Infragistics.Win.UltraWinTree.UltraTreeNode[0];
            this.treeControl.SelectedNodeAppearance = appearance2;
            this.treeControl.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Default;
            this.treeControl.ShowLines = true;
            this.treeControl.Size = new System.Drawing.Size(328, 552);
            this.treeControl.SquareBackColor = System.Drawing.Color.WhiteSmoke;
            this.treeControl.SquareLineColor = System.Drawing.Color.DimGray;
            this.treeControl.TabBackColor = System.Drawing.Color.Transparent;
            this.treeControl.TabIndex = 1;
            this.treeControl.TitleAlignment = System.Drawing.StringAlignment.Near;
            this.treeControl.TitleColor = System.Drawing.Color.FromArgb(((System.Byte)(80)), ((System.Byte)(80)), ((System.Byte)(80)));
            this.treeControl.TitleFont = new System.Drawing.Font("Verdana", 10F);
            this.treeControl.TitleSize = 0F;
            this.treeControl.TitleString = "";
            this.treeControl.TreeFont = new System.Drawing.Font("Verdana", 10F);
            this.treeControl.TreeImageList = null;
            this.treeControl.TreeImageSize = new System.Drawing.Size(16, 16);
            this.treeControl.TreeSelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            this.treeControl.Load += new System.EventHandler(this.treeControl_Load);
            // 
            // buttonLeft2
            // 
            this.buttonLeft2.Location = new System.Drawing.Point(0, 0);
            this.buttonLeft2.Name = "buttonLeft2";
            this.buttonLeft2.TabIndex = 0;
            // 
            // pnlProductInfo
            // 
            this.pnlProductInfo.BackColor = System.Drawing.Color.White;
            this.pnlProductInfo.Controls.Add(this.panelExTreeFlow);
            this.pnlProductInfo.Controls.Add(this.panel4);
            this.pnlProductInfo.Controls.Add(this.splitRightPanel);
            this.pnlProductInfo.Controls.Add(this.panel3);
            this.pnlProductInfo.Controls.Add(this.panel1);
            this.pnlProductInfo.Controls.Add(this.panel2);
            this.pnlProductInfo.Controls.Add(this.panelExParents);
            this.pnlProductInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProductInfo.Location = new System.Drawing.Point(88, 0);
            this.pnlProductInfo.Name = "pnlProductInfo";
            this.pnlProductInfo.Size = new System.Drawing.Size(928, 551);
            this.pnlProductInfo.TabIndex = 4;
            this.pnlProductInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlProductInfo_Paint_1);
            // 
            // panelExTreeFlow
            // 
            this.panelExTreeFlow.AutoScroll = true;
            this.panelExTreeFlow.AutoScrollMargin = new System.Drawing.Size(1, 1);
            this.panelExTreeFlow.AutoScrollMinSize = new System.Drawing.Size(1, 1);
            this.panelExTreeFlow.BackColor = System.Drawing.Color.White;
            this.panelExTreeFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExTreeFlow.Location = new System.Drawing.Point(0, 180);
            this.panelExTreeFlow.Name = "panelExTreeFlow";
            this.panelExTreeFlow.Size = new System.Drawing.Size(518, 371);
            this.panelExTreeFlow.TabIndex = 1;
            this.panelExTreeFlow.Paint += new System.Windows.Forms.PaintEventHandler(this.panelExTreeFlow_Paint);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblViewerTitle);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 153);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(518, 27);
            this.panel4.TabIndex = 41;
            // 
            // lblViewerTitle
            // 
            appearance3.ForeColor = System.Drawing.Color.Gray;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblViewerTitle.Appearance = appearance3;
            this.lblViewerTitle.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblViewerTitle.Location = new System.Drawing.Point(2, 5);
            this.lblViewerTitle.Name = "lblViewerTitle";
            this.lblViewerTitle.Padding = new System.Drawing.Size(10, 0);
            this.lblViewerTitle.Size = new System.Drawing.Size(644, 16);
            this.lblViewerTitle.TabIndex = 8;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 26);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(518, 1);
            this.panel5.TabIndex = 6;
            // 
            // splitRightPanel
            // 
            this.splitRightPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.splitRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitRightPanel.Location = new System.Drawing.Point(518, 153);
            this.splitRightPanel.Name = "splitRightPanel";
            this.splitRightPanel.Size = new System.Drawing.Size(1, 398);
            this.splitRightPanel.TabIndex = 39;
            this.splitRightPanel.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.productInfo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(519, 153);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(408, 398);
            this.panel3.TabIndex = 40;
            // 
            // productInfo
            // 
            this.productInfo.AvailableProduct = true;
            this.productInfo.BackColor = System.Drawing.Color.Transparent;
            this.productInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productInfo.Location = new System.Drawing.Point(0, 0);
            this.productInfo.Name = "productInfo";
            this.productInfo.ProductDescription = "TITULO";
            this.productInfo.ProductTitle = "CONTENT STRING";
            this.productInfo.Size = new System.Drawing.Size(408, 398);
            this.productInfo.TabIndex = 0;
            this.productInfo.TemplateImage = null;
            this.productInfo.Title = "Previsualización producto";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(927, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 398);
            this.panel1.TabIndex = 37;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 152);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(928, 1);
            this.panel2.TabIndex = 38;
            // 
            // panelExParents
            // 
            this.panelExParents.AutoScroll = true;
            this.panelExParents.AutoScrollMargin = new System.Drawing.Size(1, 1);
            this.panelExParents.AutoScrollMinSize = new System.Drawing.Size(1, 1);
            this.panelExParents.BackColor = System.Drawing.Color.White;
            this.panelExParents.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExParents.Location = new System.Drawing.Point(0, 0);
            this.panelExParents.Name = "panelExParents";
            this.panelExParents.Size = new System.Drawing.Size(928, 152);
            this.panelExParents.TabIndex = 2;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.RepeatNone;
            this.pnlMain.Controls.Add(this.splitProducts);
            this.pnlMain.Controls.Add(this.pnlProductInfo);
            this.pnlMain.Controls.Add(this.LeftPanel);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 90);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1016, 551);
            this.pnlMain.TabIndex = 25;
            // 
            // splitProducts
            // 
            this.splitProducts.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(204)), ((System.Byte)(204)));
            this.splitProducts.Location = new System.Drawing.Point(88, 0);
            this.splitProducts.Name = "splitProducts";
            this.splitProducts.Size = new System.Drawing.Size(1, 551);
            this.splitProducts.TabIndex = 5;
            this.splitProducts.TabStop = false;
            // 
            // uflmTreeFlow
            // 
            this.uflmTreeFlow.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Near;
            this.uflmTreeFlow.ContainerControl = this.panelExTreeFlow;
            // 
            // uflmParents
            // 
            this.uflmParents.Alignment = Infragistics.Win.Layout.FlowLayoutAlignment.Near;
            this.uflmParents.ContainerControl = this.panelExParents;
            this.uflmParents.HorizontalGap = 10;
            // 
            // iDeskSelectProductControlNew
            // 
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.TopPanel);
            this.Name = "iDeskSelectProductControlNew";
            this.Size = new System.Drawing.Size(1016, 691);
            this.TopPanel.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.LeftPanel.ResumeLayout(false);
            this.pnlBrowseProducts.ResumeLayout(false);
            this.pnlProductInfo.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uflmTreeFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uflmParents)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Metodos

        /// <summary>
        /// Wired to treeControl.Load in InitializeComponent; code placed here runs when the tree
        /// child raises Load.
        /// </summary>
        private void treeControl_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Wired to panelExTreeFlow.Paint; it runs on each repaint of the flow area, so any work
        /// added here should stay cheap.
        /// </summary>
        private void panelExTreeFlow_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pnlProductInfo_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// This is the handler actually attached to pnlProductInfo.Paint in InitializeComponent and
        /// runs on every repaint of that panel.
        /// </summary>
        private void pnlProductInfo_Paint_1(object sender, PaintEventArgs e)
        {

        }
        #endregion
    }
}
