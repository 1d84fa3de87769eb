/*
 * Drives a product-selection screen by filling an Infragistics UltraTree in
 * iDeskSelectProductControl with folders and products (albums, compositions, gifts), applying
 * localized texts and appearance settings to that view, and reporting what the user picks. Tree
 * nodes are found by string keys built from a folder pattern and a product pattern, so a child can
 * only be attached once its parent's key is in the tree. Selecting a product node fills the
 * preview panel and records the choice in the Album, Composition or Gift property before raising
 * AfterSelectNode, while selecting a folder node toggles its expansion instead. The two right-hand
 * buttons, and a double-click on a product's text, are forwarded as the ClickButtonRight1 and
 * ClickButtonRight2 events.
 */
using System;
using System.Resources;
using System.Windows.Forms;


using System.Drawing;

using System.IO;

using fenvavik.ViewInterfaces;

using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.CommonControls;

using Infragistics.Win.UltraWinTree;

namespace fenvavik.iDesk
{
	public partial class iDeskSelectProductControler : IViewControlerBase
	{
		/*** Pattern utilizados en los nombres de las claves de los nodos ***/
		private string productPattern = @"PRODUCTO_{0}_{1}";
		/// <summary>
		/// Folder node key: the first slot is the type string chosen by the caller and the second
		/// is IdFolder, so type Catalog and folder 12 give CARPETA_Catalog_12. The product pattern
		/// above works the same way with IDProducto, and findParent depends on these exact keys.
		/// </summary>
		private string carpetaPattern = @"CARPETA_{0}_{1}";

		/// <summary>
		/// Set to true when the first product node is auto-selected during loading. Nothing ever
		/// sets it back to false, so later loads add products without selecting any.
		/// </summary>
		private bool firstSelected = false;
		/// <summary>
		/// True only while setColecciones runs; treeControl_AfterSelectNode checks it so that
		/// folder selections raised during loading don't toggle expansion or get cleared.
		/// </summary>
		private bool bLoadingTree = false;

		/// <summary>
		/// Lists kept by setAlbumList, setCompositionList and setGiftList. SetSelectedProduct uses
		/// their first element, and the remove methods check them for null or empty.
		/// </summary>
		private Album[] mAlbumList;
		private Composition[] mCompositionList;
		private Gift[] mGiftList;
		/// <summary>
		/// Current choice: treeControl_AfterSelectNode sets one of these three and clears the other
		/// two, so at most one is non-null after a product is picked.
		/// </summary>
		private Album mAlbum;
		private Composition mComposition;
		private Gift mGift;
		/// <summary>
		/// Work type of the current choice. It is written directly by the selection handler, or
		/// through the EnumWorkTypes property, whose setter also moves the tree selection.
		/// </summary>
		private enumWorkTypes mEnumWorkTypes;
        /// <summary>
        /// Key of the level-1 ancestor of the last selected product, written by
        /// SetSelectedColletionRoot.
        /// </summary>
        private string strSelectedCollectionNodeKey = string.Empty;

		private iDeskSelectProductControl view;

		/// <summary>
		/// Icons for product nodes. They are loaded in the Appearance setter and applied in
		/// setColecciones, and are null when a file is missing or unreadable.
		/// </summary>
		private Bitmap AlbumImage;
		private Bitmap CompositionImage;
		private Bitmap GiftImage;

		private iDeskSelectProductLocalization locales;
		/// <summary>
		/// The setter pushes every text into the view between SuspendLayout and ResumeLayout(true),
		/// so layout runs once; the view must already exist. The catalog root only exists after
		/// setColecciones, so its caption is renamed only when that node is found.
		/// </summary>
		public iDeskSelectProductLocalization Locales
		{
			get
			{
				return locales;
			}
			set
			{
				locales = value;

				view.SuspendLayout();
					view.LocaleButtonRight1 = locales.LocaleButtonRight1;
					view.LocaleButtonRight2 = locales.LocaleButtonRight2;
					view.LocaleDirectoryTree = locales.LocaleDirectoryTree;
					view.LocaleFenvavikRights = locales.LocaleFenvavikRights;
					view.LocaleInfoPanelContent = locales.LocaleInfoPanelContent;
					view.LocaleInfoPanelTitle = locales.LocaleInfoPanelTitle;
					view.AvailableProductText = locales.LocaleTextPendingDownload;
					view.productInfo.Title = locales.LocaleProductPreview;
					if (view.treeControl.tree.GetNodeByKey("MainCatalog") != null)
					{
						view.treeControl.tree.GetNodeByKey("MainCatalog").Text = locales.LocaleCatalogo;
					}
				view.ResumeLayout(true);
			}
		}

