/*
 * Each test builds the first design's controller over a temp images folder holding one 8x6
 * thumbnail, hooks counters on AfterSelectNode and ClickButtonRight1, and shows the control in a
 * host form; Dispose removes the folder. The tests work on the view's UltraTree, where nodes are
 * keyed by kind and list, such as CARPETA_Catalog_10 or PRODUCTO_Album_5. ParentKey reads where a
 * node landed in the tree. Folder and Product are internal static so SelectProductNewTests builds
 * its catalog from the same data.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using fenvavik.CommonControls;
using fenvavik.iDesk;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using Infragistics.Win.UltraWinTree;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fenvavik.iDesk.Tests
{
	/// <summary>
	/// The first design's product selection, built as a host builds it: shipped appearance
	/// settings, an images folder holding the thumbnails, the control shown in a form.
	/// </summary>
	public class SelectProductTests : IDisposable
	{
		string images = Path.Combine(Path.GetTempPath(), "sel-" + Guid.NewGuid().ToString("N"));
		iDeskSelectProductControler controler;
		UltraTree tree;
		Form form = new Form();
		/// <summary>
		/// selections counts AfterSelectNode raises; continues counts ClickButtonRight1 raises.
		/// </summary>
		int selections;
		int continues;

		public SelectProductTests()
		{
			Directory.CreateDirectory(images);
			using (Bitmap thumb = new Bitmap(8, 6))
				thumb.Save(Path.Combine(images, "thumb.png"), ImageFormat.Png);
			iDeskSelectProductAppearance appearance;
			using (StreamReader reader = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iDeskSelectProductAppearance.xml")))
				appearance = (iDeskSelectProductAppearance)new XmlSerializer(typeof(iDeskSelectProductAppearance)).Deserialize(reader);
			controler = new iDeskSelectProductControler(images, new iDeskSelectProductLocalization(), appearance);
			controler.AfterSelectNode += delegate { selections++; };
			controler.ClickButtonRight1 += delegate { continues++; };
			tree = controler.View.treeControl.tree;
			form.ClientSize = controler.Control.Size;
			form.Controls.Add(controler.Control);
			form.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(images, true);
		}

		/// <summary>
		/// Folders get no icon and the name "folder" plus the id, which the second design shows as
		/// the folder title.
		/// </summary>
		internal static FolderStruct Folder(int id, int parent)
		{
			FolderStruct folder = new FolderStruct();
			folder.IdFolder = id;
			folder.IdParentFolder = parent;
			folder.FolderName = "folder" + id;
			folder.FolderIcon = "";
			return folder;
		}

		/// <summary>
		/// Every product points at thumb.png, the one file the constructors put in the images
		/// folder, so a selected product has a template image. The name and detailed text are
		/// "name" and "text" plus the id.
		/// </summary>
		internal static T Product<T>(int id, int folder, string code) where T : Product, new()
		{
			T product = new T();
			product.IDProducto = id;
			product.IdCarpeta = folder;
			product.CodigoProducto = code;
			product.Nombre = "name" + id;
			product.DescripcionDetallada = "text" + id;
			product.PathMiniatura = "thumb.png";
			return product;
		}

		/// <summary>
		/// album sits two levels down in folder 11, composition in 10 and gift in 12.
		/// </summary>
		Album album = Product<Album>(1, 11, "C1");
		Composition composition = Product<Composition>(2, 10, "C2");
		Gift gift = Product<Gift>(3, 12, "C3");

		void LoadCatalog()
		{
			// The catalog root has parent 0; 10 and 12 hang on it, and 11 hangs on 10.
			controler.setColecciones(new FolderStruct[] { Folder((int)enumFolderStruct.CATALOG, 0), Folder(10, (int)enumFolderStruct.CATALOG), Folder(11, 10), Folder(12, (int)enumFolderStruct.CATALOG) },
				new Album[] { album }, new Composition[] { composition }, new Gift[] { gift });
		}

		string ParentKey(string key)
		{
			return tree.GetNodeByKey(key).Parent.Key;
		}

		[Fact]
		public void SetColeccionesBuildsTheCatalogTreeAndShowsTheFirstProduct()
		{
			LoadCatalog();
			Assert.Equal("MainCatalog", ParentKey("CARPETA_Catalog_10"));
			Assert.Equal("CARPETA_Catalog_10", ParentKey("CARPETA_Catalog_11"));
			Assert.Equal("MainCatalog", ParentKey("CARPETA_Catalog_12"));
			Assert.Equal("CARPETA_Catalog_11", ParentKey("PRODUCTO_Catalog_1"));
			Assert.Equal("CARPETA_Catalog_10", ParentKey("PRODUCTO_Catalog_2"));
			Assert.Same(gift, tree.GetNodeByKey("PRODUCTO_Catalog_3").Tag);
			// Loading the catalog chooses the album straight away and raises AfterSelectNode once.
			Assert.Same(album, controler.Album);
			Assert.Equal(1, selections);
		}

		[Fact]
		public void SelectingAProductShowsItAndNamesItsKind()
		{
			LoadCatalog();
			Product[] products = new Product[] { composition, gift, album };
			foreach (Product product in products)
			{
				tree.GetNodeByKey("PRODUCTO_Catalog_" + product.IDProducto).Selected = true;
				Assert.Equal(product.Nombre, controler.View.productInfo.ProductDescription);
				Assert.Equal(product.DescripcionDetallada, controler.View.productInfo.ProductTitle);
				Assert.NotNull(controler.View.productInfo.TemplateImage);
				// Selecting a product sets only the property of its own kind; the other two read
				// null.
				Assert.Same(product == album ? album : null, controler.Album);
				Assert.Same(product == composition ? composition : null, controler.Composition);
				Assert.Same(product == gift ? gift : null, controler.Gift);
			}
			// One selection from loading, plus one per product in the loop.
			Assert.Equal(4, selections);

			// A folder only opens or closes: the product stays chosen
			UltraTreeNode folder = tree.GetNodeByKey("CARPETA_Catalog_10");
			folder.Selected = true;
			Assert.False(folder.Expanded);
			Assert.Same(album, controler.Album);
			// Selecting the folder raised no AfterSelectNode.
			Assert.Equal(4, selections);

			// The tree control's Selected finds a node below the roots too
			controler.View.treeControl.Selected = new UltraTreeNode[] { tree.GetNodeByKey("PRODUCTO_Catalog_2") };
			Assert.Same(composition, controler.Composition);
		}

		void DoubleClick(string key)
		{
			// OnDoubleClick carries no position, so the cursor is moved over the node's centre
			// first and DoEvents lets the move be processed. The node under the cursor decides
			// whether the double-click continues.
			Rectangle bounds = tree.GetNodeByKey(key).Bounds;
			Cursor.Position = tree.PointToScreen(new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
			Application.DoEvents();
			typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void ContinueAndDoubleClickOnAProductRaiseClickButtonRight1()
		{
			LoadCatalog();
			controler.View.ButtonRight1.PerformClick();
			// Continue raises ClickButtonRight1 once, for the album chosen at load.
			Assert.Equal(1, continues);
			DoubleClick("PRODUCTO_Catalog_2");
			Assert.Equal(2, continues);
			DoubleClick("CARPETA_Catalog_12");
			// A double-click over a folder raises nothing.
			Assert.Equal(2, continues);
		}

		[Fact]
		public void ListsRebuildTheirRootAndOnlyEmptyRootsAreRemoved()
		{
			controler.setAlbumList(new FolderStruct[] { Folder(20, (int)enumFolderStruct.ALBUM) }, new Album[] { Product<Album>(5, 20, "C5") });
			Assert.Equal("MainAlbum", ParentKey("CARPETA_Album_20"));
			Assert.Equal("CARPETA_Album_20", ParentKey("PRODUCTO_Album_5"));
			// A second setAlbumList replaces the album root's content: product 5 is gone, and with
			// no folders given, product 6 hangs on the root.
			controler.setAlbumList(null, new Album[] { Product<Album>(6, (int)enumFolderStruct.ALBUM, "C6") });
			Assert.Null(tree.GetNodeByKey("PRODUCTO_Album_5"));
			Assert.Equal("MainAlbum", ParentKey("PRODUCTO_Album_6"));
			controler.setCompositionList(new Composition[] { Product<Composition>(7, (int)enumFolderStruct.COMPOSITION, "C7") });
			Assert.Equal("MainComposition", ParentKey("PRODUCTO_Composition_7"));
			// The gift list is set empty, unlike the album and composition lists.
			controler.setGiftList(new Gift[0]);

			controler.removeAlbumNode();
			controler.removeCompositionNode();
			controler.removeGiftNode();
			Assert.NotNull(tree.GetNodeByKey("MainAlbum"));
			Assert.NotNull(tree.GetNodeByKey("MainComposition"));
			// Only the empty gift root is removed.
			Assert.Null(tree.GetNodeByKey("MainGift"));
		}

		[Fact]
		public void EnumWorkTypesSelectsTheFirstProductOfThatList()
		{
			Gift first = Product<Gift>(8, (int)enumFolderStruct.GIFT, "C8");
			controler.setGiftList(new Gift[] { first, Product<Gift>(9, (int)enumFolderStruct.GIFT, "C9") });
			controler.EnumWorkTypes = enumWorkTypes.Gift;
			// The first gift in the list, id 8, is both selected in the tree and returned by Gift.
			Assert.True(tree.GetNodeByKey("PRODUCTO_Gift_8").Selected);
			Assert.Same(first, controler.Gift);
		}

		[Fact]
		public void ResetAndEnumWorkTypesWithoutThatListKeepTheChosenProduct()
		{
			LoadCatalog();
			controler.Reset();
			controler.setGiftList(new Gift[0]);
			controler.EnumWorkTypes = enumWorkTypes.Gift;
			// An empty gift list gives EnumWorkTypes Gift nothing to select, so the album chosen
			// at load stays.
			Assert.Same(album, controler.Album);
		}

		[Fact]
		public void ViewColoursStyleEachPanelsTitleAndContent()
		{
			using (iDeskSelectProductView view = new iDeskSelectProductView())
			{
				view.AppInfoPanelTitleColor = Color.Red;
				view.AppInfoPanelContentColor = Color.Blue;
				view.AppTemplatePanelTitleColor = Color.Green;
				view.AppTemplatePanelContentColor = Color.Navy;
				BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
				// The info and template panels are private fields reached by reflection; the
				// assertions show the view's colour properties passed straight through to them.
				InfoPanel info = (InfoPanel)typeof(iDeskSelectProductView).GetField("infoPanel1", hidden).GetValue(view);
				InfoPanel template = (InfoPanel)typeof(iDeskSelectProductView).GetField("templateInfo1", hidden).GetValue(view);
				Assert.Equal(Color.Red, info.TitleColor);
				Assert.Equal(Color.Blue, info.ContentColor);
				Assert.Equal(Color.Green, template.TitleColor);
				Assert.Equal(Color.Navy, template.ContentColor);
			}
		}

		[Fact]
		public void PendingDownloadNoticeReadsBackWhatWasSet()
		{
			controler.VisibleDownloadTemplateMessage = true;
			Assert.True(controler.VisibleDownloadTemplateMessage);
			// The notice is the product panel's lblDescargaPendiente label.
			Assert.True(controler.View.productInfo.lblDescargaPendiente.Visible);
			controler.VisibleDownloadTemplateMessage = false;
			Assert.False(controler.VisibleDownloadTemplateMessage);
		}
	}
}
