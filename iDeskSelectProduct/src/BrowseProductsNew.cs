/*
 * Draws a titled, bordered frame around an Infragistics UltraTree and exposes the tree's look and
 * selection as designer properties. The constructor turns on owner-drawn double buffering and sets
 * default colors, brushes, pen and title text. Each appearance setter rebuilds the matching brush
 * or pen and repaints, so OnPaint draws with the latest values. OnPaint calls CalculatePositions,
 * then fills the tab and the panel, draws the border and writes the title. The tree's select,
 * expand, mouse-up and double-click events are re-raised through the control's own public events,
 * so hosts can listen on the control.
 */
namespace fenvavik.iDesk {
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;

	public partial class BrowseProductsNew : System.Windows.Forms.UserControl {
		/// <summary>
		/// Created in InitializeComponent, so the constructor and every tree property below need
		/// InitializeComponent to have run first. It sits at (0, 32) and is anchored on all sides,
		/// which leaves the top 32 pixels of the control for the drawn title tab.
		/// </summary>
		public Infragistics.Win.UltraWinTree.UltraTree tree;
		private System.ComponentModel.Container components = null;
		private System.Drawing.Color tabBackColor;
		private System.Drawing.Brush tabBackBrush;
		private System.Drawing.Color squareBackColor;
		private System.Drawing.Brush squareBackBrush;
		private System.Drawing.Color squareLineColor;
		private System.Drawing.Pen squareLinePen;
		private float lineWidth;
		/// <summary>
		/// Corner radius passed with rcTab to the tab fill in OnPaint.
		/// </summary>
		private int radius = 15;
		public string titleString;
		public System.Drawing.Font titleFont;
		public System.Drawing.Color titleColor;
		public float titleSize;
		private System.Drawing.Brush titleBrush;
		private System.Drawing.StringAlignment alignment;
		private System.Drawing.StringFormat format;
		/// <summary>
		/// OnPaint reads rcPanel, rcTab and rcText right after calling CalculatePositions(g).
		/// </summary>
		private System.Drawing.Rectangle rcPanel;
		private System.Drawing.Rectangle rcTab;
		private System.Drawing.RectangleF rcText;

		#region Propierdades Personalización UI esta Clase