		private iDeskSelectProductAppearance appearance;
		/// <summary>
		/// The setter casts the value to iDeskSelectProductAppearance, so any other IAppearanceBase
		/// implementation throws InvalidCastException. Images resolve against imagesBasePath, so
		/// ImagesBasePath must be set first. An image that cannot be loaded becomes null rather
		/// than an error.
		/// </summary>
		public IAppearanceBase Appearance
		{
			get
			{
				return appearance;
			}
			set
			{
				appearance = (iDeskSelectProductAppearance)value;

				view.SuspendLayout();
					view.BackColor = appearance.FormBackSerializableColor.getColor();
					view.pnlMain.BackgroundImage = TryLoadBitmap(appearance.FormBackgroundImage);
					view.AppTopPanelLeftImage = TryLoadBitmap(appearance.AppTopPanelLeftImage);
					view.AppTopPanelRightImage = TryLoadBitmap(appearance.AppTopPanelRightImage);
					view.AppTopPanelTexture = TryLoadBitmap(appearance.AppTopPanelTexture);
					view.AppBottomPanelLogo = TryLoadBitmap(appearance.AppBottomPanelLogo);
					view.AppBottomPanelTexture = TryLoadBitmap(appearance.AppBottomPanelTexture);
					view.AppButtonPanelTexture = TryLoadBitmap(appearance.AppButtonPanelTexture);
					view.AppFenvavikRightsFont = appearance.AppFenvavikRightsSerializableFont.getFont();
					view.AppFenvavikRightsTextColor = appearance.AppFenvavikRightsTextSerializableColor.getColor();
					view.AppButtonRight1Font = appearance.AppButtonRight1SerializableFont.getFont();
					view.AppButtonRight1TextColor = appearance.AppButtonRight1TextSerializableColor.getColor();
					view.AppButtonRight2Font = appearance.AppButtonRight2SerializableFont.getFont();
					view.AppButtonRight2TextColor = appearance.AppButtonRight2TextSerializableColor.getColor();
					// Path.Combine throws ArgumentNullException when the base path or a panel
					// image name is null. The empty catch then skips the remaining panel
					// assignments in this block, but the rest of the setter still runs.
					try		// Para que no salte un error si las imagenes son nulas
					{
						view.PanelInfoImages = Path.Combine(imagesBasePath, appearance.PanelInfoImages);
						view.PanelBrowseProductsImages = Path.Combine(imagesBasePath, appearance.PanelBrowseProductsImages);
						view.PanelProductPreviewImages = Path.Combine(imagesBasePath, appearance.PanelProductPreviewImages);
						view.PanelProductDescriptionImages = Path.Combine(imagesBasePath, appearance.PanelProductDescriptionImages);
					}
					catch{}
					view.AppTreeBackSquareBackgroundColor = appearance.AppTreeBackSquareBackgroundSerializableColor.getColor();
					view.AppTreeBackSquareLineColor = appearance.AppTreeBackSquareLineSerializableColor.getColor();
					view.AppTreeBackSquareLineWidth = appearance.AppTreeBackSquareLineWidth;
					view.AppTreeImageSize = appearance.AppTreeImageSize;
					view.AppTreeNormalNodeImageIndex = TryLoadBitmap(appearance.AppTreeImageFolderNormal);
					view.AppTreeExpandedNodeImageIndex = TryLoadBitmap(appearance.AppTreeImageFolderExpanded);
					view.AppTreeHoverNodeImageIndex = TryLoadBitmap(appearance.AppTreeImageFolderHover);
					view.AppTreeSelectedNodeImageIndex = TryLoadBitmap(appearance.AppTreeImageFolderSelected);

					// Kept in fields rather than view properties because setColecciones assigns
					// them to each product node's normal, selected, expanded and hot-tracking
					// appearance.
					AlbumImage = TryLoadBitmap(appearance.AppTreeImageAlbum);
					CompositionImage = TryLoadBitmap(appearance.AppTreeImageComposer);
					GiftImage = TryLoadBitmap(appearance.AppTreeImageGift);

					view.AppTreeNormalNodeBackColor = appearance.AppTreeNormalNodeBackSerializableColor.getColor();
					view.AppTreeNormalNodeForeColor = appearance.AppTreeNormalNodeForeSerializableColor.getColor();
					view.AppTreeExpandedNodeBackColor = appearance.AppTreeExpandedNodeBackSerializableColor.getColor();
					view.AppTreeExpandedNodeForeColor = appearance.AppTreeExpandedNodeForeSerializableColor.getColor();
					view.AppTreeHoverNodeBackColor = appearance.AppTreeHoverNodeBackSerializableColor.getColor();
					view.AppTreeHoverNodeForeColor = appearance.AppTreeHoverNodeForeSerializableColor.getColor();
					view.AppTreeSelectedNodeBackColor = appearance.AppTreeSelectedNodeBackSerializableColor.getColor();
					view.AppTreeSelectedNodeForeColor = appearance.AppTreeSelectedNodeForeSerializableColor.getColor();

					view.AppTreeNodeConnectorColor = appearance.AppTreeNodeConnectorSerializableColor.getColor();
					view.AppTreeNodeConnectorStyle = appearance.AppTreeNodeConnectorStyle;
					view.AppTreeNodesFont = appearance.AppTreeNodesSerializableFont.getFont();
					view.AppTreeNodeStyle = appearance.AppTreeNodeStyle;
					view.AppTreeSelectionType = appearance.AppTreeSelectionType;
					view.AppTreeShowExpansionIndicator = appearance.AppTreeShowExpansionIndicator;
					view.AppTreeShowLines = appearance.AppTreeShowLines;
					view.AppTreeTitleAlignment = appearance.AppTreeTitleAlignment;
					view.AppTreeTitleColor = appearance.AppTreeTitleSerializableColor.getColor();
					view.AppTreeTitleFont = appearance.AppTreeTitleSerializableFont.getFont();
					view.AppTreeTitleTabBackgroundColor = appearance.AppTreeTitleTabBackgroundSerializableColor.getColor();
					view.AppShowButton1Right = appearance.AppShowButtonRight1;
					view.AppShowButton2Right = appearance.AppShowButtonRight2;
					// Button 1 gets the accept style and button 2 the cancel style, both loaded
					// from imagesBasePath.
					view.ButtonRight1.LoadStyle(imagesBasePath, IDeskButtonStyle.Acceptbutton);
					view.ButtonRight2.LoadStyle(imagesBasePath, IDeskButtonStyle.Cancelbutton);
				view.ResumeLayout(true);
			}
		}

