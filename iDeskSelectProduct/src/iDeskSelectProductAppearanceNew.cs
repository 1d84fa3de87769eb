/*
 * Holds the look of a product-selection screen as a flat set of settable values. These cover
 * switches for two bar buttons, fonts, colours, line widths, enum styles and image paths for a
 * tree panel, the same kinds of values for a template-info panel, textures and images for the top,
 * bottom and button bars and the form, and two icon sizes. Each public property reads and writes
 * exactly one private field with no checks and no derived values, so whatever is assigned is what
 * is read back. Attributes on the properties tell a PropertyGrid how to group, describe, edit and,
 * for the icon sizes, default each value. No call order between them is needed.
 */
using fenvavik.utils;
using Infragistics.Win;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using fenvavik.CommonControls;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;

namespace fenvavik.iDesk
{
    /// <summary>
    /// Extends iDeskCommonAppearance with screen-specific settings. The class declares no
    /// constructor and no field initializers, so every field starts at its CLR default until a
    /// setter runs: null for the font, colour and string fields, false for the bools, 0 for the
    /// numbers, a 0 by 0 Size, Near for StringAlignment, and the zero-valued member for the
    /// Infragistics enums.
    /// </summary>
    public class iDeskSelectProductAppearanceNew : iDeskCommonAppearance
    {
        /// <summary>
        /// Backing fields for the two button switches; they are independent, and nothing in this
        /// class links one to the other.
        /// </summary>
        private bool appShowButtonRight1;
        private bool appShowButtonRight2;
        /// <summary>
        /// The tree title font and colour are SerializableFont and SerializableColor objects, not
        /// System.Drawing.Font or Color, and both stay null until assigned.
        /// </summary>
        private SerializableFont appTreeTitleSerializableFont;
        private SerializableColor appTreeTitleColor;
        private StringAlignment appTreeTitleAlignment;
        /// <summary>
        /// Some colour fields drop the word Serializable that their property names carry, so search
        /// by the property to find the field.
        /// </summary>
        private SerializableColor appTreeTitleTabBackgroundColor;
        private SerializableColor appTreeBackSquareBackgroundColor;
        private SerializableColor appTreeBackSquareLineColor;
        /// <summary>
        /// Float line width for the tree's back square; it is stored as given with no lower bound,
        /// so zero or negative values pass through.
        /// </summary>
        private float appTreeBackSquareLineWidth;
        /// <summary>
        /// Seven image-path strings for the tree: four folder states and three item kinds. They
        /// hold only text; no file is opened or checked here.
        /// </summary>
        private string appTreeImageFolderNormal;
        private string appTreeImageFolderExpanded;
        private string appTreeImageFolderSelected;
        private string appTreeImageFolderHover;
        private string appTreeImageAlbum;
        private string appTreeImageComposer;
        private string appTreeImageGift;
        /// <summary>
        /// Icon size for tree images; it starts at 0 by 0 until set.
        /// </summary>
        private Size appTreeImageSize;
        private SerializableColor appTreeNodeConnectorColor;
        /// <summary>
        /// Infragistics UltraWinTree enum fields, kept unchanged from whatever is assigned, so any
        /// value the enum type allows is accepted.
        /// </summary>
        private NodeConnectorStyle appTreeNodeConnectorStyle;
        private bool appTreeShowLines;
        private ShowExpansionIndicator appTreeShowExpansionIndicator;
        private SelectType appTreeSelectionType;
        private NodeStyle appTreeNodeStyle;
        private SerializableFont appTreeNodesSerializableFont;
        /// <summary>
        /// Eight colour fields in fore/back pairs for four node states: normal, expanded, selected
        /// and hover.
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
        /// Template-panel fields follow the same pattern as the tree: colours, a float line width,
        /// and title and content fonts.
        /// </summary>
        private SerializableColor appTemplatePanelBackgroundColor;
        private SerializableColor appTemplatePanelLineColor;
        private float appTemplatePanelLineWidth;
        private SerializableColor appTemplatePanelTitleColor;
        private SerializableFont appTemplatePanelTitleSerializableFont;
        private SerializableColor appTemplatePanelContentColor;
        private SerializableFont appTemplatePanelContentSerializableFont;
        /// <summary>
        /// Four separate int offsets for the template text rectangle. They are signed, unrelated to
        /// each other and never summed or checked here.
        /// </summary>
        private int appTemplatePanelStringsRectOffsetLeft;
        private int appTemplatePanelStringsRectOffsetRight;
        private int appTemplatePanelStringsRectOffsetTop;
        private int appTemplatePanelStringsRectOffsetBottom;
        /// <summary>
        /// Horizontal and vertical alignment of the template text, each a StringAlignment that
        /// starts at Near.
        /// </summary>
        private StringAlignment appTemplatePanelHorizontalTextAlign;
        private StringAlignment appTemplatePanelVerticalTextAlign;
        /// <summary>
        /// Texture and image paths for the template background, button bar, top bar and bottom bar.
        /// </summary>
        private string appBackTemplateTexture;
        private string appButtonPanelTexture;
        private string appTopPanelRightImage;
        private string appBottomPanelLogo;
        /// <summary>
        /// Form and panel fields whose properties carry no category or description text.
        /// </summary>
        private SerializableColor formBackSerializableColor;
        private string formBackgroundImage;
        private string panelInfoImages;
        private string panelBrowseProductsImages;
        private string panelProductPreviewImages;
        private string panelProductDescriptionImages;
        /// <summary>
        /// The two icon sizes are the only fields whose properties declare a DefaultValue, yet both
        /// fields still start at 0 by 0 because the attribute assigns nothing.
        /// </summary>
        private System.Drawing.Size imaxIcoNodeSize;
        private System.Drawing.Size imaxIcoNodeSizeBig;

