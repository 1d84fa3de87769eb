/*
 * A selection window laid out as a header band, a left column holding an info panel above a
 * category tree, a template preview area on the right, a button strip beneath it and a footer with
 * a logo and rights text. All content and styling arrive through write-only properties, each
 * forwarding its value straight to one child control, so callers configure the form by setting
 * properties after construction. AppTreeImageSize is the only property with a getter.
 * SetTemplatePanel updates the preview's title, text and image together. Handlers for the two
 * right-hand buttons are attached through setters that add to the Click event rather than replace.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using fenvavik.CommonControls;


namespace fenvavik.iDesk
{
	public class iDeskSelectProductView : System.Windows.Forms.Form
	{
		#region mV
		/// <summary>
		/// The designer lays the panels out as follows. TopPanel is 116 px high across the top.
		/// LeftPanel is 344 px wide beneath it. templateBackPanel and ButtonPanel sit to the right
		/// of LeftPanel, and BottomPanel is a 26 px strip at the bottom. Their anchors let the
		/// middle areas grow with the window while the header and footer keep their height.
		/// </summary>
		private fenvavik.CommonControls.BorderPanel TopPanel;
		private fenvavik.CommonControls.BorderPanel BottomPanel;
		private fenvavik.CommonControls.BorderPanel LeftPanel;
		private fenvavik.CommonControls.BorderPanel ButtonPanel;
		private fenvavik.CommonControls.InfoPanel infoPanel1;
		private System.Windows.Forms.Button ButtonRight2;
		private System.Windows.Forms.Button ButtonRight1;
		private System.Windows.Forms.Button buttonLeft2;
		/// <summary>
		/// Anchored only to the right, so on resize it keeps its distance from the right edge and
		/// is not stretched.
		/// </summary>
		private System.Windows.Forms.Label fenvavikRightsLabel;
		/// <summary>
		/// Public so callers can fill the tree directly, since no property here exposes its nodes.
		/// </summary>
		public  fenvavik.CommonControls.TreePanel treeControl;
		private fenvavik.CommonControls.BorderPanel templateBackPanel;
		private System.Windows.Forms.PictureBox TopPanelPictureRight;
		private System.Windows.Forms.PictureBox TopPanelPictureLeft;
		private System.Windows.Forms.PictureBox bottomPanelLogo;
		private fenvavik.CommonControls.TemplateInfo templateInfo1;
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// InitializeComponent must run first, because the properties below write into the child
		/// controls it creates.
		/// </summary>
		public iDeskSelectProductView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
			
			//DoubleBuffer 
			//ControlStyles

			base.SetStyle(ControlStyles.ResizeRedraw,true);
			// Together with DoubleBuffer, this paints into an off-screen buffer during WM_PAINT
			// only, which avoids flicker when ResizeRedraw forces a full repaint on every resize.
			base.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			base.SetStyle(ControlStyles.DoubleBuffer,true);
		}


		protected override void Dispose( bool disposing )
		{
			// When disposing is false the call comes from the finalizer, and managed components
			// must not be touched, so only the base cleanup runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.TopPanel = new fenvavik.CommonControls.BorderPanel();
            this.TopPanelPictureRight = new System.Windows.Forms.PictureBox();
            this.TopPanelPictureLeft = new System.Windows.Forms.PictureBox();
            this.BottomPanel = new fenvavik.CommonControls.BorderPanel();
            this.bottomPanelLogo = new System.Windows.Forms.PictureBox();
            this.fenvavikRightsLabel = new System.Windows.Forms.Label();
            this.LeftPanel = new fenvavik.CommonControls.BorderPanel();
            this.treeControl = new fenvavik.CommonControls.TreePanel();
            this.infoPanel1 = new fenvavik.CommonControls.InfoPanel();
            this.ButtonPanel = new fenvavik.CommonControls.BorderPanel();
            this.ButtonRight2 = new System.Windows.Forms.Button();
            this.ButtonRight1 = new System.Windows.Forms.Button();
            this.buttonLeft2 = new System.Windows.Forms.Button();
            this.templateBackPanel = new fenvavik.CommonControls.BorderPanel();
            this.templateInfo1 = new fenvavik.CommonControls.TemplateInfo();
            this.TopPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.LeftPanel.SuspendLayout();
            this.ButtonPanel.SuspendLayout();
            this.templateBackPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopPanel
            // 
            this.TopPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TopPanel.BackColor = System.Drawing.Color.Black;
            this.TopPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Stretch;
            this.TopPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            this.TopPanel.Controls.Add(this.TopPanelPictureRight);
            this.TopPanel.Controls.Add(this.TopPanelPictureLeft);
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(904, 116);
            this.TopPanel.TabIndex = 0;
            // 
            // TopPanelPictureRight
            // 
            this.TopPanelPictureRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TopPanelPictureRight.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureRight.Location = new System.Drawing.Point(563, 0);
            this.TopPanelPictureRight.Name = "TopPanelPictureRight";
            this.TopPanelPictureRight.Size = new System.Drawing.Size(331, 116);
            this.TopPanelPictureRight.TabIndex = 1;
            this.TopPanelPictureRight.TabStop = false;
            // 
            // TopPanelPictureLeft
            // 
            this.TopPanelPictureLeft.BackColor = System.Drawing.Color.Transparent;
            this.TopPanelPictureLeft.Location = new System.Drawing.Point(0, 0);
            this.TopPanelPictureLeft.Name = "TopPanelPictureLeft";
            this.TopPanelPictureLeft.Size = new System.Drawing.Size(341, 116);
            this.TopPanelPictureLeft.TabIndex = 0;
            this.TopPanelPictureLeft.TabStop = false;
            // 
            // BottomPanel
            // 
            this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomPanel.BackColor = System.Drawing.Color.White;
            this.BottomPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Stretch;
            this.BottomPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            this.BottomPanel.Controls.Add(this.bottomPanelLogo);
            this.BottomPanel.Controls.Add(this.fenvavikRightsLabel);
            this.BottomPanel.Location = new System.Drawing.Point(0, 601);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(904, 26);
            this.BottomPanel.TabIndex = 1;
            // 
            // bottomPanelLogo
            // 
            this.bottomPanelLogo.BackColor = System.Drawing.Color.Transparent;
            this.bottomPanelLogo.Location = new System.Drawing.Point(8, 0);
            this.bottomPanelLogo.Name = "bottomPanelLogo";
            this.bottomPanelLogo.Size = new System.Drawing.Size(186, 26);
            this.bottomPanelLogo.TabIndex = 1;
            this.bottomPanelLogo.TabStop = false;
            // 
            // fenvavikRightsLabel
            // 
            this.fenvavikRightsLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.fenvavikRightsLabel.BackColor = System.Drawing.Color.Transparent;
            this.fenvavikRightsLabel.Location = new System.Drawing.Point(326, 0);
            this.fenvavikRightsLabel.Name = "fenvavikRightsLabel";
            this.fenvavikRightsLabel.Size = new System.Drawing.Size(545, 26);
            this.fenvavikRightsLabel.TabIndex = 0;
            this.fenvavikRightsLabel.Text = "fenvavikRights";
            this.fenvavikRightsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LeftPanel
            // 
            this.LeftPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftPanel.BackColor = System.Drawing.Color.Gray;
            this.LeftPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Stretch;
            this.LeftPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            this.LeftPanel.Controls.Add(this.treeControl);
            this.LeftPanel.Controls.Add(this.infoPanel1);
            this.LeftPanel.Location = new System.Drawing.Point(0, 116);
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(344, 485);
            this.LeftPanel.TabIndex = 2;
            // 
            // treeControl
            // 
            this.treeControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeControl.BackColor = System.Drawing.Color.Brown;
            this.treeControl.ExpandedNodeAppearance = appearance1;
            this.treeControl.HoverNodeApperance = appearance2;
            this.treeControl.LineWidth = 1F;
            this.treeControl.Location = new System.Drawing.Point(3, 84);
            this.treeControl.Name = "treeControl";
            this.treeControl.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.treeControl.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Default;
            this.treeControl.NormalNodeAppearance = appearance3;
            this.treeControl.Selected = new Infragistics.Win.UltraWinTree.UltraTreeNode[0];
            this.treeControl.SelectedNodeAppearance = appearance4;
            this.treeControl.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Default;
            this.treeControl.ShowLines = true;
            this.treeControl.Size = new System.Drawing.Size(338, 398);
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
            this.treeControl.TreeSelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            // 
            // infoPanel1
            // 
            this.infoPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoPanel1.ContentColor = System.Drawing.Color.Gray;
            this.infoPanel1.ContentFont = new System.Drawing.Font("Arial", 8F);
            this.infoPanel1.ContentString = "";
            this.infoPanel1.HorizontalTextAlign = System.Drawing.StringAlignment.Near;
            this.infoPanel1.InfoBitmapOffsetX = 10;
            this.infoPanel1.InfoBitmapOffsetY = 10;
            this.infoPanel1.InfoImage = null;
            this.infoPanel1.LineColor = System.Drawing.Color.Gray;
            this.infoPanel1.LineWidth = 1F;
            this.infoPanel1.Location = new System.Drawing.Point(3, 2);
            this.infoPanel1.Name = "infoPanel1";
            this.infoPanel1.Size = new System.Drawing.Size(338, 72);
            this.infoPanel1.StringsRectOffsetBottom = 5;
            this.infoPanel1.StringsRectOffsetLeft = 40;
            this.infoPanel1.StringsRectOffsetRight = 20;
            this.infoPanel1.StringsRectOffsetTop = 15;
            this.infoPanel1.TabIndex = 0;
            this.infoPanel1.TitleColor = System.Drawing.Color.Orange;
            this.infoPanel1.TitleFont = new System.Drawing.Font("Arial", 8F);
            this.infoPanel1.TitleString = "";
            this.infoPanel1.VerticalTextAlign = System.Drawing.StringAlignment.Near;
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonPanel.BackColor = System.Drawing.Color.White;
            this.ButtonPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.Stretch;
            this.ButtonPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            this.ButtonPanel.Controls.Add(this.ButtonRight2);
            this.ButtonPanel.Controls.Add(this.ButtonRight1);
            this.ButtonPanel.Location = new System.Drawing.Point(344, 575);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(552, 26);
            this.ButtonPanel.TabIndex = 3;
            // 
            // ButtonRight2
            // 
            this.ButtonRight2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonRight2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonRight2.Location = new System.Drawing.Point(327, 3);
            this.ButtonRight2.Name = "ButtonRight2";
            this.ButtonRight2.Size = new System.Drawing.Size(96, 20);
            this.ButtonRight2.TabIndex = 1;
            this.ButtonRight2.Text = "buttonRight2";
            // 
            // ButtonRight1
            // 
            this.ButtonRight1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonRight1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonRight1.Location = new System.Drawing.Point(432, 3);
            this.ButtonRight1.Name = "ButtonRight1";
            this.ButtonRight1.Size = new System.Drawing.Size(96, 20);
            this.ButtonRight1.TabIndex = 0;
            this.ButtonRight1.Text = "buttonRight1";
            // 
            // buttonLeft2
            // 
            this.buttonLeft2.Location = new System.Drawing.Point(0, 0);
            this.buttonLeft2.Name = "buttonLeft2";
            this.buttonLeft2.TabIndex = 0;
            // 
            // templateBackPanel
            // 
            this.templateBackPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.templateBackPanel.BackColor = System.Drawing.Color.White;
            this.templateBackPanel.BackgroundImageStyle = fenvavik.CommonControls.RepeatingBackground.TileCenter;
            this.templateBackPanel.BordersToDraw = System.Windows.Forms.AnchorStyles.None;
            this.templateBackPanel.Controls.Add(this.templateInfo1);
            this.templateBackPanel.Location = new System.Drawing.Point(344, 116);
            this.templateBackPanel.Name = "templateBackPanel";
            this.templateBackPanel.Size = new System.Drawing.Size(552, 459);
            this.templateBackPanel.TabIndex = 4;
            // 
            // templateInfo1
            // 
            this.templateInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.templateInfo1.ContentColor = System.Drawing.Color.Gray;
            this.templateInfo1.ContentFont = new System.Drawing.Font("Arial", 8F);
            this.templateInfo1.ContentString = "";
            this.templateInfo1.HorizontalTextAlign = System.Drawing.StringAlignment.Near;
            this.templateInfo1.LineColor = System.Drawing.Color.Gray;
            this.templateInfo1.LineWidth = 1F;
            this.templateInfo1.Location = new System.Drawing.Point(24, 24);
            this.templateInfo1.Name = "templateInfo1";
            this.templateInfo1.Size = new System.Drawing.Size(504, 415);
            this.templateInfo1.StringsRectOffsetBottom = 10;
            this.templateInfo1.StringsRectOffsetLeft = 10;
            this.templateInfo1.StringsRectOffsetRight = 10;
            this.templateInfo1.StringsRectOffsetTop = 10;
            this.templateInfo1.TabIndex = 0;
            this.templateInfo1.TemplateImage = null;
            this.templateInfo1.TextRegionHeight = 120;
            this.templateInfo1.TitleColor = System.Drawing.Color.Orange;
            this.templateInfo1.TitleFont = new System.Drawing.Font("Arial", 8F);
            this.templateInfo1.TitleString = "";
            this.templateInfo1.VerticalTextAlign = System.Drawing.StringAlignment.Near;
            // 
            // iDeskSelectProductView
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(896, 627);
            this.Controls.Add(this.LeftPanel);
            this.Controls.Add(this.templateBackPanel);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.TopPanel);
            this.Name = "iDeskSelectProductView";
            this.Text = "Titulo";
            this.TopPanel.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.LeftPanel.ResumeLayout(false);
            this.ButtonPanel.ResumeLayout(false);
            this.templateBackPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region R/W 
		/// <summary>
		/// Each assignment adds one more handler with +=. Setting it twice makes both handlers run,
		/// and nothing here removes a handler.
		/// </summary>
		public EventHandler OnButtonRight1Click
		{
			set{ButtonRight1.Click += value;} 
		}

		public EventHandler OnButtonRight2Click
		{
			set{ButtonRight2.Click += value;} 
		}

		#endregion

		#region Locale

		/// <summary>
		/// Title and content shown in the info panel above the tree.
		/// </summary>
		public string LocaleInfoPanelTitle
		{
			set{infoPanel1.TitleString = value;}
		}

		public string LocaleInfoPanelContent
		{
			set{infoPanel1.ContentString = value;}
		}

		public string LocaleWindowTitle
		{
			set{this.Text = value;}
		}

		public string LocaleButtonRight1
		{
			set{ButtonRight1.Text = value;}
		}

		public string LocaleButtonRight2
		{
			set{ButtonRight2.Text = value;}
		}

		public string LocaleFenvavikRights
		{
			set{fenvavikRightsLabel.Text = value;}
		}
		/// <summary>
		/// Text drawn in the tab above the tree.
		/// </summary>
		public string LocaleDirectoryTree
		{
			set{treeControl.TitleString = value;}
		}
		#endregion

		#region App

		#region Graphic

		public Font AppFenvavikRightsFont
		{
			set{fenvavikRightsLabel.Font = value;}
		}
		public Color AppFenvavikRightsTextColor
		{
			set{fenvavikRightsLabel.ForeColor = value;}
		}
		
		public Font AppButtonRight1Font
		{
			set{ButtonRight1.Font = value;}
		}
		public Color AppButtonRight1TextColor
		{
			set{ButtonRight1.ForeColor = value;}
		}
		public Font AppButtonRight2Font
		{
			set{ButtonRight2.Font = value;}
		}
		public Color AppButtonRight2TextColor
		{
			set{ButtonRight2.ForeColor = value;}
		}

		public Color AppInfoPanelTitleColor
		{
			set{infoPanel1.TitleColor = value;}
		}

		public Font AppInfoPanelTitleFont
		{
			set{infoPanel1.TitleFont = value;}
		}

		public Color AppInfoPanelContentColor
		{
			set{infoPanel1.ContentColor = value;}
		}

		public Font AppInfoPanelContentFont
		{
			set{infoPanel1.ContentFont = value;}
		}

		/// <summary>
		/// The four offsets inset the info panel's text rectangle. The designer starts them at 40,
		/// 20, 15 and 5 px for left, right, top and bottom.
		/// </summary>
		public int AppInfoPanelStringsRectOffsetLeft
		{
			set{ infoPanel1.StringsRectOffsetLeft = value;}
		}

		public int AppInfoPanelStringsRectOffsetRight
		{
			set{ infoPanel1.StringsRectOffsetRight = value;}
		}

		public int AppInfoPanelStringsRectOffsetTop
		{
			set{ infoPanel1.StringsRectOffsetTop = value;}
		}

		public int AppInfoPanelStringsRectOffsetBottom
		{
			set{ infoPanel1.StringsRectOffsetBottom = value;}
		}

		public StringAlignment AppInfoPanelHorizontalTextAlign
		{
			set{infoPanel1.HorizontalTextAlign = value;}
		}

		public StringAlignment AppInfoPanelVerticalTextAlign
		{
			set{infoPanel1.VerticalTextAlign = value;}
		}
		
		public Bitmap AppInfoPanelLogo
		{
			set{infoPanel1.InfoImage = value;}
		}

		/// <summary>
		/// The logo offsets start at 10 px each in the designer.
		/// </summary>
		public int AppInfoPanelLogoOffsetX
		{
			set{infoPanel1.InfoBitmapOffsetX = value;}
		}

		public int AppInfoPanelLogoOffsetY
		{
			set{infoPanel1.InfoBitmapOffsetY = value;}
		}

		public Color AppInfoPanelBackColor
		{
			set{infoPanel1.BackColor = value;}
		}

		public Color AppInfoPanelLineColor
		{
			set{infoPanel1.LineColor = value;}
		}

		public float AppInfoPanelLineWidth
		{
			set{infoPanel1.LineWidth = value;}
		}

		public Font AppTreeTitleFont
		{
			set{treeControl.TitleFont = value;}
		}

		public Color AppTreeTitleColor
		{
			set{treeControl.TitleColor = value;}
		}

		public StringAlignment AppTreeTitleAlignment
		{
			set{treeControl.TitleAlignment = value;}
		}

		public Color AppTreeTitleTabBackgroundColor
		{
			set{treeControl.TabBackColor = value;}
		}

		public Color AppTreeBackSquareBackgroundColor
		{
			set{treeControl.SquareBackColor = value;}
		}

		public Color AppTreeBackSquareLineColor
		{
			set{treeControl.SquareLineColor = value;}
		}

		public float AppTreeBackSquareLineWidth
		{
			set{treeControl.LineWidth = value;}
		}

		public System.Drawing.Size AppTreeImageSize
		{
			// Starts at 16 by 16. The tree's image size can be read back here, unlike any other
			// setting.
			set{treeControl.TreeImageSize = value;}get{return treeControl.TreeImageSize;}
		}

		public Color AppTreeNodeConnectorColor
		{
			set{treeControl.NodeConnectorColor = value;}
		}

		public Infragistics.Win.UltraWinTree.NodeConnectorStyle AppTreeNodeConnectorStyle
		{
			set{treeControl.NodeConnectorStyle = value;}
		}

		public bool AppTreeShowLines
		{
			set{treeControl.ShowLines = value;}
		}

		public Infragistics.Win.UltraWinTree.ShowExpansionIndicator AppTreeShowExpansionIndicator
		{
			set{treeControl.ShowExpansionIndicator = value;}
		}

		public Infragistics.Win.UltraWinTree.SelectType AppTreeSelectionType
		{
			set{treeControl.TreeSelectionType = value;}
		}
		public Infragistics.Win.UltraWinTree.NodeStyle AppTreeNodeStyle
		{
			set{treeControl.NodeStyle = value;}
		}
		
		public Font AppTreeNodesFont
		{
			set{treeControl.TreeFont = value;}
		}

		/// <summary>
		/// Despite its name, this takes an Image. Each node state has its own Appearance object
		/// from InitializeComponent, so setting the normal-state image leaves the expanded,
		/// selected and hover states unchanged.
		/// </summary>
		public Image AppTreeNormalNodeImageIndex
		{
			set{treeControl.NormalNodeAppearance.Image = value;}
		}

		public Color AppTreeNormalNodeForeColor
		{
			set{treeControl.NormalNodeAppearance.ForeColor = value;}
		}

		public Color AppTreeNormalNodeBackColor
		{
			set{treeControl.NormalNodeAppearance.BackColor = value;}
		}

		public Image AppTreeExpandedNodeImageIndex
		{
			set{treeControl.ExpandedNodeAppearance.Image = value;}
		}

		public Color AppTreeExpandedNodeForeColor
		{
			set{treeControl.ExpandedNodeAppearance.ForeColor = value;}
		}

		public Color AppTreeExpandedNodeBackColor
		{
			set{treeControl.ExpandedNodeAppearance.BackColor = value;}
		}

		public Image AppTreeSelectedNodeImageIndex
		{
			set{treeControl.SelectedNodeAppearance.Image = value;}
		}

		public Color AppTreeSelectedNodeForeColor
		{
			set{treeControl.SelectedNodeAppearance.ForeColor = value;}
		}

		public Color AppTreeSelectedNodeBackColor
		{
			set{treeControl.SelectedNodeAppearance.BackColor = value;}
		}

		public Image AppTreeHoverNodeImageIndex
		{
			set{treeControl.HoverNodeApperance.Image = value;}
		}

		public Color AppTreeHoverNodeForeColor
		{
			set{treeControl.HoverNodeApperance.ForeColor = value;}
		}

		public Color AppTreeHoverNodeBackColor
		{
			set{treeControl.HoverNodeApperance.BackColor = value;}
		}

		public Color AppTemplatePanelBackgroundColor
		{
			set{templateInfo1.BackColor = value;}
		}

		public Color AppTemplatePanelLineColor
		{
			set{templateInfo1.LineColor = value;}
		}

		public float AppTemplatePanelLineWidth
		{
			set{templateInfo1.LineWidth = value;}
		}

		public Color AppTemplatePanelTitleColor
		{
			set{templateInfo1.TitleColor = value;}
		}

		public Font AppTemplatePanelTitleFont
		{
			set{templateInfo1.TitleFont = value;}
		}

		public Color AppTemplatePanelContentColor
		{
			set{templateInfo1.ContentColor = value;}
		}

		public Font AppTemplatePanelContentFont
		{
			set{templateInfo1.ContentFont = value;}
		}

		/// <summary>
		/// The template panel's text offsets all start at 10 px. The text region itself is 120 px
		/// high, per the designer.
		/// </summary>
		public int AppTemplatePanelStringsRectOffsetLeft
		{
			set{ templateInfo1.StringsRectOffsetLeft = value;}
		}

		public int AppTemplatePanelStringsRectOffsetRight
		{
			set{ templateInfo1.StringsRectOffsetRight = value;}
		}

		public int AppTemplatePanelStringsRectOffsetTop
		{
			set{ templateInfo1.StringsRectOffsetTop = value;}
		}

		public int AppTemplatePanelStringsRectOffsetBottom
		{
			set{ templateInfo1.StringsRectOffsetBottom = value;}
		}

		public StringAlignment AppTemplatePanelHorizontalTextAlign
		{
			set{templateInfo1.HorizontalTextAlign = value;}
		}

		public StringAlignment AppTemplatePanelVerticalTextAlign
		{
			set{templateInfo1.VerticalTextAlign = value;}
		}

		/// <summary>
		/// Drawn with TileCenter, which tiles the texture from the centre. The other panel textures
		/// below use Stretch and are scaled to fill their panel.
		/// </summary>
		public Bitmap AppBackTemplateTexture
		{
			set{templateBackPanel.BackgroundImage = value;}
		}

		public Bitmap AppButtonPanelTexture
		{
			set{ButtonPanel.BackgroundImage = value;}
		}

		public Bitmap AppBottomPanelTexture
		{
			set{BottomPanel.BackgroundImage = value;}
		}

		public Bitmap AppTopPanelTexture
		{
			set{TopPanel.BackgroundImage = value;}
		}

		/// <summary>
		/// The left picture sits at the origin with a size of 341 by 116. The right picture is
		/// anchored top-right, so it follows the right edge when the window widens.
		/// </summary>
		public Bitmap AppTopPanelLeftImage
		{
			set{TopPanelPictureLeft.Image = value;}
		}

		public Bitmap AppTopPanelRightImage
		{
			set{TopPanelPictureRight.Image = value;}
		}

		public Bitmap AppBottomPanelLogo
		{
			set{bottomPanelLogo.Image = value;}
		}

		public Icon AppWindowIcon
		{
			set{this.Icon = value;}
		}

		#endregion
		/// <summary>
		/// Hiding a button leaves the other at its fixed position. ButtonRight2 stays at x 327 and
		/// ButtonRight1 at x 432, both anchored right.
		/// </summary>
		public bool AppShowButton1Right
		{
			set{ButtonRight1.Visible = value;}
		}

		public bool AppShowButton2Right
		{
			set{ButtonRight2.Visible = value;}
		}

		#endregion

		/// <summary>
		/// Replaces the title, content and image in one call, so the preview never pairs a new text
		/// with the previous template's image.
		/// </summary>
		public void SetTemplatePanel(string Title, string Content, Bitmap templateImage)
		{
			templateInfo1.TitleString = Title;
			templateInfo1.ContentString = Content;
			templateInfo1.TemplateImage = templateImage;
		}

	}
}
