/*
 * Start program: does the host's part for the hosted screens. Each verb builds the real classes
 * with the shipped settings and the data named on the command line, shows the control in a plain
 * form and prints to standard output what the screen hands back. The README gives one command per
 * verb.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using fenvavik.OrderModel;
using fenvavik.utils.Database;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.SendOrder;

using fenvavik.iDesk;
using fenvavik.ProductModel;
using fenvavik.ProductModel.Products;

namespace fenvavik.Start
{
	public class Start
	{
		[STAThread]
		static int Main(string[] args)
		{
			string verb = args.Length > 0 ? args[0] : "";
			switch (verb)
			{
				case "send-ftp":
					return SendFtp(args);
				case "history":
					return History(args);
				case "ftp-test":
					return FtpTest(args);
				case "select-product":
					return SelectProduct(args);
				case "select-view":
					return SelectView(args);
				case "plugin":
					return PluginProcessing(args);
				case "gather":
					return Gather(args);
				case "send-registered":
					return SendRegistered(args);
				case "select-product-new":
					return SelectProductNew(args);
				case "print-product":
					return PrintProduct(args);
				default:
					Console.Error.WriteLine("usage: Start.exe <verb> <arguments>; the README lists the verbs");
					return 1;
			}
		}

		static string SendOrderLanguageFile = Path.Combine(Application.StartupPath, "Data/Language/es.xml");
		static SendOrder sendOrder;
		static int ordersToReport;

		/// <summary>
		/// send-ftp HOST PORT USER PASS SPOOL dic|plus: the FTP send dialog (with a Diccionario or a
		/// DiccionarioPlus) sends each order folder of SPOOL; ends when every folder waiting at the
		/// start has been reported, or when the window is closed.
		/// </summary>
		static int SendFtp(string[] args)
		{
			foreach (string dir in Directory.GetDirectories(args[5]))
				if (Directory.GetFiles(dir, "*.xml").Length == 1)
					ordersToReport++;
			if (args[6] == "dic")
				sendOrder = new SendOrder(args[3], args[4], args[1], int.Parse(args[2]), args[5], new Diccionario(SendOrderLanguageFile));
			else
				sendOrder = new SendOrder(args[3], args[4], args[1], int.Parse(args[2]), args[5], new DiccionarioPlus(SendOrderLanguageFile));
			sendOrder.OnOrderSending += new OrderSending(OnOrderSending);
			sendOrder.OnOrderSended += new OrderSended(OnOrderSended);
			sendOrder.MessageBoxControl = new fenvavik.iDesk.iDeskMessageBoxController();
			sendOrder.VisibleChanged += new EventHandler(OnSendOrderVisibleChanged);
			sendOrder.Show();
			Application.Run();
			sendOrder.cerrarProcesos();
			return 0;
		}

		static void OnOrderSending(string dealerOrderNumber)
		{
			Console.WriteLine("OnOrderSending " + dealerOrderNumber);
		}

		static void OnOrderSended(bool sent, string dealerOrderNumber)
		{
			Console.WriteLine("OnOrderSended " + dealerOrderNumber + " " + sent);
			if (--ordersToReport == 0)
				sendOrder.BeginInvoke(new MethodInvoker(Application.ExitThread));
		}

		static void OnSendOrderVisibleChanged(object sender, EventArgs e)
		{
			if (!sendOrder.Visible)
				Application.ExitThread();
		}

		/// <summary>
		/// send-registered HOST PORT USER PASS SPOOL REGISTER CRYPTWORD dic|plus: the registered send
		/// (with a Diccionario or a DiccionarioPlus) registers each order.xml of SPOOL with the order
		/// web service stand-in keeping its register in REGISTER, and sends the images and iof.xml;
		/// ends when every order waiting at the start has been reported, or when the window is closed.
		/// </summary>
		static int SendRegistered(string[] args)
		{
			foreach (string dir in Directory.GetDirectories(args[5]))
				if (File.Exists(Path.Combine(dir, "order.xml")) && !File.Exists(Path.Combine(dir, "end.xml")))
					ordersToReport++;
			fenvavik.OrderWebServices.OrderWebServices ows = new fenvavik.OrderWebServices.OrderWebServices(args[6]);
			if (args[8] == "dic")
				sendOrder = new SendOrder(args[3], args[4], args[1], int.Parse(args[2]), args[5], ows, new Diccionario(SendOrderLanguageFile));
			else
				sendOrder = new SendOrder(args[3], args[4], args[1], int.Parse(args[2]), args[5], ows, new DiccionarioPlus(SendOrderLanguageFile));
			sendOrder.InternalCryptWord = args[7];
			sendOrder.OnOrderSendedFTP2 += new OrderSended(OnOrderSendedFTP2);
			sendOrder.OnOrderSended += new OrderSended(OnOrderSended);
			sendOrder.VisibleChanged += new EventHandler(OnSendOrderVisibleChanged);
			sendOrder.Show();
			Application.Run();
			sendOrder.cerrarProcesos();
			return 0;
		}

		static void OnOrderSendedFTP2(bool sent, string dealerOrderNumber)
		{
			Console.WriteLine("OnOrderSendedFTP2 " + dealerOrderNumber + " " + sent);
			if (--ordersToReport == 0)
				sendOrder.BeginInvoke(new MethodInvoker(Application.ExitThread));
		}

		/// <summary>
		/// history SPOOL: prints the history of the order folders of SPOOL (folder, order, files,
		/// state, name) and shows it until the window is closed.
		/// </summary>
		static int History(string[] args)
		{
			sendOrder = new SendOrder(args[1]);
			DataGridView grid = (DataGridView)sendOrder.Controls.Find("uGridPendientes", true)[0];
			foreach (DataGridViewRow row in grid.Rows)
				Console.WriteLine(row.Cells["Origen"].Value + "\t" + row.Cells["Pedido"].Value + "\t" + row.Cells["Ficheros"].Value + "\t" + row.Cells["Estado"].Value + "\t" + row.Cells["Nombre"].Value);
			sendOrder.VisibleChanged += new EventHandler(OnSendOrderVisibleChanged);
			sendOrder.Show();
			Application.Run();
			return 0;
		}

		/// <summary>
		/// ftp-test HOST PORT USER PASS: the dialog's FTP test (a folder and a file made and
		/// removed on the server), printing its progress or error and its result.
		/// </summary>
		static int FtpTest(string[] args)
		{
			string spool = Path.Combine(Path.GetTempPath(), "ftp-test-" + Guid.NewGuid().ToString("N"));
			sendOrder = new SendOrder(args[3], args[4], args[1], int.Parse(args[2]), spool, new DiccionarioPlus(SendOrderLanguageFile));
			sendOrder.TestFTPProgress += new SendOrder.TestFTPProgressEventHandler(OnTestFTPProgress);
			sendOrder.TestFTPError += new SendOrder.TestFTPErrorEventHandler(OnTestFTPError);
			bool ok = sendOrder.ComprobarConexionFTP();
			Console.WriteLine("ComprobarConexionFTP " + ok);
			sendOrder.cerrarProcesos();
			Directory.Delete(spool);
			return ok ? 0 : 1;
		}

		static void OnTestFTPProgress(int percent)
		{
			Console.WriteLine("TestFTPProgress " + percent);
		}

		static void OnTestFTPError(string message)
		{
			Console.WriteLine("TestFTPError " + message);
		}

		static ArrayList ordersWaiting = new ArrayList();
		static bool gathering;

		/// <summary>
		/// plugin SPOOL DATABASE OUTPUT SETTINGS: the plugin processing dialog hands each job of
		/// the order folders of SPOOL (found in DATABASE by the folder's name) to the lab plugin
		/// stand-in, which copies the job's frames into OUTPUT; prints the plugin's and the
		/// dialog's events. Ends once every folder waiting at the start is done (Ok, or Error past
		/// the retries), or when the window is closed.
		/// </summary>
		static int PluginProcessing(string[] args)
		{
			DTPConfigFile dtp = (DTPConfigFile)ConfigManager.Load(args[4], typeof(DTPConfigFile));
			LabPlugin.CopyFramesPlugin plugin = new LabPlugin.CopyFramesPlugin(args[1], args[3]);
			plugin.OrderLabManagerPluginStart += new fenvavik.OrderLabManager.Plugin.OnOrderLabManagerPluginStart(OnPluginStart);
			plugin.OrderLabManagerPluginProgress += new fenvavik.OrderLabManager.Plugin.OnOrderLabManagerPluginProgress(OnPluginProgress);
			plugin.OrderLabManagerPluginEnd += new fenvavik.OrderLabManager.Plugin.OnOrderLabManagerPluginEnd(OnPluginEnd);
			FindOrdersWaiting(args[1]);
			sendOrder = new SendOrder(args[1], new AccessDatabase(args[2]), plugin, dtp);
			sendOrder.OnOrderSended += new OrderSended(OnOrderProcessed);
			return RunUntilDone();
		}

		/// <summary>
		/// gather SPOOL DEST DATABASE SETTINGS: the gather dialog copies each order folder of SPOOL
		/// (its iof.xml holds the Order) into print folders under DEST, reading album covers from
		/// DATABASE; prints each gathered file once every folder waiting at the start has its
		/// end.xml, or ends when the window is closed.
		/// </summary>
		static int Gather(string[] args)
		{
			gathering = true;
			DTPConfigFile dtp = (DTPConfigFile)ConfigManager.Load(args[4], typeof(DTPConfigFile));
			FindOrdersWaiting(args[1]);
			sendOrder = new SendOrder(args[1], args[2], new AccessDatabase(args[3]), dtp);
			int result = RunUntilDone();
			foreach (string file in Directory.GetFiles(args[2], "*", SearchOption.AllDirectories))
				Console.WriteLine("Gathered " + file.Substring(args[2].TrimEnd('/').Length + 1));
			return result;
		}

		static void FindOrdersWaiting(string spool)
		{
			foreach (string dir in Directory.GetDirectories(spool))
				if (OrderWaiting(dir))
					ordersWaiting.Add(dir);
		}

		/// <summary>
		/// An order folder still to do: no end.xml yet or, in plugin processing, an Error one
		/// within the dialog's retries (3)
		/// </summary>
		static bool OrderWaiting(string dir)
		{
			string end = Path.Combine(dir, "end.xml");
			if (!File.Exists(Path.Combine(dir, "iof.xml")))
				return false;
			if (!File.Exists(end))
				return true;
			int retries;
			return !gathering && EndOrderManager.ReadEndOrderStatus(end, out retries) == EndOrderStatus.Error && retries <= 3;
		}

		static int RunUntilDone()
		{
			sendOrder.VisibleChanged += new EventHandler(OnSendOrderVisibleChanged);
			Timer timer = new Timer();
			timer.Interval = 500;
			timer.Tick += new EventHandler(OnDoneTimerTick);
			timer.Start();
			sendOrder.Show();
			Application.Run();
			timer.Stop();
			sendOrder.cerrarProcesos();
			return 0;
		}

		static void OnDoneTimerTick(object sender, EventArgs e)
		{
			foreach (string dir in ordersWaiting)
				if (OrderWaiting(dir))
					return;
			Application.ExitThread();
		}

		static void OnPluginStart()
		{
			Console.WriteLine("OrderLabManagerPluginStart");
		}

		static void OnPluginProgress(int percent)
		{
			Console.WriteLine("OrderLabManagerPluginProgress " + percent);
		}

		static void OnPluginEnd(int status, string statusMessage)
		{
			Console.WriteLine("OrderLabManagerPluginEnd " + status + " " + statusMessage);
		}

		static void OnOrderProcessed(bool processed, string orderDir)
		{
			Console.WriteLine("OnOrderSended " + orderDir + " " + processed);
		}

		/// <summary>
		/// Shows a control alone in a plain form until the form is closed
		/// </summary>
		static void ShowInForm(Control control, string title)
		{
			Form form = new Form();
			form.Text = title;
			form.ClientSize = control.Size;
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			Application.Run(form);
		}

		/// <summary>
		/// The catalog file of the select-product verb: folders and products as the ProductModel
		/// classes serialize them.
		/// </summary>
		public class Catalog
		{
			public FolderStruct[] Folders;
			public Album[] Albums;
			public Composition[] Compositions;
			public Gift[] Gifts;
		}

		static iDeskSelectProductControler selectControler;

		/// <summary>
		/// select-product imagesFolder catalog.xml: the first design's product selection over the
		/// catalog. Continue (or a double-click on a product) prints the chosen product, Cancel
		/// prints Cancel.
		/// </summary>
		static int SelectProduct(string[] args)
		{
			if (args.Length < 3)
			{
				Console.Error.WriteLine("usage: Start.exe select-product <imagesFolder> <catalog.xml>");
				return 1;
			}
			Catalog catalog = (Catalog)new XmlSerializer(typeof(Catalog)).Deserialize(new StreamReader(args[2]));
			selectControler = new iDeskSelectProductControler(args[1], SelectLocales(), LoadSelectAppearance());
			selectControler.ClickButtonRight1 += new EventHandler(SelectContinue);
			selectControler.ClickButtonRight2 += new EventHandler(SelectCancel);
			selectControler.setColecciones(catalog.Folders, catalog.Albums, catalog.Compositions, catalog.Gifts);
			selectControler.removeAlbumNode();
			selectControler.removeCompositionNode();
			selectControler.removeGiftNode();
			ShowInForm(selectControler.Control, "Select product");
			return 0;
		}

		static void SelectContinue(object sender, EventArgs e)
		{
			Product product = selectControler.Album;
			if (product == null) product = selectControler.Composition;
			if (product == null) product = selectControler.Gift;
			if (product != null)
			{
				Console.WriteLine("Continue {0} {1} {2} {3}", product.GetType().Name, product.IDProducto, product.CodigoProducto, product.Nombre);
				selectControler.Control.FindForm().Close();
			}
		}

		static void SelectCancel(object sender, EventArgs e)
		{
			Console.WriteLine("Cancel");
			((Control)sender).FindForm().Close();
		}

		/// <summary>
		/// The texts of the product selection that the localization class leaves to its host.
		/// </summary>
		static iDeskSelectProductLocalization SelectLocales()
		{
			iDeskSelectProductLocalization locales = new iDeskSelectProductLocalization();
			locales.LocaleInfoPanelTitle = "Information";
			locales.LocaleInfoPanelContent = "Browse the folders to choose a product";
			locales.LocaleButtonRight1 = "Continue";
			locales.LocaleButtonRight2 = "Cancel";
			locales.LocaleFenvavikRights = "Fenvavik";
			locales.LocaleDirectoryTree = "Products";
			return locales;
		}

		static iDeskSelectProductAppearance LoadSelectAppearance()
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iDeskSelectProductAppearance.xml");
			using (StreamReader reader = new StreamReader(path))
			{
				return (iDeskSelectProductAppearance)new XmlSerializer(typeof(iDeskSelectProductAppearance)).Deserialize(reader);
			}
		}

		static iDeskSelectProductControlerNew selectControlerNew;

		/// <summary>
		/// select-product-new imagesFolder catalog.xml products.db currencyFormat: the second
		/// design's product selection (breadcrumb, icon grid, preview with the price from the
		/// database). Next prints the chosen product, Previous prints Previous.
		/// </summary>
		static int SelectProductNew(string[] args)
		{
			if (args.Length < 5)
			{
				Console.Error.WriteLine("usage: Start.exe select-product-new <imagesFolder> <catalog.xml> <products.db> <currencyFormat>");
				return 1;
			}
			Catalog catalog = (Catalog)new XmlSerializer(typeof(Catalog)).Deserialize(new StreamReader(args[2]));
			iDeskCommonAppearance common = (iDeskCommonAppearance)LoadSettings(typeof(iDeskCommonAppearance));
			iDeskSelectProductLocalizationNew locales = new iDeskSelectProductLocalizationNew();
			locales.LocaleButtonRight1 = "Next";
			locales.LocaleButtonRight2 = "Previous";
			locales.LocaleDirectoryTree = "Products";
			selectControlerNew = new iDeskSelectProductControlerNew(args[1], common, locales, (iDeskSelectProductAppearanceNew)LoadSettings(typeof(iDeskSelectProductAppearanceNew)), args[4], new iDeskMessageBoxControllerNew());
			selectControlerNew.CommonAppearance = common;
			selectControlerNew.Bd = new fenvavik.utils.Database.AccessDatabase(args[3]);
			selectControlerNew.ClickButtonRight1 += new EventHandler(SelectNext);
			selectControlerNew.ClickButtonRight2 += new EventHandler(SelectPrevious);
			selectControlerNew.setColecciones(catalog.Folders, catalog.Albums, catalog.Compositions, catalog.Gifts);
			selectControlerNew.removeAlbumNode();
			selectControlerNew.removeCompositionNode();
			selectControlerNew.removeGiftNode();
			ShowInForm(selectControlerNew.Control, "Select product");
			return 0;
		}

		static void SelectNext(object sender, EventArgs e)
		{
			Product product = selectControlerNew.Album;
			if (product == null) product = selectControlerNew.Composition;
			if (product == null) product = selectControlerNew.Gift;
			if (product != null)
			{
				Console.WriteLine("Next {0} {1} {2} {3}", product.GetType().Name, product.IDProducto, product.CodigoProducto, product.Nombre);
				selectControlerNew.Control.FindForm().Close();
			}
		}

		static void SelectPrevious(object sender, EventArgs e)
		{
			Console.WriteLine("Previous");
			selectControlerNew.Control.FindForm().Close();
		}

		/// <summary>
		/// A settings file shipped next to the program, named after its class.
		/// </summary>
		static object LoadSettings(Type type)
		{
			using (StreamReader reader = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, type.Name + ".xml")))
			{
				return new XmlSerializer(type).Deserialize(reader);
			}
		}

		static Bitmap LoadBitmap(string folder, string path)
		{
			path = Path.Combine(folder, path);
			return File.Exists(path) ? new Bitmap(path) : null;
		}

		/// <summary>
		/// select-view [imagesFolder]: iDeskSelectProductView styled with the first design's
		/// appearance settings; its buttons print Continue or Cancel.
		/// </summary>
		static int SelectView(string[] args)
		{
			string images = args.Length > 1 ? args[1] : "";
			iDeskSelectProductAppearance appearance = LoadSelectAppearance();
			iDeskSelectProductLocalization locales = SelectLocales();
			iDeskSelectProductView view = new iDeskSelectProductView();
			view.LocaleWindowTitle = "Select product";
			view.LocaleInfoPanelTitle = locales.LocaleInfoPanelTitle;
			view.LocaleInfoPanelContent = locales.LocaleInfoPanelContent;
			view.LocaleButtonRight1 = locales.LocaleButtonRight1;
			view.LocaleButtonRight2 = locales.LocaleButtonRight2;
			view.LocaleFenvavikRights = locales.LocaleFenvavikRights;
			view.LocaleDirectoryTree = locales.LocaleDirectoryTree;
			view.BackColor = appearance.FormBackSerializableColor.getColor();
			view.BackgroundImage = LoadBitmap(images, appearance.FormBackgroundImage);
			view.AppFenvavikRightsFont = appearance.AppFenvavikRightsSerializableFont.getFont();
			view.AppFenvavikRightsTextColor = appearance.AppFenvavikRightsTextSerializableColor.getColor();
			view.AppButtonRight1Font = appearance.AppButtonRight1SerializableFont.getFont();
			view.AppButtonRight1TextColor = appearance.AppButtonRight1TextSerializableColor.getColor();
			view.AppButtonRight2Font = appearance.AppButtonRight2SerializableFont.getFont();
			view.AppButtonRight2TextColor = appearance.AppButtonRight2TextSerializableColor.getColor();
			view.AppShowButton1Right = appearance.AppShowButtonRight1;
			view.AppShowButton2Right = appearance.AppShowButtonRight2;
			view.AppInfoPanelTitleColor = appearance.AppInfoPanelTitleSerializableColor.getColor();
			view.AppInfoPanelTitleFont = appearance.AppInfoPanelTitleSerializableFont.getFont();
			view.AppInfoPanelContentColor = appearance.AppInfoPanelContentSerializableColor.getColor();
			view.AppInfoPanelContentFont = appearance.AppInfoPanelContentSerializableFont.getFont();
			view.AppInfoPanelStringsRectOffsetLeft = appearance.AppInfoPanelStringsRectOffsetLeft;
			view.AppInfoPanelStringsRectOffsetRight = appearance.AppInfoPanelStringsRectOffsetRight;
			view.AppInfoPanelStringsRectOffsetTop = appearance.AppInfoPanelStringsRectOffsetTop;
			view.AppInfoPanelStringsRectOffsetBottom = appearance.AppInfoPanelStringsRectOffsetBottom;
			view.AppInfoPanelHorizontalTextAlign = appearance.AppInfoPanelHorizontalTextAlign;
			view.AppInfoPanelVerticalTextAlign = appearance.AppInfoPanelVerticalTextAlign;
			view.AppInfoPanelLogo = LoadBitmap(images, appearance.AppInfoPanelLogo);
			view.AppInfoPanelLogoOffsetX = appearance.AppInfoPanelLogoOffsetX;
			view.AppInfoPanelLogoOffsetY = appearance.AppInfoPanelLogoOffsetY;
			view.AppInfoPanelBackColor = appearance.AppInfoPanelBackSerializableColor.getColor();
			view.AppInfoPanelLineColor = appearance.AppInfoPanelLineSerializableColor.getColor();
			view.AppInfoPanelLineWidth = appearance.AppInfoPanelLineWidth;
			view.AppTreeTitleFont = appearance.AppTreeTitleSerializableFont.getFont();
			view.AppTreeTitleColor = appearance.AppTreeTitleSerializableColor.getColor();
			view.AppTreeTitleAlignment = appearance.AppTreeTitleAlignment;
			view.AppTreeTitleTabBackgroundColor = appearance.AppTreeTitleTabBackgroundSerializableColor.getColor();
			view.AppTreeBackSquareBackgroundColor = appearance.AppTreeBackSquareBackgroundSerializableColor.getColor();
			view.AppTreeBackSquareLineColor = appearance.AppTreeBackSquareLineSerializableColor.getColor();
			view.AppTreeBackSquareLineWidth = appearance.AppTreeBackSquareLineWidth;
			view.AppTreeImageSize = appearance.AppTreeImageSize;
			view.AppTreeNodeConnectorColor = appearance.AppTreeNodeConnectorSerializableColor.getColor();
			view.AppTreeNodeConnectorStyle = appearance.AppTreeNodeConnectorStyle;
			view.AppTreeShowLines = appearance.AppTreeShowLines;
			view.AppTreeShowExpansionIndicator = appearance.AppTreeShowExpansionIndicator;
			view.AppTreeSelectionType = appearance.AppTreeSelectionType;
			view.AppTreeNodeStyle = appearance.AppTreeNodeStyle;
			view.AppTreeNodesFont = appearance.AppTreeNodesSerializableFont.getFont();
			view.AppTreeNormalNodeImageIndex = LoadBitmap(images, appearance.AppTreeImageFolderNormal);
			view.AppTreeExpandedNodeImageIndex = LoadBitmap(images, appearance.AppTreeImageFolderExpanded);
			view.AppTreeSelectedNodeImageIndex = LoadBitmap(images, appearance.AppTreeImageFolderSelected);
			view.AppTreeHoverNodeImageIndex = LoadBitmap(images, appearance.AppTreeImageFolderHover);
			view.AppTreeNormalNodeForeColor = appearance.AppTreeNormalNodeForeSerializableColor.getColor();
			view.AppTreeNormalNodeBackColor = appearance.AppTreeNormalNodeBackSerializableColor.getColor();
			view.AppTreeExpandedNodeForeColor = appearance.AppTreeExpandedNodeForeSerializableColor.getColor();
			view.AppTreeExpandedNodeBackColor = appearance.AppTreeExpandedNodeBackSerializableColor.getColor();
			view.AppTreeSelectedNodeForeColor = appearance.AppTreeSelectedNodeForeSerializableColor.getColor();
			view.AppTreeSelectedNodeBackColor = appearance.AppTreeSelectedNodeBackSerializableColor.getColor();
			view.AppTreeHoverNodeForeColor = appearance.AppTreeHoverNodeForeSerializableColor.getColor();
			view.AppTreeHoverNodeBackColor = appearance.AppTreeHoverNodeBackSerializableColor.getColor();
			view.AppTemplatePanelBackgroundColor = appearance.AppTemplatePanelBackgroundSerializableColor.getColor();
			view.AppTemplatePanelLineColor = appearance.AppTemplatePanelLineSerializableColor.getColor();
			view.AppTemplatePanelLineWidth = appearance.AppTemplatePanelLineWidth;
			view.AppTemplatePanelTitleColor = appearance.AppTemplatePanelTitleSerializableColor.getColor();
			view.AppTemplatePanelTitleFont = appearance.AppTemplatePanelTitleSerializableFont.getFont();
			view.AppTemplatePanelContentColor = appearance.AppTemplatePanelContentSerializableColor.getColor();
			view.AppTemplatePanelContentFont = appearance.AppTemplatePanelContentSerializableFont.getFont();
			view.AppTemplatePanelStringsRectOffsetLeft = appearance.AppTemplatePanelStringsRectOffsetLeft;
			view.AppTemplatePanelStringsRectOffsetRight = appearance.AppTemplatePanelStringsRectOffsetRight;
			view.AppTemplatePanelStringsRectOffsetTop = appearance.AppTemplatePanelStringsRectOffsetTop;
			view.AppTemplatePanelStringsRectOffsetBottom = appearance.AppTemplatePanelStringsRectOffsetBottom;
			view.AppTemplatePanelHorizontalTextAlign = appearance.AppTemplatePanelHorizontalTextAlign;
			view.AppTemplatePanelVerticalTextAlign = appearance.AppTemplatePanelVerticalTextAlign;
			view.AppBackTemplateTexture = LoadBitmap(images, appearance.AppBackTemplateTexture);
			view.AppButtonPanelTexture = LoadBitmap(images, appearance.AppButtonPanelTexture);
			view.AppBottomPanelTexture = LoadBitmap(images, appearance.AppBottomPanelTexture);
			view.AppTopPanelTexture = LoadBitmap(images, appearance.AppTopPanelTexture);
			view.AppTopPanelLeftImage = LoadBitmap(images, appearance.AppTopPanelLeftImage);
			view.AppTopPanelRightImage = LoadBitmap(images, appearance.AppTopPanelRightImage);
			view.AppBottomPanelLogo = LoadBitmap(images, appearance.AppBottomPanelLogo);
			view.SetTemplatePanel(locales.LocaleProductPreview, locales.LocaleInfoPanelContent, null);
			view.OnButtonRight1Click = new EventHandler(ViewContinue);
			view.OnButtonRight2Click = new EventHandler(SelectCancel);
			Application.Run(view);
			return 0;
		}

		static void ViewContinue(object sender, EventArgs e)
		{
			Console.WriteLine("Continue");
			((Control)sender).FindForm().Close();
		}

		static iDeskPrintProductControllerNew printController;

		/// <summary>
		/// print-product imagesFolder prints.xml: the print screen over the prints of the file (a
		/// Print list as XML). Next prints the chosen print, Cancel prints Cancel.
		/// </summary>
		static int PrintProduct(string[] args)
		{
			if (args.Length < 3)
			{
				Console.Error.WriteLine("usage: Start.exe print-product <imagesFolder> <prints.xml>");
				return 1;
			}
			Print[] prints;
			using (StreamReader reader = new StreamReader(args[2]))
				prints = (Print[])new XmlSerializer(typeof(Print[])).Deserialize(reader);
			Hashtable table = new Hashtable();
			for (int i = 0; i < prints.Length; i++)
				table.Add(i, prints[i]);
			printController = new iDeskPrintProductControllerNew(args[1], new iDeskPrintProductLocalization(), (iDeskPrintProductAppearanceNew)LoadSettings(typeof(iDeskPrintProductAppearanceNew)));
			printController.ButtonRight1 += new EventHandler(PrintNext);
			printController.ButtonRight2 += new EventHandler(SelectCancel);
			printController.Prints = table;
			printController.Show();
			ShowInForm(printController.Control, "Print product");
			return 0;
		}

		static void PrintNext(object sender, EventArgs e)
		{
			Print print = printController.SelectedProduct;
			Console.WriteLine("Next {0} {1} {2} {3}", print.Descripcion, (fenvavik.PRBDManager.PaperSurfaces.enumPaperSurfaces)print.IdPapel, print.Border, print.Ajuste);
			printController.Control.FindForm().Close();
		}
	}
}