		private string imagesBasePath;
		public string ImagesBasePath
		{
			get
			{
				return imagesBasePath;
			}
			set
			{
				imagesBasePath = value;
			}
		}
		/// <summary>
		/// Resolves the path against imagesBasePath when both are non-null, and otherwise uses the
		/// path as given. Returns null when the file doesn't exist (File.Exists is false for null)
		/// or when the Bitmap constructor throws, for example on a file that isn't an image. Each
		/// call creates a new Bitmap.
		/// </summary>
		internal Bitmap TryLoadBitmap(string path)
		{
			string realPath = path;

			if(imagesBasePath != null && path != null)
			{
				realPath = Path.Combine(imagesBasePath, path);
			}
			if(File.Exists(realPath))
			{
				try
				{
					Bitmap rBitmap = new Bitmap(realPath);
					return rBitmap;
				}
				catch
				{
				}
			}
			return null;
		}

		/// <summary>
		/// Maps to right-hand button 2, which is styled as cancel; EnableContinue below maps to
		/// button 1, which is styled as accept.
		/// </summary>
		public bool EnableGoBack
		{
			get
			{
				return this.view.ButtonRight2.Enabled;
			}
			set
			{
				this.view.ButtonRight2.Enabled = value;
			}
		}

		public bool EnableContinue
		{
			get
			{
				return this.view.ButtonRight1.Enabled;
			}
			set
			{
				this.view.ButtonRight1.Enabled = value;
			}
		}

		/// <summary>
		/// Enables or disables the whole tree control, which blocks any new selection.
		/// </summary>
		public bool EnableSelect
		{
			get
			{
				return this.view.treeControl.Enabled;
			}
			set
			{
				this.view.treeControl.Enabled = value;
			}
		}

		public Album Album
		{
			get
			{
				return mAlbum;
			}
		}

		public Composition Composition
		{
			get
			{
				return mComposition;
			}
		}

		public Gift Gift
		{
			get
			{
				return mGift;
			}
		}

		/// <summary>
		/// Setting this moves the tree selection to the first product of the matching stored list
		/// through SetSelectedProduct. The selection handler writes the field directly so that it
		/// doesn't trigger this.
		/// </summary>
		public enumWorkTypes EnumWorkTypes
		{
			get
			{
				return mEnumWorkTypes;
			}
			set
			{
				mEnumWorkTypes = value;
				SetSelectedProduct();
			}
		}
		
