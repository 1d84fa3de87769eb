/*
 * Holds the display texts for the product selection screens: one class for the older browse and
 * preview controls and one for the newer ones. Each constructor fills some fields with Spanish
 * defaults and leaves the rest null until a caller assigns them.
 */
namespace fenvavik.iDesk
{
	/// <summary>
	/// LocalizationParams class is used to set (internationalize) texts in controlers as BrowseProducts and ImageProduct 
	/// </summary>
	public class iDeskSelectProductLocalization
	{		
		public string LocaleInfoPanelTitle;			//Title of infomation panel on the right of the screen
		public string LocaleInfoPanelContent;		//Content of infomation panel on the right of the screen
		public string LocaleButtonRight1;			//Circular button on the left labeled "Clear collection"
		public string LocaleButtonRight2;			//Circular button on the left labeled "Add selected products"		
		public string LocaleFenvavikRights;			//Rights text
		
		public string LocaleDirectoryTree;			//Title of Directoy tree box
		public string LocaleCatalogo;				//"Catalogue" directory
		public string LocaleAlbumes;				//"Albums" directory
		public string LocaleCompositions;			//"Background" directory
		public string LocaleGifts;					//"My gifts" directory

		public string LocaleTextPendingDownload;	//Message of product unavailable or pending of download
		public string LocaleTextUnavailableTemplate;//Message of product unavailable or template not assigned
		public string LocaleProductPreview;			//Title of the box showing the product prewiew				

	

		/// <summary>
		/// Sets defaults only for the directory names, the two unavailable-product messages and the
		/// preview title; the info panel, button, rights and tree title fields stay null unless
		/// assigned.
		/// </summary>
		public iDeskSelectProductLocalization()
		{
			LocaleCatalogo				= "Catálogo de productos";
			LocaleAlbumes				= "Álbumes";
			LocaleCompositions			= "Fondos y Calendarios";
			LocaleGifts					= "Regalos";
			LocaleTextPendingDownload	= "Producto pendiente de descarga. No disponible sin conexión a internet.";
			// This default is in English while the neighbouring defaults are Spanish, so it shows
			// as English unless a caller replaces it.
			LocaleTextUnavailableTemplate = "Template not available";
			LocaleProductPreview		= "Previsualización del producto";
		}
	}
	/// <summary>
	/// LocalizationParamsNew class is used to set (internationalize) texts in controlers as BrowseProductsNew and ImageProductNew 
	/// </summary>
	public class iDeskSelectProductLocalizationNew
	{		
		public string LocaleButtonRight1;			//Circular button on the left labeled "Clear collection"
		public string LocaleButtonRight2;			//Circular button on the left labeled "Add selected products"		
		public string LocaleDirectoryTree;			//Title of Directory tree box
		public string LocaleCatalogo;				//"Catalogue" directory
		public string LocaleAlbumes;				//"Albums" directory
		public string LocaleCompositions;			//"Background" directory
		public string LocaleGifts;					//"My gifts" directory
		public string LocaleTextPendingDownload;	//Message of product unavailable or pending of download
		public string LocaleTextUnavailableTemplate;//Message of product unavailable or template not assigned
		public string LocaleProductPreview;			//Title of the box showing the product prewiew				
		public string LocaleCollectionUpdate;		// update collections



		/// <summary>
		/// Fills the same defaults as the older class plus the catalogue-update text; the two
		/// button fields and the tree title stay null unless assigned.
		/// </summary>
		public iDeskSelectProductLocalizationNew()
		{
			LocaleCatalogo				= "Catálogo de productos";
			LocaleAlbumes				= "Álbumes";
			LocaleCompositions			= "Fondos y Calendarios";
			LocaleGifts					= "Regalos";
			LocaleTextPendingDownload	= "Producto pendiente de descarga. No disponible sin conexión a internet.";
			LocaleTextUnavailableTemplate = "Template not available";
			LocaleProductPreview		= "Previsualización del producto";
			// The only default that the older class has no field for.
			LocaleCollectionUpdate		= "Actualizando catálogo de productos";
		}
	}

}
