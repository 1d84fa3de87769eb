/*
 * Wraps an Infragistics UltraTree in a user control that paints a rounded title tab and a filled
 * panel behind the tree, and exposes the tree's look and behaviour as designer properties. The
 * constructor runs InitializeComponent first because that creates the tree, which the property
 * setters and the default background depend on. Colour setters rebuild their brush or pen and call
 * Refresh. The next OnPaint then recomputes every rectangle through CalculatePositions and draws
 * with the new values. Tree events are passed on through the control's own events: double-click
 * becomes a selection event, and mouse-up reports the node under the pointer as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using fenvavik.CommonControls;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace fenvavik.iDesk
{	
	using System.Resources;
	using Microsoft.Win32;

	/*
	 * BLOQUE: Eventos y propiedades específicas de idesk externo
	 */



	/// <summary>
	/// Resumen descriptivo de BrowseProducts.
	/// </summary>
	public class BrowseProducts : System.Windows.Forms.UserControl
	{
	/// <summary>
	/// Designer component container; Dispose releases it only when it is non-null.
	/// </summary>
	private System.ComponentModel.Container components = null;
		/*
		 * BLOQUE: Variables del control
		 */		
        public Infragistics.Win.UltraWinTree.UltraTree tree;
		/// <summary>
		/// Each colour field has a matching brush or pen that its setter recreates, so the paint
		/// code only reads ready-made drawing objects.
		/// </summary>
		private	System.Drawing.Color	tabBackColor;
		private System.Drawing.Brush	tabBackBrush;
		private System.Drawing.Color	squareBackColor;
		private System.Drawing.Brush	squareBackBrush;
		private System.Drawing.Color	squareLineColor;
		private System.Drawing.Pen		squareLinePen;
		/// <summary>
		/// The line pen is built from this width in the constructor and in the SquareLineColor and
		/// LineWidth setters.
		/// </summary>
		private float					lineWidth;
		private string					titleString;
		private System.Drawing.Font		titleFont;
		private System.Drawing.Color	titleColor;
		private System.Drawing.Brush	titleBrush;
		private System.Drawing.StringAlignment			alignment;
		/// <summary>
		/// Passed to DrawString for the title; TitleAlignment sets its horizontal alignment, and
		/// OnPaint sets its vertical alignment to Center on every paint.
		/// </summary>
		private System.Drawing.StringFormat				format;
		/// <summary>
		/// The three rectangles are recomputed by CalculatePositions on every paint: rcTab is the
		/// tab shape, rcText is the title box and rcPanel is the filled area under the title.
		/// </summary>
		private System.Drawing.Rectangle				rcPanel;
		private System.Drawing.Rectangle				rcTab;
		private System.Drawing.RectangleF				rcText;
		/// <summary>
		/// Tab radius in pixels. It is also the tab's height and part of the title's left offset:
		/// radius*3/4 uses integer math, so 45/4 = 11.
		/// </summary>
		private int radius=15;

		/*
		 * BLOQUE: Propiedades del control
		 */		
		[Browsable(true),
		Description("El color del Tab del título"),
		Category("Personalización"),
		Bindable(true)]
		public Color TabBackColor
		{			
			get{return tabBackColor;}
			// Each assignment creates a new SolidBrush and repaints the whole control.
			set{tabBackColor=value;tabBackBrush= new System.Drawing.SolidBrush(tabBackColor);Refresh();}
		}


		[Browsable(true),
		Description("El color de fondo del cuadro"),
		Category("Personalización"),
		Bindable(true)]
		public Color SquareBackColor
		{			
			get{return squareBackColor;}
			// Also writes the colour into the tree's Appearance, so the tree background follows
			// this colour.
			set{squareBackColor=value;tree.Appearance.BackColor=value;squareBackBrush= new System.Drawing.SolidBrush(squareBackColor);Refresh();}
		}

		[Browsable(true),
		Description("El color de linea del cuadro"),
		Category("Personalización"),
		Bindable(true)]
		public Color SquareLineColor
		{			
			get{return squareLineColor;}
			// The new pen takes whatever lineWidth holds at this moment.
			set{squareLineColor=value;squareLinePen= new System.Drawing.Pen(this.squareLineColor,this.lineWidth);Refresh();}
		}

		[Browsable(true),
		Description("El grosor de la linea"),
		Category("Personalización"),
		Bindable(true)]
		public float LineWidth
		{			
			get{return lineWidth;}
			set{lineWidth=value;squareLinePen=new System.Drawing.Pen(squareLineColor,lineWidth);Refresh();}
		}

		[Browsable(true),
		Description("El título"),
		Category("Personalización"),
		Bindable(true)]
		public string TitleString
		{			
			get{return titleString;}
			set{titleString=value;Refresh();}
		}

		[Browsable(true),
		Description("La fuente del título"),
		Category("Personalización"),
		Bindable(true)]
		public Font TitleFont
		{			
			get{return titleFont;}
			set{titleFont=value;Refresh();}
		}

		[Browsable(true),
		Description("El color del título"),
		Category("Personalización"),
		Bindable(true)]
		public Color TitleColor
		{			
			get{return titleColor;}
			set{titleColor=value;titleBrush=new System.Drawing.SolidBrush(titleColor);Refresh();}
		}

		[Browsable(true),
		Description("La alineación del título"),
		Category("Personalización"),
		Bindable(true)]
		public StringAlignment TitleAlignment
		{			
			get{return alignment;}
			// Writes into the shared StringFormat, so only the horizontal alignment of the title
			// changes; the vertical alignment stays centred.
			set{alignment=value;format.Alignment=alignment;Refresh();}
		}



		[
		Browsable(true),
		Description("ImageList para las carpetas, escritorio, etc.."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public ImageList TreeImageList
		{
			// From here on the tree properties read and write the embedded UltraTree directly and
			// keep no copy, so changes made on the tree elsewhere show through them.
			get{return tree.ImageList;}
			set{tree.ImageList=value;tree.Refresh();}
		}

		[
		Browsable(true),
		Description("Tamaño del imageList para las carpetas, escritorio, etc.."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public Size TreeImageSize
		{
			get{return tree.LeftImagesSize;}
			set{tree.LeftImagesSize=value;tree.Refresh();}
		}

		[
		Browsable(true),
		Description("Fuente de los nodos del arbol."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public Font TreeFont
		{
			get{return tree.Font;}
			set{tree.Font=value;}
		}

		[
		Browsable(true),
		Description("Apariencia del nodo cuando está en modo Normal. Como propiedad Image podemos usar el indice del ImageList."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public AppearanceBase NormalNodeAppearance
		{
			// Node appearances are set on the tree's Override object, which supplies defaults for
			// nodes that have no appearance of their own.
			get{return tree.Override.NodeAppearance;}
			set{tree.Override.NodeAppearance=value;tree.Refresh();}
		}

		[
		Browsable(true),
		Description("Apariencia del nodo cuando está en modo Expandido, cuando hemos abierto un padre para ver sus hijos. Como propiedad Image podemos usar el indice del ImageList."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public AppearanceBase ExpandedNodeAppearance
		{
			get{return tree.Override.ExpandedNodeAppearance;}
			set{tree.Override.ExpandedNodeAppearance=value;tree.Refresh();}
		}

		[
		Browsable(true),
		Description("Apariencia del nodo cuando el mouse está Encima (MouseOver). Como propiedad Image podemos usar el indice del ImageList."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public AppearanceBase HoverNodeApperance
		{
			get{return tree.Override.HotTrackingNodeAppearance;}
			set{tree.Override.HotTrackingNodeAppearance=value;tree.Refresh();}
		}

		[
		Browsable(true),
		Description("Apariencia del nodo cuando está Seleccionado (MouseClick). Como propiedad Image podemos usar el indice del ImageList."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public AppearanceBase SelectedNodeAppearance
		{
			get{return tree.Override.SelectedNodeAppearance;}
			set{tree.Override.SelectedNodeAppearance=value;tree.Refresh();}
		}

		[
		Browsable(true),
		Description("Color de la linea de union de los nodos del arbol."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public Color NodeConnectorColor
		{
			get{return tree.NodeConnectorColor;}
			set{tree.NodeConnectorColor=value;tree.Refresh();}
		}

		[
		Browsable(true),
		Description("Estilo de la linea de union de los nodos del arbol."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public NodeConnectorStyle NodeConnectorStyle
		{
			get{return tree.NodeConnectorStyle;}
			set{tree.NodeConnectorStyle=value;tree.Refresh();}
		}

		[
		Browsable(true),
		Description("Mostrar de la linea de union de los nodos del arbol?"),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public bool ShowLines
		{
			get{return tree.ShowLines;}
			set{tree.ShowLines=value;tree.Refresh();}
		}

		public ShowExpansionIndicator ShowExpansionIndicator
		{
			get{return tree.Override.ShowExpansionIndicator;}
			set{tree.Override.ShowExpansionIndicator=value;tree.Refresh();}
		}

		[
		Browsable(true),
		Description("Tipo de selección del Árbol."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public SelectType TreeSelectionType
		{
			get{return tree.Override.SelectionType;}
			set{tree.Override.SelectionType=value;tree.Refresh();}
		}
		

		/// <summary>
		/// The DefaultValue matches the WindowsXP style that InitializeComponent sets, so the
		/// designer does not serialise this property while it is left at that style.
		/// </summary>
		[
		Browsable(true),
		Description("Tipo de selección del Árbol."),
		Category("Personalización del Arbol"),
		DefaultValue(NodeStyle.WindowsXP),
		Bindable(true)
		]
		public NodeStyle NodeStyle
		{
			get{return tree.Override.NodeStyle;}
			set{tree.Override.NodeStyle=value;tree.Refresh();}
		}

		[
		Browsable(false),
		Description("Nodos seleccionados del arbol."),
		Category("Personalización del Arbol"),
		Bindable(true)
		]
		public UltraTreeNode[] Selected
		{
			get
			{
				// Copies SelectedNodes into a new array sized to the current count; with no
				// selection the result is an empty array, not null.
				UltraTreeNode[] sel=new UltraTreeNode[tree.SelectedNodes.Count];
				int i=0;
				foreach(UltraTreeNode n in tree.SelectedNodes)
				{
					sel[i]=n;
					i++;
				}

				return sel;

			}
			set
			{
				foreach(UltraTreeNode n in value)
				{
					// Each node is found by its Key anywhere in the tree and marked
					// selected; nodes that were already selected are not cleared first.
					tree.GetNodeByKey(n.Key).Selected=true;
				}
				tree.Refresh();
			}
		}



	
		public BrowseProducts()
		{
			// Llamada necesaria para el Diseñador de Windows.Forms
			InitializeComponent();
 
			// Habilitamos el control doble búfer para reducir parpadeos
			// cuando redixeñamos la ventana
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			// ResizeRedraw makes every resize repaint, which re-runs CalculatePositions for the
			// new width and height.
			SetStyle(ControlStyles.ResizeRedraw, true);
			// AllPaintingInWmPaint with UserPaint and DoubleBuffer paints the background and the
			// foreground in one buffered pass. SupportsTransparentBackColor must be enabled before
			// BackColor is set to Transparent; without it that assignment throws.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
 
			// Establecemos el color de fondo de la ventana, en este caso,
			// que sea transparente y se vea el fondo del contenedor 
			// que usemos
			BackColor=Color.Transparent;

			// The defaults are written to the fields, not through the properties, so no Refresh
			// runs during construction.
			this.tabBackColor=Color.White;
			tabBackBrush= new System.Drawing.SolidBrush(tabBackColor);
			
			squareBackColor=Color.WhiteSmoke;
			squareBackBrush=new System.Drawing.SolidBrush(squareBackColor);
				
			squareLineColor=Color.DimGray;
			lineWidth=1F;
			squareLinePen=new System.Drawing.Pen(squareLineColor,lineWidth);

			titleString="ÁRBOL DE DIRECTORIOS";
			titleFont=new System.Drawing.Font("Arial",8);
			titleColor=Color.Black;
			titleBrush=new System.Drawing.SolidBrush(titleColor);
			alignment=StringAlignment.Near;
			format=StringFormat.GenericDefault;
			format.Alignment=alignment;

			// Overrides the transparent tree background from InitializeComponent with the panel
			// colour, as the SquareBackColor setter would.
			tree.Appearance.BackColor=squareBackColor;

		}
	

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
 
	
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.Override Override1 = new Infragistics.Win.UltraWinTree.Override();
			this.tree = new Infragistics.Win.UltraWinTree.UltraTree();
			((System.ComponentModel.ISupportInitialize)(this.tree)).BeginInit();
			this.SuspendLayout();
			// 
			// tree
			// 
			this.tree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.BackColor2 = System.Drawing.Color.Transparent;
			appearance1.BorderColor = System.Drawing.Color.Transparent;
			this.tree.Appearance = appearance1;
			this.tree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tree.HideSelection = false;
			this.tree.Location = new System.Drawing.Point(8, 32);
			this.tree.Name = "tree";
			Override1.HotTracking = Infragistics.Win.DefaultableBoolean.True;
			Override1.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
			Override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.WindowsXP;
			Override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
			this.tree.Override = Override1;
			this.tree.Size = new System.Drawing.Size(400, 520);
			this.tree.TabIndex = 0;
			this.tree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tree_AfterSelect);
			this.tree.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.tree_BeforeExpand);
			this.tree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.tree_AfterExpand);
			this.tree.DoubleClick += new System.EventHandler(this.tree_DoubleClick);
			this.tree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tree_MouseUp);
			// 
			// BrowseProducts
			// 
			this.Controls.Add(this.tree);
			this.Name = "BrowseProducts";
			this.Size = new System.Drawing.Size(416, 560);
			((System.ComponentModel.ISupportInitialize)(this.tree)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion



		protected override void OnResize(EventArgs e)
		{
			// Repainting on resize comes from the ResizeRedraw style, not from this override.
			base.OnResize (e);
		}



		//Cuando se redibuja la ventana
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);
		}

       
		//Cuando se requiere pintar la ventana
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g=e.Graphics;

			// Anti-aliasing smooths the rounded edges of the tab.
			g.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			format.LineAlignment=StringAlignment.Center;		

			// Must run before any drawing, because every rectangle depends on the current title
			// text, font and control size.
			CalculatePositions(g);
			ExtendedGraphics eG= new ExtendedGraphics(g);

			// Order matters: the tab is drawn first, then the framed panel in the square colours,
			// then the title on top.
			eG.FillRoundHalfRectangle(this.tabBackBrush,rcTab,radius);

			g.FillRectangle(squareBackBrush,rcPanel);
			g.DrawRectangle(squareLinePen,rcPanel.X,rcPanel.Y,rcPanel.Width-1,rcPanel.Height-1);

			g.DrawString(titleString,titleFont,titleBrush,rcText,format);
		}





		//Calcula las posiciones del marco de la ventana
		private void CalculatePositions(Graphics g)
		{
			Font font=titleFont;
			SizeF textSize=new SizeF(Width,18);
			// The title is measured with wrapping at the control width, so a long title grows
			// taller instead of wider.
			textSize=g.MeasureString(titleString,font,Width);
			float textPaddingTop=3f;
			float textPaddingBottom=2f;
			float textPaddingLeft=18f;
			float textPaddingRight=0f;

			float rcPanelPaddingTop=0f;
			float rcPanelPaddingLeft=0f;
			float rcPanelPaddingRight=0f;
			float rcPanelPaddingBottom=0f;

			//Calculamos el rectangulo superior
			rcTab=new Rectangle
				(
					(int)textPaddingLeft,
					(int)(textPaddingTop+  (textSize.Height/2) -radius/2), //Centramos en el texto		
					(int)(textSize.Width+textPaddingRight+textPaddingLeft  ),
					radius
				);						


				// The panel starts just below the title. With a 14-pixel title, panelY = 5 + 14 =
				// 19, and a 560-high control gives panelHeight 541.
				int panelY=(int)(textPaddingTop+textPaddingBottom+textSize.Height);				
				int panelHeight=this.Height-panelY;				

				//Calculamos el rectangulo para el texto
				rcText=new Rectangle
					(
						(int)(textPaddingLeft+radius*3/4),
						(int)(textPaddingTop),
						(int)(textSize.Width),
						(int)(textSize.Height)						
					);			

				//Calculamos el rectangulo alrededor del árbol
				rcPanel=new Rectangle
					(
						(int)(rcPanelPaddingLeft),
						(int)(textPaddingTop+textPaddingBottom+textSize.Height),
						(int)(this.Width-rcPanelPaddingLeft-rcPanelPaddingRight),
						(int)(panelHeight-rcPanelPaddingBottom)
					);

		}






		/*****************************************/
		//EVENTOS
		/*****************************************/

		
		#region AfterSelectNode
		/*<summary>
		/// Evento para controlar cuando sea elige un nodo del arbol
		/// </summary>*/

		public event AfterNodeSelectEventHandler AfterSelectNode;

		/// <summary>
		/// Passes on the tree's AfterSelect unchanged; the sender remains the UltraTree, not this
		/// control.
		/// </summary>
		private void tree_AfterSelect(object sender, SelectEventArgs e)
		{
			if(AfterSelectNode!=null)
				AfterSelectNode(sender,e);
		}
		#endregion

		#region BeforeNodeExpand
		/*<summary>
		/// Evento para que se haga algo antes de expandir un nodo
		/// </summary>*/

		public event BeforeNodeChangedEventHandler BeforeNodeExpand;
		
		/// <summary>
		/// Handlers receive the tree's cancelable arguments, so setting Cancel there stops the
		/// expansion.
		/// </summary>
		private void tree_BeforeExpand(object sender, CancelableNodeEventArgs e)
		{
			if(BeforeNodeExpand!=null)
				BeforeNodeExpand(sender,e);
		}
		#endregion

		#region AfterNodeExpand
		/*<summary>
		/// Evento para que se haga algo despues de la expansión de un nodo
		/// </summary>*/

		public event AfterNodeChangedEventHandler AfterNodeExpand;
		
		/// <summary>
		/// Passes on AfterExpand with the tree as sender.
		/// </summary>
		private void tree_AfterExpand(object sender, NodeEventArgs e)
		{
			if(AfterNodeExpand!=null)
				AfterNodeExpand(sender,e);
		}
		#endregion

		#region DoubleClickTree
		/*<summary>
		/// Evento para controlar cuando se hace doble click en el arbol
		/// Esto será para refrescar.
		/// </summary>*/

		public event AfterNodeSelectEventHandler AfterDoubleClick;

		private void tree_DoubleClick(object sender, EventArgs e)
		{
			// Raised only when at least one node is selected. It reports the nodes selected at
			// that moment, which need not be the node under the pointer.
			if(AfterDoubleClick!=null && tree.SelectedNodes.Count > 0)
				AfterDoubleClick(sender,new SelectEventArgs(tree.SelectedNodes));
		}		
		#endregion

		//EVENT TREE MOUSE UP

		public event OnTreeMouseUp TreeMouseUp;

		private void tree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Hit-tests the release point in the tree's own coordinates; nodo is null when the
			// pointer is not over a node.
			UltraTreeNode nodo=tree.GetNodeFromPoint(new Point(e.X,e.Y));

			// The node, or null, is passed as sender instead of the control, so handlers must not
			// cast sender to a control.
			if(TreeMouseUp!=null )
				TreeMouseUp(nodo,e);
		}


	}
}