		public ContainerControl Control
		{
			get
			{
				return view;
			}
		}

		public iDeskSelectProductControl View
		{
			get
			{
				return view;
			}
		}

		/// <summary>
		/// Stored inverted: setting true sets view.AvailableProduct to false, and reading returns
		/// its negation.
		/// </summary>
		public bool VisibleDownloadTemplateMessage
		{
			get
			{
				return !view.AvailableProduct;
			}
			set
			{
				view.AvailableProduct = !value;
			}
		}

        public string SelectedCollectionNodeKey
        {
            get { return strSelectedCollectionNodeKey; }
            set { strSelectedCollectionNodeKey = value; }
        }

		/// <summary>
		/// Order matters here. The view is built first because the Locales and Appearance setters
		/// write into it, and ImagesBasePath is assigned before Appearance because image loading
		/// combines paths with it. The three fixed roots are added last, under the keys that
		/// setFolder, the set*List methods and the remove methods look up.
		/// </summary>
		public iDeskSelectProductControler(string imagesBasePath, iDeskSelectProductLocalization locales, iDeskSelectProductAppearance config)
		{
			view = new iDeskSelectProductControl();

			view.OnButtonRight1Click = new EventHandler(view_ButtonRight1Click);
			view.OnButtonRight2Click = new EventHandler(view_ButtonRight2Click);
			view.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			view.treeControl.AfterDoubleClick += new AfterNodeSelectEventHandler(treeControl_AfterDoubleClick);
			view.SortNodes(SortType.None);

			this.ImagesBasePath = imagesBasePath;
			this.Locales = locales;
			this.Appearance = config;

			view.treeControl.tree.Nodes.Add("MainAlbum", locales.LocaleAlbumes);
			view.treeControl.tree.Nodes.Add("MainComposition", locales.LocaleCompositions);
			view.treeControl.tree.Nodes.Add("MainGift", locales.LocaleGifts);
		}

		/// <summary>
		/// Clears the album root's children and keeps the array for SetSelectedProduct and
		/// removeAlbumNode. It then passes the folders to setFolder and the albums to setProduct
		/// under the ALBUM type. Fails with an exception once the MainAlbum root has been removed.
		/// </summary>
		public void setAlbumList(FolderStruct[] carpetasAlbums, Album[] albums)
		{
			view.treeControl.tree.Nodes["MainAlbum"].Nodes.Clear();
			mAlbumList = albums;
			setFolder(carpetasAlbums, enumFolderStruct.ALBUM);
			setProduct(albums, enumFolderStruct.ALBUM);
		}

		/// <summary>
		/// Removes the album root only when no albums were stored, so it is meaningful only after
		/// setAlbumList. Once it is removed, neither setAlbumList nor this method can index the
		/// root again.
		/// </summary>
		public void removeAlbumNode()
		{
			if (this.mAlbumList == null || mAlbumList.Length == 0)
			{
				view.treeControl.tree.Nodes["MainAlbum"].Remove();
			}
		}

		public void ExpandAll()
		{
			this.view.treeControl.tree.ExpandAll();
		}

		/// <summary>
		/// Returns the tree's node with the given key, or null if none has it. SetSelectedProduct
		/// also uses it for product keys, not only for parents.
		/// </summary>
		internal UltraTreeNode findParent(string idparent)
		{
			UltraTreeNode utParent = null;

			utParent = view.treeControl.tree.GetNodeByKey(idparent);
			return utParent;
		}

