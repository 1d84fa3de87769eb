/*
 * Each test builds a temp folder with an 8x6 thumbnail and a SQLite product database made from the
 * shipped schema and filled with prices. It then shows the second design's controller, with its
 * appearances and a message-box controller, in a host form; Dispose deletes the folder. The view
 * shows folders and products as imaxIcoNode tiles in two panels: a breadcrumb of the open path and
 * a grid of the open folder's children. Keys turns a panel into its sorted node keys, and
 * ClickTile fires a tile's OnClick by reflection. Folders and products come from
 * SelectProductTests' helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;
using fenvavik.utils.Database;
using Infragistics.Win.UltraWinTree;
using Mono.Data.Sqlite;
using Xunit;

namespace fenvavik.iDesk.Tests
{
	/// <summary>
	/// The second design's product selection as a host builds it: the shipped common and screen
	/// appearances, a product database made from the shipped schema, the control shown in a form.
	/// </summary>
	public class SelectProductNewTests : IDisposable
	{
		string dir = Path.Combine(Path.GetTempPath(), "seln-" + Guid.NewGuid().ToString("N"));
		iDeskSelectProductControlerNew controler;
		iDeskSelectProductLocalizationNew locales = new iDeskSelectProductLocalizationNew();
		Form form = new Form();
		/// <summary>
		/// Product codes match the price rows below: album lives in folder 10, wedding in 11 and
		/// gift in 12.
		/// </summary>
		Album album = SelectProductTests.Product<Album>(1, 10, "ALB-1");
		Album wedding = SelectProductTests.Product<Album>(2, 11, "ALB-2");
		Gift gift = SelectProductTests.Product<Gift>(3, 12, "GFT-3");

		static object Load(Type type)
		{
			using (StreamReader reader = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, type.Name + ".xml")))
				return new XmlSerializer(type).Deserialize(reader);
		}

		public SelectProductNewTests()
		{
			Directory.CreateDirectory(dir);
			using (Bitmap thumb = new Bitmap(8, 6))
				thumb.Save(Path.Combine(dir, "thumb.png"), ImageFormat.Png);
			string db = Path.Combine(dir, "products.db");
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + db))
			{
				connection.Open();
				new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data/Database/fenvavik.sql")), connection).ExecuteNonQuery();
				// ALB-1 has two prices, so its "From" label shows the lower one, 20.50.
				object[,] prices = { { "ALB-1", 30.0 }, { "ALB-1", 20.5 }, { "ALB-2", 45.0 }, { "GFT-3", 9.0 } };
				for (int i = 0; i < prices.GetLength(0); i++)
				{
					// The unnamed parameters bind in order to the two ? placeholders, code first
					// and then price.
					SqliteCommand insert = new SqliteCommand("INSERT INTO Prices VALUES (?, ?)", connection);
					insert.Parameters.Add(new SqliteParameter(null, prices[i, 0]));
					insert.Parameters.Add(new SqliteParameter(null, prices[i, 1]));
					insert.ExecuteNonQuery();
				}
			}
			iDeskCommonAppearance common = (iDeskCommonAppearance)Load(typeof(iDeskCommonAppearance));
			// The price format turns 20.5 into "20.50 EUR"; "0.00" uses the current culture's
			// decimal separator, and the assertions expect a point.
			controler = new iDeskSelectProductControlerNew(dir, common, locales, (iDeskSelectProductAppearanceNew)Load(typeof(iDeskSelectProductAppearanceNew)), "{0:0.00} EUR", new iDeskMessageBoxControllerNew());
			controler.CommonAppearance = common;
			// Bd wraps the SQLite file built above, which holds the only prices the tests supply.
			controler.Bd = new AccessDatabase(db);
			form.ClientSize = controler.Control.Size;
			form.Controls.Add(controler.Control);
			form.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(dir, true);
		}

		void LoadCatalog()
		{
			// The catalog root has parent 0, folders 10 and 12 sit under it, and 11 sits under 10.
			// So album shows in 10, wedding one level deeper in 11, and gift in 12.
			controler.setColecciones(new FolderStruct[] { SelectProductTests.Folder((int)enumFolderStruct.CATALOG, 0), SelectProductTests.Folder(10, (int)enumFolderStruct.CATALOG), SelectProductTests.Folder(11, 10), SelectProductTests.Folder(12, (int)enumFolderStruct.CATALOG) },
				new Album[] { album, wedding }, new Composition[0], new Gift[] { gift });
		}

		static string Keys(Control panel)
		{
			List<string> keys = new List<string>();
			// Every control in the panel is cast to imaxIcoNode, so a panel holding anything else
			// would throw here.
			foreach (imaxIcoNode tile in panel.Controls)
				keys.Add(tile.Node.Key);
			// Sorting makes the result independent of display order, so the breadcrumb string says
			// which tiles are there, not their sequence.
			keys.Sort();
			return string.Join(" ", keys.ToArray());
		}

		string Breadcrumb { get { return Keys(controler.View.panelExParents); } }
		string Grid { get { return Keys(controler.View.panelExTreeFlow); } }

		imaxIcoNode ClickTile(string key)
		{
			foreach (Control panel in new Control[] { controler.View.panelExParents, controler.View.panelExTreeFlow })
				foreach (imaxIcoNode tile in panel.Controls)
					if (tile.Node.Key == key)
					{
						typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tile, new object[] { EventArgs.Empty });
						return tile;
					}
			// Throwing rather than returning null makes a missing tile fail the test at the click
			// that needed it.
			throw new ArgumentException("no tile " + key);
		}

		[Fact]
		public void SetColeccionesShowsTheCatalogInTheBreadcrumbAndTheTopFoldersInTheGrid()
		{
			LoadCatalog();
			Assert.Equal("MainCatalog", Breadcrumb);
			Assert.Equal(locales.LocaleCatalogo, controler.View.panelExParents.Controls[0].Text);
			Assert.Equal("CARPETA_Catalog_10 CARPETA_Catalog_12", Grid);
			// Only the host form is open, so loading the catalog raised no message box.
			Assert.Equal(1, Application.OpenForms.Count);
		}

		[Fact]
		public void FolderIconsShowTheirChildrenAndBreadcrumbIconsGoBack()
		{
			LoadCatalog();
			ClickTile("CARPETA_Catalog_10");
			// Opening a folder adds it to the breadcrumb and shows its subfolder and products;
			// clicking an earlier breadcrumb tile trims the path back to it.
			Assert.Equal("CARPETA_Catalog_10 MainCatalog", Breadcrumb);
			Assert.Equal("CARPETA_Catalog_11 PRODUCTO_Catalog_1", Grid);
			// The viewer title is the folder name, "folder" plus the id.
			Assert.Equal("folder10", controler.View.lblViewerTitle.Text);
			ClickTile("CARPETA_Catalog_11");
			Assert.Equal("CARPETA_Catalog_10 CARPETA_Catalog_11 MainCatalog", Breadcrumb);
			Assert.Equal("PRODUCTO_Catalog_2", Grid);
			ClickTile("CARPETA_Catalog_10");
			Assert.Equal("CARPETA_Catalog_10 MainCatalog", Breadcrumb);
			Assert.Equal("CARPETA_Catalog_11 PRODUCTO_Catalog_1", Grid);
			ClickTile("MainCatalog");
			Assert.Equal("MainCatalog", Breadcrumb);
			Assert.Equal("CARPETA_Catalog_10 CARPETA_Catalog_12", Grid);
		}

		[Fact]
		public void ProductIconsSelectTheProductWithItsLowestPriceAndNextHandsItOn()
		{
			Album chosen = null;
			controler.ClickButtonRight1 += delegate { chosen = controler.Album; };
			LoadCatalog();
			ClickTile("CARPETA_Catalog_10");
			Assert.True(ClickTile("PRODUCTO_Catalog_1").Selected);
			Assert.Same(album, controler.Album);
			// The lower of ALB-1's 30.0 and 20.5, in the controller's price format.
			Assert.Equal("From 20.50 EUR", controler.View.productInfo.lblProductFrom.Text);
			Assert.Equal("name1", controler.View.productInfo.ProductDescription);
			Assert.NotNull(controler.View.productInfo.TemplateImage);
			ClickTile("MainCatalog");
			ClickTile("CARPETA_Catalog_12");
			ClickTile("PRODUCTO_Catalog_3");
			Assert.Same(gift, controler.Gift);
			// Choosing the gift clears Album, so only one product is chosen at a time.
			Assert.Null(controler.Album);
			Assert.Equal("From 9.00 EUR", controler.View.productInfo.lblProductFrom.Text);
			ClickTile("MainCatalog");
			ClickTile("CARPETA_Catalog_10");
			ClickTile("CARPETA_Catalog_11");
			ClickTile("PRODUCTO_Catalog_2");
			// Next raises ClickButtonRight1, whose handler reads Album at that moment.
			controler.View.ButtonRight1.PerformClick();
			Assert.Same(wedding, chosen);
		}

		[Fact]
		public void SelectedAndResetWithoutThatListKeepTheChosenProduct()
		{
			LoadCatalog();
			// Setting the tree control's Selected chooses a product as a click would, even for a
			// node two folders below the root.
			controler.View.treeControl.Selected = new UltraTreeNode[] { controler.View.treeControl.tree.GetNodeByKey("PRODUCTO_Catalog_2") };
			Assert.Same(wedding, controler.Album);
			controler.Reset();
			controler.setGiftList(new Gift[0]);
			controler.EnumWorkTypes = enumWorkTypes.GIFT;
			// Reset, an empty gift list and EnumWorkTypes GIFT together leave the earlier choice
			// in place.
			Assert.Same(wedding, controler.Album);
		}

		[Fact]
		public void ListsKeyTheirProductsForEnumWorkTypesAndOnlyEmptyRootsAreRemoved()
		{
			// A5 sits in folder 20 under the ALBUMS root, and A6 sits directly on the root itself.
			controler.setAlbumList(new FolderStruct[] { SelectProductTests.Folder(20, (int)enumFolderStruct.ALBUMS) }, new Album[] { SelectProductTests.Product<Album>(5, 20, "A5"), SelectProductTests.Product<Album>(6, (int)enumFolderStruct.ALBUMS, "A6") });
			controler.setGiftList(new Gift[0]);
			Assert.Equal("CARPETA_Album_20", controler.View.treeControl.tree.GetNodeByKey("PRODUCTO_Album_5").Parent.Key);
			Assert.Equal("MainAlbum", controler.View.treeControl.tree.GetNodeByKey("PRODUCTO_Album_6").Parent.Key);
			controler.EnumWorkTypes = enumWorkTypes.ALBUM;
			// Switching EnumWorkTypes to ALBUM selects the first product of the album list.
			Assert.True(controler.View.treeControl.tree.GetNodeByKey("PRODUCTO_Album_5").Selected);
			controler.removeAlbumNode();
			controler.removeGiftNode();
			Assert.NotNull(controler.View.treeControl.tree.GetNodeByKey("MainAlbum"));
			// The album root has content and stays; the empty gift root is removed.
			Assert.Null(controler.View.treeControl.tree.GetNodeByKey("MainGift"));
			controler.VisibleDownloadTemplateMessage = true;
			Assert.True(controler.VisibleDownloadTemplateMessage);
			controler.VisibleDownloadTemplateMessage = false;
			Assert.False(controler.VisibleDownloadTemplateMessage);
		}
	}
}