        /// <summary>
        /// Category places this switch among the other "Barra Botones" entries in a PropertyGrid.
        /// Browsable(true) keeps it listed, and Bindable(true) marks it as a binding target. The
        /// accessors pass the bool straight through.
        /// </summary>
        [Category("Barra Botones"),
        Description("Aparece el button Right1?"),
        Browsable(true),
        Bindable(true)]
        public bool AppShowButtonRight1
        {
            get { return appShowButtonRight1; }
            set { appShowButtonRight1 = value; }
        }

        /// <summary>
        /// Second button switch, with the same attributes as the first. Setting one leaves the
        /// other untouched.
        /// </summary>
        [Category("Barra Botones"),
        Description("Aparece el button Right2?"),
        Browsable(true),
        Bindable(true)]
        public bool AppShowButtonRight2
        {
            get { return appShowButtonRight2; }
            set { appShowButtonRight2 = value; }
        }

        /// <summary>
        /// The Editor attribute makes a PropertyGrid open SerializeFontEditor as the UITypeEditor
        /// for this value. The setter takes any SerializableFont, null included.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Fuente del titulo del panel del Arbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableFont AppTreeTitleSerializableFont
        {
            get { return appTreeTitleSerializableFont; }
            set { appTreeTitleSerializableFont = value; }
        }

        /// <summary>
        /// The property is named AppTreeTitleSerializableColor but stores into appTreeTitleColor.
        /// The Editor attribute routes grid editing through SerializeColorEditor, and null is
        /// stored like any other value.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color del título del panel del Arbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeTitleSerializableColor
        {
            get { return appTreeTitleColor; }
            set { appTreeTitleColor = value; }
        }

        /// <summary>
        /// Holds a StringAlignment, so the grid offers Near, Center and Far from the enum's own
        /// converter, with no custom editor. An unassigned instance reads Near.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Alineación horizontal del título del panel del Arbol."),
        Browsable(true),
        Bindable(true)]
        public StringAlignment AppTreeTitleAlignment
        {
            get { return appTreeTitleAlignment; }
            set { appTreeTitleAlignment = value; }
        }

        /// <summary>
        /// Tab background colour of the tree title. The property name adds Serializable to the
        /// field name appTreeTitleTabBackgroundColor, and the setter keeps any value, null
        /// included.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color del tab del título del panel del Arbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeTitleTabBackgroundSerializableColor
        {
            get { return appTreeTitleTabBackgroundColor; }
            set { appTreeTitleTabBackgroundColor = value; }
        }

        /// <summary>
        /// Fill colour of the square behind the tree, edited through SerializeColorEditor and
        /// stored as given.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color del fondo del cuadro que contiene el Arbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeBackSquareBackgroundSerializableColor
        {
            get { return appTreeBackSquareBackgroundColor; }
            set { appTreeBackSquareBackgroundColor = value; }
        }