		/// <summary>
		/// Este método carga todas las carpetas que se utilizan para estructurar los productos en el árbol de navegación
		/// </summary>
		/// <param name="carpetas">La arquitectura de carpetas como la devuelve el método de la API correspondiente</param>
		/// <param name="tipoProducto">El tipo de producto (Album, Compositor o Regalo), utilizado en la clave del nodo y la estructura</param>
		/// <returns>True si se ha insertado algún contenido, false de otro modo</returns>
		internal bool setFolder(FolderStruct [] carpetas, enumFolderStruct tipoProducto)
		{
			bool loAdded = false;
			string strSubcadena = "";
			string strCarpeta = "";
			UltraTreeNode utParent = null;

			// Maps the type to its root key and to the type string embedded in folder keys; for
			// example, COMPOSITION gives the root MainComposition and keys like
			// CARPETA_Composition_7.
			switch (tipoProducto)
			{
				case enumFolderStruct.ALBUM:
					strSubcadena = "MainAlbum";
					strCarpeta = "Album";
					break;
				case enumFolderStruct.COMPOSITION:
					strSubcadena = "MainComposition";
					strCarpeta = "Composition";
					break;
				case enumFolderStruct.GIFT:
					strSubcadena = "MainGift";
					strCarpeta = "Gift";
					break;
				case enumFolderStruct.CATALOG:
					strSubcadena = "MainCatalog";
					strCarpeta = "Catalog";
					break;
				case enumFolderStruct.CD:
					strSubcadena = "MainCD";
					strCarpeta = "CD";
					break;
				case enumFolderStruct.INTERNED:
					strSubcadena = "MainInterned";
					strCarpeta = "Interned";
					break;
				case enumFolderStruct.PRINT:
					strSubcadena = "MainPrint";
					strCarpeta = "Print";
					break;
			}

			// Does nothing when the root for this type is absent, for example after a remove
			// method has taken it out.
			if (view.treeControl.tree.GetNodeByKey(strSubcadena) != null)
			{
                if(carpetas != null && carpetas.Length > 0)
                {
				    foreach(FolderStruct fs in carpetas)
				    {
                        // The enum's numeric value doubles as the id of the type's top folder.
                        // That folder itself is skipped, folders whose parent is it go straight
                        // under the root, and the rest hang under an already added folder. A
                        // folder listed before its parent finds no parent node and is silently
                        // dropped, so the array must list parents first.
                        if (fs.IdFolder != (int)tipoProducto)
                        {
                            if (fs.IdParentFolder == (int)tipoProducto)
                            {
                                view.treeControl.tree.Nodes[strSubcadena].Nodes.Add(string.Format(carpetaPattern, strCarpeta, fs.IdFolder), fs.FolderName);
                            }
                            else
                            {
                                utParent = null;
                                utParent = findParent(string.Format(carpetaPattern, strCarpeta, fs.IdParentFolder));
                                if (utParent != null)
                                {
                                    utParent = utParent.Nodes.Add(string.Format(carpetaPattern, strCarpeta, fs.IdFolder), fs.FolderName);
                                }
                            }
                        }
				    }
				    // True whenever the root exists and the array was non-empty, even if every
				    // folder was skipped.
				    loAdded =  true;
                }
			}

			// Expands the whole tree, not just this root.
			this.view.treeControl.tree.ExpandAll();
			return loAdded;
		}