		[
		System.ComponentModel.Category("Personalización"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("El color del Tab del título")
		]
		public Color TabBackColor
		{
			get{return tabBackColor;}
			// The brush is rebuilt on each set because OnPaint fills the tab with tabBackBrush,
			// not with the color. Refresh then repaints at once.
			set { tabBackColor = value;	tabBackBrush = new SolidBrush(tabBackColor); this.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("El color de fondo del cuadro")
		]
		public Color SquareBackColor
		{
			get{return squareBackColor;}
			// The tree is drawn over the panel, so its back color gets the same value to keep the
			// fill looking continuous behind the nodes.
			set { squareBackColor = value; tree.Appearance.BackColor = value;
				squareBackBrush = new SolidBrush(squareBackColor); this.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("El color de linea del cuadro")
		]
		public Color SquareLineColor
		{
			get{return squareLineColor;}
			// The pen is built from the current lineWidth, and LineWidth builds it from the
			// current color, so either setter can be called first.
			set { squareLineColor = value; squareLinePen = new Pen(squareLineColor, lineWidth); ; this.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("El grosor de la linea")
		]
		public float LineWidth
		{
			get{return lineWidth;}
			set{lineWidth = value; squareLinePen = new Pen(squareLineColor, lineWidth); this.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("El título")
		]
		public string TitleString
		{
			get{return titleString;}
			set { titleString = value; this.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("La fuente del título")
		]
		public System.Drawing.Font TitleFont
		{
			get{return titleFont;}
			set { titleFont = value; this.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Tamaño de la fuente del título")
		]
		public float TitleSize
		{
			get{return titleSize;}
			set { titleSize = value; this.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("El color del título")
		]
		public Color TitleColor
		{
			get{return titleColor;}
			set { titleColor = value; titleBrush = new SolidBrush(titleColor); this.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("La alineación del título")
		]
		public System.Drawing.StringAlignment TitleAlignment
		{
			get{return alignment;}
			// Only the horizontal alignment is set here. OnPaint forces LineAlignment to Center on
			// the same shared StringFormat before drawing the title.
			set{alignment = value; format.Alignment = alignment; this.Refresh(); }
		}

		#endregion

		#region Propiedades Árbol de esta Clase

		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("ImageList para las carpetas, escritorio, etc..")
		]
		public ImageList TreeImageList
		{
			get{return tree.ImageList;}
			// This and the tree properties below pass straight through to tree or tree.Override,
			// and they repaint only the tree, not the drawn frame.
			set{tree.ImageList = value; tree.Refresh();}
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Tamaño del imageList para las carpetas, escritorio, etc..")
		]
		public Size TreeImageSize
		{
			get{return tree.LeftImagesSize;}
			set{tree.LeftImagesSize = value; tree.Refresh();}
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Fuente de los nodos del arbol.")
		]
		public System.Drawing.Font TreeFont
		{
			get{return tree.Font;}
			// Unlike its neighbours, this setter calls no Refresh after changing the font.
			set{tree.Font = value;}
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Apariencia del nodo cuando está en modo Normal. Como propiedad Image podemos usar el indice del ImageList.")
		]
		public Infragistics.Win.AppearanceBase NormalNodeAppearance
		{
			get{return tree.Override.NodeAppearance;}
			set{tree.Override.NodeAppearance = value; tree.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Apariencia del nodo cuando está en modo Expandido, cuando hemos abierto un padre para ver sus hijos. Como propiedad Image podemos usar el indice del ImageList.")
		]
		public Infragistics.Win.AppearanceBase ExpandedNodeAppearance
		{
			get{return tree.Override.ExpandedNodeAppearance;}
			set{tree.Override.ExpandedNodeAppearance = value; tree.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Apariencia del nodo cuando el mouse está Encima (MouseOver). Como propiedad Image podemos usar el indice del ImageList.")
		]
		public Infragistics.Win.AppearanceBase HoverNodeApperance
		{
			get{return tree.Override.HotTrackingNodeAppearance;}
			set{tree.Override.HotTrackingNodeAppearance = value; tree.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Apariencia del nodo cuando está Seleccionado (MouseClick). Como propiedad Image podemos usar el indice del ImageList.")
		]
		public Infragistics.Win.AppearanceBase SelectedNodeAppearance
		{
			get{return tree.Override.SelectedNodeAppearance;}
			set{tree.Override.SelectedNodeAppearance = value; tree.Refresh(); }
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Color de la linea de union de los nodos del arbol.")
		]
		public System.Drawing.Color NodeConnectorColor
		{
			get{return tree.NodeConnectorColor;}
			set{tree.NodeConnectorColor = value; tree.Refresh();}
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Estilo de la linea de union de los nodos del arbol.")
		]
		public NodeConnectorStyle NodeConnectorStyle
		{
			get{return tree.NodeConnectorStyle;}
			set{tree.NodeConnectorStyle = value; tree.Refresh();}
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Mostrar de la linea de union de los nodos del arbol?")
		]
		public bool ShowLines
		{
			get{return tree.ShowLines;}
			set{tree.ShowLines = value; tree.Refresh();}
		}
		/// <summary>
		/// Carries no designer attributes, so the property grid shows it with default settings
		/// rather than under the tree category.
		/// </summary>
		public  ShowExpansionIndicator ShowExpansionIndicator
		{
			get{return tree.Override.ShowExpansionIndicator;}
			set{tree.Override.ShowExpansionIndicator = value; tree.Refresh();}
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Tipo de selección del Árbol.")
		]
		public SelectType TreeSelectionType
		{
			get{return tree.Override.SelectionType;}
			set{tree.Override.SelectionType = value; tree.Refresh();}
		}
		/// <summary>
		/// DefaultValue matches the OptionTree style set in InitializeComponent, so the designer
		/// writes this property only when it has been changed.
		/// </summary>
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Tipo de selección del Árbol."),
		System.ComponentModel.DefaultValue(NodeStyle.OptionTree)
		]
		public NodeStyle NodeStyle
		{
			get{return tree.Override.NodeStyle;}
			set{tree.Override.NodeStyle = value; tree.Refresh();}
		}
		[
		System.ComponentModel.Category("Personalización del Arbol"),
		System.ComponentModel.Bindable(true),
		System.ComponentModel.Browsable(false),
		System.ComponentModel.Description("Nodos seleccionados del arbol.")
		]
		public UltraTreeNode[] Selected
		{
			get
			{
				// Copies the live SelectedNodes collection into a new array sized to its Count.
				// With nothing selected, a zero-length array comes back.
				int index = 0;
				UltraTreeNode[] nd = new UltraTreeNode[tree.SelectedNodes.Count];
				foreach (UltraTreeNode node in tree.SelectedNodes)
				{
					nd[index] = node;
					index++;
				}
				return nd;
				
			}
			set
			{
				// Each node is looked up by Key in this tree, so nodes from another tree with
				// matching keys select their counterparts here. This setter deselects nothing
				// itself.
				foreach(UltraTreeNode node in value)
				{
					tree.GetNodeByKey(node.Key).Selected = true;
				}
				tree.Refresh();
			}
		}

		#endregion

		public BrowseProductsNew()
		{
			// Must run first: it creates tree, which the last step of the constructor writes to.
			InitializeComponent();

			//This turns on double buffering which is usually what you want to do
			//for controls that are being drawn yourself
			this.SetStyle( ControlStyles.ResizeRedraw |
				ControlStyles.DoubleBuffer |
				ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.SupportsTransparentBackColor,
				true );

			// A Transparent BackColor is accepted only because SupportsTransparentBackColor was
			// enabled above. Setting it before SetStyle would throw.
			this.BackColor = System.Drawing.Color.Transparent;
			tabBackColor = Color.White;
			tabBackBrush = new SolidBrush(tabBackColor);

			squareBackColor = Color.WhiteSmoke;
			squareBackBrush = new SolidBrush(squareBackColor);


			squareLineColor = Color.DimGray;
			lineWidth = 1;
			squareLinePen = new Pen(squareLineColor, lineWidth);


			titleString = "ÁRBOL DE DIRECTORIOS";
			titleFont = new Font("Arial", 8, FontStyle.Regular);
			titleColor = Color.Black;
			titleBrush = new SolidBrush(titleColor);
			alignment = StringAlignment.Center;

			// format is shared by TitleAlignment and OnPaint. Its horizontal alignment starts at
			// Center.
			format = StringFormat.GenericDefault;
			format.Alignment = alignment;

			// Matches the tree background to the panel fill, as SquareBackColor does on later
			// changes.
			tree.Appearance.BackColor = squareBackColor;

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only the designer container is disposed here. base.Dispose then disposes the control
			// and its child controls, such as tree.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Virtuals

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
		}
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{

			base.OnPaintBackground (pevent);
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// Centers the title vertically inside rcText. Horizontal placement comes from
			// TitleAlignment.
			format.LineAlignment = StringAlignment.Center;

			CalculatePositions(g);

			
			fenvavik.CommonControls.ExtendedGraphics eg = new fenvavik.CommonControls.ExtendedGraphics(g);
			// Order matters. The tab is filled first, then the panel fill covers any part of the
			// tab that overlaps rcPanel, and the border and title are drawn on top.
			eg.FillRoundHalfRectangle(tabBackBrush, rcTab, radius);
			g.FillRectangle(squareBackBrush, rcPanel);
			// Width and height are reduced by one so the right and bottom edges fall inside
			// rcPanel. For a panel at X 0 that is 416 wide, the right edge is drawn at x 415
			// rather than just outside at 416.
			g.DrawRectangle(squareLinePen, rcPanel.X, rcPanel.Y, rcPanel.Width - 1, rcPanel.Height - 1);
			g.DrawString(titleString, titleFont, titleBrush, rcText, format);


		}

		#endregion 

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override3 = new Infragistics.Win.UltraWinTree.Override();
            this.tree = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.tree)).BeginInit();
            this.SuspendLayout();
            // 
            // tree
            // 
            this.tree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance57.BackColor = System.Drawing.Color.Transparent;
            appearance57.BackColor2 = System.Drawing.Color.Transparent;
            appearance57.BorderColor = System.Drawing.Color.Transparent;
            this.tree.Appearance = appearance57;
            this.tree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tree.HideSelection = false;
            this.tree.Location = new System.Drawing.Point(0, 32);
            this.tree.Name = "tree";
            _override3.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            _override3.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
            _override3.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.OptionTree;
            _override3.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            this.tree.Override = _override3;
            this.tree.Size = new System.Drawing.Size(416, 528);
            this.tree.TabIndex = 0;
            this.tree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tree_AfterSelect);
            this.tree.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.tree_BeforeExpand);
            this.tree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.tree_AfterExpand);
            this.tree.DoubleClick += new System.EventHandler(this.tree_DoubleClick);
            this.tree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tree_MouseUp);
            // 
            // BrowseProductsNew
            // 
            this.Controls.Add(this.tree);
            this.Name = "BrowseProductsNew";
            this.Size = new System.Drawing.Size(416, 560);
            ((System.ComponentModel.ISupportInitialize)(this.tree)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Eventos Nodos Árbol

		/// <summary>
		/// These events re-raise the tree's own events with the tree as sender and the original
		/// arguments. Because the arguments are the same objects, a BeforeNodeExpand handler can
		/// cancel the expand.
		/// </summary>
		public event AfterNodeSelectEventHandler AfterSelectNode;
		public event BeforeNodeChangedEventHandler BeforeNodeExpand;
		public event AfterNodeChangedEventHandler AfterNodeExpand;
		public event AfterNodeSelectEventHandler AfterDoubleClick;

		private void tree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			if(this.AfterSelectNode != null)
				AfterSelectNode(sender, e);
		}

		private void tree_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
			if(this.BeforeNodeExpand != null)	
				BeforeNodeExpand(sender, e);
		}

		private void tree_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
			if(this.AfterNodeExpand != null)
				AfterNodeExpand(sender, e);
		}

		public event OnTreeMouseUpNew TreeMouseUp;

		private void tree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			// e.X and e.Y come from the tree's own MouseUp, so they are already in tree
			// coordinates. The node found at that point is passed as the sender of TreeMouseUp, in
			// place of the tree.
			UltraTreeNode node = tree.GetNodeFromPoint(new Point(e.X, e.Y));
			if(TreeMouseUp != null)
				TreeMouseUp(node, e);
		}

		private void tree_DoubleClick(object sender, System.EventArgs e)
		{
			// Fires only when at least one node is selected. It wraps the current SelectedNodes in
			// a new SelectEventArgs, so handlers get the same argument type as AfterSelectNode.
			if (AfterDoubleClick != null && tree.SelectedNodes.Count > 0)
				AfterDoubleClick(sender, new SelectEventArgs(tree.SelectedNodes));
		}


		#endregion
	}
}
