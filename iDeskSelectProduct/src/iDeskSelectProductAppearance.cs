/*
 * Holds appearance settings for several screen areas: a lower bar, a button bar, an info panel, a
 * template-info control, a tree panel, the top bar and the form background. The settings are
 * fonts, colors, image and texture file names, text offsets and alignments, line widths and
 * tree-control options. Every public property reads or writes exactly one private field, with no
 * validation, events or side effects. So there is no required call order and no shared state
 * beyond those fields. The attributes on each property group it, describe it and choose its editor
 * for a PropertyGrid-style designer.
 */
using System.Drawing;
using System.ComponentModel;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

using fenvavik.iDesk;
using fenvavik.ProductModel;
using fenvavik.ViewInterfaces;
using fenvavik.utils;

namespace fenvavik.iDesk
{
	#region iDeskSelectProductAppearance Class
	/// <summary>
	/// Implements IAppearanceBase as a plain settings container. No constructor is declared, so the
	/// implicit parameterless one leaves every field at its .NET default: references and strings
	/// null, ints 0, floats 0, bools false, enums at their zero-valued member and the Size 0 by 0.
	/// Any consumer must either set values first or cope with those defaults.
	/// </summary>
	public class iDeskSelectProductAppearance : IAppearanceBase
	{
		#region Form variables