		/// <summary>
		/// Este método carga todos los productos del catálogo en el árbol de navegación.
		/// </summary>
		/// <param name="carpetas">Las carpetas utilizadas para estructurar los productos</param>
		/// <param name="albums">Los productos album</param>
		/// <param name="compositions">Los productos composition</param>
		/// <param name="gifts">lOS productos Gift</param>
		/// <returns>true si se ha añadido el catálogo, false de otro modo</returns>
		public bool setColecciones(FolderStruct [] carpetas, Album [] albums, Composition [] compositions, Gift [] gifts)
		{
			bool loAdded = false;
			// Suppresses the folder expand-toggle in treeControl_AfterSelectNode until loading
			// ends at the bottom of this method.
			bLoadingTree = true;

			string strSubcadena = "";
			string strCarpeta = "";
			UltraTreeNode utParent = null;

			strSubcadena = "MainCatalog";
			strCarpeta = "Catalog";

			// Creates the catalog root on each call. Its caption comes from locales, and the
			// Locales setter can rename it later.
			view.treeControl.tree.Nodes.Add("MainCatalog",this.locales.LocaleCatalogo);
			view.treeControl.tree.Nodes["MainCatalog"].Visible = true;

			if (view.treeControl.tree.GetNodeByKey(strSubcadena) != null)
			{
				if(carpetas != null && carpetas.Length > 0)
				{
					foreach(FolderStruct fs in carpetas)
					{
                        // Folders with parent id 0 are skipped. Unlike setFolder, the folder whose
                        // id equals CATALOG is kept and added under the catalog root with key
                        // CARPETA_Catalog plus that id. Its children attach to it through
                        // findParent, while folders whose parent id is CATALOG go directly under
                        // the root.
                        if (fs.IdParentFolder != 0)
                        {
                            if (fs.IdFolder != (int)enumFolderStruct.CATALOG)
                            {
                                if (fs.IdParentFolder == (int)enumFolderStruct.CATALOG)
                                {
                                    this.view.treeControl.tree.Nodes[strSubcadena].Nodes.Add(string.Format(carpetaPattern, strCarpeta, fs.IdFolder), fs.FolderName);
                                }
                                else
                                {
                                    utParent = null;
                                    utParent = findParent(string.Format(carpetaPattern, strCarpeta, fs.IdParentFolder));
                                    if (utParent != null)
                                    {
                                        utParent = utParent.Nodes.Add(string.Format(carpetaPattern, strCarpeta, fs.IdFolder), fs.FolderName);
                                    }
                                }
                            }
                            else
                            {
                                this.view.treeControl.tree.Nodes[strSubcadena].Nodes.Add(string.Format(carpetaPattern, strCarpeta, fs.IdFolder), fs.FolderName);
                            }
                        }
					}
					loAdded =  true;
				}
			}

			// Expansion is decided before any product is added. When all three arrays are present
			// with fewer than 30 products in total, the whole tree expands: 10+10+9 = 29 expands
			// everything, while 10+10+10 = 30 expands only the first root node. A null array also
			// falls back to the first root.
			if(albums != null && compositions != null && gifts != null)
			{
				if (albums.Length + compositions.Length + gifts.Length < 30)
				{
					view.treeControl.tree.ExpandAll();
				}
				else
				{
					view.treeControl.tree.Nodes[0].Expanded = true;
				}
			}
			else
			{
				view.treeControl.tree.Nodes[0].Expanded = true;
			}

			// Cargamos los albums 
			Bitmap oBitmap = this.AlbumImage;
			// Each album hangs under the catalog folder whose key is built from album.IdCarpeta,
			// and albums whose folder isn't in the tree are skipped. The node gets key
			// PRODUCTO_Catalog plus IDProducto, and the album itself as Tag, which is how the
			// selection handler tells products from folders.
			if(albums != null && albums.Length > 0)
			{
				foreach(Album album in albums)
				{
					utParent = null;
					utParent = findParent(string.Format(carpetaPattern, strCarpeta, album.IdCarpeta));
					if(utParent != null)
					{
						utParent = utParent.Nodes.Add(string.Format(productPattern, strCarpeta, album.IDProducto), album.Nombre);
						utParent.Tag = album;

						// Icono por defecto
						utParent.Override.NodeAppearance.Image = oBitmap;
						utParent.Override.SelectedNodeAppearance.Image = oBitmap;
						utParent.Override.ExpandedNodeAppearance.Image = oBitmap;
						utParent.Override.HotTrackingNodeAppearance.Image = oBitmap;
						// Only the first product added while firstSelected is false gets selected.
						// Albums load before gifts and compositions, so an album is chosen
						// whenever one finds its folder.
						if (!firstSelected)
						{
							firstSelected = true;
							utParent.Selected = true;
						}
					}
				}
			}

			// Cargamos los regalos 
			oBitmap = this.GiftImage;
			// Gifts follow the same rules as albums, using the gift icon.
			if(gifts != null && gifts.Length > 0)
			{
				foreach(Gift gift in gifts)
				{
					utParent = null;
					utParent = findParent(string.Format(carpetaPattern, strCarpeta, gift.IdCarpeta));
					if(utParent != null)
					{
						utParent = utParent.Nodes.Add(string.Format(productPattern, strCarpeta, gift.IDProducto), gift.Nombre);
						utParent.Tag = gift;

						// Icono por defecto
						utParent.Override.NodeAppearance.Image = oBitmap;
						utParent.Override.SelectedNodeAppearance.Image = oBitmap;
						utParent.Override.ExpandedNodeAppearance.Image = oBitmap;
						utParent.Override.HotTrackingNodeAppearance.Image = oBitmap;
						if (!firstSelected)
						{
							firstSelected = true;
							utParent.Selected = true;
						}
					}
				}
			}

			// Cargamos los composiciones 
			oBitmap = this.CompositionImage;
			// Compositions load last with the composition icon, and are auto-selected only if no
			// album or gift was selected earlier.
			if(compositions != null && compositions.Length > 0)
			{
				foreach(Composition composition in compositions)
				{
					utParent = null;
					utParent = findParent(string.Format(carpetaPattern, strCarpeta, composition.IdCarpeta));
					if(utParent != null)
					{
						utParent = utParent.Nodes.Add(string.Format(productPattern, strCarpeta, composition.IDProducto), composition.Nombre);
						utParent.Tag = composition;
						// Icono por defecto
						utParent.Override.NodeAppearance.Image = oBitmap;
						utParent.Override.SelectedNodeAppearance.Image = oBitmap;
						utParent.Override.ExpandedNodeAppearance.Image = oBitmap;
						utParent.Override.HotTrackingNodeAppearance.Image = oBitmap;
						if (!firstSelected)
						{
							firstSelected = true;
							utParent.Selected = true;
						}
					}
				}
			}

			// Re-enables folder expand-toggling. The return value is true when the catalog had a
			// non-empty folder list, regardless of how many products were placed.
			bLoadingTree = false;
			return loAdded;
		}

