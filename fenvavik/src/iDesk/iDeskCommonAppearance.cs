/*
 * Holds the appearance values that every second-design screen shares, as read-write properties
 * over private fields with no defaults, checks or side effects, so each value stays at its type's
 * default until a loader or caller assigns it.
 */
using fenvavik.utils;
using fenvavik.ViewInterfaces;

namespace fenvavik.iDesk
{
	/// <summary>
	/// Appearance values shared by the second design's screens (colours, fonts and image paths
	/// relative to the images folder); each screen's appearance class adds its own.
	/// </summary>
	public class iDeskCommonAppearance : IAppearanceBase
	{
		/// <summary>
		/// There is one backing field per public property below. The string fields start null, and
		/// no field is read or changed anywhere except in its own property.
		/// </summary>
		private SerializableColor appBackgroundColor;
		private string appBackgroundImage;
		private string appTopPanelTexture;
		private string appTopPanelLeftImage;
		private string appBottomPanelTexture;
		private SerializableColor horizontalLineColor;
		private string appButtonSeparatorImage;
		private SerializableFont appSectionTitleFont;
		private SerializableColor appSectionTitleTextColor;
		private SerializableFont appSectionTitleXLargeFont;
		private SerializableColor appSectionTitleXLargeTextColor;
		private SerializableFont appTextStyle1Font;
		private SerializableColor appTextStyle1Color;
		/// <summary>
		/// The two colours of the first gradient style are separate values; nothing here ties them
		/// together or requires both to be set.
		/// </summary>
		private SerializableColor appGradientStyle1_Colour1;
		private SerializableColor appGradientStyle1_Colour2;
		private SerializableFont appBtnStyle1Font;
		private SerializableColor appBtnStyle1TextColor;
		private SerializableColor appBtnStyle1TextColorOver;
		/// <summary>
		/// Each button image has a second path under the _ro name. The two are stored and set
		/// independently, so changing one leaves the other as it was.
		/// </summary>
		private string appBtnStyle1Image_NextRight;
		private string appBtnStyle1Image_NextRight_ro;
		private string appBtnStyle1Image_PreviousLeft;
		private string appBtnStyle1Image_PreviousLeft_ro;

		/// <summary>
		/// Every property only reads or writes its field: an assigned value is stored as given,
		/// without validation or conversion, and is returned unchanged.
		/// </summary>
		public SerializableColor AppBackgroundColor
		{
			get { return appBackgroundColor; }
			set { appBackgroundColor = value; }
		}

		/// <summary>
		/// Image and texture properties are plain path strings; nothing here checks that a path is
		/// relative or that the file exists.
		/// </summary>
		public string AppBackgroundImage
		{
			get { return appBackgroundImage; }
			set { appBackgroundImage = value; }
		}

		public string AppTopPanelTexture
		{
			get { return appTopPanelTexture; }
			set { appTopPanelTexture = value; }
		}

		public string AppTopPanelLeftImage
		{
			get { return appTopPanelLeftImage; }
			set { appTopPanelLeftImage = value; }
		}

		public string AppBottomPanelTexture
		{
			get { return appBottomPanelTexture; }
			set { appBottomPanelTexture = value; }
		}

		public SerializableColor HorizontalLineColor
		{
			get { return horizontalLineColor; }
			set { horizontalLineColor = value; }
		}

		public string AppButtonSeparatorImage
		{
			get { return appButtonSeparatorImage; }
			set { appButtonSeparatorImage = value; }
		}

		/// <summary>
		/// Section titles come in a normal and an XLarge variant, each pairing a font with a text
		/// colour, and the font and colour are set separately.
		/// </summary>
		public SerializableFont AppSectionTitleFont
		{
			get { return appSectionTitleFont; }
			set { appSectionTitleFont = value; }
		}

		public SerializableColor AppSectionTitleTextColor
		{
			get { return appSectionTitleTextColor; }
			set { appSectionTitleTextColor = value; }
		}

		public SerializableFont AppSectionTitleXLargeFont
		{
			get { return appSectionTitleXLargeFont; }
			set { appSectionTitleXLargeFont = value; }
		}

		public SerializableColor AppSectionTitleXLargeTextColor
		{
			get { return appSectionTitleXLargeTextColor; }
			set { appSectionTitleXLargeTextColor = value; }
		}

		public SerializableFont AppTextStyle1Font
		{
			get { return appTextStyle1Font; }
			set { appTextStyle1Font = value; }
		}

		public SerializableColor AppTextStyle1Color
		{
			get { return appTextStyle1Color; }
			set { appTextStyle1Color = value; }
		}

		public SerializableColor AppGradientStyle1_Colour1
		{
			get { return appGradientStyle1_Colour1; }
			set { appGradientStyle1_Colour1 = value; }
		}

		public SerializableColor AppGradientStyle1_Colour2
		{
			get { return appGradientStyle1_Colour2; }
			set { appGradientStyle1_Colour2 = value; }
		}

		/// <summary>
		/// The first button style is a font, a normal text colour and a second colour under the
		/// Over name, each set on its own.
		/// </summary>
		public SerializableFont AppBtnStyle1Font
		{
			get { return appBtnStyle1Font; }
			set { appBtnStyle1Font = value; }
		}

		public SerializableColor AppBtnStyle1TextColor
		{
			get { return appBtnStyle1TextColor; }
			set { appBtnStyle1TextColor = value; }
		}

		public SerializableColor AppBtnStyle1TextColorOver
		{
			get { return appBtnStyle1TextColorOver; }
			set { appBtnStyle1TextColorOver = value; }
		}

		public string AppBtnStyle1Image_NextRight
		{
			get { return appBtnStyle1Image_NextRight; }
			set { appBtnStyle1Image_NextRight = value; }
		}

		public string AppBtnStyle1Image_NextRight_ro
		{
			get { return appBtnStyle1Image_NextRight_ro; }
			set { appBtnStyle1Image_NextRight_ro = value; }
		}

		public string AppBtnStyle1Image_PreviousLeft
		{
			get { return appBtnStyle1Image_PreviousLeft; }
			set { appBtnStyle1Image_PreviousLeft = value; }
		}

		public string AppBtnStyle1Image_PreviousLeft_ro
		{
			get { return appBtnStyle1Image_PreviousLeft_ro; }
			set { appBtnStyle1Image_PreviousLeft_ro = value; }
		}
	}
}
