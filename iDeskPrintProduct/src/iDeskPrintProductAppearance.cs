/*
 * Holds the configurable look of a print-product screen: file paths for images and textures of the
 * top, button and bottom panels and the form, plus colours and fonts for several text areas. Each
 * value sits in a private field behind a plain get/set property with no validation or change
 * notification, so whatever is assigned, null included, comes back unchanged. The attributes on
 * each property drive a design-time property grid. Description and Category label and group the
 * property, and the Editor attribute picks RelativeFileNameEditor for path strings,
 * SerializeColorEditor for colours and SerializeFontEditor for fonts.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using fenvavik.ViewInterfaces;
using fenvavik.utils;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Implements IAppearanceBase. There is no constructor logic, so a new instance starts with the
	/// field initialisers below and changes only through the property setters.
	/// </summary>
	public class iDeskPrintProductAppearance : IAppearanceBase
	{
		#region campos privados

		// panel superior
		private string appTopPanelRightImage = string.Empty;
		private string appTopPanelTexture = string.Empty;
		private string appTopPanelLeftImage = string.Empty;

		// panel de botones
		private string appButtonPanelTexture = string.Empty;

		// panel inferior
		private string appBottomPanelLogo = string.Empty;
		private string appBottomPanelTexture = string.Empty;
		/// <summary>
		/// Each font field defaults to Arial at size 8 inside a SerializableFont, and each wrapper
		/// is created per instance, so two appearance objects never share these defaults.
		/// </summary>
		private SerializableFont appFenvavikRightsFont = new SerializableFont( new Font( "Arial", 8 ) );
		private SerializableColor appFenvavikRightsTextColor = new SerializableColor( Color.White );

		private string formBackgroundImage = string.Empty;
		/// <summary>
		/// Opaque RGB 255, 128, 32; this is the only colour default in the class that is not white.
		/// </summary>
		private SerializableColor formBackSerializableColor = new SerializableColor(Color.FromArgb(255, 128, 32));

		private SerializableColor userInfoTextColor = new SerializableColor(Color.White);
		private SerializableFont userInfoFont = new SerializableFont(new Font("Arial", 8));

		private SerializableColor panelOptionsTextColor = new SerializableColor(Color.White);
		private SerializableFont panelOptionsFont = new SerializableFont(new Font("Arial", 8));

		private SerializableColor panelProductsTextColor = new SerializableColor(Color.White);
		private SerializableFont panelProductsFont = new SerializableFont(new Font("Arial", 8));

		/// <summary>
		/// Unlike the other path fields, these four have no initialiser, so their properties return
		/// null until something assigns them.
		/// </summary>
		private string panelInfoImages;
		private string panelPaperSizeImages;
		private string panelPaperTypeImages;
		private string panelPaperMarginImages;

		#endregion

		#region Categoria Panel 1

		/// <summary>
		/// Properties edited with RelativeFileNameEditor store the path only as text; nothing in
		/// this class checks that the file exists or loads it.
		/// </summary>
		[Description( "Imagen derecha del panel superior" ),
		Category( "Panel Superior" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string AppTopPanelRightImage
		{
			get { return appTopPanelRightImage; }
			set { appTopPanelRightImage = value; }
		}

		[Description( "Textura de fondo del panel superior" ),
		Category( "Panel Superior" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string AppTopPanelTexture
		{
			get { return appTopPanelTexture; }
			set { appTopPanelTexture = value; }
		}

		[Description( "Imagen izquierda del panel superior" ),
		Category( "Panel Superior" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string AppTopPanelLeftImage
		{
			get { return appTopPanelLeftImage; }
			set { appTopPanelLeftImage = value; }
		}

		#endregion

		#region Categoria Panel 2

		[Description( "Textura de fondo de la barra de botones" ),
		Category( "Barra Botones" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string AppButtonPanelTexture
		{
			get { return appButtonPanelTexture; }
			set { appButtonPanelTexture = value; }
		}

		#endregion

		#region Categoria Panel 3

		[Description( "Logo de la Barra Inferior" ),
		Category( "Barra Inferior" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string AppBottomPanelLogo
		{
			get { return appBottomPanelLogo; }
			set { appBottomPanelLogo = value; }
		}

		[Description( "Textura de fondo de la barra inferior" ),
		Category( "Barra Inferior" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string AppBottomPanelTexture
		{
			get { return appBottomPanelTexture; }
			set { appBottomPanelTexture = value; }
		}

		/// <summary>
		/// Colour and font properties return the stored wrapper object itself; converting it to a
		/// System.Drawing value is left to the code that reads it, for example through getColor()
		/// and getFont().
		/// </summary>
		[Description( "Color de Fenvavik Rights" ),
		Category( "Barra Inferior" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.SerializeColorEditor ), typeof( UITypeEditor ) )]
		public SerializableColor AppFenvavikRightsTextColor
		{
			get { return appFenvavikRightsTextColor; }
			set { appFenvavikRightsTextColor = value; }
		}

		[Description( "Fuente del Fenvavik Rights" ),
		Category( "Barra Botones" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.SerializeFontEditor ), typeof( UITypeEditor ) )]
		public SerializableFont AppFenvavikRightsFont
		{
			get { return appFenvavikRightsFont; }
			set { appFenvavikRightsFont = value; }
		}

		/// <summary>
		/// This image and the colour below carry an empty Description, and the two sit in different
		/// grid groups: the image with the top panel, the colour under "Panel Info1".
		/// </summary>
		[Description( "" ),
			Category( "Panel Superior" ),
			Browsable( true ),
			Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string FormBackgroundImage
		{
			get { return formBackgroundImage; }
			set { formBackgroundImage = value; }
		}

		[Description(""),
			Category("Panel Info1"),
			Browsable(true),
			Bindable(true)]
		[System.ComponentModel.Editor(typeof(fenvavik.utils.SerializeColorEditor), typeof(UITypeEditor))]
		public SerializableColor FormBackSerializableColor
		{
			get { return formBackSerializableColor; }
			set { formBackSerializableColor = value; }
		}
		#endregion

		#region not on category

		/// <summary>
		/// From here on every property has empty Description and Category strings, so the grid
		/// shows them without help text and outside the named groups used above.
		/// </summary>
		[ Description(""),
			Category(""),
			Browsable(true),
			Bindable(true)]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PanelInfoImages
		{
			get { return panelInfoImages; }
			set { panelInfoImages = value; }
		}

		[Description( "" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PanelPaperSizeImages
		{
			get { return panelPaperSizeImages; }
			set { panelPaperSizeImages = value; }
		}

		[Description("" ),
			Category( "" ),
			Browsable( true ),
			Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.RelativeFileNameEditor ), typeof( UITypeEditor ) )]
		public string PanelPaperTypeImages
		{
			get { return panelPaperTypeImages; }
			set { panelPaperTypeImages = value; }
		}
		[Description("" ),
			Category("" ),
			Browsable(true),
			Bindable(true)]
		[System.ComponentModel.Editor(typeof(fenvavik.utils.RelativeFileNameEditor), typeof(UITypeEditor))]
		public string PanelPaperMarginImages
		{
			get { return panelPaperMarginImages; }
			set { panelPaperMarginImages = value; }
		}

		/// <summary>
		/// User info, the options panel and the products panel each get a matching colour and font
		/// pair. The colours use SerializeColorEditor and the fonts use SerializeFontEditor, the
		/// same editors as the bottom-panel rights text.
		/// </summary>
		[Description( "" ),
		Category("" ),
		Browsable(true),
		Bindable(true)]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.SerializeColorEditor ), typeof( UITypeEditor ) )]
		public SerializableColor UserInfoTextColor
		{
			get { return userInfoTextColor; }
			set { userInfoTextColor = value; }
		}

		[Description( "" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.SerializeFontEditor ), typeof( UITypeEditor ) )]
		public SerializableFont UserInfoFont
		{
			get { return userInfoFont; }
			set { userInfoFont = value; }
		}

		[Description( "" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.SerializeColorEditor ), typeof( UITypeEditor ) )]
		public SerializableColor PanelOptionsTextColor
		{
			get { return panelOptionsTextColor; }
			set { panelOptionsTextColor = value; }
		}

		[Description( "" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.SerializeFontEditor ), typeof( UITypeEditor ) )]
		public SerializableFont PanelOptionsFont
		{
			get { return panelOptionsFont; }
			set { panelOptionsFont = value; }
		}

		[Description( "" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.SerializeColorEditor ), typeof( UITypeEditor ) )]
		public SerializableColor PanelProductsTextColor
		{
			get { return panelProductsTextColor; }
			set { panelProductsTextColor = value; }
		}

		[Description( "" ),
		Category( "" ),
		Browsable( true ),
		Bindable( true )]
		[System.ComponentModel.Editor( typeof( fenvavik.utils.SerializeFontEditor ), typeof( UITypeEditor ) )]
		public SerializableFont PanelProductsFont
		{
			get { return panelProductsFont; }
			set { panelProductsFont = value; }
		}

		#endregion
	} 
}