		/// <summary>
		/// Overload without folders: it passes null to setFolder, so no folder nodes are created
		/// under MainComposition before setProduct runs.
		/// </summary>
		public void setCompositionList(Composition[] compositions)
		{
			FolderStruct [] carpetasComposition = null;

			view.treeControl.tree.Nodes["MainComposition"].Nodes.Clear();
			mCompositionList = compositions;
			setFolder(carpetasComposition, enumFolderStruct.COMPOSITION);
			setProduct(compositions, enumFolderStruct.COMPOSITION);
		}

		public void setCompositionList(FolderStruct [] carpetasComposition, Composition[] compositions)
		{
			view.treeControl.tree.Nodes["MainComposition"].Nodes.Clear();
			mCompositionList = compositions;
			setFolder(carpetasComposition, enumFolderStruct.COMPOSITION);
			setProduct(compositions, enumFolderStruct.COMPOSITION);
		}

		/// <summary>
		/// Same rule as removeAlbumNode, applied to the composition root.
		/// </summary>
		public void removeCompositionNode()
		{
			if (this.mCompositionList == null || mCompositionList.Length == 0)
			{
				view.treeControl.tree.Nodes["MainComposition"].Remove();
			}
		}

		/// <summary>
		/// As with the composition overload without folders, no folder nodes are created for gifts.
		/// </summary>
		public void setGiftList(Gift[] gifts)
		{
			FolderStruct [] carpetasGift = null;

			view.treeControl.tree.Nodes["MainGift"].Nodes.Clear();
			mGiftList = gifts;
			setFolder(carpetasGift, enumFolderStruct.GIFT);
			setProduct(gifts, enumFolderStruct.GIFT);
		}

		public void removeGiftNode()
		{
			if (this.mGiftList == null || mGiftList.Length == 0)
			{
				view.treeControl.tree.Nodes["MainGift"].Remove();
			}
		}
  
		/// <summary>
		/// Rebuilds the key of the first stored product for the current work type using that type's
		/// name, so Album with first IDProducto 42 gives PRODUCTO_Album_42. It then selects that
		/// node and scrolls it into view. Product nodes built by setColecciones carry Catalog in
		/// their key and don't match these keys. When no node has the key, the selection stays as
		/// it was.
		/// </summary>
		internal void SetSelectedProduct()
		{
			string strNodeKey="";

			switch (mEnumWorkTypes)
			{
				case enumWorkTypes.Album:
					if (mAlbumList != null && mAlbumList.Length > 0)
						strNodeKey = string.Format(productPattern,"Album", mAlbumList[0].IDProducto);
					break;
				case enumWorkTypes.Composition:
					if (mCompositionList != null && mCompositionList.Length > 0)
						strNodeKey = string.Format(productPattern,"Composition", mCompositionList[0].IDProducto);
					break;
				case enumWorkTypes.Gift:
					if (mGiftList != null && mGiftList.Length > 0)
						strNodeKey = string.Format(productPattern,"Gift", mGiftList[0].IDProducto);
					break;
			}
			UltraTreeNode utParent = findParent(strNodeKey);
			if (utParent != null)
			{
				utParent.Selected = true;
				utParent.BringIntoView();
			}
		}

		// Evento de pulsación del botón 1 de la derecha
		public event EventHandler ClickButtonRight1;

		// Evento de pulsación del botón 2 de la derecha
		public event EventHandler ClickButtonRight2;

		// Evento de cambio del producto seleccionado
		public event EventHandler AfterSelectNode;

		/// <summary>
		/// Walks up from the node to its ancestor at level 1, one level below a root, and stores
		/// that node's key. A product at level 3 climbs two parents, while a node at level 0 or 1
		/// stores its own key.
		/// </summary>
		private void SetSelectedColletionRoot(UltraTreeNode pnode)
		{
			UltraTreeNode actual = pnode;
			for (int idx = pnode.Level; idx > 1; idx--)
                actual = actual.Parent;

            SelectedCollectionNodeKey = actual.Key;
        }