		#region Infor Panel (InferiorPanel)
		#region Constants
		/// <summary>
		/// Font and text color for the lower bar's rights text. Both start as null references until
		/// a setter or designer assigns them.
		/// </summary>
		private SerializableFont appFenvavikRightsSerializableFont;
		private SerializableColor appFenvavikRightsTextColor;
		#endregion
		/// <summary>
		/// CategoryAttribute files this property under "Barra Inferior" in a property grid, and
		/// DescriptionAttribute supplies the help text shown when it is selected. EditorAttribute
		/// names the UITypeEditor type the designer uses to edit the value. Browsable(true) matches
		/// the framework default, so a property is hidden only by changing it to false.
		/// </summary>
		[Category("Barra Inferior")]
		[Description("La fuente del texto 'Fenvavik Rights'")]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppFenvavikRightsSerializableFont
		{
			// Returns the stored reference unchanged and assigns whatever is passed, null
			// included; nothing is copied or checked here.
			get { return this.appFenvavikRightsSerializableFont; }
			set { this.appFenvavikRightsSerializableFont = value; }
		}
		[Category("Barra Inferior")]
		[Description("La fuente del texto 'Fenvavik Rights'")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppFenvavikRightsTextSerializableColor
		{
			// Same pass-through pattern as the font property above. The grid lists it beside the
			// font because both share the "Barra Inferior" category.
			get { return this.appFenvavikRightsTextColor; }
			set { this.appFenvavikRightsTextColor = value; }
		}

		#endregion

		#region Button Box (ButtonBox)
		#region Constants
		/// <summary>
		/// Font and text color for each of the two right-hand buttons, plus a visibility flag per
		/// button. Each button's settings are independent of the other's.
		/// </summary>
		private SerializableFont appButtonRight1SerializableFont;
		private SerializableColor appButtonRight1TextColor;
		private SerializableFont appButtonRight2SerializableFont;
		private SerializableColor appButtonRight2TextColor;
		/// <summary>
		/// Both flags default to false, so a freshly constructed instance reports both buttons as
		/// not shown until something sets them to true.
		/// </summary>
		private bool appShowButtonRight1;
		private bool appShowButtonRight2;
		#endregion

		/// <summary>
		/// All button-bar properties share the "Barra Botones" category. AppButtonPanelTexture,
		/// declared much further down, also uses it, so the grid groups them together regardless of
		/// their order in the source.
		/// </summary>
		[Category("Barra Botones")]
		[Description("La fuente del button Right1")]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppButtonRight1SerializableFont
		{
			// Plain field access; a null font set here is stored and returned as null.
			get { return this.appButtonRight1SerializableFont; }
			set { this.appButtonRight1SerializableFont = value; }
		}
		[Category("Barra Botones")]
		[Description("El color del texto del button Right1")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppButtonRight1TextSerializableColor
		{
			// Stores the Right1 text color as given; the setter does not tie it to the Right1 font
			// or visibility flag.
			get { return this.appButtonRight1TextColor; }
			set { this.appButtonRight1TextColor = value; }
		}
		[Category("Barra Botones")]
		[Description("La fuente del button Right2")]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppButtonRight2SerializableFont
		{
			// Mirror of the Right1 font property for the second button.
			get { return this.appButtonRight2SerializableFont; }
			set { this.appButtonRight2SerializableFont = value; }
		}
		[Category("Barra Botones")]
		[Description("El color del texto del button Right2")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppButtonRight2TextSerializableColor
		{
			// Mirror of the Right1 color property for the second button.
			get { return this.appButtonRight2TextColor; }
			set { this.appButtonRight2TextColor = value; }
		}
		/// <summary>
		/// This property carries no Editor attribute, so the designer falls back to its standard
		/// editor for a bool.
		/// </summary>
		[Category("Barra Botones")]
		[Description("Aparece el button Right1?")]
		[Browsable(true)]
		[Bindable(true)]
		public bool AppShowButtonRight1
		{
			// Returns the flag; false unless set, as noted at the field.
			get { return this.appShowButtonRight1; }
			set { this.appShowButtonRight1 = value; }
		}
		[Category("Barra Botones")]
		[Description("Aparece el button Right2?")]
		[Browsable(true)]
		[Bindable(true)]
		public bool AppShowButtonRight2
		{
			// Independent of AppShowButtonRight1; any combination of the two flags, including both
			// false, can be stored.
			get { return this.appShowButtonRight2; }
			set { this.appShowButtonRight2 = value; }
		}
		#endregion

		#region Panel Info
		/// <summary>
		/// Backing fields for the info panel. Their public properties are not here but in the
		/// second "Panel Info" region further down, so a new setting needs a field here and a
		/// property there.
		/// </summary>
		private SerializableColor appInfoPanelTitleColor;
		private SerializableFont appInfoPanelTitleSerializableFont;
		private SerializableColor appInfoPanelContentColor;
		private SerializableFont appInfoPanelContentSerializableFont;
		/// <summary>
		/// The four text offsets are separate ints with no relation enforced between them. Negative
		/// values and values larger than any panel are stored as given, and each defaults to 0.
		/// </summary>
		private int appInfoPanelStringsRectOffsetLeft;
		private int appInfoPanelStringsRectOffsetRight;
		private int appInfoPanelStringsRectOffsetTop;
		private int appInfoPanelStringsRectOffsetBottom; 
		/// <summary>
		/// StringAlignment is the System.Drawing enum whose members are Near, Center and Far. Its
		/// zero value is Near, so an unset alignment reads as Near on both axes.
		/// </summary>
		private StringAlignment appInfoPanelHorizontalTextAlign;
		private StringAlignment appInfoPanelVerticalTextAlign;
		/// <summary>
		/// File name of the info panel logo, held as a string and null until set. This class
		/// neither checks that the file exists nor loads it.
		/// </summary>
		private string appInfoPanelLogo;
		/// <summary>
		/// Logo X and Y offsets default to 0 and accept any int, negative included.
		/// </summary>
		private int appInfoPanelLogoOffsetX;
		private int appInfoPanelLogoOffsetY;
		private SerializableColor appInfoPanelBackColor;
		private SerializableColor appInfoPanelLineColor;
		/// <summary>
		/// Border line width as a float; it defaults to 0, and the setter accepts 0 or negative
		/// values unchanged.
		/// </summary>
		private float appInfoPanelLineWidth;
		#endregion

		#region Tree
		/// <summary>
		/// Backing fields for the tree panel. Unlike the info panel, the tree's properties follow
		/// directly in the same region.
		/// </summary>
		private SerializableFont appTreeTitleSerializableFont;
		private SerializableColor appTreeTitleColor;
		private StringAlignment appTreeTitleAlignment;
		private SerializableColor appTreeTitleTabBackgroundColor;
		private SerializableColor appTreeBackSquareBackgroundColor;
		private SerializableColor appTreeBackSquareLineColor;
		private float appTreeBackSquareLineWidth;
		/// <summary>
		/// Four folder image file names, one per node state: normal, expanded, selected and hover.
		/// Each is stored separately, so leaving one unset leaves that entry null while the others
		/// keep their values.
		/// </summary>
		private string appTreeImageFolderNormal;
		private string appTreeImageFolderExpanded;
		private string appTreeImageFolderSelected;
		private string appTreeImageFolderHover;
		/// <summary>
		/// Per-item-kind image file names, all null until set and independent of the folder images
		/// above.
		/// </summary>
		private string appTreeImageAlbum;
		private string appTreeImageComposer;
		private string appTreeImageGift;
		/// <summary>
		/// Icon size as a System.Drawing.Size value. Unset, it is 0 by 0; a value such as new
		/// Size(16, 16) is stored and returned exactly as given.
		/// </summary>
		private Size appTreeImageSize;
		private SerializableColor appTreeNodeConnectorColor;
		/// <summary>
		/// These four enum types come from Infragistics.Win.UltraWinTree. They start at whichever
		/// member has the value zero, since nothing in this class assigns them.
		/// </summary>
		private NodeConnectorStyle appTreeNodeConnectorStyle;
		/// <summary>
		/// Defaults to false until set.
		/// </summary>
		private bool appTreeShowLines;
		private ShowExpansionIndicator appTreeShowExpansionIndicator;
		private SelectType appTreeSelectionType;
		private NodeStyle appTreeNodeStyle;
		private SerializableFont appTreeNodesSerializableFont;
		/// <summary>
		/// Foreground and background colors paired for each of the four node states, normal,
		/// expanded, selected and hover, eight fields in all. Each pair is set independently of the
		/// others.
		/// </summary>
		private SerializableColor appTreeNormalNodeForeColor;
		private SerializableColor appTreeNormalNodeBackColor;
		private SerializableColor appTreeExpandedNodeForeColor;
		private SerializableColor appTreeExpandedNodeBackColor;
		private SerializableColor appTreeSelectedNodeForeColor;
		private SerializableColor appTreeSelectedNodeBackColor;
		private SerializableColor appTreeHoverNodeForeColor;
		private SerializableColor appTreeHoverNodeBackColor;

		/// <summary>
		/// Every tree property uses the "Panel Arbol" category, so the grid lists them as one
		/// group.
		/// </summary>
		[Category("Panel Arbol")]
		[Description("Fuente del titulo del panel del Arbol.")]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppTreeTitleSerializableFont
		{
			// Pass-through accessor; a null font stays null.
			get { return this.appTreeTitleSerializableFont; }
			set { this.appTreeTitleSerializableFont = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color del título del panel del Arbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeTitleSerializableColor
		{
			get { return this.appTreeTitleColor; }
			set { this.appTreeTitleColor = value; }
		}
		/// <summary>
		/// No Editor attribute here. Because StringAlignment is an enum, a property grid offers its
		/// members as a drop-down list.
		/// </summary>
		[Category("Panel Arbol")]
		[Description("Alineación horizontal del título del panel del Arbol.")]
		[Browsable(true)]
		[Bindable(true)]
		public StringAlignment AppTreeTitleAlignment
		{
			get	{ return this.appTreeTitleAlignment; }
			set	{ this.appTreeTitleAlignment = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color del tab del título del panel del Arbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeTitleTabBackgroundSerializableColor
		{
			// Color of the tab behind the tree title, stored as given.
			get { return this.appTreeTitleTabBackgroundColor; }
			set { this.appTreeTitleTabBackgroundColor = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color del fondo del cuadro que contiene el Arbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeBackSquareBackgroundSerializableColor
		{
			// Background color of the box around the tree; it is independent of that box's line
			// color and width below.
			get { return this.appTreeBackSquareBackgroundColor; }
			set { this.appTreeBackSquareBackgroundColor = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color de línea del cuadro que contiene el Arbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeBackSquareLineSerializableColor
		{
			get { return this.appTreeBackSquareLineColor; }
			set { this.appTreeBackSquareLineColor = value; }
		}
		/// <summary>
		/// Float width of the box's border line. It defaults to 0 and is not range-checked.
		/// </summary>
		[Category("Panel Arbol")]
		[Description("Grosor de línea del cuadro que contiene el Arbol.")]
		[Browsable(true)]
		[Bindable(true)]
		public float AppTreeBackSquareLineWidth
		{
			get { return this.appTreeBackSquareLineWidth; }
			set { this.appTreeBackSquareLineWidth = value; }
		}

		/// <summary>
		/// Each image property is a plain string edited through RelativeFileNameEditor. The class
		/// itself only stores the text and does not resolve, check or load the path.
		/// </summary>
		[Category("Panel Arbol")]
		[Description("Imagen de la carpeta del Árbol en estado normal.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTreeImageFolderNormal
		{
			get { return this.appTreeImageFolderNormal; }
			set { this.appTreeImageFolderNormal = value; }
		}
		[Category("Panel Arbol")]
		[Description("Imagen de la carpeta del Árbol en estado expandido.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTreeImageFolderExpanded
		{
			// Expanded-state folder image; if left null, only this entry reads as null.
			get { return this.appTreeImageFolderExpanded; }
			set { this.appTreeImageFolderExpanded = value; }
		}
		[Category("Panel Arbol")]
		[Description("Imagen de la carpeta del Árbol en estado seleccionado.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTreeImageFolderSelected
		{
			get { return this.appTreeImageFolderSelected; }
			set { this.appTreeImageFolderSelected = value; }
		}
		[Category("Panel Arbol")]
		[Description("Imagen de la carpeta del Árbol en estado MouseOver.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTreeImageFolderHover
		{
			get { return this.appTreeImageFolderHover; }
			set { this.appTreeImageFolderHover = value; }
		}
		[Category("Panel Arbol")]
		[Description("Imagen de un Album en el árbol.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTreeImageAlbum
		{
			// Image for album entries; unrelated to the folder-state images above.
			get { return this.appTreeImageAlbum; }
			set { this.appTreeImageAlbum = value; }
		}
		[Category("Panel Arbol")]
		[Description("Imagen de un Composition en el árbol.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTreeImageComposer
		{
			// Stored in the appTreeImageComposer field; the getter and setter touch only that
			// field.
			get { return this.appTreeImageComposer; }
			set { this.appTreeImageComposer = value; }
		}
		[Category("Panel Arbol")]
		[Description("Imagen de un Regalo en el árbol.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTreeImageGift
		{
			// Image for gift entries, handled the same way as the other item images.
			get { return this.appTreeImageGift; }
			set { this.appTreeImageGift = value; }
		}
		[Category("Panel Arbol")]
		[Description("Tamaño de las imágenes(iconos) del arbol.")]
		[Browsable(true)]
		[Bindable(true)]
		public Size AppTreeImageSize
		{
			// Returns the Size value; since Size is a struct, callers receive their own copy, and
			// changing that copy does not change the stored size.
			get { return this.appTreeImageSize; }
			set { this.appTreeImageSize = value; }
		}
		/// <summary>
		/// The type is written with its full namespace here, but it is the same SerializableColor
		/// type used by the other color properties.
		/// </summary>
		[Category("Panel Arbol")]
		[Description("Color del connector de los elementos del árbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public fenvavik.utils.SerializableColor AppTreeNodeConnectorSerializableColor
		{
			// Stores the connector color independently of the connector style and of
			// AppTreeShowLines.
			get { return this.appTreeNodeConnectorColor; }
			set { this.appTreeNodeConnectorColor = value; }
		}
		[Category("Panel Arbol")]
		[Description("Estilo del connector de los elementos del árbol.")]
		[Browsable(true)]
		[Bindable(true)]
		public NodeConnectorStyle AppTreeNodeConnectorStyle
		{
			// Infragistics connector style enum, stored as given.
			get { return this.appTreeNodeConnectorStyle; }
			set { this.appTreeNodeConnectorStyle = value; }
		}
		[Category("Panel Arbol")]
		[Description("Mostrar las lineas connectoras de los elementos del árbol?.")]
		[Browsable(true)]
		[Bindable(true)]
		public bool AppTreeShowLines
		{
			// Plain bool flag, false until set.
			get { return this.appTreeShowLines; }
			set { this.appTreeShowLines = value; }
		}
		[Category("Panel Arbol")]
		[Description("Mostrar los indicadores de Expansión de los elementos del árbol?.")]
		[Browsable(true)]
		[Bindable(true)]
		public ShowExpansionIndicator AppTreeShowExpansionIndicator
		{
			// Infragistics enum for expansion indicators, stored unchanged.
			get { return this.appTreeShowExpansionIndicator; }
			set { this.appTreeShowExpansionIndicator = value; }
		}
		[Category("Panel Arbol")]
		[Description("Tipo de Selección de los elementos del árbol, Simple o Multiple(Extendida).")]
		[Browsable(true)]
		[Bindable(true)]
		public SelectType AppTreeSelectionType
		{
			// Infragistics selection-type enum. The description mentions single or extended
			// selection, but this class only stores the chosen member.
			get { return this.appTreeSelectionType; }
			set { this.appTreeSelectionType = value; }
		}
		[Category("Panel Arbol")]
		[Description("Tipo de Nodos de los elementos del árbol, normales, con checkBox, etc...")]
		[Browsable(true)]
		[Bindable(true)]
		public NodeStyle AppTreeNodeStyle
		{
			// Infragistics node-style enum; any member can be stored.
			get { return this.appTreeNodeStyle; }
			set { this.appTreeNodeStyle = value; }
		}
		[Category("Panel Arbol")]
		[Description("Fuente de los elementos del Árbol")]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppTreeNodesSerializableFont
		{
			// Font for the tree items, separate from the tree title font above.
			get { return this.appTreeNodesSerializableFont; }
			set { this.appTreeNodesSerializableFont = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color del texto de un elemento de un Árbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeNormalNodeForeSerializableColor
		{
			// Normal-state foreground color; the background of the same state has its own property
			// below.
			get { return this.appTreeNormalNodeForeColor; }
			set { this.appTreeNormalNodeForeColor = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color de fondo de la letra del texto de un elemento de un Árbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeNormalNodeBackSerializableColor
		{
			get { return this.appTreeNormalNodeBackColor; }
			set { this.appTreeNormalNodeBackColor = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color de texto de un elemento expandido de un Árbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeExpandedNodeForeSerializableColor
		{
			// Expanded-state foreground; pairs with AppTreeExpandedNodeBackSerializableColor.
			get { return this.appTreeExpandedNodeForeColor; }
			set { this.appTreeExpandedNodeForeColor = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color de fondo del texto de un elemento expandido de un Árbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeExpandedNodeBackSerializableColor
		{
			get { return this.appTreeExpandedNodeBackColor; }
			set { this.appTreeExpandedNodeBackColor = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color del texto de un elemento seleccionado de un Árbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeSelectedNodeForeSerializableColor
		{
			// Selected-state foreground; pairs with the selected background below.
			get { return this.appTreeSelectedNodeForeColor; }
			set { this.appTreeSelectedNodeForeColor = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color de fondo del texto de un elemento seleccionado de un Árbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeSelectedNodeBackSerializableColor
		{
			get { return this.appTreeSelectedNodeBackColor; }
			set { this.appTreeSelectedNodeBackColor = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color del texto de un elemento en MouseOver de un Árbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeHoverNodeForeSerializableColor
		{
			// Hover-state foreground; pairs with the hover background below.
			get { return this.appTreeHoverNodeForeColor; }
			set { this.appTreeHoverNodeForeColor = value; }
		}
		[Category("Panel Arbol")]
		[Description("Color de fondo del texto de un elemento en MouseOver de un Árbol.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTreeHoverNodeBackSerializableColor
		{
			// Last of the eight node-state colors; returns null unless set.
			get { return this.appTreeHoverNodeBackColor; }
			set { this.appTreeHoverNodeBackColor = value; }
		}
		#endregion

		#region Panel Info
		/// <summary>
		/// Second "Panel Info" region: the properties for the fields declared in the first region
		/// of that name. All of them share the "Panel Info" category.
		/// </summary>
		[Category("Panel Info")]
		[Description("Color del texto del título")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppInfoPanelTitleSerializableColor
		{
			// Title text color of the info panel; its field is declared in the earlier "Panel
			// Info" region.
			get { return this.appInfoPanelTitleColor; }
			set { this.appInfoPanelTitleColor = value; }
		}
		[Category("Panel Info")]
		[Description("Fuente del texto del título")]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppInfoPanelTitleSerializableFont
		{
			get { return this.appInfoPanelTitleSerializableFont; }
			set { this.appInfoPanelTitleSerializableFont = value; }
		}
		[Category("Panel Info")]
		[Description("Color del texto del contenido")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppInfoPanelContentSerializableColor
		{
			// Color of the info panel's content text, independent of the title color.
			get { return this.appInfoPanelContentColor; }
			set { this.appInfoPanelContentColor = value; }
		}
		[Category("Panel Info")]
		[Description("Fuente del texto del contenido")]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppInfoPanelContentSerializableFont
		{
			get { return this.appInfoPanelContentSerializableFont; }
			set { this.appInfoPanelContentSerializableFont = value; }
		}
		[Category("Panel Info")]
		[Description("Separacion izquierda del texto del Panel de Información")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelStringsRectOffsetLeft
		{
			// Left text offset. Setting it to -4 stores -4 and reading returns -4, because no
			// clamping is done.
			get	{ return this.appInfoPanelStringsRectOffsetLeft; }
			set	{ this.appInfoPanelStringsRectOffsetLeft = value; }
		}
		[Category("Panel Info")]
		[Description("Separacion derecha del texto del Panel de Información")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelStringsRectOffsetRight
		{
			// Right text offset, stored independently of the left one.
			get	{ return this.appInfoPanelStringsRectOffsetRight; }
			set	{ this.appInfoPanelStringsRectOffsetRight = value; }
		}
		[Category("Panel Info")]
		[Description("Separacion superior del texto del Panel de Información")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelStringsRectOffsetTop
		{
			// Top text offset; defaults to 0.
			get{ return this.appInfoPanelStringsRectOffsetTop; }
			set	{ this.appInfoPanelStringsRectOffsetTop = value; }
		}
		[Category("Panel Info")]
		[Description("Separacion inferior del texto del Panel de Información")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelStringsRectOffsetBottom
		{
			// Bottom text offset; any int is accepted.
			get	{return this.appInfoPanelStringsRectOffsetBottom;}
			set	{this.appInfoPanelStringsRectOffsetBottom = value;}
		}
		[Category("Panel Info")]
		[Description("Alineación horizontal del texto.")]
		[Browsable(true)]
		[Bindable(true)]
		public StringAlignment AppInfoPanelHorizontalTextAlign
		{
			// Horizontal alignment of the info panel text. The designer shows the StringAlignment
			// members Near, Center and Far.
			get	{ return this.appInfoPanelHorizontalTextAlign; }
			set	{ this.appInfoPanelHorizontalTextAlign = value; }
		}
		[Category("Panel Info")]
		[Description("Alineación vertical del texto.")]
		[Browsable(true)]
		[Bindable(true)]
		public StringAlignment AppInfoPanelVerticalTextAlign
		{
			// Vertical alignment, stored separately from the horizontal one.
			get	{ return this.appInfoPanelVerticalTextAlign; }
			set	{ this.appInfoPanelVerticalTextAlign = value; }
		}
		[Category("Panel Info")]
		[Description("Logo del Panel de Información.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppInfoPanelLogo
		{
			// Logo file name, edited with RelativeFileNameEditor and held as a plain string.
			get	{ return this.appInfoPanelLogo; }
			set	{ this.appInfoPanelLogo = value; }
		}
		[Category("Panel Info")]
		[Description("Separación en X del Logo del borde del Panel de Información.")]	
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelLogoOffsetX
		{
			// X offset of the logo; no bounds are applied.
			get	{ return this.appInfoPanelLogoOffsetX; }
			set	{ this.appInfoPanelLogoOffsetX = value; }
		}
		[Category("Panel Info")]
		[Description("Separación en Y del Logo del borde del Panel de Información.")]	
		[Browsable(true)]
		[Bindable(true)]
		public int AppInfoPanelLogoOffsetY
		{
			get	{ return this.appInfoPanelLogoOffsetY; }
			// Y offset of the logo; defaults to 0.
			set	{ this.appInfoPanelLogoOffsetY = value; }
		}
		[Category("Panel Info")]
		[Description("Color de fondo del Panel de Información.")]	
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppInfoPanelBackSerializableColor
		{
			// Background color of the info panel.
			get	{ return this.appInfoPanelBackColor; }
			set	{ this.appInfoPanelBackColor = value; }
		}
		[Category("Panel Info")]
		[Description("Color de linea del Panel de Información.")]	
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppInfoPanelLineSerializableColor
		{
			// Border line color; it pairs with the width below, but the two are stored separately.
			get	{ return this.appInfoPanelLineColor; }
			set	{ this.appInfoPanelLineColor = value; }
		}
		[Category("Panel Info")]
		[Description("Grosor de linea del Panel de Información.")]	
		[Browsable(true)]
		[Bindable(true)]
		public float AppInfoPanelLineWidth
		{
			// Border line width, float, 0 by default.
			get	{ return this.appInfoPanelLineWidth; }
			set	{ this.appInfoPanelLineWidth = value; }
		}

		#endregion

		#region Control para mostrar Info de la Plantilla (TemplateInfoLabel)
		/// <summary>
		/// Backing fields for the template-info control. They mirror the info panel's set:
		/// background, line color and width, title and content colors and fonts, four offsets and
		/// two alignments. Unlike the info panel, they have no logo or logo offsets.
		/// </summary>
		private SerializableColor appTemplatePanelBackgroundColor;
		private SerializableColor appTemplatePanelLineColor;
		/// <summary>
		/// Float line width, 0 until set.
		/// </summary>
		private float appTemplatePanelLineWidth;
		private SerializableColor appTemplatePanelTitleColor;
		private SerializableFont appTemplatePanelTitleSerializableFont;
		private SerializableColor appTemplatePanelContentColor;
		private SerializableFont appTemplatePanelContentSerializableFont;
		/// <summary>
		/// Four independent text offsets, each 0 by default and accepting any int.
		/// </summary>
		private int appTemplatePanelStringsRectOffsetLeft;
		private int appTemplatePanelStringsRectOffsetRight;
		private int appTemplatePanelStringsRectOffsetTop;
		private int appTemplatePanelStringsRectOffsetBottom; 
		/// <summary>
		/// Both alignments start at StringAlignment.Near.
		/// </summary>
		private StringAlignment appTemplatePanelHorizontalTextAlign;
		private StringAlignment appTemplatePanelVerticalTextAlign;

		/// <summary>
		/// All template-control properties share one category, which also receives
		/// AppBackTemplateTexture from the ungrouped block further down.
		/// </summary>
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Color de fondo del control.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTemplatePanelBackgroundSerializableColor
		{
			// Background color of the template control, stored as given.
			get { return this.appTemplatePanelBackgroundColor; }
			set { this.appTemplatePanelBackgroundColor = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Color de linea del control.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTemplatePanelLineSerializableColor
		{
			// Line color of the template control.
			get { return this.appTemplatePanelLineColor; }
			set { this.appTemplatePanelLineColor = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Grosor de linea del control.")]
		[Browsable(true)]
		[Bindable(true)]
		public float AppTemplatePanelLineWidth
		{
			// Line width of the template control; not range-checked.
			get { return this.appTemplatePanelLineWidth; }
			set { this.appTemplatePanelLineWidth = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Color del texto título del control.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTemplatePanelTitleSerializableColor
		{
			// Title text color.
			get { return this.appTemplatePanelTitleColor; }
			set { this.appTemplatePanelTitleColor = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Fuente del texto título del control.")]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppTemplatePanelTitleSerializableFont
		{
			// Title font; a null font stays null.
			get { return this.appTemplatePanelTitleSerializableFont; }
			set { this.appTemplatePanelTitleSerializableFont = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Color del texto contenido del control.")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor AppTemplatePanelContentSerializableColor
		{
			// Content text color.
			get { return this.appTemplatePanelContentColor; }
			set { this.appTemplatePanelContentColor = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Fuente del texto contenido del control.")]
		[Editor(typeof(SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableFont AppTemplatePanelContentSerializableFont
		{
			// Content font, separate from the title font.
			get { return this.appTemplatePanelContentSerializableFont; }
			set { this.appTemplatePanelContentSerializableFont = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Separación izquierda del texto.")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppTemplatePanelStringsRectOffsetLeft
		{
			// Left offset of the template text.
			get	{ return this.appTemplatePanelStringsRectOffsetLeft; }
			set	{ this.appTemplatePanelStringsRectOffsetLeft = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Separación derecha del texto.")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppTemplatePanelStringsRectOffsetRight
		{
			// Right offset of the template text.
			get	{ return this.appTemplatePanelStringsRectOffsetRight; }
			set	{ this.appTemplatePanelStringsRectOffsetRight = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Separación superior del texto.")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppTemplatePanelStringsRectOffsetTop
		{
			// Top offset of the template text.
			get{ return this.appTemplatePanelStringsRectOffsetTop; }
			set	{ this.appTemplatePanelStringsRectOffsetTop = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Separación inferior del texto.")]
		[Browsable(true)]
		[Bindable(true)]
		public int AppTemplatePanelStringsRectOffsetBottom
		{
			// Bottom offset of the template text.
			get	{return this.appTemplatePanelStringsRectOffsetBottom;}
			set	{this.appTemplatePanelStringsRectOffsetBottom = value;}
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Alineación horizontal del texto.")]
		[Browsable(true)]
		[Bindable(true)]
		public StringAlignment AppTemplatePanelHorizontalTextAlign
		{
			// Horizontal alignment of the template text.
			get	{ return this.appTemplatePanelHorizontalTextAlign; }
			set	{ this.appTemplatePanelHorizontalTextAlign = value; }
		}
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Alineación vertical del texto.")]
		[Browsable(true)]
		[Bindable(true)]
		public StringAlignment AppTemplatePanelVerticalTextAlign
		{
			// Vertical alignment of the template text.
			get	{ return this.appTemplatePanelVerticalTextAlign; }
			set	{ this.appTemplatePanelVerticalTextAlign = value; }
		}
		#endregion

		/// <summary>
		/// Fields that sit outside any region. Their properties below are spread across several
		/// categories: template, button bar, lower bar, top bar and empty ones.
		/// </summary>
		private string appBackTemplateTexture;
		private string appButtonPanelTexture;
		private string appBottomPanelTexture;
		private string appTopPanelTexture;
		private string appTopPanelLeftImage;
		private string appTopPanelRightImage;
		private string appBottomPanelLogo;
		/// <summary>
		/// Form background color; the remaining fields in this block are file-name strings, all
		/// null until set.
		/// </summary>
		private SerializableColor formBackSerializableColor;
		private string formBackgroundImage;
		private string panelInfoImages;
		private string panelBrowseProductsImages;
		private string panelProductPreviewImages;
		private string panelProductDescriptionImages;

		/// <summary>
		/// Although declared outside the template region, this texture uses the template control's
		/// category, so the grid lists it with that control.
		/// </summary>
		[Category("Control para mostrar Info de la Plantilla")]
		[Description("Textura de fondo del panel que contiene el control para mostar info de la plantilla.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppBackTemplateTexture
		{
			// Pass-through accessor for the template background texture file name.
			get { return this.appBackTemplateTexture; }
			set { this.appBackTemplateTexture = value; }
		}
		/// <summary>
		/// Listed under "Barra Botones" beside the button fonts, colors and visibility flags.
		/// </summary>
		[Category("Barra Botones")]
		[Description("Textura de fondo de la barra de botones.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppButtonPanelTexture
		{
			// Returns the button bar texture file name, or null if it was never set.
			get { return this.appButtonPanelTexture; }
			set { this.appButtonPanelTexture = value; }
		}
		/// <summary>
		/// Listed under "Barra Inferior" with the rights text font and color.
		/// </summary>
		[Category("Barra Inferior")]
		[Description("Textura de fondo de la barra inferior.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppBottomPanelTexture
		{
			// Lower bar texture file name, stored as given.
			get { return this.appBottomPanelTexture; }
			set { this.appBottomPanelTexture = value; }
		}
		/// <summary>
		/// First of the three "Barra Superior" properties: a texture and the left and right images.
		/// </summary>
		[Category("Barra Superior")]
		[Description("Textura de fondo de la barra superior.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTopPanelTexture
		{
			// Top bar texture file name, stored unchanged.
			get { return this.appTopPanelTexture; }
			set { this.appTopPanelTexture = value; }
		}
		[Category("Barra Superior")]
		[Description("Imagen que aparece a la izquierda de la barra superior.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTopPanelLeftImage
		{
			// Image at the left of the top bar, independent of the right image.
			get { return this.appTopPanelLeftImage; }
			set { this.appTopPanelLeftImage = value; }
		}[Category("Barra Superior")]
		[Description("Imagen que aparece a la derecha de la barra superior.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppTopPanelRightImage
		{
			// Image at the right of the top bar. Its attributes share a source line with the
			// closing brace of the previous property, but they still apply to this property.
			get { return this.appTopPanelRightImage; }
			set { this.appTopPanelRightImage = value; }
		}
		/// <summary>
		/// Also in "Barra Inferior", so it appears with the lower bar texture and rights text
		/// settings.
		/// </summary>
		[Category("Barra Inferior")]
		[Description("Imagen o logo que aparece a la izquierda de la barra inferior.")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string AppBottomPanelLogo
		{
			// Lower bar logo file name; null unless assigned.
			get { return this.appBottomPanelLogo; }
			set { this.appBottomPanelLogo = value; }
		}

		/// <summary>
		/// From here to the end, Category and Description are empty strings, so the designer shows
		/// no help text for these properties.
		/// </summary>
		[Category("")]
		[Description("")]
		[Editor(typeof(SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public SerializableColor FormBackSerializableColor
		{
			// Form background color, stored as given.
			get { return this.formBackSerializableColor; }
			set { this.formBackSerializableColor = value; }
		}
		[Category("")]
		[Description("")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string FormBackgroundImage
		{
			// Form background image file name; this class does not load or check the file.
			get { return this.formBackgroundImage; }
			set { this.formBackgroundImage = value; }
		}
		[Category("")]
		[Description("")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string PanelInfoImages
		{
			// File-name string for info panel images, stored like the other RelativeFileNameEditor
			// properties.
			get { return this.panelInfoImages; }
			set { this.panelInfoImages = value; }
		}
		[Category("")]
		[Description("")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string PanelBrowseProductsImages
		{
			// Same pattern: a string edited as a file name and stored without checks.
			get { return this.panelBrowseProductsImages; }
			set { this.panelBrowseProductsImages = value; }
		}
		[Category("")]
		[Description("")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string PanelProductPreviewImages
		{
			// Same pattern for the product preview images.
			get { return this.panelProductPreviewImages; }
			set { this.panelProductPreviewImages = value; }
		}
		[Category("")]
		[Description("")]
		[Editor(typeof(RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(true)]
		[Bindable(true)]
		public string PanelProductDescriptionImages
		{
			// Last property in the class; a plain pass-through with the same null default as the
			// other strings.
			get { return this.panelProductDescriptionImages; }
			set { this.panelProductDescriptionImages = value; }
		}
		#endregion
	}
	#endregion
}