        /// <summary>
        /// Outline colour of that square. It pairs with AppTreeBackSquareLineWidth below, but
        /// neither property reads or adjusts the other.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color de línea del cuadro que contiene el Arbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeBackSquareLineSerializableColor
        {
            get { return appTreeBackSquareLineColor; }
            set { appTreeBackSquareLineColor = value; }
        }

        /// <summary>
        /// A plain float with no Editor attribute, so the grid edits it as text. For example,
        /// typing 0 or -1 stores 0 or -1 unchanged because the setter has no range check.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Grosor de línea del cuadro que contiene el Arbol."),
        Browsable(true),
        Bindable(true)]
        public float AppTreeBackSquareLineWidth
        {
            get { return appTreeBackSquareLineWidth; }
            set { appTreeBackSquareLineWidth = value; }
        }

        /// <summary>
        /// RelativeFileNameEditor is the grid editor for this path string. The setter keeps exactly
        /// the text it receives, with no existence check and no loading of the image.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Imagen de la carpeta del Árbol en estado normal."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppTreeImageFolderNormal
        {
            get { return appTreeImageFolderNormal; }
            set { appTreeImageFolderNormal = value; }
        }

        /// <summary>
        /// Path for the folder image in the expanded state. It is independent of the normal-state
        /// path, so leaving it null does not fall back to that one here.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Imagen de la carpeta del Árbol en estado expandido."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppTreeImageFolderExpanded
        {
            get { return appTreeImageFolderExpanded; }
            set { appTreeImageFolderExpanded = value; }
        }

        /// <summary>
        /// Path for the folder image in the selected state; the getter returns the field as is.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Imagen de la carpeta del Árbol en estado seleccionado."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppTreeImageFolderSelected
        {
            get { return appTreeImageFolderSelected ; }
            set { appTreeImageFolderSelected = value; }
        }

        /// <summary>
        /// Path for the folder image under the mouse, edited with the same file-name editor as the
        /// other three folder states.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Imagen de la carpeta del Árbol en estado MouseOver."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppTreeImageFolderHover
        {
            get { return appTreeImageFolderHover; }
            set { appTreeImageFolderHover = value; }
        }

        /// <summary>
        /// Path for the album item image, stored as a plain string like the folder images.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Imagen de un Album en el árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppTreeImageAlbum
        {
            get { return appTreeImageAlbum; }
            set { appTreeImageAlbum = value; }
        }

        /// <summary>
        /// Path for the item image named Composer. The property and field both use that name, and
        /// the value is stored as given.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Imagen de un Composition en el árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppTreeImageComposer
        {
            get { return appTreeImageComposer; }
            set { appTreeImageComposer = value; }
        }

        /// <summary>
        /// Path for the gift item image, the third of the three item-kind images.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Imagen de un Regalo en el árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppTreeImageGift
        {
            get { return appTreeImageGift; }
            set { appTreeImageGift = value; }
        }

        /// <summary>
        /// Has no Editor attribute, so the grid uses Size's own converter. For example, typing "16,
        /// 16" gives width 16 and height 16. Until set, the value reads 0, 0.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Tamaño de las imágenes(iconos) del arbol."),
        Browsable(true),
        Bindable(true)]
        public System.Drawing.Size AppTreeImageSize
        {
            get { return appTreeImageSize; }
            set { appTreeImageSize = value; }
        }

        /// <summary>
        /// Colour of the tree's node connectors, edited through SerializeColorEditor.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color del connector de los elementos del árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeNodeConnectorSerializableColor
        {
            get { return appTreeNodeConnectorColor; }
            set { appTreeNodeConnectorColor = value; }
        }

        /// <summary>
        /// Connector style as an Infragistics NodeConnectorStyle value. It is stored apart from
        /// AppTreeShowLines, and this class never makes the two agree.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Estilo del connector de los elementos del árbol."),
        Browsable(true),
        Bindable(true)]
        public NodeConnectorStyle AppTreeNodeConnectorStyle
        {
            get { return appTreeNodeConnectorStyle; }
            set { appTreeNodeConnectorStyle = value; }
        }

        /// <summary>
        /// Bool switch for the connector lines, starting false. It is independent of the connector
        /// colour and style above.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Mostrar las lineas connectoras de los elementos del árbol?."),
        Browsable(true),
        Bindable(true)]
        public bool AppTreeShowLines
        {
            get { return appTreeShowLines; }
            set { appTreeShowLines = value; }
        }

        /// <summary>
        /// Infragistics ShowExpansionIndicator value, stored without translation.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Mostrar los indicadores de Expansión de los elementos del árbol?."),
        Browsable(true),
        Bindable(true)]
        public ShowExpansionIndicator AppTreeShowExpansionIndicator
        {
            get { return appTreeShowExpansionIndicator; }
            set { appTreeShowExpansionIndicator = value; }
        }

        /// <summary>
        /// Infragistics SelectType value for how tree items are selected, stored without
        /// translation.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Tipo de Selección de los elementos del árbol, Simple o Multiple(Extendida)."),
        Browsable(true),
        Bindable(true)]
        public SelectType AppTreeSelectionType
        {
            get { return appTreeSelectionType; }
            set { appTreeSelectionType = value; }
        }

        /// <summary>
        /// Infragistics NodeStyle value for the kind of node shown, stored without translation.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Tipo de Nodos de los elementos del árbol, normales, con checkBox, etc..."),
        Browsable(true),
        Bindable(true)]
        public NodeStyle AppTreeNodeStyle
        {
            get { return appTreeNodeStyle; }
            set { appTreeNodeStyle = value; }
        }

        /// <summary>
        /// Single font object for tree items. No separate font exists per node state; only the
        /// colours below vary by state.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Fuente de los elementos del Árbol"),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableFont AppTreeNodesSerializableFont
        {
            get { return appTreeNodesSerializableFont; }
            set { appTreeNodesSerializableFont = value; }
        }

        /// <summary>
        /// Foreground half of the normal-state colour pair. Its back colour is the next property,
        /// and the two are set separately.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color del texto de un elemento de un Árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeNormalNodeForeSerializableColor
        {
            get { return appTreeNormalNodeForeColor; }
            set { appTreeNormalNodeForeColor = value; }
        }

        /// <summary>
        /// Background half of the normal-state pair, edited through SerializeColorEditor.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color de fondo de la letra del texto de un elemento de un Árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeNormalNodeBackSerializableColor
        {
            get { return appTreeNormalNodeBackColor; }
            set { appTreeNormalNodeBackColor = value; }
        }

        /// <summary>
        /// Foreground colour for an expanded node. Like every state colour here, it stays null
        /// until assigned.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color de texto de un elemento expandido de un Árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeExpandedNodeForeSerializableColor
        {
            get { return appTreeExpandedNodeForeColor; }
            set { appTreeExpandedNodeForeColor = value; }
        }

        /// <summary>
        /// Background colour for an expanded node, the partner of the property above.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color de fondo del texto de un elemento expandido de un Árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeExpandedNodeBackSerializableColor
        {
            get { return appTreeExpandedNodeBackColor; }
            set { appTreeExpandedNodeBackColor = value; }
        }

        /// <summary>
        /// Foreground colour for a selected node, stored in appTreeSelectedNodeForeColor.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color del texto de un elemento seleccionado de un Árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeSelectedNodeForeSerializableColor
        {
            get { return appTreeSelectedNodeForeColor; }
            set { appTreeSelectedNodeForeColor = value; }
        }

        /// <summary>
        /// Background colour for a selected node, stored in appTreeSelectedNodeBackColor.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color de fondo del texto de un elemento seleccionado de un Árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeSelectedNodeBackSerializableColor
        {
            get { return appTreeSelectedNodeBackColor; }
            set { appTreeSelectedNodeBackColor = value; }
        }

        /// <summary>
        /// Foreground colour while the mouse is over a node; the hover pair is the last of the four
        /// state pairs.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color del texto de un elemento en MouseOver de un Árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeHoverNodeForeSerializableColor
        {
            get { return appTreeHoverNodeForeColor; }
            set { appTreeHoverNodeForeColor = value; }
        }

        /// <summary>
        /// Background colour while the mouse is over a node.
        /// </summary>
        [Category("Panel Arbol"),
        Description("Color de fondo del texto de un elemento en MouseOver de un Árbol."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTreeHoverNodeBackSerializableColor
        {
            get { return appTreeHoverNodeBackColor; }
            set { appTreeHoverNodeBackColor = value; }
        }

        /// <summary>
        /// Opens the group of template-info settings under one shared category, starting with the
        /// background colour.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Color de fondo del control."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTemplatePanelBackgroundSerializableColor
        {
            get { return appTemplatePanelBackgroundColor; }
            set { appTemplatePanelBackgroundColor = value; }
        }

        /// <summary>
        /// Outline colour of the template control, paired with the float width below. Neither value
        /// checks the other.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Color de linea del control."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTemplatePanelLineSerializableColor
        {
            get { return appTemplatePanelLineColor; }
            set { appTemplatePanelLineColor = value; }
        }

        /// <summary>
        /// Float outline width of the template control, with no bounds, like the tree square's
        /// width.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Grosor de linea del control."),
        Browsable(true),
        Bindable(true)]
        public float AppTemplatePanelLineWidth
        {
            get { return appTemplatePanelLineWidth; }
            set { appTemplatePanelLineWidth = value; }
        }

        /// <summary>
        /// Title text colour of the template control. It is set apart from the content colour
        /// further down.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Color del texto título del control."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTemplatePanelTitleSerializableColor
        {
            get { return appTemplatePanelTitleColor; }
            set { appTemplatePanelTitleColor = value; }
        }

        /// <summary>
        /// Title font, a SerializableFont edited through SerializeFontEditor.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Fuente del texto título del control."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableFont AppTemplatePanelTitleSerializableFont
        {
            get { return appTemplatePanelTitleSerializableFont; }
            set { appTemplatePanelTitleSerializableFont = value; }
        }

        /// <summary>
        /// Content text colour, edited and stored like the title colour.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Color del texto contenido del control."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor AppTemplatePanelContentSerializableColor
        {
            get { return appTemplatePanelContentColor; }
            set { appTemplatePanelContentColor = value; }
        }

        /// <summary>
        /// Content font, kept in its own field separate from the title font.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Fuente del texto contenido del control."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeFontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableFont AppTemplatePanelContentSerializableFont
        {
            get { return appTemplatePanelContentSerializableFont; }
            set { appTemplatePanelContentSerializableFont = value; }
        }

        /// <summary>
        /// Left text offset as a signed int. It is unrelated to the right offset, so for example
        /// Left 10 and Right 10 are two separate stored values.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Separación izquierda del texto."),
        Browsable(true),
        Bindable(true)]
        public int AppTemplatePanelStringsRectOffsetLeft
        {
            get { return appTemplatePanelStringsRectOffsetLeft; }
            set { appTemplatePanelStringsRectOffsetLeft = value; }
        }

        /// <summary>
        /// Right text offset; any int is kept, including negative ones.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Separación derecha del texto."),
        Browsable(true),
        Bindable(true)]
        public int AppTemplatePanelStringsRectOffsetRight
        {
            get { return appTemplatePanelStringsRectOffsetRight; }
            set { appTemplatePanelStringsRectOffsetRight = value; }
        }

        /// <summary>
        /// Top text offset, stored with no check against the bottom offset.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Separación superior del texto."),
        Browsable(true),
        Bindable(true)]
        public int AppTemplatePanelStringsRectOffsetTop
        {
            get { return appTemplatePanelStringsRectOffsetTop; }
            set { appTemplatePanelStringsRectOffsetTop = value; }
        }

        /// <summary>
        /// Bottom text offset, the last of the four independent offsets.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Separación inferior del texto."),
        Browsable(true),
        Bindable(true)]
        public int AppTemplatePanelStringsRectOffsetBottom
        {
            get { return appTemplatePanelStringsRectOffsetBottom; }
            set { appTemplatePanelStringsRectOffsetBottom = value; }
        }

        /// <summary>
        /// Horizontal text alignment for the template control, a StringAlignment starting at Near.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Alineación horizontal del texto."),
        Browsable(true),
        Bindable(true)]
        public StringAlignment AppTemplatePanelHorizontalTextAlign
        {
            get { return appTemplatePanelHorizontalTextAlign; }
            set { appTemplatePanelHorizontalTextAlign = value; }
        }

        /// <summary>
        /// Vertical text alignment, the counterpart of the horizontal value and stored separately
        /// from it.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Alineación vertical del texto."),
        Browsable(true),
        Bindable(true)]
        public StringAlignment AppTemplatePanelVerticalTextAlign
        {
            get { return appTemplatePanelVerticalTextAlign; }
            set { appTemplatePanelVerticalTextAlign = value; }
        }

        /// <summary>
        /// Background texture path for the panel holding the template control. The attributes are
        /// the same as the other paths, with Browsable sharing the Description line.
        /// </summary>
        [Category("Control para mostrar Info de la Plantilla"),
        Description("Textura de fondo del panel que contiene el control para mostar info de la plantilla."), Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBackTemplateTexture
        {
            get { return appBackTemplateTexture; }
            set { appBackTemplateTexture = value; }
        }

        /// <summary>
        /// Button-bar texture path, grouped with the two button switches at the top of the class.
        /// </summary>
        [Category("Barra Botones"),
        Description("Textura de fondo de la barra de botones."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppButtonPanelTexture
        {
            get { return appButtonPanelTexture; }
            set { appButtonPanelTexture = value; }
        }

        /// <summary>
        /// Image path for the right side of the top bar, stored as given.
        /// </summary>
        [Category("Barra Superior"),
        Description("Imagen que aparece a la derecha de la barra superior."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppTopPanelRightImage
        {
            get { return appTopPanelRightImage; }
            set { appTopPanelRightImage = value; }
        }

        /// <summary>
        /// Image or logo path for the left side of the bottom bar, stored as given.
        /// </summary>
        [Category("Barra Inferior"),
        Description("Imagen o logo que aparece a la izquierda de la barra inferior."),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string AppBottomPanelLogo
        {
            get { return appBottomPanelLogo; }
            set { appBottomPanelLogo = value; }
        }

        /// <summary>
        /// Form background colour. It uses the same colour editor as the others but carries no
        /// category or description text.
        /// </summary>
        [Category(""),
        Description(""),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public SerializableColor FormBackSerializableColor
        {
            get { return formBackSerializableColor; }
            set { formBackSerializableColor = value; }
        }

        /// <summary>
        /// Form background image path, edited with the relative file-name editor.
        /// </summary>
        [Category(""),
        Description(""),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string FormBackgroundImage
        {
            get { return formBackgroundImage; }
            set { formBackgroundImage = value; }
        }

        /// <summary>
        /// Image path for the info panel, with the same empty category and description as the form
        /// settings.
        /// </summary>
        [Category(""),
        Description(""),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PanelInfoImages
        {
            get { return panelInfoImages; }
            set { panelInfoImages = value; }
        }

        /// <summary>
        /// Image path for the browse-products panel, kept in its own field and stored as given.
        /// </summary>
        [Category(""),
        Description(""),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PanelBrowseProductsImages
        {
            get { return panelBrowseProductsImages; }
            set { panelBrowseProductsImages = value; }
        }

        /// <summary>
        /// Image path for the product-preview panel, stored as given.
        /// </summary>
        [Category(""),
        Description(""),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PanelProductPreviewImages
        {
            get { return panelProductPreviewImages; }
            set { panelProductPreviewImages = value; }
        }

        /// <summary>
        /// Image path for the product-description panel, the last of the four panel image strings.
        /// </summary>
        [Category(""),
        Description(""),
        Browsable(true),
        Bindable(true),
        Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PanelProductDescriptionImages
        {
            get { return panelProductDescriptionImages; }
            set { panelProductDescriptionImages = value; }
        }

        /// <summary>
        /// DefaultValue("128, 216") is parsed through Size's converter to width 128 and height 216.
        /// It only tells the grid and designer serialization which value counts as default; it does
        /// not assign the field. A new instance therefore reads 0, 0 and differs from that default.
        /// The property is named ImaxIcoNodeSizeNormal but stores into imaxIcoNodeSize.
        /// </summary>
        [Category("Appearance"),
        Description("Tamaño Normal de los iconos de producto"),
        Browsable(true),
        Bindable(true),
        DefaultValue(typeof(System.Drawing.Size), "128, 216")]
        public Size ImaxIcoNodeSizeNormal
        {
            get { return imaxIcoNodeSize; }
            set { imaxIcoNodeSize = value; }
        }

        /// <summary>
        /// Declares the same 128, 216 default as the normal size, so only assigned values tell the
        /// two sizes apart. The field also starts at 0, 0, and no check makes this size larger than
        /// the normal one.
        /// </summary>
        [Category("Appearance"),
        Description("Tamaño Grande de los iconos de producto"),
        Browsable(true),
        Bindable(true),
        DefaultValue(typeof(System.Drawing.Size), "128, 216")]
        public Size ImaxIcoNodeSizeBig
        {
            get { return imaxIcoNodeSizeBig; }
            set { imaxIcoNodeSizeBig = value; }
        }
    }
}
