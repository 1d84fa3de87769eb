/*
 * Drives a product-selection screen. It fills the view's tree with folder nodes and product nodes
 * for albums, compositions and gifts, and shows the selected product's name, description,
 * thumbnail and starting price. Each catalog node is mirrored by a clickable imaxIcoNode kept in
 * hashFolderIcos under the node's key. folderIco_Click moves these icons between a breadcrumb
 * panel (panelExParents) and a child panel (panelExTreeFlow). Tree selection runs through
 * treeControl_AfterSelectNode, which records the chosen product and raises AfterSelectNode. The
 * view's two buttons and a double-click on a product node are forwarded as ClickButtonRight1 and
 * ClickButtonRight2. The constructor must run first: it creates the view, applies paths, texts and
 * appearance, and adds the three family roots that the set...List and remove...Node methods index
 * by key.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using fenvavik.ViewInterfaces;
using fenvavik.ProductModel;
using fenvavik.CommonControls;
using Infragistics.Win.UltraWinTree;
using System.IO;
using Infragistics.Shared;

#pragma warning disable 108 	//Hide inherited member
#pragma warning disable 114 	//Hide inherited member
#pragma warning disable 1591    //Documentation

namespace fenvavik.iDesk
{
	/// <summary>
	/// Control of the iDeskSelectProduct view.
	/// </summary>
	public partial class iDeskSelectProductControlerNew : IViewControlerBase
	{
        /// <summary>
        /// Arrays last passed to the set...List methods. SetSelectedProduct reads the first entry
        /// of the array matching mEnumWorkTypes. The remove...Node methods drop a family root when
        /// the matching array is null or empty.
        /// </summary>
        private fenvavik.ProductModel.Products.Album[] mAlbumList;
        private fenvavik.ProductModel.Products.Composition[] mCompositionList;
        private fenvavik.ProductModel.Products.Gift[] mGiftList;
        /// <summary>
        /// The product whose details fill the template panel. A filled album or composition
        /// selection leaves the other two fields null, and ClearTemplatePanel nulls all three.
        /// </summary>
        private fenvavik.ProductModel.Products.Album mAlbum;
        private fenvavik.ProductModel.Products.Composition mComposition;
        private fenvavik.ProductModel.Products.Gift mGift;
        /// <summary>
        /// Product node key: {0} is the folder family text and {1} the product id. For example,
        /// setColecciones gives an album with IDProducto 12 the key "PRODUCTO_Catalog_12".
        /// </summary>
        private string productPattern = "PRODUCTO_{0}_{1}";
        /// <summary>
        /// Folder node key built the same way, e.g. folder id 7 in setColecciones becomes
        /// "CARPETA_Catalog_7". Every parent lookup through findParent rebuilds a key with this
        /// pattern from a parent id.
        /// </summary>
        private string carpetaPattern = "CARPETA_{0}_{1}";
        private fenvavik.ProductModel.enumWorkTypes mEnumWorkTypes;
        /// <summary>
        /// Becomes true the first time setColecciones selects a product node. While it is false, an
        /// album or composition selection clears the template panel instead of loading a price.
        /// </summary>
        private bool firstSelected = false;
        /// <summary>
        /// True while setColecciones builds the tree. It keeps treeControl_AfterSelectNode from
        /// toggling expansion and deselecting folder nodes during the build.
        /// </summary>
        private bool bLoadingTree = false;

		/// <summary>
		/// Created in the constructor and disposed through Dispose; every property and handler here
		/// writes to it.
		/// </summary>
		private iDeskSelectProductControlNew view;

		// images
		private System.Drawing.Bitmap AlbumImage;
		private System.Drawing.Bitmap CompositionImage;
		private System.Drawing.Bitmap GiftImage;

		/// <summary>
		/// Passed to a new price lookup on each product selection, so it must be assigned through
		/// Bd before the user picks a product.
		/// </summary>
		private fenvavik.utils.Database.AccessDatabase bd;

		// string format
		private string sCurrencyFormat;

        /// <summary>
        /// Key of the level-1 ancestor of the last selected product node, written by
        /// SetSelectedColletionRoot.
        /// </summary>
        private string strSelectedCollectionNodeKey = string.Empty;

		// message box control
		private iDeskMessageBoxControllerNew oMessageBox;

		// ** View appearence ** //
		private iDeskSelectProductLocalizationNew locales;
		/// <summary>
		/// Source of the normal and big icon sizes that setColecciones and folderIco_Click assign
		/// when moving icons between the two panels.
		/// </summary>
		private iDeskSelectProductAppearanceNew appearance;
		private iDeskCommonAppearance commonAppearance;

		// The base path. Used to find images.
		private string imagesBasePath;
        /// <summary>
        /// Maps a tree node key to the imaxIcoNode that mirrors it. Hashtable.Add throws on a key
        /// already present, so every folder and product key added by setColecciones must be
        /// distinct.
        /// </summary>
        private System.Collections.Hashtable hashFolderIcos = new System.Collections.Hashtable();

        /// <summary>
        /// Assigning pushes the localized texts into the view. Layout is suspended so the writes
        /// cause a single relayout at ResumeLayout.
        /// </summary>
        public iDeskSelectProductLocalizationNew Locales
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
				view.productInfo.Title = locales.LocaleProductPreview;
                view.lblViewerTitle.Text = locales.LocaleCatalogo;

                // The catalog root exists only after setColecciones has run, so it is renamed only
                // when found.
                if (view.treeControl.tree.GetNodeByKey("MainCatalog") != null)
                {
                    view.treeControl.tree.GetNodeByKey("MainCatalog").Text = locales.LocaleCatalogo;

                }
                // Controls[0] of the breadcrumb panel is cast to imaxIcoNode, so that panel must
                // hold only such icons; the first one is relabelled with the catalog text.
                if ((view.panelExParents.Controls.Count > 0) && (view.panelExParents.Controls[0] != null))
                {
                    view.panelExParents.Controls[0].Name = locales.LocaleCatalogo;
                    ((imaxIcoNode)view.panelExParents.Controls[0]).Text = locales.LocaleCatalogo;
                }

				view.ResumeLayout(true);

			}
		}

		/// <summary>
		/// The setter casts to iDeskSelectProductAppearanceNew, so any other IAppearanceBase
		/// implementation throws InvalidCastException here.
		/// </summary>
		public IAppearanceBase Appearance
		{
			get
			{
				return appearance;
			}
			set
			{
				appearance = (iDeskSelectProductAppearanceNew) value;

				view.SuspendLayout();

				view.BackColor = appearance.AppBackgroundColor.getColor();

				// Set background image
				view.pnlMain.BackgroundImage = TryLoadBitmap( appearance.AppBackgroundImage );

				// Every image goes through TryLoadBitmap, so a missing or unreadable file leaves
				// the view property null instead of throwing.
				view.AppTopPanelLeftImage = TryLoadBitmap( appearance.AppTopPanelLeftImage ); 
				view.AppTopPanelRightImage = TryLoadBitmap( appearance.AppTopPanelRightImage ); 
				view.AppTopPanelTexture = TryLoadBitmap( appearance.AppTopPanelTexture ); 
				
				view.AppBottomPanelTexture = TryLoadBitmap( appearance.AppBottomPanelTexture ); 

				view.AppTemplatePanelTitleColor = appearance.AppSectionTitleTextColor.getColor(); 
				view.AppTemplatePanelTittleFont = appearance.AppSectionTitleFont.getFont(); 

				// One line colour is reused for all separators, the product-info lines and the
				// split container.
				view.pnlHorizontalLineTop.BackColor = appearance.HorizontalLineColor.getColor();
				view.pnlHorizontalLineBottom.BackColor = appearance.HorizontalLineColor.getColor();
				view.pnlHorizontalLineTopTree.BackColor = appearance.HorizontalLineColor.getColor();


				view.productInfo.pnlHorizontalLineTop.BackColor = appearance.HorizontalLineColor.getColor();
				view.productInfo.pnlHorizontalLineBottom.BackColor = appearance.HorizontalLineColor.getColor();

				view.splitProducts.BackColor = appearance.HorizontalLineColor.getColor();

				view.picBoxSeparator1.BackgroundImage = TryLoadBitmap(appearance.AppButtonSeparatorImage);
				view.picBoxSeparator2.BackgroundImage = TryLoadBitmap(appearance.AppButtonSeparatorImage);

						
				// Template panel

				view.productInfo.grpBoxProductDetails.Appearance.BackColor = appearance.AppGradientStyle1_Colour1.getColor();
				view.productInfo.grpBoxProductDetails.Appearance.BackColor2 = appearance.AppGradientStyle1_Colour2.getColor();

				// Template panel title and product name take the extra-large title style and text
				// style 1 respectively.
				view.productInfo.lblTitleProduct.Font = appearance.AppSectionTitleXLargeFont.getFont(); ;
				view.productInfo.lblTitleProduct.ForeColor = appearance.AppSectionTitleXLargeTextColor.getColor();

				view.productInfo.lbProductName.Font = appearance.AppTextStyle1Font.getFont(); 
				view.productInfo.lbProductName.ForeColor = appearance.AppTextStyle1Color.getColor();

				// Main buttons

				// Button Next
				view.AppButtonRight1Font = appearance.AppBtnStyle1Font.getFont() ; 
				view.AppButtonRight1TextColor = appearance.AppBtnStyle1TextColor.getColor(); 
				view.AppShowButton1Right = appearance.AppShowButtonRight1; 

				// The Next button gets the NextRight style with separate normal and rollover image
				// paths; text colour and hot-track colour come from the same button style.
				view.ButtonRight1.LoadStyle( imagesBasePath , IDeskButtonStyleNew.NextRight , TryLoadBitmap( appearance.AppBtnStyle1Image_NextRight) );
				view.ButtonRight1.Appearance.FontData.Reset();
				view.ButtonRight1.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
				view.ButtonRight1.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
				view.ButtonRight1.FontText = appearance.AppBtnStyle1Font.getFont(); 
				view.ButtonRight1.AppearanceImagePath = appearance.AppBtnStyle1Image_NextRight; 
				view.ButtonRight1.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_NextRight_ro;

				// Button 2
				view.AppButtonRight2Font = appearance.AppBtnStyle1Font.getFont(); 
				view.AppButtonRight2TextColor = appearance.AppBtnStyle1TextColor.getColor();
				view.AppShowButton2Right = appearance.AppShowButtonRight2;

				// The second button uses the same text style as the first but the PreviousLeft
				// style and its own normal and rollover images.
				view.ButtonRight2.LoadStyle( imagesBasePath , IDeskButtonStyleNew.PreviousLeft , TryLoadBitmap( appearance.AppBtnStyle1Image_PreviousLeft) );
				
				view.ButtonRight2.Appearance.FontData.Reset();
				view.ButtonRight2.AppearanceForeColor = appearance.AppBtnStyle1TextColor.getColor();
				view.ButtonRight2.HotTrackAppearanceForeColor = appearance.AppBtnStyle1TextColorOver.getColor();
				view.ButtonRight2.FontText = appearance.AppBtnStyle1Font.getFont();
				view.ButtonRight2.AppearanceImagePath = appearance.AppBtnStyle1Image_PreviousLeft;
				view.ButtonRight2.HotTrackAppearanceImagePath = appearance.AppBtnStyle1Image_PreviousLeft_ro;


				// Tree

				view.AppTreeTitleColor = appearance.AppSectionTitleTextColor.getColor();
				view.AppTreeTitleFontSize = appearance.AppSectionTitleFont.EmSize;
				view.AppTreeTitleFont = appearance.AppSectionTitleFont.getFont();
				view.AppTreeTitleTabBackgroundColor = appearance.AppTreeTitleTabBackgroundSerializableColor.getColor();
				view.AppTreeBackSquareBackgroundColor = appearance.AppTreeBackSquareBackgroundSerializableColor.getColor();
				view.AppTreeBackSquareLineColor = appearance.AppTreeBackSquareLineSerializableColor.getColor();
				view.AppTreeBackSquareLineWidth = appearance.AppTreeBackSquareLineWidth;
				view.AppTreeImageSize = appearance.AppTreeImageSize;
				// Four folder-state images for the tree, each null when its file cannot be loaded.
				view.AppTreeNormalNodeImageIndex =  TryLoadBitmap( appearance.AppTreeImageFolderNormal );
				view.AppTreeExpandedNodeImageIndex = TryLoadBitmap( appearance.AppTreeImageFolderExpanded );
				view.AppTreeHoverNodeImageIndex = TryLoadBitmap( appearance.AppTreeImageFolderHover );
				view.AppTreeSelectedNodeImageIndex = TryLoadBitmap( appearance.AppTreeImageFolderSelected );
								
				// Product-type images are kept on the controller because setColecciones applies
				// them to each product node for all four node states.
				this.AlbumImage = TryLoadBitmap( appearance.AppTreeImageAlbum );
				this.CompositionImage = TryLoadBitmap(appearance.AppTreeImageComposer  );
				this.GiftImage = TryLoadBitmap( appearance.AppTreeImageGift );

				// Back and fore colours for the normal, expanded, hover and selected node states,
				// in that pairing.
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
				view.AppTreeNodesFont = appearance.AppTreeNodesSerializableFont.getFont() ;
				view.AppTreeNodeStyle = appearance.AppTreeNodeStyle;
				view.AppTreeSelectionType = appearance.AppTreeSelectionType;
				view.AppTreeShowExpansionIndicator = appearance.AppTreeShowExpansionIndicator;
				view.AppTreeShowLines = appearance.AppTreeShowLines;
				view.AppTreeTitleAlignment = appearance.AppTreeTitleAlignment;

				view.ResumeLayout(true);

			}

		}

        public IAppearanceBase CommonAppearance
        {
            get
            {
                return commonAppearance;
            }
            set
            {
                // Only the background colour is applied. Assigning this after Appearance overrides
                // the colour Appearance set.
                commonAppearance = (iDeskCommonAppearance)value;
                view.SuspendLayout();
                view.BackColor = commonAppearance.AppBackgroundColor.getColor();
                view.ResumeLayout(true);
            }
        }

        /// <summary>
        /// The base path. Used to find images.
        /// </summary>
        public string ImagesBasePath
        {
            get
            {
                return imagesBasePath;
            }
            set
            {
                // Read by TryLoadBitmap to resolve relative image paths. The constructor assigns
                // it before Appearance so the appearance images resolve against it.
                imagesBasePath = value;
            }
        }

        /// <summary>
        /// Tries to load a bitmap from a relative or absolute path.
        /// If successful, returns it. Otherwise, returns null.
        /// </summary>
        internal Bitmap TryLoadBitmap(string path)
        {
            // Path.Combine returns the second path unchanged when it is rooted, so absolute image
            // paths ignore the base. Example: base "skin" with "next.png" gives "skin\next.png".
            // With no base, the path is used as given.
            string myPath = path;

            if (imagesBasePath != null && path != null)
            {
                myPath = Path.Combine(imagesBasePath, path);
            }

            // File.Exists returns false for a null or empty path and for a missing file; both fall
            // through to the null result.
            if (File.Exists(myPath))
            {
                try
                {

                    // A Bitmap built from a file keeps that file open until the bitmap is
                    // disposed. Any load error, such as a file that is not an image, is swallowed
                    // and yields null.
                    Bitmap returnbitmap = new Bitmap(myPath);

                    return returnbitmap;

                }
                catch { }
            }

            return null;
        }

        /// <summary>
        /// Enables/Disables the "GoBack" button
        /// </summary>
        public bool EnableGoBack
        {
            get
            {
                // GoBack maps to ButtonRight2, the button styled with the PreviousLeft image.
                return view.ButtonRight2.Enabled;
            }
            set
            {
                view.ButtonRight2.Enabled = value;
            }
        }

        /// <summary>
        /// Enables/Disables the "Continue" button
        /// </summary>
        public bool EnableContinue
        {
            get
            {
                return view.ButtonRight1.Enabled;
            }
            set
            {
                // Continue maps to ButtonRight1, the button styled with the NextRight image.
                view.ButtonRight1.Enabled = value;
            }
        }

        /// <summary>
        /// Enables/Disables the useraction
        /// </summary>
        public bool EnableSelect
        {
            get
            {
                return view.treeControl.Enabled;
            }
            set
            {
                // Disabling the tree control stops the user from selecting products or folders in
                // it.
                view.treeControl.Enabled = value;
            }
        }

        /// <summary>
        /// Set only by treeControl_AfterSelectNode when an album selection fills the panel; null
        /// after ClearTemplatePanel.
        /// </summary>
        public fenvavik.ProductModel.Products.Album Album
        {
            get
            {
                return mAlbum;
            }
        }

        public fenvavik.ProductModel.Products.Composition Composition
        {
            get
            {
                return mComposition;
            }
        }

        public fenvavik.ProductModel.Products.Gift Gift
        {
            get
            {
                return mGift;
            }
        }

        public fenvavik.ProductModel.enumWorkTypes EnumWorkTypes
        {
            get { return mEnumWorkTypes; }
            set 
            { 
                // The setter also re-runs SetSelectedProduct, so each assignment selects and
                // scrolls to the first product of that type. treeControl_AfterSelectNode writes
                // the field directly to avoid this.
                mEnumWorkTypes = value;
                SetSelectedProduct();
            }
        }

        public System.Windows.Forms.ContainerControl Control
        {
            get
            {
                // Exposes the view as a ContainerControl so a host can place it in its own layout.
                return view;
            }
        }

        public iDeskSelectProductControlNew View
        {
            get { return view; }
        }

        /// <summary>
        /// Configurar parametros de mensaje de aviso de no estar disponible el producto
        /// </summary>
        public bool VisibleDownloadTemplateMessage
        {
            // Inverse of view.AvailableProduct: true shows the product-unavailable state.
            get { return !view.AvailableProduct; }
            set { view.AvailableProduct = !value; }
        }

        /// <summary>
        /// Key of nodes collections
        /// </summary>
        public string SelectedCollectionNodeKey
        {
            // Holds whatever SetSelectedColletionRoot last stored; external assignments are
            // overwritten on the next product selection.
            get { return strSelectedCollectionNodeKey; }
            set { strSelectedCollectionNodeKey = value; }
        }

        /// <summary>
        /// Handed to PrizeControl for the price lookup in the selection handler.
        /// </summary>
        public fenvavik.utils.Database.AccessDatabase Bd
        {
            get
            {
                return bd;
            }
            set
            {
                bd = value;
            }
        }

        /// <summary>
        /// Recargar lista de productos Album
        /// </summary>
        /// <param name="carpetasAlbums">carpetas</param>
        /// <param name="albums">ista de albumes</param>
        public void setAlbumList(FolderStruct[] carpetasAlbums, fenvavik.ProductModel.Products.Album[] albums)
        {
            //Reset product folder albums
            this.view.treeControl.tree.Nodes["MainAlbum"].Nodes.Clear();
            // Existing album children are cleared first so reloading does not duplicate nodes.
            // This relies on the MainAlbum root added by the constructor still being present.
            mAlbumList = albums;
            // Folders are built before products so each product's parent folder node already
            // exists when setProduct looks it up.
            this.setFolder(carpetasAlbums, enumFolderStruct.ALBUMS);
            this.setProduct(albums, enumFolderStruct.ALBUMS);
        }

        /// <summary>
        /// Ocultar carpetas de Albums dentro de estructura de productos
        /// </summary>
        public void removeAlbumNode()
        {
            // Removes the whole MainAlbum branch only when no albums were loaded. Later calls that
            // index MainAlbum expect it to exist, so this belongs after loading.
            if (mAlbumList == null || mAlbumList.Length == 0)
            {
                this.view.treeControl.tree.Nodes["MainAlbum"].Remove();
            }
        }

        public void ExpandAll()
        {
            // Expands every node of every branch, not only the catalog.
            view.treeControl.tree.ExpandAll();        
        }

        /// <summary>
        /// Buscar en el arbol el nodo con la clave indicada
        /// </summary>
        /// <param name="idparent"></param>
        /// <returns></returns>
        internal UltraTreeNode findParent(string idparent)
        {
            UltraTreeNode node = null;

            // Callers pass folder and product keys from any depth, so a hit depends only on the
            // key; a null result makes them skip the item.
            node = this.view.treeControl.tree.GetNodeByKey(idparent);
          

            return node;
        }

        /// <summary>
        /// Crear arbol de carpetas segun carpetas y tipo global de productos
        /// </summary>
        /// <param name="carpetas"></param>
        /// <param name="tipoProducto"></param>
        /// <returns></returns>
        internal bool setFolder(FolderStruct[] carpetas, enumFolderStruct tipoProducto)
        {
            // The family decides the root key and the family text in folder keys. For example,
            // COMPOSITION gives root "MainComposition" and folder keys like
            // "CARPETA_Composition_5".
            string strProductoNode = "";
            string strCarpeta = "";
            bool blnReturn = false;
            UltraTreeNode uNode = null;;
            // get root node
            switch ( tipoProducto )
            {
                case enumFolderStruct.ALBUMS:
                    strProductoNode = "MainAlbum";
                    strCarpeta = "Album";
                    break;
                case enumFolderStruct.COMPOSITION:
                    strProductoNode = "MainComposition";
                    strCarpeta = "Composition";
                    break;
                case enumFolderStruct.GIFTS:
                    strProductoNode = "MainGift";
                    strCarpeta = "Gift";
                    break;
                case enumFolderStruct.CATALOG:
                    strProductoNode = "MainCatalog";
                    strCarpeta = "Catalog";
                    break;
                case enumFolderStruct.CD:
                    strProductoNode = "MainCD";
                    strCarpeta = "CD";
                    break;
                case enumFolderStruct.INTERNED:
                    strProductoNode = "MainInterned";
                    strCarpeta = "Interned";
                    break;
                case enumFolderStruct.PRINT:
                    strProductoNode = "MainPrint";
                    strCarpeta = "Print";
                    break;
                // An unmatched family leaves the root key empty; no root is then found and no
                // folder is added.
                default:
                    break;

            }

            // Folders are added only when the family root exists and the list has entries.
            // Otherwise the method returns false but still expands the tree.
            if (view.treeControl.tree.GetNodeByKey(strProductoNode) != null && carpetas != null && carpetas.Length > 0)
            {
                foreach (FolderStruct carpeta in carpetas)
                {
                    // The entry whose id equals the family's enum value stands for the root itself
                    // and gets no node.
                    if ((int)tipoProducto != carpeta.IdFolder)
                    {
                        // Children of the root go straight under it. Deeper folders hang under the
                        // node built from their parent id, so a parent must come earlier in the
                        // array than its children; a folder whose parent is not yet in the tree is
                        // dropped.
                        if (carpeta.IdParentFolder == (int)tipoProducto)
                            this.view.treeControl.tree.Nodes[strProductoNode].Nodes.Add(String.Format(carpetaPattern, strCarpeta, carpeta.IdFolder), carpeta.FolderName);
                        else
                        {
                            uNode = null;

                            uNode = this.findParent(string.Format(carpetaPattern, strCarpeta, carpeta.IdParentFolder));
                            if (uNode != null)
                                uNode = uNode.Nodes.Add(string.Format(carpetaPattern, strCarpeta, carpeta.IdFolder), carpeta.FolderName);
                        }
                    }
                }

                // True means the root was found and the list was walked, not that every folder was
                // placed.
                blnReturn = true;

            }
            // Runs even when no folders were added.
            view.treeControl.tree.ExpandAll();
            

            return blnReturn;
        }

        private void createFolderIcoPath(string strRootPath, string path)
        {
        }

        /// <summary>
        /// Crear arbol de carpetas y colocar los productos según su carpeta
        /// </summary>
        /// <param name="carpetas">carpetas y subcarpetas</param>
        /// <param name="albums">Cada Album tiene un campo de idFolder para situarlo en la carpeta correspondiente</param>
        /// <param name="compositions">Cada Composition tiene un campo de idFolder para situarlo en la carpeta correspondiente</param>
		/// <param name="gifts">Cada Gift tiene un campo de idFolder para situarlo en la carpeta correspondiente</param>
		/// <returns>True si ok, False si error</returns>
        public bool setColecciones(FolderStruct[] carpetas, fenvavik.ProductModel.Products.Album[] albums, fenvavik.ProductModel.Products.Composition[] compositions, fenvavik.ProductModel.Products.Gift[] gifts)
        {
            // Builds the catalog branch in three stages: the MainCatalog root with its breadcrumb
            // icon, then the folder hierarchy with icons, then albums, gifts and compositions
            // under their folders with a progress dialog. It returns true only if the folder stage
            // ran.
            bool blnReturn = false;
			string strProductoNode = "";
			string strCarpeta = "";
            UltraTreeNode uNode = null;
            Bitmap bmpImageNode;

            imaxIcoNode fIco;
            string strRootPath;
            string strRootIconsPath;
            UltraTreeNode dir;

            try
            {
                // Set before any node is selected so the selection handler leaves folder expansion
                // alone. It is cleared again in finally in case of an exception.
                bLoadingTree = true;

                // get root node
				strProductoNode = "MainCatalog";
				strCarpeta = "Catalog";

                // Adds a new MainCatalog root each call. A second call would add the same key to
                // hashFolderIcos again; Hashtable.Add throws on that, and the catch returns false.
                this.view.treeControl.tree.Nodes.Add("MainCatalog", locales.LocaleCatalogo);
                this.view.treeControl.tree.Nodes["MainCatalog"].Visible = true;
                // The root icon takes Status 0 and the normal size and sits in the breadcrumb
                // panel, the same pairing folderIco_Click uses for breadcrumb icons.
                fIco = new imaxIcoNode();
                fIco.Click += new imaxIcoNode.ButtonClickEventHandler(folderIco_Click);
                fIco.Text = locales.LocaleCatalogo;
                fIco.Node = view.treeControl.tree.Nodes["MainCatalog"];
                fIco.Status = 0;
                fIco.Size = appearance.ImaxIcoNodeSizeNormal;
                hashFolderIcos.Add(fIco.Node.Key, fIco);
                view.panelExParents.Controls.Add(fIco);
                view.lblViewerTitle.Text = fIco.Node.Text;

                //Comprobar que hay mas carpetas que Catalogo
                if (view.treeControl.tree.GetNodeByKey("MainCatalog") != null && carpetas != null && carpetas.Length > 0)
                {
                    // Folder icon files are looked up under Data\catalogo\FolderIcons beside the
                    // executable.
                    strRootPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"Data\");
                    strRootIconsPath = Path.Combine(strRootPath, @"catalogo\FolderIcons");

                    foreach (FolderStruct carpeta in carpetas)
                    {
                        // Entries with parent id 0 are skipped entirely.
                        if (carpeta.IdParentFolder != 0)
                        {
                            if (carpeta.IdFolder != (int)enumFolderStruct.CATALOG)
                            {
                                // Direct children of the catalog get their icon added to the child
                                // panel at once, so the first screen shows the catalog's immediate
                                // folders. Deeper folders get icons that appear only when their
                                // parent is opened in folderIco_Click.
                                if (carpeta.IdParentFolder == (int)enumFolderStruct.CATALOG)
                                {

                                    dir = new UltraTreeNode();
                                    dir.Key = String.Format(carpetaPattern, strCarpeta, carpeta.IdFolder);
                                    dir.Text = carpeta.FolderName;
                                    this.view.treeControl.tree.Nodes[strProductoNode].Nodes.Add(dir);

                                    fIco = new imaxIcoNode();
                                    fIco.Click += new imaxIcoNode.ButtonClickEventHandler(this.folderIco_Click);
                                    fIco.Text = carpeta.FolderName;
                                    fIco.Node = dir;
                                    fIco.Status = 1;
                                    // Doubled backslashes collapse to one and leading backslashes
                                    // are stripped. Without the trim, Path.Combine would treat a
                                    // value starting with a backslash as rooted and drop the icons
                                    // folder.
                                    string folderIconPath = carpeta.FolderIcon.Replace("\\\\", @"\").TrimStart(new char[] { '\\' });
                                    fIco.ImagePath = Path.Combine(strRootIconsPath, folderIconPath);
                                    fIco.Size = this.appearance.ImaxIcoNodeSizeBig;
                                    this.hashFolderIcos.Add(dir.Key, fIco);
                                    this.view.panelExTreeFlow.Controls.Add(fIco);
                                }
                                else
                                {
                                    // A deeper folder needs its parent's node to exist already, so
                                    // parents must precede children in the array. If the parent is
                                    // missing, no node and no icon are created.
                                    uNode = null;
                                    uNode = this.findParent(String.Format(carpetaPattern, strCarpeta, carpeta.IdParentFolder));
                                    if (uNode != null)
                                    {
                                        uNode = uNode.Nodes.Add(String.Format(carpetaPattern, strCarpeta, carpeta.IdFolder), carpeta.FolderName);

                                        fIco = new imaxIcoNode();
                                        fIco.Click += new imaxIcoNode.ButtonClickEventHandler(this.folderIco_Click);
                                        fIco.Text = carpeta.FolderName;
                                        fIco.Node = uNode;
                                        fIco.Status = 1;
                                        string folderIconPath = carpeta.FolderIcon.Replace("\\\\", @"\").TrimStart(new char[] { '\\' });
                                        fIco.ImagePath = Path.Combine(strRootIconsPath, folderIconPath);
                                  
                                        fIco.Size = this.appearance.ImaxIcoNodeSizeBig;
                                        this.hashFolderIcos.Add(uNode.Key, fIco);
                                    }
                                }
                            }
							else
								this.view.treeControl.tree.Nodes[strProductoNode].Nodes.Add(String.Format(carpetaPattern, strCarpeta, carpeta.IdFolder), carpeta.FolderName);
                        }

                    }

                    // An empty or null folder list still lets products load, but the method then
                    // returns false.
                    blnReturn = true;
                }

                // Fewer than 30 products in total expands the whole tree; otherwise only the first
                // root opens. For example, 10+10+9 expands all, 10+10+10 does not. A null array
                // also opens only the first root.
                if (albums != null && compositions != null && gifts != null)
                {
                    if (albums.Length + compositions.Length + gifts.Length < 30)
                        this.view.treeControl.tree.ExpandAll();
                    else
                        this.view.treeControl.tree.Nodes[0].Expanded = true;
                }
                else
                    this.view.treeControl.tree.Nodes[0].Expanded = true;

                //set progress bar
                this.oMessageBox.Progress = 0;
                // DoEvents lets the progress dialog paint before the long loops start; each loop
                // repeats it so text and bar stay current.
                this.oMessageBox.ShowProgress(null, Locales.LocaleCollectionUpdate, true);
                Application.DoEvents();

                //Colocar los albumnes en la carpeta
                bmpImageNode = this.AlbumImage;
                // Each album goes under the folder named by its IdCarpeta. An album with no
                // matching folder is skipped but still counts toward progress.
                if (albums != null && albums.Length > 0)
                {
                    int posicion = 0;
                    this.oMessageBox.Progress = 0;
                    foreach (fenvavik.ProductModel.Products.Album album in albums)
                    {
                        this.oMessageBox.Text = Locales.LocaleCollectionUpdate + Environment.NewLine + album.Nombre;
                        Application.DoEvents();

                        uNode = null;
                        // Always uses "Catalog" in the key, e.g. IdCarpeta 7 looks up
                        // "CARPETA_Catalog_7".
                        uNode = this.findParent(String.Format(carpetaPattern, strCarpeta, album.IdCarpeta));
                        if (uNode != null)
                        {
                            // Product keys use "Catalog" for every kind, so product ids must be
                            // distinct across albums, gifts and compositions. A repeated key would
                            // make hashFolderIcos.Add throw and end the build in the catch.
                            uNode = uNode.Nodes.Add(String.Format(productPattern, strCarpeta, album.IDProducto), album.Nombre);
                            // The Tag marks a product node. The selection and double-click
                            // handlers treat a node with a Tag as a product and one without as a
                            // folder.
                            uNode.Tag = album;
                            uNode.Override.NodeAppearance.Image = bmpImageNode;
                            uNode.Override.SelectedNodeAppearance.Image = bmpImageNode;
                            uNode.Override.ExpandedNodeAppearance.Image = bmpImageNode;
                            uNode.Override.HotTrackingNodeAppearance.Image = bmpImageNode;

                            fIco = new imaxIcoNode();
                            fIco.Click += new imaxIcoNode.ButtonClickEventHandler(this.folderIco_Click);
                            fIco.Text = uNode.Text;
                            fIco.Node = uNode;
                            // The product icon is not placed in a panel here. folderIco_Click adds
                            // it when its folder is opened and replaces this normal size with the
                            // big one.
                            fIco.ImagePath = album.PathMiniatura;
                            fIco.BackgroundImage = this.TryLoadBitmap(album.PathMiniatura);
                            fIco.Size = this.appearance.ImaxIcoNodeSizeNormal;
                            this.hashFolderIcos.Add(uNode.Key, fIco);

                            // The album node is selected before the flag is set, so the handler
                            // still sees false and clears the panel. The gift and composition
                            // loops set the flag first, so their first selection loads name and
                            // price.
                            if (!this.firstSelected)
                            {
                                uNode.Selected = true;
                                this.firstSelected = true;
                            }
                        }

                        // Percentage of this kind processed. For example, the 3rd of 8 albums
                        // gives (2+1)/8*100 = 37.5, truncated to 37. Each product kind restarts
                        // the bar at 0.
                        this.oMessageBox.Progress = (int)(((double)(posicion + 1) / (double)(albums.Length)) * 100);
                        Application.DoEvents();

                        posicion++;
                    }
                }


                //Colocar los Gifts en la carpeta
                bmpImageNode = this.GiftImage;
                // Gifts are placed before compositions using the same steps and the "Catalog" key
                // text.
                if (gifts != null && gifts.Length > 0)
                {
                    int posicion = 0;
                    this.oMessageBox.Progress = 0;
                    foreach (fenvavik.ProductModel.Products.Gift gift in gifts)
                    {
                        this.oMessageBox.Text = Locales.LocaleCollectionUpdate + Environment.NewLine + gift.Nombre;
                        Application.DoEvents();

                        uNode = null;
                        // Gift folder lookup mirrors the album one: the IdCarpeta value becomes a
                        // "CARPETA_Catalog_" key.
                        uNode = this.findParent(String.Format(carpetaPattern, strCarpeta, gift.IdCarpeta));
                        if (uNode != null)
                        {
                            uNode = uNode.Nodes.Add(String.Format(productPattern, strCarpeta, gift.IDProducto), gift.Nombre);
                            uNode.Tag = gift;
                            uNode.Override.NodeAppearance.Image = bmpImageNode;
                            uNode.Override.SelectedNodeAppearance.Image = bmpImageNode;
                            uNode.Override.ExpandedNodeAppearance.Image = bmpImageNode;
                            uNode.Override.HotTrackingNodeAppearance.Image = bmpImageNode;

                            fIco = new imaxIcoNode();
                            fIco.Click += new imaxIcoNode.ButtonClickEventHandler(this.folderIco_Click);
                            fIco.Text = uNode.Text;
                            fIco.Node = uNode;
                            fIco.ImagePath = gift.PathMiniatura;
                            fIco.BackgroundImage = this.TryLoadBitmap(gift.PathMiniatura);
                            fIco.Size = this.appearance.ImaxIcoNodeSizeNormal;
                            this.hashFolderIcos.Add(uNode.Key, fIco);

                            if (!this.firstSelected)
                            {
                                this.firstSelected = true;
                                uNode.Selected = true;
                            }
                        }

                        this.oMessageBox.Progress = (int)(((double)(posicion + 1) / (double)(gifts.Length)) * 100);
                        Application.DoEvents();

                        posicion++;
                    }
                }

                //Colocar los Composition en la carpeta
                bmpImageNode = this.CompositionImage;
                // Compositions are placed last, so they take the first selection only when no
                // album or gift was placed.
                if (compositions != null && compositions.Length > 0)
                {
                    int posicion = 0;
                    this.oMessageBox.Progress = 0;
                    foreach (fenvavik.ProductModel.Products.Composition composition in compositions)
                    {
                        this.oMessageBox.Text = Locales.LocaleCollectionUpdate + Environment.NewLine + composition.Nombre;
                        Application.DoEvents();

                        uNode = null;
                        uNode = this.findParent(String.Format(carpetaPattern, strCarpeta, composition.IdCarpeta));
                        if (uNode != null)
                        {
                            uNode = uNode.Nodes.Add(String.Format(productPattern, strCarpeta, composition.IDProducto), composition.Nombre);

                            uNode.Tag = composition;
                            uNode.Override.NodeAppearance.Image = bmpImageNode;
                            uNode.Override.SelectedNodeAppearance.Image = bmpImageNode;
                            uNode.Override.ExpandedNodeAppearance.Image = bmpImageNode;
                            uNode.Override.HotTrackingNodeAppearance.Image = bmpImageNode;

                            fIco = new imaxIcoNode();
                            fIco.Click += new imaxIcoNode.ButtonClickEventHandler(this.folderIco_Click);
                            fIco.Text = uNode.Text;
                            fIco.Node = uNode;
                            fIco.ImagePath = composition.PathMiniatura;
                            fIco.BackgroundImage = this.TryLoadBitmap(composition.PathMiniatura);
                            fIco.Size = this.appearance.ImaxIcoNodeSizeNormal;
                            this.hashFolderIcos.Add(uNode.Key, fIco);


                            if (!this.firstSelected)
                            {
                                this.firstSelected = true;
                                uNode.Selected = true;
                            }
                        }

						// The same truncated percentage as above, over the composition count.
						this.oMessageBox.Progress = (int)(((double)(posicion + 1) / (double)(compositions.Length)) * 100);
						Application.DoEvents();

						posicion++;
                    }
                }

                // The return below still runs the finally block, which clears the flag again and
                // closes the dialogs.
                bLoadingTree = false;

                return blnReturn;
            }
            catch
            {
                // Any exception returns the current flag value. Nodes and icons added before the
                // failure stay in the tree and in hashFolderIcos.
                return blnReturn;
            }
			finally
			{
                // Both progress dialogs are closed on every path, including after an exception.
                bLoadingTree = false;
                oMessageBox.CloseProgress();
                oMessageBox.CloseProgress2();
			}

        }

        /// <summary>
        /// Recargar lista de productos
        /// </summary>
        /// <param name="compositions"></param>
        public void setCompositionList(fenvavik.ProductModel.Products.Composition[] compositions)
        {
            // This overload passes a null folder list, so setFolder adds no folders and only
            // expands the tree before setProduct runs.
            FolderStruct[] carpetasComposition = null;

            //Reset product composition folder
            this.view.treeControl.tree.Nodes["MainComposition"].Nodes.Clear();


            mCompositionList = compositions;
            this.setFolder(carpetasComposition, enumFolderStruct.COMPOSITION);
            this.setProduct(compositions, enumFolderStruct.COMPOSITION);
        }

        /// <summary>
        /// Recargar lista de productos
        /// </summary>
		/// <param name="carpetasComposition"></param>
        /// <param name="compositions"></param>
        public void setCompositionList(FolderStruct[] carpetasComposition, fenvavik.ProductModel.Products.Composition[] compositions)
        {
            //Reset product composition folder
            this.view.treeControl.tree.Nodes["MainComposition"].Nodes.Clear();


            // Same reload as the single-argument overload, but with a folder list for setFolder to
            // build under MainComposition first.
            mCompositionList = compositions;
            this.setFolder(carpetasComposition, enumFolderStruct.COMPOSITION);
            this.setProduct(compositions, enumFolderStruct.COMPOSITION);
        }

        /// <summary>
        /// Ocultar carpetas de compositions dentro de estructura de productos
        /// </summary>
        public void removeCompositionNode()
        {
            // Removes MainComposition only when no compositions were loaded; later calls that
            // index that root expect it to exist.
            if (mCompositionList == null || mCompositionList.Length == 0)
            {
                this.view.treeControl.tree.Nodes["MainComposition"].Remove();
            }
        }

        /// <summary>
        /// Recargar lista de productos
        /// </summary>
        /// <param name="gifts"></param>
        public void setGiftList(fenvavik.ProductModel.Products.Gift[] gifts)
        {
            // A null folder list here means setFolder creates no gift folders.
            FolderStruct[] carpetasGifts = null;

            //Reset product gift folder
            this.view.treeControl.tree.Nodes["MainGift"].Nodes.Clear();

            mGiftList = gifts;
            this.setFolder(carpetasGifts, enumFolderStruct.GIFTS);
            this.setProduct(gifts, enumFolderStruct.GIFTS);
        }

        /// <summary>
        /// Ocultar carpetas de gifts dentro de estructura de productos
        /// </summary>
        public void removeGiftNode()
        {
            // Removes MainGift only when no gifts were loaded.
            if (mGiftList == null || mGiftList.Length == 0)
            {
                this.view.treeControl.tree.Nodes["MainGift"].Remove();
            }
        }

        /// <summary>
        /// Builds the key of the first product of the current work type using the family text. For
        /// example, ALBUM with first album id 4 gives "PRODUCTO_Album_4". Nodes built by
        /// setColecciones use "Catalog" in their keys, so they never match this.
        /// </summary>
        internal void SetSelectedProduct()
        {
            string strKey = "";
            switch (mEnumWorkTypes)
            {
                case ProductModel.enumWorkTypes.ALBUM:
                    if (mAlbumList != null && mAlbumList.Length > 0)
                        strKey = string.Format("PRODUCTO_{0}_{1}", "Album", mAlbumList[0].IDProducto);
                    break;
                case ProductModel.enumWorkTypes.COMPOSITION:
                    if (mCompositionList != null && mCompositionList.Length > 0)
                        strKey = string.Format("PRODUCTO_{0}_{1}", "Composition", mCompositionList[0].IDProducto);
                    break;
                case ProductModel.enumWorkTypes.GIFT:
                    if (mGiftList != null && mGiftList.Length > 0)
                        strKey = string.Format("PRODUCTO_{0}_{1}", "Gift", mGiftList[0].IDProducto);
                    break;

            }
            // If no key was built or no node carries it, the current selection stays as it is.
            UltraTreeNode productNode = this.findParent(strKey);
            if (productNode != null)
            {
                // Selecting raises treeControl_AfterSelectNode, which fills the panel and raises
                // AfterSelectNode. BringIntoView then scrolls the node into sight.
                productNode.Selected = true;
                productNode.BringIntoView();
            }

        }

		public iDeskSelectProductControlerNew(string imagesBasePath, iDeskCommonAppearance commonApp, iDeskSelectProductLocalizationNew locales, iDeskSelectProductAppearanceNew config, string strCurrencyFormat, iDeskMessageBoxControllerNew idmb)
		{
			// Order matters here. The view is created first because every setter writes to it, and
			// ImagesBasePath precedes Appearance so image paths resolve. The message box must be
			// set before setColecciones, which drives its progress dialog.
			view = new iDeskSelectProductControlNew();

			// setup the view event listeners
			view.OnButtonRight1Click = new EventHandler(view_ButtonRight1Click);
			view.OnButtonRight2Click = new EventHandler(view_ButtonRight2Click);
			// Selection and double-click on the tree route into this controller; the button
			// delegates are assigned rather than added, replacing any earlier handler.
			view.treeControl.AfterSelectNode += new AfterNodeSelectEventHandler(treeControl_AfterSelectNode);
			view.treeControl.AfterDoubleClick += new AfterNodeSelectEventHandler(treeControl_AfterDoubleClick);
			view.SortNodes(SortType.Ascending);
			

			this.ImagesBasePath = imagesBasePath;

			// setup localization
			this.Locales = locales;

			// setup basic appearance ( may be modified later )
			this.Appearance = config;

			// get OK message box
			this.oMessageBox = idmb;

			// Set product setting
			this.sCurrencyFormat = strCurrencyFormat;

			// add root nodes
			view.treeControl.tree.Nodes.Add("MainAlbum", locales.LocaleAlbumes);
			// The three family roots are added after Locales was set, so that setter found no
			// MainCatalog node on this first pass.
			view.treeControl.tree.Nodes.Add("MainComposition", locales.LocaleCompositions);
			view.treeControl.tree.Nodes.Add("MainGift", locales.LocaleGifts);


		}

        /// <summary>
        /// Raised when the RigthButton1 is pressed.
        /// </summary>
        public event EventHandler ClickButtonRight1;

        /// <summary>
        /// Raised when the RigthButton2 is pressed
        /// </summary>
        public event EventHandler ClickButtonRight2;

        /// <summary>
        /// Raised after a product node is selected
        /// </summary>
        public event EventHandler AfterSelectNode;

        /// <summary>
        /// Walks up from the node until level 1; roots are level 0. For example, a product at level
        /// 3 climbs twice and stores its level-1 ancestor's key. A node at level 0 or 1 stores its
        /// own key.
        /// </summary>
        private void SetSelectedColletionRoot(UltraTreeNode pnode)
        {
            UltraTreeNode tnode= pnode;            
            for (int i = pnode.Level; i > 1; i--)
            {
                tnode = tnode.Parent;
                
            }
            SelectedCollectionNodeKey = tnode.Key;
        }
        /// <summary>
        /// Limpia el seleccionador de productos
        /// </summary>
        private void ClearTemplatePanel()
        {
            // Empties the template panel and forgets the selected product.
            view.SetTemplatePanel("", "", null,"");
            mAlbum = null;
            mComposition = null;
            mGift = null;
        }

        private void treeControl_AfterSelectNode(System.Object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            fenvavik.ProductModel.Price[] aPrecios;
            // This first PrizeControl is only a default; each product branch creates its own
            // before the lookup.
            fenvavik.PRBDManager.Prizes.PrizeControl prizeControl = new fenvavik.PRBDManager.Prizes.PrizeControl(bd);
            if (e.NewSelections.Count > 0 && e.NewSelections[0].Tag != null)
            {
                // Runs only for nodes with a Tag, so folder selections never change the stored
                // collection root.
                SetSelectedColletionRoot(e.NewSelections[0]);
                fenvavik.ProductModel.Products.Product product = (fenvavik.ProductModel.Products.Product)e.NewSelections[0].Tag;
                // The Tag must be a Product subclass whose iWorkType matches its runtime type,
                // since each branch casts to the concrete class.
                switch ((fenvavik.ProductModel.enumWorkTypes)product.iWorkType)
                {
                    case ProductModel.enumWorkTypes.ALBUM:
                        fenvavik.ProductModel.Products.Album album = (fenvavik.ProductModel.Products.Album)product;
                        if (firstSelected == true)
                        {
                            prizeControl = new fenvavik.PRBDManager.Prizes.PrizeControl(bd);
                            aPrecios = prizeControl.findPrizesByProductCode(((fenvavik.ProductModel.Products.Album)e.NewSelections[0].Tag).CodigoProducto);
                            // Only the first price returned is shown, so the product must have at
                            // least one price. For example, a format "{0:0.00}" with value 12.5
                            // gives "From 12.50", with the separator depending on the current
                            // culture.
                            view.SetTemplatePanel(album.Nombre, album.DescripcionDetallada, this.TryLoadBitmap(album.PathMiniatura), "From " + String.Format(this.sCurrencyFormat, aPrecios[0].PriceValue));

                            mAlbum = album;
                            mComposition = null;
                            mGift = null;
                            // The field is written directly rather than through EnumWorkTypes, so
                            // SetSelectedProduct does not re-select from inside the selection
                            // event.
                            mEnumWorkTypes = enumWorkTypes.ALBUM;
                        }
                        else
                        {
                            ClearTemplatePanel();
                        }

                        // Raised with null sender and arguments, also when the panel was only
                        // cleared, so listeners must read the product properties.
                        if (AfterSelectNode != null)
                            AfterSelectNode(null, null);
                        break;
                    case ProductModel.enumWorkTypes.COMPOSITION:
                        fenvavik.ProductModel.Products.Composition composition = (fenvavik.ProductModel.Products.Composition)product;
                        if (firstSelected == true)
                        {
                            prizeControl = new fenvavik.PRBDManager.Prizes.PrizeControl(bd);
                            aPrecios = prizeControl.findPrizesByProductCode(((fenvavik.ProductModel.Products.Composition)e.NewSelections[0].Tag).CodigoProducto);
                            view.SetTemplatePanel(composition.Nombre, composition.DescripcionDetallada, this.TryLoadBitmap(composition.PathMiniatura), "From " + String.Format(this.sCurrencyFormat, aPrecios[0].PriceValue));

                            mComposition = composition;
                            mAlbum = null;
                            mGift = null;
                            mEnumWorkTypes = enumWorkTypes.COMPOSITION;
                        }
                        else
                        {
                            ClearTemplatePanel();
                        }
                        if (AfterSelectNode != null)
                            AfterSelectNode(null, null);
                        break;
                    case ProductModel.enumWorkTypes.GIFT:
                        fenvavik.ProductModel.Products.Gift gift = (fenvavik.ProductModel.Products.Gift)product;
                        // Unlike the album and composition branches, a gift selection while
                        // firstSelected is false leaves the panel and fields unchanged.
                        if (firstSelected == true)
                        {
                            prizeControl = new fenvavik.PRBDManager.Prizes.PrizeControl(bd);
                            aPrecios = prizeControl.findPrizesByProductCode(((fenvavik.ProductModel.Products.Gift)e.NewSelections[0].Tag).CodigoProducto);
                            view.SetTemplatePanel(gift.Nombre, gift.DescripcionDetallada, this.TryLoadBitmap(gift.PathMiniatura), "From " + String.Format(this.sCurrencyFormat, aPrecios[0].PriceValue));

                            mGift = gift;
                            mAlbum = null;
                            mComposition = null;
                            mEnumWorkTypes = enumWorkTypes.GIFT;
                        }
                        if (AfterSelectNode != null)
                            AfterSelectNode(null, null);
                        break;
                }
            }
            else
            {
                // Once loading has finished, selecting a folder toggles its expansion and then
                // deselects it, so only product nodes stay selected.
                if (e.NewSelections.Count > 0)
                {
                    if (!this.bLoadingTree)
                    {
                        e.NewSelections[0].Expanded = !e.NewSelections[0].Expanded;
                        e.NewSelections[0].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Relays the view's first button to ClickButtonRight1 with the original sender and
        /// arguments, if anyone listens.
        /// </summary>
        private void view_ButtonRight1Click(object sender, System.EventArgs args)
        {
            if (ClickButtonRight1 != null)
                ClickButtonRight1(sender, args);
        }

        /// <summary>
        /// Relays the view's second button to ClickButtonRight2 in the same way.
        /// </summary>
        private void view_ButtonRight2Click(object sender, System.EventArgs args)
        {
            if (ClickButtonRight2 != null)
                ClickButtonRight2(sender, args);
        }

        private void treeControl_AfterDoubleClick(System.Object sender, SelectEventArgs e)
        {
            // The sender is cast to UltraTree, so this handler only works on events raised by the
            // tree itself.
            UltraTree iTree = (UltraTree)sender;
            // MousePosition is in screen coordinates and is converted to the tree's client
            // coordinates for hit-testing.
            Point ptTest = iTree.PointToClient(System.Windows.Forms.Control.MousePosition);

            Infragistics.Win.UIElement tElement = iTree.UIElement.ElementFromPoint(ptTest);
            // Only a double-click on a node's text counts, not on its image, indicator or empty
            // row space.
            if (tElement != null && (tElement is NodeTextUIElement))
            {
                UltraTreeNode tNode = iTree.GetNodeFromPoint(ptTest);
                // A product node, one with a Tag, triggers ClickButtonRight1 as if Next had been
                // pressed, with the tree as sender and the select arguments.
                if (tNode != null && tNode.Tag != null && ClickButtonRight1 != null)
                {
                    ClickButtonRight1(sender, e);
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

        public void Dispose()
        {
            view.Dispose();
        }

        public void Reset()
        {
            // Reset re-selects the first product of the current work type.
            SetSelectedProduct();
        }

        private string getParentKey(UltraTreeNode node)
        {
            // An empty string marks that there is no parent; folderIco_Click uses it to stop its
            // upward walk.
            if (node != null)
                return node.Key;
            else
                return "";
        }

        private void ClearFolderIcosSelection()
        {
            // Deselects every icon, including those not placed in any panel.
            foreach (imaxIcoNode nfIco in this.hashFolderIcos.Values)
            {
                nfIco.Selected = false;
            }
        }

        /// <summary>
        /// Handles three cases. A click in the child panel opens a folder or selects a product. A
        /// click on any other icon rebuilds the breadcrumb from that node's ancestors. A null
        /// EventArgs re-dispatches to the icon stored under ChildClickedKey.
        /// </summary>
        private void folderIco_Click(imaxIcoNode sender, EventArgs e)
        {
            // Placeholder only; every path that uses dir assigns it a real node first.
            UltraTreeNode dir = new UltraTreeNode();
            if (e != null) //Unica vez que se produce el evento desde el arbol
            {
                this.ClearFolderIcosSelection();

                // The icon sits in the child panel, so the click opens that folder or selects that
                // product.
                if (sender.Parent == this.view.panelExTreeFlow)
                {
                    //Retornar el nodo y cargar el icono
                    if (this.view.treeControl.tree.GetNodeByKey(sender.Node.Key) != null)
                    {
                        dir = this.view.treeControl.tree.GetNodeByKey(sender.Node.Key);
                        // Selecting the node first lets treeControl_AfterSelectNode load a
                        // product's details or toggle a folder's expansion.
                        dir.Selected = true;
                        // The opened folder's icon becomes the last breadcrumb. Adding it to
                        // panelExParents removes it from panelExTreeFlow, since a control has one
                        // parent; Clear then removes the remaining child icons from the panel.
                        if (dir.HasNodes)
                        {
                            ClearTemplatePanel();
                            this.view.lblViewerTitle.Text = sender.Node.Text;
                            sender.Status = 0;
                            sender.Size = this.appearance.ImaxIcoNodeSizeNormal;
                            this.view.panelExParents.Controls.Add(sender);
                            this.view.panelExTreeFlow.Controls.Clear();

                            foreach (UltraTreeNode node in dir.Nodes)
                            {
                                // Hidden nodes are skipped. Every visible child must have an icon
                                // in hashFolderIcos, because a missing entry yields null here.
                                if (node.Visible)
                                {
                                    ((imaxIcoNode)this.hashFolderIcos[node.Key]).Status = 1;
                                    ((imaxIcoNode)this.hashFolderIcos[node.Key]).Size = this.appearance.ImaxIcoNodeSizeBig;
                                    this.view.panelExTreeFlow.Controls.Add((imaxIcoNode)this.hashFolderIcos[node.Key]);
                                }
                            }
                        }
                        else
                        {
                            // A node without children is a product; its icon alone is marked
                            // selected, and the node selection above already filled the panel.
                            ClearFolderIcosSelection();
                            ((imaxIcoNode)this.hashFolderIcos[dir.Key]).Selected = true;
                        }
                    }
                }
                else
                {
                    //Padres + Icono + subCarpetas en los iconos
                    if (sender.Node.ParentNodesCollection.Count >= 1) //Not root
                    {
                        // Rebuilds the breadcrumb from the clicked node up to its root, then
                        // refills the child panel with the clicked node's visible children.
                        this.view.panelExParents.Controls.Clear();
                        string strPadre = "";
                        ArrayList padres = new ArrayList();
                        dir = sender.Node;

                        // Collects keys from the clicked node upward. For example, clicking folder
                        // C under A under the catalog gives [C, A, MainCatalog]. The reverse loop
                        // then adds MainCatalog, A and C in that order, and the title ends as C's
                        // text.
                        padres.Add(dir.Key);
                        do
                        {
                            dir = dir.Parent;
                            strPadre = this.getParentKey(dir);
                            if (strPadre != "")
                                padres.Add(strPadre);
                        } while (strPadre != "");

                        for (int i = padres.Count - 1; i >= 0; i--)
                        {
                            // Hidden ancestors are left out of the breadcrumb and do not set the
                            // title.
                            if (this.view.treeControl.tree.GetNodeByKey(padres[i].ToString()).Visible)
                            {
                                ((imaxIcoNode)this.hashFolderIcos[this.view.treeControl.tree.GetNodeByKey(padres[i].ToString()).Key]).Status = 0;
                                ((imaxIcoNode)this.hashFolderIcos[this.view.treeControl.tree.GetNodeByKey(padres[i].ToString()).Key]).Size = this.appearance.ImaxIcoNodeSizeNormal;
                                this.view.panelExParents.Controls.Add((imaxIcoNode)this.hashFolderIcos[this.view.treeControl.tree.GetNodeByKey(padres[i].ToString()).Key]);
                                this.view.lblViewerTitle.Text = this.view.treeControl.tree.GetNodeByKey(padres[i].ToString()).Text;
                            }
                        }


                        // The child panel is emptied and refilled, and the template panel cleared,
                        // because a folder is now in view rather than a product.
                        this.view.panelExTreeFlow.Controls.Clear();
                        ClearTemplatePanel();

                        foreach (UltraTreeNode node in sender.Node.Nodes)
                        {
                            if (node.Visible)
                            {
                                ((imaxIcoNode)this.hashFolderIcos[node.Key]).Status = 1;
                                ((imaxIcoNode)this.hashFolderIcos[node.Key]).Size = this.appearance.ImaxIcoNodeSizeBig;
                                this.view.panelExTreeFlow.Controls.Add((imaxIcoNode)this.hashFolderIcos[node.Key]);
                            }
                        }
                    }
                    else //Root
                    {
                        // A root icon resets the breadcrumb to itself alone and shows its visible
                        // children in the child panel.
                        this.view.panelExParents.Controls.Clear();
                        sender.Status = 0;
                        sender.Size = this.appearance.ImaxIcoNodeSizeNormal;
                        this.view.panelExParents.Controls.Add(sender);
                        this.view.lblViewerTitle.Text = sender.Node.Text;

                        this.view.panelExTreeFlow.Controls.Clear();
                        foreach (UltraTreeNode node in sender.Node.Nodes)
                        {
                            if (node.Visible)
                            {
                                ((imaxIcoNode)this.hashFolderIcos[node.Key]).Status = 1;
                                ((imaxIcoNode)this.hashFolderIcos[node.Key]).Size = this.appearance.ImaxIcoNodeSizeBig;
                                this.view.panelExTreeFlow.Controls.Add((imaxIcoNode)this.hashFolderIcos[node.Key]);
                            }
                        }
                    }
                }
            }
            else //Coming from plugin
            {
                // The icon stored under ChildClickedKey is handled as if it had been clicked, with
                // a fresh EventArgs to take the branches above.
                imaxIcoNode inIco = (imaxIcoNode)this.hashFolderIcos[sender.ChildClickedKey];
                this.folderIco_Click(inIco, new EventArgs());
            }
        }
	}
}
#pragma warning restore 1591
#pragma warning restore 108 
#pragma warning restore 114