		/// <summary>
		/// A node with a Tag is treated as a product. The Tag is cast to Product, and its iWorkType
		/// picks the concrete class to cast to, so the Tag must be a Product whose iWorkType
		/// matches its class or a cast throws. An iWorkType without a case changes nothing beyond
		/// the collection key.
		/// </summary>
		private void treeControl_AfterSelectNode(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			if(e.NewSelections.Count > 0 && e.NewSelections[0].Tag != null)
			{
                SetSelectedColletionRoot(e.NewSelections[0]);
				Product product = (Product)e.NewSelections[0].Tag;
				enumWorkTypes work = (enumWorkTypes)product.iWorkType;

				switch(work)
				{
					case enumWorkTypes.Album:
						Album album = (Album)product;
						// Fills the preview with the name, the detailed description and the
						// thumbnail; when the thumbnail can't be loaded, null is passed.
						view.SetTemplatePanel(album.Nombre, album.DescripcionDetallada, TryLoadBitmap(album.PathMiniatura));
						mAlbum = album;
						mComposition = null;
						mGift = null;
						// Assigned through the field rather than the EnumWorkTypes property, so
						// the handler doesn't run SetSelectedProduct and move the selection back
						// to the first stored product.
						mEnumWorkTypes = enumWorkTypes.Album;
						if(AfterSelectNode != null)
						{
							// Subscribers get a null sender and null args, so they must read
							// Album, Composition, Gift or EnumWorkTypes instead.
							AfterSelectNode(null, null);
						}
						break;
					case enumWorkTypes.Composition:
						Composition composition = (Composition)product;
						view.SetTemplatePanel(composition.Nombre, composition.DescripcionDetallada, TryLoadBitmap(composition.PathMiniatura));
						mComposition = composition;
						mAlbum = null;
						mGift = null;
						mEnumWorkTypes = enumWorkTypes.Composition;
						if(AfterSelectNode != null)
						{
							AfterSelectNode(null, null);
						}
						break;
					case enumWorkTypes.Gift:
						Gift gift = (Gift)product;
						view.SetTemplatePanel(gift.Nombre, gift.DescripcionDetallada, TryLoadBitmap(gift.PathMiniatura));
						mGift = gift;
						mAlbum = null;
						mComposition = null;
						mEnumWorkTypes = enumWorkTypes.Gift;
						if(AfterSelectNode != null)
						{
							AfterSelectNode(null, null);
						}
						break;
				}
			}
			else
            {
				// Untagged nodes are folders or roots. Outside loading, selecting one toggles its
				// expansion and drops the selection, while the earlier product choice stays in the
				// fields.
				if (e.NewSelections.Count > 0 && !bLoadingTree)
				{
					e.NewSelections[0].Expanded = !(e.NewSelections[0].Expanded);
					e.NewSelections[0].Selected = false;
				}
			}
		}

		/// <summary>
		/// Passes the view's button 1 click, with its original sender and args, to the
		/// ClickButtonRight1 subscribers.
		/// </summary>
		private void view_ButtonRight1Click(object sender, EventArgs args)
		{
			if(ClickButtonRight1 != null)
			{
				ClickButtonRight1(sender, args);
			}
		}

		private void view_ButtonRight2Click(object sender, EventArgs args)
		{
			if(ClickButtonRight2 != null)
			{
				ClickButtonRight2(sender, args);
			}
		}

		/// <summary>
		/// Hit-tests the current mouse position instead of using the event args, and raises
		/// ClickButtonRight1 only when the pointer is over the text of a node that has a Tag.
		/// Double-clicking a product therefore acts like pressing button 1, while double-clicks on
		/// folders, expanders or empty space do nothing. The sender is the tree, not the button.
		/// </summary>
		private void treeControl_AfterDoubleClick(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			UltraTree tree = (UltraTree)sender;
			Point p = tree.PointToClient(System.Windows.Forms.Control.MousePosition);
            Infragistics.Win.UIElement element = tree.UIElement.ElementFromPoint(p);

			if (element != null && element is NodeTextUIElement)
			{
				UltraTreeNode node = tree.GetNodeFromPoint(p);
				if(node != null && node.Tag != null)
				{
					if(ClickButtonRight1 != null)
					{
						ClickButtonRight1(sender, e);
					}
				}
			}
		}
		
		public void Show()
		{
			view.Show();
		}

		public void Hide()
		{
			view.Hide();
		}

		/// <summary>
		/// Disposes the view. The controller shouldn't be used afterwards, because its members work
		/// through that view.
		/// </summary>
		public void Dispose()
		{
			view.Dispose();
		}

		/// <summary>
		/// Reapplies the default selection for the current work type.
		/// </summary>
		public void Reset()
		{
			SetSelectedProduct();
		}
	}
}
