/*
 * Runs a hidden Windows Forms window that polls an order spool directory on a background thread.
 * Depending on the constructor used, it uploads each order subfolder over FTP, uploads it and
 * registers it through a web service, copies its images into a destination tree, or passes its
 * jobs to a lab plugin. Each subfolder is one order, and its state is kept in marker files:
 * iof.xml (or order.xml) means it is ready, and an end.xml written at the end marks it done so
 * later polls skip it. The worker thread starts in the constructor and stops through
 * bStopProcesses; it updates the progress bars, status boxes and history grid directly, and raises
 * OnOrderSending, OnOrderSended and OnOrderSendedFTP2 as orders progress. Resending a history row
 * deletes its end.xml, so polling picks that folder up again, and a separate test path uploads and
 * removes a throwaway file to check the FTP settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.Database;
using fenvavik.utils.Image;
using fenvavik.utils.FTP;
using System.IO;
using fenvavik.OrderModel;
using Leadtools;
using fenvavik.utils.IOF3;
using Infragistics.Win;
//-----------------------------------------------------------
//
//
//
//	Programa para realizar el envio de pedidos al servidor
//  de atencion al cliente
//
//
//
//-----------------------------------------------------------

namespace fenvavik.utils.SendOrder
{
	/// <summary>
	/// Description of the SendOrder Form
	/// </summary>
	public class SendOrder : System.Windows.Forms.Form
	{
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private System.Windows.Forms.TextBox txtStatus;
		private System.Windows.Forms.TextBox txtSendFiles;
		private System.Windows.Forms.TextBox txtSentFiles;
		private System.Windows.Forms.TextBox txtRetries;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.TextBox txtFileSize;
		/// <summary>
		/// Per-file upload bar, moved by ftp_OnUploadFile from the bytes reported for the file
		/// being sent.
		/// </summary>
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar uProgressFile;
		private Infragistics.Win.UltraWinGrid.UltraGrid uGridPendientes;
		private System.Windows.Forms.PictureBox pictureBox1;
		private Infragistics.Win.Misc.UltraLabel lblOrder;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource dsHistorial;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabEnvio;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabHistorial;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl Tabs;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabProceso;
		private Infragistics.Win.Misc.UltraLabel LabelPedidoEnProceso;
		private System.Windows.Forms.GroupBox GroupFilesBeingSent;
		private Infragistics.Win.Misc.UltraLabel LabelProgress;
		private Infragistics.Win.Misc.UltraLabel LabelBytes;
		private Infragistics.Win.Misc.UltraLabel LabelSize;
		private Infragistics.Win.Misc.UltraLabel LabelName;
		private Infragistics.Win.Misc.UltraLabel LabelRetries;
		private Infragistics.Win.Misc.UltraLabel LabelFilesSent;
		private Infragistics.Win.Misc.UltraLabel LabelFilesToSend;
		private Infragistics.Win.Misc.UltraLabel LabelState;
		private Infragistics.Win.Misc.UltraLabel lblOrder2;
		private Infragistics.Win.Misc.UltraLabel LabelEnProceso2;
		private System.Windows.Forms.TextBox txtStatus2;
		private Infragistics.Win.Misc.UltraLabel LabelState2;
		/// <summary>
		/// Bar used in plugin and gather modes, moved by the plugin_OrderLabManagerPlugin handlers
		/// and directly by CopiarDirectorio.
		/// </summary>
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ProgressPlugin;
		private Infragistics.Win.Misc.UltraLabel LabelProgreso2;
		private Infragistics.Win.Misc.UltraButton ButtonResend;
		/// <summary>
		/// Whole-order upload bar, moved by the OrderLabManager methods as images of a folder are
		/// sent.
		/// </summary>
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar uProgressOrder;
		private fenvavik.utils.Image.ImageProcessing imageProc;
		private Infragistics.Win.Misc.UltraButton bAccion;
		private System.Windows.Forms.ImageList imageList1;
		//-----MiembrosEnvio---//
		private long lFileUpload = 0;
		/// <summary>
		/// Highest retry count at which HasPendingOrders still reprocesses a folder whose end.xml
		/// records an error; with the default 3, end.xml counts 1, 2 and 3 are retried and 4 stops,
		/// so a failing order is tried four times.
		/// </summary>
		private int sendRetries = 3;
		/// <summary>
		/// Web service client used only by the registering upload path (EnviarDirectorioConRegistro
		/// and updateOrder); only the two constructors taking pOws set it.
		/// </summary>
		private fenvavik.OrderWebServices.OrderWebServices ows;
		/// <summary>
		/// Order read from order.xml by the registering upload path; updateOrder changes its
		/// StatusID, and its DealerOrderNumber keys the mail and status calls.
		/// </summary>
		private fenvavik.OrderModel.Order myOrderToSend;
		/// <summary>
		/// Set true while CopiarDirectorio or PluginearDirectorio handles a folder and cleared when
		/// they finish or fail, so a host reading ProcessingOrders can tell whether work is under
		/// way.
		/// </summary>
		private bool bOrderProcessing = false;
		/// <summary>
		/// Copied from the DTP configuration by the gather constructor; when true, CopiarDirectorio
		/// adds a "&lt;width&gt;x&lt;height&gt;" folder level to the output path.
		/// </summary>
		private bool bFolderAlbumCreate = false;
		/// <summary>
		/// Checked by every worker loop at the top of each pass; cerrarProcesos sets it, and the
		/// loop ends after its current pass and sleep.
		/// </summary>
		private bool bStopProcesses = false;
		// Variable para detener/Seguir el proceso
		private bool bPlay = true;
		/// <summary>
		/// While true, ftp_OnUploadFile feeds the FTP test counters and TestFTPProgress instead of
		/// the per-file bar; ComprobarConexionFTP sets it and clears it in its finally block.
		/// </summary>
		private bool testingFTP = false;
		/// <summary>
		/// Get Order that is being sent
		/// </summary>
		public fenvavik.OrderModel.Order oOrder
		{
			get{return myOrderToSend;}
			set{myOrderToSend = value;}
		}
		/// <summary>
		/// Set if the software is processing order at this moment
		/// </summary>
		public bool ProcessingOrders
		{
			get{return bOrderProcessing;}
			set{bOrderProcessing= value;}
		}
		/// <summary>
		/// Handle to iDeskMessageBoxController
		/// </summary>
		public fenvavik.iDesk.iDeskMessageBoxController MessageBoxControl
		{
			set {oMessageBoxControl = value;}
		}
		//---OnOrderSended event
		/// <summary>
		/// OnOrderSended
		/// </summary>
		public event OrderSended OnOrderSended;
		//---OnOrderSendedFTP2 event
		/// <summary>
		/// OnOrderSendedFTP2 event
		/// </summary>
		public event OrderSended OnOrderSendedFTP2;
		//---OnOrderSending event
		/// <summary>
		/// OnOrderSending event
		/// </summary>
		public event OrderSending OnOrderSending;
		//---------------
		/// <summary>
		/// Diccionario
		/// </summary>
		private Diccionario dic;
		/// <summary>
		/// Diccionario+
		/// </summary>
		private DiccionarioPlus dicPlus;
		/// <summary>
		/// iDesk DTP configuration object.
		/// </summary>
		private fenvavik.iDesk.DTPConfigFile dtpConfig;

		/// <summary>
		/// Working directories
		/// </summary>
		private string strOrderDir;
		/// <summary>
		/// Root of the output tree for CopiarDirectorio; an empty or null value makes each folder
		/// stop with a status message and be retried on the next pass.
		/// </summary>
		private string strDestDir;

		/// <summary>
		/// The thread to manage 
		/// </summary>
		private Thread thSend;

		/// <summary>
		/// Order database
		/// </summary>
		private fenvavik.utils.Database.AccessDatabase bd;

		/// <summary>
		/// Album control class 
		/// </summary>
		private fenvavik.PRBDManager.Albums.AlbumControl oAlbumControl;

		/// <summary>
		/// iDesk message box controller.
		/// </summary>
		private fenvavik.iDesk.iDeskMessageBoxController oMessageBoxControl;
		/// <summary>
		/// FTP engine
		/// </summary>
		private fenvavik.utils.FTP.FTPFactory ftp;

		/// <summary>
		/// Plugin language
		/// </summary>
		private string lang;
		/// <summary>
		/// Key passed to ConfigManager.Load on a second attempt when order.xml does not load as
		/// plain XML.
		/// </summary>
		private string internalCryptWord;



		private fenvavik.OrderLabManager.Plugin.OrderLabManagerPlugin plugin;
		/// <summary>
		///  Localization object
		/// </summary>
		private SendOrderLocalization locale = new SendOrderLocalization();
		
		
		/// <summary>
		/// Hidden box that keeps the full text of the last caught exception for the details button.
		/// </summary>
		private System.Windows.Forms.TextBox txtStatusErrorDetails;
		private Infragistics.Win.Misc.UltraButton btnStatusErrorDetails;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private System.Windows.Forms.GroupBox gbProxy;
		private System.Windows.Forms.TextBox txtProxyPort;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtProxyServer;
		private System.Windows.Forms.CheckBox chkProxy;

		/// <summary>
		/// Plugin object
		/// </summary>
		private fenvavik.OrderLabManager.Plugin.OrderLabManagerPlugin Plugin
		{
			get
			{
				return plugin;
			}
			set
			{
				//---Plugin=null
				if (this.plugin != null)
				{
					plugin.OrderLabManagerPluginStart -= new fenvavik.OrderLabManager.Plugin.OnOrderLabManagerPluginStart(plugin_OrderLabManagerPluginStart);
					plugin.OrderLabManagerPluginProgress -= new fenvavik.OrderLabManager.Plugin.OnOrderLabManagerPluginProgress(plugin_OrderLabManagerPluginProgress);
					plugin.OrderLabManagerPluginEnd -= new fenvavik.OrderLabManager.Plugin.OnOrderLabManagerPluginEnd(plugin_OrderLabManagerPluginEnd);
				}
				//---
				
				plugin = value;
				// The old plugin's handlers are removed first, so a replaced plugin stops moving
				// ProgressPlugin; the new plugin's start, progress and end events then drive the
				// same bar as the direct calls in CopiarDirectorio and PluginearDirectorio.
				plugin.OrderLabManagerPluginStart += new fenvavik.OrderLabManager.Plugin.OnOrderLabManagerPluginStart(plugin_OrderLabManagerPluginStart);
				plugin.OrderLabManagerPluginProgress += new fenvavik.OrderLabManager.Plugin.OnOrderLabManagerPluginProgress(plugin_OrderLabManagerPluginProgress);
				plugin.OrderLabManagerPluginEnd += new fenvavik.OrderLabManager.Plugin.OnOrderLabManagerPluginEnd(plugin_OrderLabManagerPluginEnd);
			}
		}

		/// <summary>
		/// Locale Object
		/// </summary>
		public SendOrderLocalization Locale
		{
			get
			{
				return this.locale;
			}
			// Assigning a localization object sets every caption at once. The grid headers are
			// looked up by column key, so renaming a data column in InitializeComponent means
			// changing the key here too.
			set
			{
				this.locale = value;
				this.Text = locale.LocaleSendOrderTitle;				
				this.tabEnvio.Tab.Text = locale.LocaleSendOrderEnvio;
				this.tabHistorial.Tab.Text = locale.LocaleSendOrderHistorial;
				this.tabProceso.Tab.Text=locale.LocaleSendOrderProceso;
				this.LabelBytes.Text = locale.LocaleSendOrderBytes;
				this.LabelFilesToSend.Text = locale.LocaleSendOrderFilesToSend;
				this.LabelFilesSent.Text =locale.LocaleSendOrderFilesSended;
				this.LabelPedidoEnProceso.Text =locale.LocaleSendOrderInProcessOrder;
				this.LabelEnProceso2.Text =locale.LocaleSendOrderInProcessOrder;
				this.LabelName.Text = locale.LocaleSendOrderName;
				this.LabelRetries.Text = locale.LocaleSendOrderRetries;
				this.LabelSize.Text = locale.LocaleSendOrderSize;
				this.LabelState.Text = locale.LocaleSendOrderState;
				this.LabelState2.Text = locale.LocaleSendOrderState;
				this.LabelProgress.Text = locale.LocaleSendOrderProgress;
				this.LabelProgreso2.Text =  locale.LocaleSendOrderProgress;
				this.GroupFilesBeingSent.Text = locale.LocaleSendOrderGroupTitle;
				this.ButtonResend.Text = locale.LocaleSendOrderReprocess;
				this.txtStatus.Text = locale.LocaleSendOrderError2;
				this.uGridPendientes.DisplayLayout.Bands[0].Columns["Origen"].Header.Caption = locale.LocaleSendOrderOrigen;
				this.uGridPendientes.DisplayLayout.Bands[0].Columns["Pedido"].Header.Caption = locale.LocaleSendOrderOrder;
				this.uGridPendientes.DisplayLayout.Bands[0].Columns["Ficheros"].Header.Caption = locale.LocaleSendOrderFiles;
				this.uGridPendientes.DisplayLayout.Bands[0].Columns["Estado"].Header.Caption = locale.LocaleSendOrderState;
				this.uGridPendientes.DisplayLayout.Bands[0].Columns["Nombre"].Header.Caption = locale.LocaleSendOrderProjectName;
			}
		}
		#region Proxy

		public string ProxyServer
		{
			get
			{
				return this.txtProxyServer.Text;
			}
			set
			{
				this.txtProxyServer.Text = value;
			}
		}
		public string ProxyPort
		{
			get
			{
				return this.txtProxyPort.Text;
			}
			set
			{
				this.txtProxyPort.Text = value;
			}
		}
		public bool EnableProxy
		{
			get
			{
				return this.chkProxy.Checked;
			}
			set
			{
				this.chkProxy.Checked = value;
			}
		}
		#endregion
		/// <summary>
		/// Get/Set the language of the translator plugin
		/// </summary>
		public string Lang
		{
			get{return lang;}
			set{	lang = value;}
		}
		public string InternalCryptWord
		{
			get{return internalCryptWord;}
			set{	internalCryptWord = value;}
		}
		#region Constructor
		/// <summary>
		/// Builds no controls and starts no worker; this is the form that Main runs.
		/// </summary>
		public SendOrder() 
		{												
		}
		/// <summary>
		/// FTP upload mode without registration: the Proceso tab is hidden, the FTP engine is set
		/// up from the arguments, and MonitorizarDirectorios starts polling strOrderDir on thSend
		/// before the history grid is first filled.
		/// </summary>
		public SendOrder(string user,string pass,string  server,int port,string strOrderDir,fenvavik.utils.MultiLanguage.Diccionario pdic)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// Leaves the Envio, Historial and setup tabs; the plugin progress page has no use in
			// this mode.
			this.Tabs.Tabs.Remove(tabProceso.Tab);

			this.dicPlus = this.dic = pdic;
			// Initializate and configure the ftp protocol object
			this.ftp = new fenvavik.utils.FTP.FTPFactory();
			// Every upload reports progress through this handler, and it is attached before any
			// transfer so both the per-file bar and the FTP test events receive chunks.
			this.ftp.OnUploadFile+=new fenvavik.utils.FTP.FTPFactory.OnUploadProgress(ftp_OnUploadFile);
			this.ftp.setRemoteHost(server);
			this.ftp.setRemotePass(pass);
			this.ftp.setRemotePort(port);
			this.ftp.setRemoteUser(user);

			this.strOrderDir = strOrderDir;
			imageProc = new fenvavik.utils.Image.ImageProcessing(Application.StartupPath + @"\Data\Codecs");

			// The form stays hidden and the worker runs anyway; the host decides when to show the
			// window.
			this.Visible=false;
			// thSend is the only worker thread; Dispose aborts it, and cerrarProcesos stops it
			// through bStopProcesses.
			thSend = new Thread(new ThreadStart(MonitorizarDirectorios));
			try
			{
				thSend.Start();
			}
			catch{}
			// Gives the history tab its first contents; the worker refreshes it again as folders
			// are processed.
			this.HistorialDirectorios();
		}
		/// <summary>
		/// Same FTP upload mode as the overload above, taking a DiccionarioPlus; the only
		/// difference is that dic is left unset.
		/// </summary>
		public SendOrder(string user,string pass,string  server,int port,string strOrderDir,fenvavik.utils.MultiLanguage.DiccionarioPlus pdic)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			this.Tabs.Tabs.Remove(tabProceso.Tab);

			this.dicPlus = pdic;
			// Initializate and configure the ftp protocol object
			this.ftp = new fenvavik.utils.FTP.FTPFactory();
			this.ftp.OnUploadFile+=new fenvavik.utils.FTP.FTPFactory.OnUploadProgress(ftp_OnUploadFile);
			this.ftp.setRemoteHost(server);
			this.ftp.setRemotePass(pass);
			this.ftp.setRemotePort(port);
			this.ftp.setRemoteUser(user);

			this.strOrderDir = strOrderDir;
			imageProc = new fenvavik.utils.Image.ImageProcessing(Application.StartupPath + @"\Data\Codecs");

			this.Visible=false;
			thSend = new Thread(new ThreadStart(MonitorizarDirectorios));
			try
			{
				thSend.Start();
			}
			catch{}
			this.HistorialDirectorios();
		}
		/// <summary>
		/// Upload-and-register mode. On top of the FTP setup it stores the web service client and
		/// localizes the controls with InitLang. Its worker, MonitorizarDirectoriosConRegistro,
		/// needs order.xml in each folder and reports to the web service.
		/// </summary>
		public SendOrder(string user,string pass,string  server,int port,string strOrderDir,fenvavik.OrderWebServices.OrderWebServices pOws,fenvavik.utils.MultiLanguage.Diccionario pdic)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.ows = pOws;
			this.dicPlus = this.dic = pdic;
			// InitLang checks each tab key with Exists, so calling it before the Proceso tab is
			// removed does no harm.
			this.InitLang(dic);


			this.Tabs.Tabs.Remove(tabProceso.Tab);


			// Initializate and configure the ftp protocol object
			this.ftp = new fenvavik.utils.FTP.FTPFactory();
			this.ftp.OnUploadFile+=new fenvavik.utils.FTP.FTPFactory.OnUploadProgress(ftp_OnUploadFile);
			this.ftp.setRemoteHost(server);
			this.ftp.setRemotePass(pass);
			this.ftp.setRemotePort(port);
			this.ftp.setRemoteUser(user);

			this.strOrderDir = strOrderDir;
			imageProc = new fenvavik.utils.Image.ImageProcessing(Application.StartupPath + @"\Data\Codecs");

			this.Visible=false;
			thSend = new Thread(new ThreadStart(MonitorizarDirectoriosConRegistro));
			try
			{
				thSend.Start();
			}
			catch{}
		}
		/// <summary>
		/// Same as the previous overload with a DiccionarioPlus; here the thread start is not
		/// wrapped, so a failure to start reaches the caller.
		/// </summary>
		public SendOrder(string user,string pass,string  server,int port,string strOrderDir,fenvavik.OrderWebServices.OrderWebServices pOws,fenvavik.utils.MultiLanguage.DiccionarioPlus pdic)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.ows = pOws;
			this.dicPlus = pdic;
			this.InitLang(dicPlus);
			this.Tabs.Tabs.Remove(tabProceso.Tab);


			// Initializate and configure the ftp protocol object
			this.ftp = new fenvavik.utils.FTP.FTPFactory();
			this.ftp.OnUploadFile+=new fenvavik.utils.FTP.FTPFactory.OnUploadProgress(ftp_OnUploadFile);
			this.ftp.setRemoteHost(server);
			this.ftp.setRemotePass(pass);
			this.ftp.setRemotePort(port);
			this.ftp.setRemoteUser(user);

			this.strOrderDir = strOrderDir;
			imageProc = new fenvavik.utils.Image.ImageProcessing(Application.StartupPath + @"\Data\Codecs");

			this.Visible=false;
			thSend = new Thread(new ThreadStart(MonitorizarDirectoriosConRegistro));
			thSend.Start();
		}
		/// <summary>
		/// Constructor for plugin processing mode.
		/// </summary>
		/// <param name="strOrderDir"></param>
		/// <param name="bdOrder"></param>
		/// <param name="plug"></param>
		/// <param name="dtp"></param>
		public SendOrder(string strOrderDir,fenvavik.utils.Database.AccessDatabase bdOrder,  fenvavik.OrderLabManager.Plugin.OrderLabManagerPlugin plug, fenvavik.iDesk.DTPConfigFile dtp)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Plugin mode hides the upload tab and keeps the Proceso tab, whose ProgressPlugin bar
			// the plugin events drive.
			this.Tabs.Tabs.Remove(tabEnvio.Tab);

			this.strOrderDir = strOrderDir;
			this.dtpConfig = dtp;
			this.bd = bdOrder;
			imageProc = new fenvavik.utils.Image.ImageProcessing(Application.StartupPath + @"\Data\Codecs");
			
			// Assigned through the property so the plugin's start, progress and end events are
			// wired before the worker can call ProcessOrder.
			this.Plugin = plug;
			this.Visible=false;
			InitializeSysTrayIcon();
			// EscanearDirectorios hands each order folder to PluginearDirectorio, which uses the
			// bd, dtpConfig and imageProc set above.
			thSend = new Thread(new ThreadStart(EscanearDirectorios));
			thSend.Start();
		}
		/// <summary>
		/// Constructor for gather only mode.
		/// </summary>
		/// <param name="strOrderDir"></param>
		/// <param name="strDestDir"></param>
		/// <param name="bd"></param>
		/// <param name="dtp"></param>
		public SendOrder(string strOrderDir, string strDestDir,fenvavik.utils.Database.AccessDatabase bd, fenvavik.iDesk.DTPConfigFile dtp)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Gather mode: the images of each ready order are copied into strDestDir by
			// CopiarDirectorios instead of being sent anywhere.
			this.Tabs.Tabs.Remove(tabEnvio.Tab);

			this.strOrderDir = strOrderDir;
			this.strDestDir = strDestDir;
			this.bFolderAlbumCreate = dtp.AlbumFolderCreate;
			this.dtpConfig = dtp;
			this.bd = bd;
			// CopiarDirectorio uses this for album lookups when an advanced cover has to be
			// enlarged; only this constructor creates it.
			oAlbumControl =new fenvavik.PRBDManager.Albums.AlbumControl(bd);
			imageProc = new fenvavik.utils.Image.ImageProcessing(Application.StartupPath + @"\Data\Codecs");

			this.Visible=false;
			InitializeSysTrayIcon();
			thSend = new Thread(new ThreadStart(CopiarDirectorios));
			thSend.Start();
		}
		/// <summary>
		/// History-only mode: both work tabs are removed, resending is hidden and no worker thread
		/// starts. The grid shows strOrderDir as it is at construction and on later
		/// HistorialDirectorios calls.
		/// </summary>
		public SendOrder(string strOrderDir)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Tabs.Tabs.Remove(tabProceso.Tab);
			this.Tabs.Tabs.Remove(tabEnvio.Tab);
			this.ButtonResend.Visible=false;
			this.Visible=false;

			this.strOrderDir = strOrderDir;

			HistorialDirectorios();
		}
		/// <summary>
		/// Reuses the FTP engine object of pSendOrder itself, so both forms share one connection
		/// object and both receive its upload callbacks. The remote settings are read from that
		/// same object and written back to it. InitializeComponent is not called and no thread is
		/// started.
		/// </summary>
		public SendOrder(SendOrder pSendOrder)
		{
			this.ftp = pSendOrder.ftp;
			this.dicPlus = pSendOrder.dicPlus;
			this.ftp.OnUploadFile+=new fenvavik.utils.FTP.FTPFactory.OnUploadProgress(ftp_OnUploadFile);
			this.ftp.setRemoteHost(pSendOrder.ftp.getRemoteHost());
			this.ftp.setRemotePass(pSendOrder.ftp.getRemotePass());
			this.ftp.setRemotePort(pSendOrder.ftp.getRemotePort());
			this.ftp.setRemoteUser(pSendOrder.ftp.getRemoteUser());
		
			this.strOrderDir = pSendOrder.strOrderDir;
			imageProc = new fenvavik.utils.Image.ImageProcessing(Application.StartupPath + @"\Data\Codecs");

			this.Visible=false;
		}
		/// <summary>
		/// Write-only; the new value applies from the next HasPendingOrders or HistorialDirectorios
		/// call.
		/// </summary>
		public int SendRetries
		{
			set
			{
				this.sendRetries = value;
			}
		}

		#endregion
		/// <summary>
		/// Aborts the worker first, ignoring any error such as a thread that was never created,
		/// then disposes the designer components.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try{thSend.Abort();}catch{}
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		[STAThread]
		static void Main(string[] args) 
		{
			Application.Run(new SendOrder());
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SendOrder));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Origen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pedido");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ficheros");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Estado");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nombre");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Origen");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Pedido");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Ficheros");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Estado");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Nombre");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.tabEnvio = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.btnStatusErrorDetails = new Infragistics.Win.Misc.UltraButton();
			this.uProgressOrder = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.GroupFilesBeingSent = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.uProgressFile = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.LabelProgress = new Infragistics.Win.Misc.UltraLabel();
			this.LabelBytes = new Infragistics.Win.Misc.UltraLabel();
			this.txtFileSize = new System.Windows.Forms.TextBox();
			this.LabelSize = new Infragistics.Win.Misc.UltraLabel();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.LabelName = new Infragistics.Win.Misc.UltraLabel();
			this.txtRetries = new System.Windows.Forms.TextBox();
			this.LabelRetries = new Infragistics.Win.Misc.UltraLabel();
			this.txtSentFiles = new System.Windows.Forms.TextBox();
			this.LabelFilesSent = new Infragistics.Win.Misc.UltraLabel();
			this.txtSendFiles = new System.Windows.Forms.TextBox();
			this.LabelFilesToSend = new Infragistics.Win.Misc.UltraLabel();
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.LabelState = new Infragistics.Win.Misc.UltraLabel();
			this.lblOrder = new Infragistics.Win.Misc.UltraLabel();
			this.LabelPedidoEnProceso = new Infragistics.Win.Misc.UltraLabel();
			this.txtStatusErrorDetails = new System.Windows.Forms.TextBox();
			this.tabProceso = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.bAccion = new Infragistics.Win.Misc.UltraButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.lblOrder2 = new Infragistics.Win.Misc.UltraLabel();
			this.LabelEnProceso2 = new Infragistics.Win.Misc.UltraLabel();
			this.txtStatus2 = new System.Windows.Forms.TextBox();
			this.LabelState2 = new Infragistics.Win.Misc.UltraLabel();
			this.ProgressPlugin = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.LabelProgreso2 = new Infragistics.Win.Misc.UltraLabel();
			this.tabHistorial = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ButtonResend = new Infragistics.Win.Misc.UltraButton();
			this.uGridPendientes = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsHistorial = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
			this.Tabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbProxy = new System.Windows.Forms.GroupBox();
			this.txtProxyPort = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtProxyServer = new System.Windows.Forms.TextBox();
			this.chkProxy = new System.Windows.Forms.CheckBox();
			this.tabEnvio.SuspendLayout();
			this.GroupFilesBeingSent.SuspendLayout();
			this.tabProceso.SuspendLayout();
			this.tabHistorial.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uGridPendientes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsHistorial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Tabs)).BeginInit();
			this.Tabs.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			this.gbProxy.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabEnvio
			// 
			this.tabEnvio.Controls.Add(this.btnStatusErrorDetails);
			this.tabEnvio.Controls.Add(this.uProgressOrder);
			this.tabEnvio.Controls.Add(this.GroupFilesBeingSent);
			this.tabEnvio.Controls.Add(this.txtRetries);
			this.tabEnvio.Controls.Add(this.LabelRetries);
			this.tabEnvio.Controls.Add(this.txtSentFiles);
			this.tabEnvio.Controls.Add(this.LabelFilesSent);
			this.tabEnvio.Controls.Add(this.txtSendFiles);
			this.tabEnvio.Controls.Add(this.LabelFilesToSend);
			this.tabEnvio.Controls.Add(this.txtStatus);
			this.tabEnvio.Controls.Add(this.LabelState);
			this.tabEnvio.Controls.Add(this.lblOrder);
			this.tabEnvio.Controls.Add(this.LabelPedidoEnProceso);
			this.tabEnvio.Controls.Add(this.txtStatusErrorDetails);
			this.tabEnvio.Location = new System.Drawing.Point(-10000, -10000);
			this.tabEnvio.Name = "tabEnvio";
			this.tabEnvio.Size = new System.Drawing.Size(900, 257);
			// 
			// btnStatusErrorDetails
			// 
			this.btnStatusErrorDetails.Enabled = false;
			this.btnStatusErrorDetails.Location = new System.Drawing.Point(824, 49);
			this.btnStatusErrorDetails.Name = "btnStatusErrorDetails";
			this.btnStatusErrorDetails.Size = new System.Drawing.Size(64, 23);
			this.btnStatusErrorDetails.TabIndex = 14;
			this.btnStatusErrorDetails.Text = ">+";
			this.btnStatusErrorDetails.Click += new System.EventHandler(this.OnButtonStatusErrorDetails_Click);
			// 
			// uProgressOrder
			// 
			this.uProgressOrder.Location = new System.Drawing.Point(16, 64);
			this.uProgressOrder.Name = "uProgressOrder";
			this.uProgressOrder.Size = new System.Drawing.Size(184, 23);
			this.uProgressOrder.TabIndex = 13;
			this.uProgressOrder.Text = "[Formatted]";
			// 
			// GroupFilesBeingSent
			// 
			this.GroupFilesBeingSent.BackColor = System.Drawing.Color.Transparent;
			this.GroupFilesBeingSent.Controls.Add(this.pictureBox1);
			this.GroupFilesBeingSent.Controls.Add(this.uProgressFile);
			this.GroupFilesBeingSent.Controls.Add(this.LabelProgress);
			this.GroupFilesBeingSent.Controls.Add(this.LabelBytes);
			this.GroupFilesBeingSent.Controls.Add(this.txtFileSize);
			this.GroupFilesBeingSent.Controls.Add(this.LabelSize);
			this.GroupFilesBeingSent.Controls.Add(this.txtFileName);
			this.GroupFilesBeingSent.Controls.Add(this.LabelName);
			this.GroupFilesBeingSent.Location = new System.Drawing.Point(8, 104);
			this.GroupFilesBeingSent.Name = "GroupFilesBeingSent";
			this.GroupFilesBeingSent.Size = new System.Drawing.Size(880, 144);
			this.GroupFilesBeingSent.TabIndex = 12;
			this.GroupFilesBeingSent.TabStop = false;
			this.GroupFilesBeingSent.Text = "Fichero que se está enviando";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(24, 28);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(160, 112);
			this.pictureBox1.TabIndex = 12;
			this.pictureBox1.TabStop = false;
			// 
			// uProgressFile
			// 
			this.uProgressFile.Location = new System.Drawing.Point(272, 100);
			this.uProgressFile.Name = "uProgressFile";
			this.uProgressFile.Size = new System.Drawing.Size(576, 23);
			this.uProgressFile.TabIndex = 10;
			this.uProgressFile.Text = "[Formatted]";
			// 
			// LabelProgress
			// 
			this.LabelProgress.BackColor = System.Drawing.Color.Transparent;
			this.LabelProgress.Location = new System.Drawing.Point(191, 104);
			this.LabelProgress.Name = "LabelProgress";
			this.LabelProgress.Size = new System.Drawing.Size(73, 16);
			this.LabelProgress.TabIndex = 9;
			this.LabelProgress.Text = "Progreso:";
			// 
			// LabelBytes
			// 
			this.LabelBytes.BackColor = System.Drawing.Color.Transparent;
			this.LabelBytes.Location = new System.Drawing.Point(384, 71);
			this.LabelBytes.Name = "LabelBytes";
			this.LabelBytes.Size = new System.Drawing.Size(48, 16);
			this.LabelBytes.TabIndex = 8;
			this.LabelBytes.Text = "bytes";
			// 
			// txtFileSize
			// 
			this.txtFileSize.BackColor = System.Drawing.Color.White;
			this.txtFileSize.Location = new System.Drawing.Point(272, 68);
			this.txtFileSize.Name = "txtFileSize";
			this.txtFileSize.ReadOnly = true;
			this.txtFileSize.TabIndex = 7;
			this.txtFileSize.Text = "";
			// 
			// LabelSize
			// 
			this.LabelSize.BackColor = System.Drawing.Color.Transparent;
			this.LabelSize.Location = new System.Drawing.Point(191, 71);
			this.LabelSize.Name = "LabelSize";
			this.LabelSize.Size = new System.Drawing.Size(65, 16);
			this.LabelSize.TabIndex = 6;
			this.LabelSize.Text = "Tamaño:";
			// 
			// txtFileName
			// 
			this.txtFileName.BackColor = System.Drawing.Color.White;
			this.txtFileName.Location = new System.Drawing.Point(272, 36);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.ReadOnly = true;
			this.txtFileName.Size = new System.Drawing.Size(576, 20);
			this.txtFileName.TabIndex = 5;
			this.txtFileName.Text = "";
			// 
			// LabelName
			// 
			this.LabelName.BackColor = System.Drawing.Color.Transparent;
			this.LabelName.Location = new System.Drawing.Point(191, 39);
			this.LabelName.Name = "LabelName";
			this.LabelName.Size = new System.Drawing.Size(65, 16);
			this.LabelName.TabIndex = 4;
			this.LabelName.Text = "Nombre:";
			// 
			// txtRetries
			// 
			this.txtRetries.BackColor = System.Drawing.Color.White;
			this.txtRetries.Location = new System.Drawing.Point(792, 16);
			this.txtRetries.Name = "txtRetries";
			this.txtRetries.ReadOnly = true;
			this.txtRetries.Size = new System.Drawing.Size(96, 20);
			this.txtRetries.TabIndex = 11;
			this.txtRetries.Text = "0";
			// 
			// LabelRetries
			// 
			this.LabelRetries.BackColor = System.Drawing.Color.Transparent;
			this.LabelRetries.Location = new System.Drawing.Point(696, 16);
			this.LabelRetries.Name = "LabelRetries";
			this.LabelRetries.Size = new System.Drawing.Size(88, 16);
			this.LabelRetries.TabIndex = 10;
			this.LabelRetries.Text = "Reintentos:";
			// 
			// txtSentFiles
			// 
			this.txtSentFiles.BackColor = System.Drawing.Color.White;
			this.txtSentFiles.Location = new System.Drawing.Point(560, 16);
			this.txtSentFiles.Name = "txtSentFiles";
			this.txtSentFiles.ReadOnly = true;
			this.txtSentFiles.TabIndex = 7;
			this.txtSentFiles.Text = "0";
			// 
			// LabelFilesSent
			// 
			this.LabelFilesSent.BackColor = System.Drawing.Color.Transparent;
			this.LabelFilesSent.Location = new System.Drawing.Point(440, 16);
			this.LabelFilesSent.Name = "LabelFilesSent";
			this.LabelFilesSent.Size = new System.Drawing.Size(112, 16);
			this.LabelFilesSent.TabIndex = 6;
			this.LabelFilesSent.Text = "Ficheros enviados:";
			// 
			// txtSendFiles
			// 
			this.txtSendFiles.BackColor = System.Drawing.Color.White;
			this.txtSendFiles.Location = new System.Drawing.Point(320, 16);
			this.txtSendFiles.Name = "txtSendFiles";
			this.txtSendFiles.ReadOnly = true;
			this.txtSendFiles.TabIndex = 5;
			this.txtSendFiles.Text = "0";
			// 
			// LabelFilesToSend
			// 
			appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			this.LabelFilesToSend.Appearance = appearance2;
			this.LabelFilesToSend.BackColor = System.Drawing.Color.Transparent;
			this.LabelFilesToSend.Location = new System.Drawing.Point(168, 16);
			this.LabelFilesToSend.Name = "LabelFilesToSend";
			this.LabelFilesToSend.Size = new System.Drawing.Size(136, 16);
			this.LabelFilesToSend.TabIndex = 4;
			this.LabelFilesToSend.Text = "Ficheros a enviar:";
			// 
			// txtStatus
			// 
			this.txtStatus.BackColor = System.Drawing.Color.White;
			this.txtStatus.Location = new System.Drawing.Point(272, 49);
			this.txtStatus.Multiline = true;
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.ReadOnly = true;
			this.txtStatus.Size = new System.Drawing.Size(544, 48);
			this.txtStatus.TabIndex = 3;
			this.txtStatus.Text = "Inactivo";
			// 
			// LabelState
			// 
			this.LabelState.BackColor = System.Drawing.Color.Transparent;
			this.LabelState.Location = new System.Drawing.Point(216, 49);
			this.LabelState.Name = "LabelState";
			this.LabelState.Size = new System.Drawing.Size(48, 16);
			this.LabelState.TabIndex = 2;
			this.LabelState.Text = "Estado:";
			// 
			// lblOrder
			// 
			this.lblOrder.BackColor = System.Drawing.Color.Transparent;
			this.lblOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOrder.Location = new System.Drawing.Point(16, 40);
			this.lblOrder.Name = "lblOrder";
			this.lblOrder.Size = new System.Drawing.Size(184, 16);
			this.lblOrder.TabIndex = 1;
			this.lblOrder.Text = "0";
			// 
			// LabelPedidoEnProceso
			// 
			this.LabelPedidoEnProceso.BackColor = System.Drawing.Color.Transparent;
			this.LabelPedidoEnProceso.Location = new System.Drawing.Point(8, 16);
			this.LabelPedidoEnProceso.Name = "LabelPedidoEnProceso";
			this.LabelPedidoEnProceso.Size = new System.Drawing.Size(144, 16);
			this.LabelPedidoEnProceso.TabIndex = 0;
			this.LabelPedidoEnProceso.Text = "Pedido en proceso: ";
			// 
			// txtStatusErrorDetails
			// 
			this.txtStatusErrorDetails.BackColor = System.Drawing.Color.White;
			this.txtStatusErrorDetails.Location = new System.Drawing.Point(824, 72);
			this.txtStatusErrorDetails.Multiline = true;
			this.txtStatusErrorDetails.Name = "txtStatusErrorDetails";
			this.txtStatusErrorDetails.ReadOnly = true;
			this.txtStatusErrorDetails.Size = new System.Drawing.Size(56, 16);
			this.txtStatusErrorDetails.TabIndex = 3;
			this.txtStatusErrorDetails.Text = "Inactivo";
			this.txtStatusErrorDetails.Visible = false;
			// 
			// tabProceso
			// 
			this.tabProceso.Controls.Add(this.bAccion);
			this.tabProceso.Controls.Add(this.lblOrder2);
			this.tabProceso.Controls.Add(this.LabelEnProceso2);
			this.tabProceso.Controls.Add(this.txtStatus2);
			this.tabProceso.Controls.Add(this.LabelState2);
			this.tabProceso.Controls.Add(this.ProgressPlugin);
			this.tabProceso.Controls.Add(this.LabelProgreso2);
			this.tabProceso.Location = new System.Drawing.Point(-10000, -10000);
			this.tabProceso.Name = "tabProceso";
			this.tabProceso.Size = new System.Drawing.Size(900, 257);
			// 
			// bAccion
			// 
			appearance3.Image = 2;
			appearance3.ImageBackground =  (System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground"));
			this.bAccion.Appearance = appearance3;

            this.bAccion.ImageList = this.imageList1;
			this.bAccion.ImageSize = new System.Drawing.Size(82, 32);
			this.bAccion.Location = new System.Drawing.Point(800, 152);
			this.bAccion.Name = "bAccion";
			this.bAccion.Size = new System.Drawing.Size(80, 32);
			this.bAccion.TabIndex = 17;
			this.bAccion.Visible=false;
			this.bAccion.Click+=new EventHandler(bAccion_Click);
			// 
			// imageList1
			// 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(80, 32);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblOrder2
			// 
            this.lblOrder2.BackColor = System.Drawing.Color.Transparent;
			this.lblOrder2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOrder2.Location = new System.Drawing.Point(248, 40);
			this.lblOrder2.Name = "lblOrder2";
			this.lblOrder2.Size = new System.Drawing.Size(176, 16);
			this.lblOrder2.TabIndex = 16;
			this.lblOrder2.Text = "0";
			// 
			// LabelEnProceso2
			// 
            this.LabelEnProceso2.BackColor = System.Drawing.Color.Transparent;
			this.LabelEnProceso2.Location = new System.Drawing.Point(104, 40);
			this.LabelEnProceso2.Name = "LabelEnProceso2";
			this.LabelEnProceso2.Size = new System.Drawing.Size(136, 16);
			this.LabelEnProceso2.TabIndex = 15;
			this.LabelEnProceso2.Text = "Pedido en proceso: ";
			// 
			// txtStatus2
			// 
			this.txtStatus2.BackColor = System.Drawing.Color.White;
			this.txtStatus2.Location = new System.Drawing.Point(200, 88);
			this.txtStatus2.Multiline = true;
			this.txtStatus2.Name = "txtStatus2";
			this.txtStatus2.ReadOnly = true;
			this.txtStatus2.Size = new System.Drawing.Size(576, 48);
			this.txtStatus2.TabIndex = 12;
			this.txtStatus2.Text = "";
			// 
			// LabelState2
			// 
			this.LabelState2.BackColor = System.Drawing.Color.Transparent;
			this.LabelState2.Location = new System.Drawing.Point(104, 88);
			this.LabelState2.Name = "LabelState2";
			this.LabelState2.Size = new System.Drawing.Size(80, 16);
			this.LabelState2.TabIndex = 11;
			this.LabelState2.Text = "Estado:";
			// 
			// ProgressPlugin
			// 
			this.ProgressPlugin.Location = new System.Drawing.Point(200, 160);
			this.ProgressPlugin.Name = "ProgressPlugin";
			this.ProgressPlugin.Size = new System.Drawing.Size(576, 23);
			this.ProgressPlugin.TabIndex = 14;
			this.ProgressPlugin.Text = "[Formatted]";
			// 
			// LabelProgreso2
			// 
            this.LabelProgreso2.BackColor = System.Drawing.Color.Transparent;
			this.LabelProgreso2.Location = new System.Drawing.Point(104, 160);
			this.LabelProgreso2.Name = "LabelProgreso2";
			this.LabelProgreso2.Size = new System.Drawing.Size(88, 16);
			this.LabelProgreso2.TabIndex = 13;
			this.LabelProgreso2.Text = "Progreso:";
			// 
			// tabHistorial
			// 
			this.tabHistorial.Controls.Add(this.ButtonResend);
			this.tabHistorial.Controls.Add(this.uGridPendientes);
			this.tabHistorial.Location = new System.Drawing.Point(-10000, -10000);
			this.tabHistorial.Name = "tabHistorial";
			this.tabHistorial.Size = new System.Drawing.Size(900, 257);
			// 
			// ButtonResend
			// 
			this.ButtonResend.Location = new System.Drawing.Point(784, 216);
			this.ButtonResend.Name = "ButtonResend";
			this.ButtonResend.Size = new System.Drawing.Size(104, 23);
			this.ButtonResend.TabIndex = 1;
			this.ButtonResend.Text = "Reenviar";
			this.ButtonResend.Click += new System.EventHandler(this.ButtonResend_Click);
			// 
			// uGridPendientes
			// 
			this.uGridPendientes.DataSource = this.dsHistorial;
			this.uGridPendientes.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn6.AutoEdit = false;
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn6.Width = 151;
			ultraGridColumn7.AutoEdit = false;
			ultraGridColumn7.Header.VisiblePosition = 2;
			ultraGridColumn7.Width = 189;
			ultraGridColumn8.AutoEdit = false;
			ultraGridColumn8.Header.VisiblePosition = 3;
			ultraGridColumn8.Width = 132;
			ultraGridColumn9.AutoEdit = false;
			ultraGridColumn9.Header.VisiblePosition = 4;
			ultraGridColumn9.Width = 93;
			ultraGridColumn10.Header.VisiblePosition = 1;
			ultraGridColumn10.Width = 182;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn6,
															 ultraGridColumn7,
															 ultraGridColumn8,
															 ultraGridColumn9,
															 ultraGridColumn10});
			ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.uGridPendientes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.uGridPendientes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.uGridPendientes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.uGridPendientes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
			this.uGridPendientes.DisplayLayout.UseFixedHeaders = true;
			this.uGridPendientes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.uGridPendientes.Location = new System.Drawing.Point(8, 8);
			this.uGridPendientes.Name = "uGridPendientes";
			this.uGridPendientes.Size = new System.Drawing.Size(768, 232);
			this.uGridPendientes.TabIndex = 0;
			this.uGridPendientes.DoubleClick += new System.EventHandler(this.uGridPendientes_DoubleClick);
			// 
			// dsHistorial
			// 
			this.dsHistorial.Band.Columns.AddRange(new object[] {
																	ultraDataColumn1,
																	ultraDataColumn2,
																	ultraDataColumn3,
																	ultraDataColumn4,
																	ultraDataColumn5});
			// 
			// Tabs
			// 
			this.Tabs.BackColor = System.Drawing.SystemColors.Control;
			this.Tabs.Controls.Add(this.ultraTabSharedControlsPage1);
			this.Tabs.Controls.Add(this.tabEnvio);
			this.Tabs.Controls.Add(this.tabHistorial);
			this.Tabs.Controls.Add(this.tabProceso);
			this.Tabs.Controls.Add(this.ultraTabPageControl1);
			this.Tabs.Location = new System.Drawing.Point(16, 16);
			this.Tabs.Name = "Tabs";
			this.Tabs.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.Tabs.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
			this.Tabs.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
			this.Tabs.Size = new System.Drawing.Size(904, 280);
			this.Tabs.TabIndex = 1;
			ultraTab2.Key = "Envio";
			ultraTab2.TabPage = this.tabEnvio;
			ultraTab2.Text = "Envio";
			ultraTab1.Key = "Process";
			ultraTab1.TabPage = this.tabProceso;
			ultraTab1.Text = "Proceso";
			ultraTab3.Key = "Historial";
			ultraTab3.TabPage = this.tabHistorial;
			ultraTab3.Text = "Historial";
			ultraTab4.TabPage = this.ultraTabPageControl1;
			ultraTab4.Text = "Advanced setup";
			this.Tabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																							ultraTab2,
																							ultraTab1,
																							ultraTab3,
																							ultraTab4});
			this.Tabs.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(900, 257);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.chkProxy);
			this.ultraTabPageControl1.Controls.Add(this.gbProxy);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 21);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(900, 257);
			// 
			// gbProxy
			// 
			this.gbProxy.BackColor = System.Drawing.Color.White;
			this.gbProxy.Controls.Add(this.txtProxyPort);
			this.gbProxy.Controls.Add(this.label2);
			this.gbProxy.Controls.Add(this.label1);
			this.gbProxy.Controls.Add(this.txtProxyServer);
			this.gbProxy.Enabled = false;
			this.gbProxy.Location = new System.Drawing.Point(8, 40);
			this.gbProxy.Name = "gbProxy";
			this.gbProxy.Size = new System.Drawing.Size(456, 64);
			this.gbProxy.TabIndex = 14;
			this.gbProxy.TabStop = false;
			this.gbProxy.Text = "Proxy setup";
			// 
			// txtProxyPort
			// 
			this.txtProxyPort.Enabled = false;
			this.txtProxyPort.Location = new System.Drawing.Point(411, 24);
			this.txtProxyPort.Name = "txtProxyPort";
			this.txtProxyPort.Size = new System.Drawing.Size(40, 20);
			this.txtProxyPort.TabIndex = 19;
			this.txtProxyPort.Text = "80";
			// 
			// label2
			// 
			this.label2.Enabled = false;
			this.label2.Location = new System.Drawing.Point(348, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 23);
			this.label2.TabIndex = 18;
			this.label2.Text = "Port";
			// 
			// label1
			// 
			this.label1.Enabled = false;
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.TabIndex = 17;
			this.label1.Text = "Address";
			// 
			// txtProxyServer
			// 
			this.txtProxyServer.Enabled = false;
			this.txtProxyServer.Location = new System.Drawing.Point(132, 24);
			this.txtProxyServer.Name = "txtProxyServer";
			this.txtProxyServer.Size = new System.Drawing.Size(200, 20);
			this.txtProxyServer.TabIndex = 16;
			this.txtProxyServer.Text = "";
			// 
			// chkProxy
			// 
			this.chkProxy.BackColor = System.Drawing.Color.White;
			this.chkProxy.Location = new System.Drawing.Point(8, 8);
			this.chkProxy.Name = "chkProxy";
			this.chkProxy.Size = new System.Drawing.Size(456, 24);
			this.chkProxy.TabIndex = 15;
			this.chkProxy.Text = "Use a proxy server for LAN connections";
			this.chkProxy.CheckedChanged += new System.EventHandler(this.chkProxy_CheckedChanged);
			// 
			// SendOrder
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(926, 298);
			this.Controls.Add(this.Tabs);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(942, 334);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(942, 334);
			this.Name = "SendOrder";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Envio de pedidos";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SendOrder_Closing);
			this.Load += new System.EventHandler(this.SendOrder_Load);
			this.tabEnvio.ResumeLayout(false);
			this.GroupFilesBeingSent.ResumeLayout(false);
			this.tabProceso.ResumeLayout(false);
			this.tabHistorial.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uGridPendientes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsHistorial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tabs)).EndInit();
			this.Tabs.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.gbProxy.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region GUIMethods
		private void SendOrder_Load(object sender, System.EventArgs e)
		{
			txtStatus2.Text = locale.LocaleSendOrderError2;
		}
		/// <summary>
		/// Places the window in the bottom-right corner of the primary screen's working area; for a
		/// working area 1920 pixels wide and the fixed 942-pixel form width, x is 978.
		/// </summary>
		private void InitializeWindow()
		{
			int x = Screen.PrimaryScreen.WorkingArea.Right-this.Width;
			int y = Screen.PrimaryScreen.WorkingArea.Bottom-this.Height;

			Point p = new Point(x,y);
			this.Location = p;
		}

		private void InitializeSysTrayIcon()
		{




		}
		/// <summary>
		/// Closing only hides the form and cancels the close, so the form and its worker stay alive
		/// until Dispose or cerrarProcesos.
		/// </summary>
		private void SendOrder_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.Hide();
			e.Cancel=true;
		}

		#endregion
		#region FTPCallBacks
		/// <summary>
		/// Receives the byte count of each uploaded chunk. In normal mode the chunk is added to
		/// lFileUpload and the file bar becomes lFileUpload*100/size, where size is the txtFileSize
		/// text set just before the upload; for a 2,000,000-byte file, 500,000 bytes sent gives 25.
		/// A parse error, a zero size or a value the bar rejects is swallowed and leaves the bar
		/// unchanged.
		/// </summary>
		private void ftp_OnUploadFile(int iProgress,string strFile)
		{
			if(!this.testingFTP)
			{
				// Both upload loops reset lFileUpload to 0 before each file; without that, the
				// percentage would include the previous file's bytes.
				lFileUpload+=iProgress;
				if(uProgressFile.Value>=99)
				{
					Console.WriteLine(lFileUpload.ToString()+" Barra:"+uProgressFile.Value.ToString());
				}
				
				try
				{
					uProgressFile.Value = (int)((lFileUpload*100)/(long.Parse(txtFileSize.Text)));
					Application.DoEvents();
				}
				catch
				{
					;
				}
			}
			else
			{
				// Test mode works out the share of the test file sent in double before scaling;
				// with a total of 500,000 and 125,000 sent it reports 25, and a zero total reports
				// 0.
				this.testFTPFileSize+=iProgress;
				int percent=0;
				if(this.testFTPFileTotalSize!=0)
				{
					percent=(int)(((double)this.testFTPFileSize/(double)this.testFTPFileTotalSize)*100);
				}
				if(this.TestFTPProgress!=null)
				{
					this.TestFTPProgress(percent);
				}
			}
		}
		#endregion
		/// <summary>
		/// Toggles bPlay, which EscanearDirectorios checks before each scan, and sets the button
		/// image to index 0 when paused and index 2 when running.
		/// </summary>
		private void bAccion_Click(object sender, EventArgs e)
		{
			//--Variable de control de la ejecución
			bPlay=!bPlay;
			//--
			//--Pausamos la ejecución
			if(!bPlay)
			{
				bAccion.Appearance.Image = this.imageList1.Images[0];
			}
				//--Activamos la ejecución--
			else
			{
				bAccion.Appearance.Image = this.imageList1.Images[2];
			}
		}

		/// <summary>
		/// Resending only deletes end.xml in each selected row's folder (cell 0 holds the full
		/// path); the polling thread then sees the folder as pending and processes it again from
		/// the start. oMessageBoxControl must be set through MessageBoxControl before this is
		/// clicked.
		/// </summary>
		private void ButtonResend_Click(object sender, EventArgs e)
		{
			if (uGridPendientes.Rows.Count > 0 && uGridPendientes.Selected.Rows.Count > 0)
			{
				if (DialogResult.OK == oMessageBoxControl.ShowMessage(null,locale.LocaleSendOrderQuestion , fenvavik.iDesk.MessageType.Question,locale.localeAceptar,locale.localeCancelar))
				{
					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ugr in this.uGridPendientes.Selected.Rows)
					{
						String direcory = ugr.Cells[0].Value.ToString();
						try
						{
							// Exactly one end.xml is expected; if there is none, nothing is
							// deleted and the folder is already pending.
							if (Directory.GetFiles(direcory, "end.xml").Length == 1)
								File.Delete(Directory.GetFiles(direcory, "end.xml")[0]);
						}
						catch(Exception ex)
						{
							oMessageBoxControl.ShowMessage(null,ex.Message, fenvavik.iDesk.MessageType.Question,locale.localeAceptar,locale.localeCancelar);
						}
					}
				}
			}
			else
			{
				oMessageBoxControl.ShowMessage(null,locale.LocaleSelectOrder , fenvavik.iDesk.MessageType.Question,locale.localeAceptar,locale.localeCancelar);
			}

		}
		#region thEnvioMethods
		/// <summary>
		/// Upload-mode worker: every 500 ms it makes sure the spool root exists and passes each
		/// subfolder to EnviarDirectorio, which decides for itself whether the folder is ready;
		/// folders are handled one at a time on this thread.
		/// </summary>
		private void MonitorizarDirectorios()
		{
			while(!bStopProcesses)
			{
				Application.DoEvents();

				// Si el directorio no existe lo creamos
				if(!Directory.Exists(strOrderDir))
					Directory.CreateDirectory(strOrderDir);
				//--------
				// Recogemos todos los directorios def ichero spool
				string []dirs;
				dirs = Directory.GetDirectories(strOrderDir);
				for(int i=0;i<dirs.Length;i++)
					EnviarDirectorio(dirs[i]);
				Thread.Sleep(500);
			}
		}
		/// <summary>
		/// Same polling as MonitorizarDirectorios, but each folder goes to
		/// EnviarDirectorioConRegistro, which checks for order.xml and end.xml.
		/// </summary>
		private void MonitorizarDirectoriosConRegistro()
		{
			while(!bStopProcesses)
			{
				Application.DoEvents();

				// Si el directorio no existe lo creamos
				if(!Directory.Exists(strOrderDir))
					Directory.CreateDirectory(strOrderDir);
				//--------
				// Recogemos todos los directorios def ichero spool
				string []dirs;
				dirs = Directory.GetDirectories(strOrderDir);
				for(int i=0;i<dirs.Length;i++)
					EnviarDirectorioConRegistro(dirs[i]);
				Thread.Sleep(500);
			}
		}
		/// <summary>
		/// Stops the worker: the flag ends the loop after its current pass, the FTP connection is
		/// closed, and the call waits at most 500 ms for the thread. Any error is ignored, so the
		/// thread may still be running when this returns.
		/// </summary>
		public void cerrarProcesos()
		{
			try
			{
				bStopProcesses = true;
				ftp.close();
				thSend.Join(500);
			}
			catch{}
		}
		#region ComprobarFTP
		static void OnFTPUploadTestFile(int iProgress,string strFile)
		{
		}
		/// <summary>
		/// TestFTPProgress is raised during ComprobarConexionFTP with a 0 to 100 percentage, first
		/// with 0 before login; TestFTPError carries the full exception text.
		/// </summary>
		public delegate void TestFTPProgressEventHandler(int percent);
		public delegate void TestFTPErrorEventHandler(string message);
		public event TestFTPProgressEventHandler TestFTPProgress;
		public event TestFTPErrorEventHandler TestFTPError;

		/// <summary>
		/// Checks the FTP settings by logging in, creating a uniquely named folder, uploading a
		/// 500,000-byte temporary file into it and then removing both. It returns true only if
		/// every step succeeds; on any exception it raises TestFTPError and returns false. The
		/// finally block clears testingFTP, deletes the local file and closes the connection in
		/// every case.
		/// </summary>
		public bool ComprobarConexionFTP()
		{
			bool res=true;
			string tmpFile="";
			this.testingFTP=true;
			testFTPFileSize=0;
			testFTPFileTotalSize=0;
			try
			{
				// The out argument fills testFTPFileTotalSize, which the upload callback divides
				// by.
				tmpFile=this.CreateTestFTPFile(out this.testFTPFileTotalSize);


				// A date-and-time prefix plus a random number keeps test folders from colliding
				// with each other or with order folders.
				string folder="./"+System.DateTime.Now.ToString("dd-MM-yyyy-mm-ss")+new Random().Next(System.Int32.MaxValue).ToString();
				string file=folder+"/sendtoftp";
				if(this.TestFTPProgress!=null)
				{
					this.TestFTPProgress(0);
				}
				ftp.login();
				ftp.mkdir(folder);
				ftp.chdir(folder);
				ftp.upload(tmpFile,false);
				// The file is deleted from the parent folder through its folder-relative path; its
				// name matches the local temp file name "sendtoftp".
				ftp.chdir("..");
				ftp.deleteRemoteFile(file);
				ftp.rmdir(folder);
				res=true;
				
			}
			catch(Exception ex1)
			{
				res=false;
				if(this.TestFTPError!=null)
				{
					this.TestFTPError(ex1.ToString());
				}
			}
			finally
			{
				this.testingFTP=false;
				if(File.Exists(tmpFile))
				{
					File.Delete(tmpFile);
				}
				if(this.ftp!=null)
				{
					this.ftp.close();
				}
			}
			return res;
		}
		private int testFTPFileSize;
		private int testFTPFileTotalSize;

		/// <summary>
		/// Writes the test file to the system temp folder and returns its path. Each Write('0')
		/// stores one byte under BinaryWriter's default UTF-8 encoding, so the file is 500,000
		/// bytes, and filesize is read back from the file itself. Any failure while creating or
		/// writing is rethrown after the streams are closed.
		/// </summary>
		public string CreateTestFTPFile(out int filesize)
		{


			string tmpFile="";
			FileStream fs=null;
			BinaryWriter w=null;
			filesize=0;

			try
			{
				//Temporal file for uploading
				tmpFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(),"sendtoftp");
				
				try
				{
					// A file left by an earlier test is removed first, because FileMode.CreateNew
					// throws if the file still exists; a failed delete is only shown in a message
					// box.
					if(File.Exists(tmpFile))
					{
						System.IO.File.Delete(tmpFile);
					}
				}
				catch(Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.ToString());
				}
				fs = new FileStream(tmpFile,FileMode.CreateNew);
				w = new BinaryWriter(fs);
				for(int x=0;x<500000;x++)
				{
					w.Write('0');
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				if(w!=null)
				{
					w.Close();
				}
				if(fs!=null)
				{
					fs.Close();
				}
			}
			try
			{
				// The size is measured after the writer is closed, so buffered data has been
				// flushed; if reading it fails, filesize stays 0 and the callback reports 0
				// percent.
				if(File.Exists(tmpFile))
				{
					FileInfo fi=new FileInfo(tmpFile);
					filesize=(int)fi.Length;
				}
			}
			catch{}
			return tmpFile;
		}
		#endregion
		/// <summary>
		/// Uploads one order folder. A folder is handled only while it holds exactly one .xml file:
		/// a new folder with only its order xml qualifies, and a finished one, which also holds
		/// end.xml, does not. Images go up first with one login per file. The xml is loaded when
		/// reached, announced through OnOrderSending and uploaded last; then end.xml is created
		/// locally and OnOrderSended(true, dealer order number) is raised.
		/// </summary>
		private void EnviarDirectorio(string strDir)
		{
			string []files;
			string strOrder = "";
			fenvavik.utils.IOF3.IOF3 order =new fenvavik.utils.IOF3.IOF3();

			try
			{
				files = Directory.GetFiles(strDir);
				//Si ya existe el fichero de fin de sincronización no procesamos.
				if(Directory.GetFiles(strDir,"*.xml").Length!=1)
				{
					return;
				}
				// The first login only makes sure the remote folder named after the local folder
				// exists; the connection is closed again before the files are sent.
				txtStatus.Text=dicPlus.Literal("SendFtpConectando");
				this.btnStatusErrorDetails.Enabled=false;
				ftp.setRemotePath(".");
				ftp.login();
				ftp.chdir(".");

				DirectoryInfo dirInfo = new DirectoryInfo(strDir);
				// mkdir fails when the remote folder already exists, for example after an
				// interrupted attempt, so its error is ignored and the chdir below decides whether
				// the folder can be used.
				try
				{
					txtStatus.Text=dicPlus.Literal("SendFtpCreandoDir")+" "+dirInfo.Name;
					ftp.mkdir("./"+dirInfo.Name);
				}
				catch{}

				ftp.chdir("./"+dirInfo.Name);

				//------
				lblOrder.Text = dirInfo.Name;
				txtSendFiles.Text = files.Length.ToString();
				txtSentFiles.Text = "0";
				//--
				OrderLabManagerStart();

				uProgressFile.Value=0;
				txtStatus.Text=dicPlus.Literal("SendFtpPreparando");
				ftp.close();
				HistorialDirectorios();
				int i;
				// files includes the xml, so the counters and percentages count it too; with
				// a.jpg, b.jpg, c.jpg and iof.xml listed in that order, the third image reports
				// 75.
				for( i=0;i<files.Length;i++)
				{
					// Si la extension es xml lo guardemos hasta el final.
					if(Path.GetExtension(files[i])!=".xml")
					{
						try
						{
							// A thumbnail failure, such as a file the codecs cannot read, does not
							// stop the upload.
							pictureBox1.Image = imageProc.GenerateBitmapThumbnail(files[i],160);
						}
						catch{}
						//Obtenemos la informacion del ficho a subir
						FileInfo fInfo = new FileInfo(files[i]);
						lFileUpload = 0;
						//Actualizamos la GUI
						txtFileSize.Text = fInfo.Length.ToString();
						txtFileName.Text = fInfo.FullName;
						txtStatus.Text=dicPlus.Literal("SendFtpEnviando")+fInfo.FullName;
						this.btnStatusErrorDetails.Enabled=false;
						//---------
						//Subo el fichero
						ftp.login();
						ftp.setSocketTimeOut(15000);
						// The first attempt passes true and the single retry passes false; a
						// second failure is not caught here and aborts the whole folder through
						// the outer catch.
						try
						{
							ftp.upload(files[i],true);
						}
						catch(Exception ex)
						{
							txtStatus.Text=dicPlus.Literal("SendFtpError1");
							this.txtStatusErrorDetails.Text=ex.ToString();
							this.btnStatusErrorDetails.Enabled=true;
							lFileUpload=0;
							uProgressFile.Value = 0;
							System.Windows.Forms.Application.DoEvents();
							ftp.login();
							ftp.setSocketTimeOut(15000);
							ftp.upload(files[i],false);
						}
						ftp.close();

						//Actualizo el contador de ficheros
						txtSentFiles.Text=Convert.ToString(i+1);
						//Actualizo la barra de progreso.
						OrderLabManagerProgress(((i+1)*100)/files.Length);
						
						txtStatus.Text=dicPlus.Literal("SendFtpFotoEnviadaOk");
						this.btnStatusErrorDetails.Enabled=false;
						Application.DoEvents();
					}
					else
					{
						// The xml is not uploaded here; its path is kept so it can go up after
						// every image, and the dealer order number is announced as soon as the
						// file is read.
						strOrder = files[i];
						order = IOF3Manager.Load(strOrder);
						if(this.OnOrderSending!=null)
						{
							this.OnOrderSending(order.OrderData.DealerOrderNumber);
						}
					}

				}
				// Uploaded after all images, so it is the last file to reach the remote folder.
				ftp.login();
				ftp.setSocketTimeOut(10000);
				ftp.upload(strOrder,false);
				ftp.close();


				order = IOF3Manager.Load(strOrder);
				// end.xml is the local done marker; once it exists the folder holds two xml files
				// and later passes skip it.
				File.Create(strDir+@"\end.xml").Close();
				uProgressFile.Value=0;
				OrderLabManagerEnd(100,"");
				//--
				this.HistorialDirectorios();
				txtSentFiles.Text = files.Length.ToString();
				txtStatus.Text=dicPlus.Literal("SendFtpPedidoEnviadoOk");
				this.btnStatusErrorDetails.Enabled=false;
				if(OnOrderSended!=null)
					OnOrderSended(true,order.OrderData.DealerOrderNumber);

			}
			catch(Exception ex)
			{
				// On any error the folder gets no end.xml, so a later pass tries it again, and the
				// 10-second sleep below spaces those attempts apart. OnOrderSended(false, ...)
				// receives whatever order was loaded, which is the IOF3 created at the top if the
				// failure came before the xml was read.
				try
				{
					ftp.close();
				}
				catch{}
				txtStatus.Text=dicPlus.Literal("SendFtpError2");
				this.txtStatusErrorDetails.Text=ex.ToString();
				this.btnStatusErrorDetails.Enabled=true;
				Application.DoEvents();
				//--
				OrderLabManagerError();
				//--
				Thread.Sleep(10000);
				if(OnOrderSended!=null)
					OnOrderSended(false,order.OrderData.DealerOrderNumber);

			}

		}

		/// <summary>
		/// Uploads one order folder and registers it through the web service. A folder qualifies
		/// when it has no end.xml and exactly one order.xml. The order is loaded and marked on the
		/// server through updateOrder; then its images and iof.xml are uploaded, and the mail and
		/// status calls decide whether end.xml is written.
		/// </summary>
		private void EnviarDirectorioConRegistro(string strDir)
		{
			string []files;
			string strOrder = "";
			fenvavik.utils.IOF3.IOF3 order =new fenvavik.utils.IOF3.IOF3();

			try
			{
				files = Directory.GetFiles(strDir);
				//Si ya existe el fichero de fin de sincronización no procesamos.
				if(Directory.GetFiles(strDir,"end.xml").Length==1)
				{
					return;
				}

				if(Directory.GetFiles(strDir,"order.xml").Length != 1)
				{
					return;
				}

				txtStatus.Text=dicPlus.Literal("SendOrderRegistrandoPedido");
				this.btnStatusErrorDetails.Enabled=false;

				// order.xml is first read as plain XML; if that throws, it is read again with
				// internalCryptWord as the key.
				try
				{
					myOrderToSend= (fenvavik.OrderModel.Order)fenvavik.OrderModel.ConfigManager.Load(Path.Combine(strDir,"order.xml"),typeof(fenvavik.OrderModel.Order));
				}
				catch
				{
					myOrderToSend= (fenvavik.OrderModel.Order)fenvavik.OrderModel.ConfigManager.Load(Path.Combine(strDir,"order.xml"),this.internalCryptWord,typeof(fenvavik.OrderModel.Order));
				}

				// 11 is the status sent with the order. A refused update returns quietly and
				// leaves no end.xml, so this step repeats on every pass until the service accepts
				// it.
				if(!updateOrder(11))
					return;

				txtStatus.Text=dicPlus.Literal("SendOrderConectandoServidor");
				ftp.setRemotePath(".");
				ftp.login();
				ftp.chdir(".");

				DirectoryInfo dirInfo = new DirectoryInfo(strDir);
				try
				{
					txtStatus.Text=dicPlus.Literal("SendOrderCreandoDirectorio")+dirInfo.Name;
					ftp.mkdir("./"+dirInfo.Name);
				}
				catch{}

				ftp.chdir("./"+dirInfo.Name);

				//------
				lblOrder.Text = dirInfo.Name;
				txtSendFiles.Text = files.Length.ToString();
				txtSentFiles.Text = "0";
				//--
				OrderLabManagerStart();

				uProgressFile.Value=0;
				txtStatus.Text=dicPlus.Literal("SendOrderPreparando");
				ftp.close();
				HistorialDirectorios();
				int i;
				for( i=0;i<files.Length;i++)
				{
					// Si la extension es xml lo guardemos hasta el final.
					if(Path.GetExtension(files[i])!=".xml")
					{
						try
						{
							pictureBox1.Image = imageProc.GenerateBitmapThumbnail(files[i],160);
						}
						catch{}
						//Obtenemos la informacion del ficho a subir
						FileInfo fInfo = new FileInfo(files[i]);
						lFileUpload = 0;
						//Actualizamos la GUI
						txtFileSize.Text = fInfo.Length.ToString();
						txtFileName.Text = fInfo.FullName;
						txtStatus.Text=dicPlus.Literal("SendOrderEnviandoFoto")+fInfo.FullName;
						this.btnStatusErrorDetails.Enabled=false;

						//---------
						//Subo el fichero
						ftp.login();
						// Each new login starts at the remote root, so the order folder is entered
						// again before every upload.
						ftp.chdir("./"+dirInfo.Name);
						ftp.setSocketTimeOut(15000);
						try
						{
							ftp.upload(files[i],true);
						}
						catch(Exception ex)
						{
							txtStatus.Text=dicPlus.Literal("SendOrderErrorEnvio");
							this.txtStatusErrorDetails.Text=ex.ToString();
							this.btnStatusErrorDetails.Enabled=true;
							lFileUpload=0;
							uProgressFile.Value = 0;
							System.Windows.Forms.Application.DoEvents();
							ftp.login();
							ftp.chdir("./"+dirInfo.Name);
							ftp.setSocketTimeOut(15000);
							ftp.upload(files[i],false);
						}
						ftp.close();

						//Actualizo el contador de ficheros
						txtSentFiles.Text=Convert.ToString(i+1);
						//Actualizo la barra de progreso.
						OrderLabManagerProgress(((i+1)*100)/files.Length);
						
						txtStatus.Text=dicPlus.Literal("SendOrderFotoEnviada");
						this.btnStatusErrorDetails.Enabled=false;
						Application.DoEvents();
					}
					else
					{
						// Only iof.xml is kept for the final upload; order.xml and any other xml
						// files stay local.
						if(Path.GetFileName(files[i])=="iof.xml")
						{
							strOrder = files[i];
							order = IOF3Manager.Load(strOrder);
						}
					}

				}
				ftp.login();
				ftp.setSocketTimeOut(10000);
				ftp.chdir("./"+dirInfo.Name);
				ftp.upload(strOrder,false);
				ftp.close();

				uProgressFile.Value=0;
				OrderLabManagerEnd(100,"");
				txtSentFiles.Text = files.Length.ToString();
				txtStatus.Text=dicPlus.Literal("SendOrderPedidoEnviado");
				this.btnStatusErrorDetails.Enabled=false;
				// The mail call decides completion: if it fails, only a message is shown and
				// end.xml is not written, so the whole folder, images included, is uploaded and
				// registered again on a later pass.
				if(!this.ows.sendMail(this.myOrderToSend.DealerOrderNumber))
				{
					this.txtStatus.Text = dicPlus.Literal("MSGNoSendMail");
				}
				else
				{
					// A failed status change is only reported; end.xml is still written and
					// OnOrderSendedFTP2 still raised, so the folder is not retried.
					if(!this.ows.changeOrderStatus(this.myOrderToSend.DealerOrderNumber, 1))
					{
						this.txtStatus.Text = dicPlus.Literal("MSGNoCompleteOrder");
					}
					File.Create(strDir+@"\end.xml").Close();
					if(OnOrderSendedFTP2!=null)
						OnOrderSendedFTP2(true,order.OrderData.DealerOrderNumber);
				}

				this.HistorialDirectorios();
			}
			catch(Exception ex)
			{
				try
				{
					ftp.close();
				}
				catch{}
				txtStatus.Text=dicPlus.Literal("SendOrderErrorConection");
				this.txtStatusErrorDetails.Text=ex.ToString();
				this.btnStatusErrorDetails.Enabled=true;
				Application.DoEvents();
				//--
				OrderLabManagerError();
				//--
				Thread.Sleep(10000);
				// Failures in this path raise OnOrderSended with false, not OnOrderSendedFTP2.
				if(OnOrderSended!=null)
					OnOrderSended(false,order.OrderData.DealerOrderNumber);

			}

		}

		/// <summary>
		/// Sets StatusID on myOrderToSend itself, then sends a copy whose dealer pick points,
		/// delivery methods, terms of use and laboratory are emptied, keeping those parts out of
		/// the update request. It returns the service's answer, and exceptions reach the caller,
		/// which handles them like any other upload failure.
		/// </summary>
		private bool updateOrder(int vnStatus)
		{
			try
			{
				myOrderToSend.StatusID = vnStatus;
				fenvavik.OrderModel.Order tmp = new fenvavik.OrderModel.Order(myOrderToSend);
				tmp.Dealer.PickPointList = new fenvavik.OrderModel.PickPoint[0];
				tmp.Dealer.DeliveryMethodList = new fenvavik.OrderModel.DeliveryMethod[0];
				tmp.Dealer.DealerTermsOfUse = "";
				tmp.Dealer.Laboratory = new fenvavik.OrderModel.Laboratory();
				if(!ows.updateOrder(tmp))
					return false;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			return true;
		}

		#endregion

		#region HistoryListView
		/// <summary>
		/// Construimos el historial, como un listview.
		/// </summary>
		public void HistorialDirectorios()
		{
			// Si no existe el directorio base de las fotos lo creamos
			try
			{
				// The grid is rebuilt from scratch on every call; any exception silently ends the
				// rebuild, so the grid may show only the folders read before the failure.
				dsHistorial.Rows.Clear();
				if(!Directory.Exists(this.strOrderDir))
					Directory.CreateDirectory(strOrderDir);
				//--------
				string []dirs = Directory.GetDirectories(strOrderDir);

				if(dirs!=null)
					for(int i=0;i<dirs.Length;i++)
					{
						// Si existe el directorio que tiene el Fichero de Order, lo mostramos
						if(Directory.GetFiles(dirs[i],"iof.xml").Length==1)
						{
							//Object para los datos del listView 
							//"Nombre directorio", "Nombre Pedido", " nº Ficheros", "estado"
							object []par = new object[5];
							// The five values follow the data source's column order Origen,
							// Pedido, Ficheros, Estado, Nombre; the grid shows Nombre second
							// because of its VisiblePosition.
							par[0] = dirs[i];
							// For "C:\spool\P123" the order name is "P123".
							par[1] = dirs[i].Substring(dirs[i].LastIndexOf("\\")+1);
							// Ficheros counts every file in the folder, the xml markers included.
							par[2] = Directory.GetFiles(dirs[i]).Length;
							// The envelope name is read from iof.xml as an IOF3 first and, if that
							// fails, as an Order; if both fail, the Nombre cell stays empty.
							try
							{	
								par[4] = ((fenvavik.utils.IOF3.IOF3)fenvavik.OrderModel.ConfigManager.Load(dirs[i]+"\\iof.xml",typeof(fenvavik.utils.IOF3.IOF3))).OrderData.EnvelopeName;
							}
							catch
							{
								try
								{
									fenvavik.OrderModel.Order order = (fenvavik.OrderModel.Order)fenvavik.OrderModel.ConfigManager.Load(dirs[i]+"\\iof.xml",typeof(fenvavik.OrderModel.Order));
									par[4] = order.EnvelopeName;
								}
								catch{}
							}
							//Añadimos el estado del fichero
							if(Directory.GetFiles(dirs[i],"end.xml").Length==1)
							{
								int endRetries=0;
								// A folder with end.xml shows as an error when the marker records
								// EndOrderStatus.Error and as sent for any other status; a folder
								// without end.xml shows as pending.
								switch(EndOrderManager.ReadEndOrderStatus(Path.Combine(dirs[i],"end.xml"),out endRetries))
								{
									case EndOrderStatus.Error:
										if(endRetries>this.sendRetries)
										{
											par[3] = this.locale.LocaleSendOrderError;
										}
										else
										{
											par[3] = this.locale.LocaleSendOrderError;
										}
										break;
									default:
										par[3] = this.locale.LocaleSendOrderSended;
										break;
								}
							}
							else
								par[3] = locale.LocaleSendOrderPending;
							dsHistorial.Rows.Add(par);
						}
					}
			}
			catch{}
		}
		/// <summary>
		/// Binds the grid to a new DataSet with two empty tables, Prints and Others, both with the
		/// columns Origen, Pedido, Fichero and Estado; no rows are added.
		/// </summary>
		private void HistorialDirectorios2()
		{
			DataSet ds = new DataSet();
			DataTable dtPrints = new DataTable("Prints");
			DataTable dtOthers = new DataTable("Others");

			dtPrints.Columns.Add("Origen");
			dtPrints.Columns.Add("Pedido");
			dtPrints.Columns.Add("Fichero");
			dtPrints.Columns.Add("Estado");

			dtOthers.Columns.Add("Origen");
			dtOthers.Columns.Add("Pedido");
			dtOthers.Columns.Add("Fichero");
			dtOthers.Columns.Add("Estado");

			ds.Tables.Add(dtPrints);
			ds.Tables.Add(dtOthers);


			this.uGridPendientes.DataSource= ds;

			

		}
		#endregion

		#region thCopyMethods
		/// <summary>
		/// Gather-mode worker: every 500 ms it passes each spool subfolder to CopiarDirectorio, one
		/// at a time.
		/// </summary>
		private void CopiarDirectorios()
		{
			while(!bStopProcesses)
			{
				Application.DoEvents();

				// Si el directorio no existe lo creamos
				if(!Directory.Exists(strOrderDir))
				{
					Directory.CreateDirectory(strOrderDir);
				}
				//--------
				// Recogemos todos los directorios def ichero spool
				string []dirs;
				dirs = Directory.GetDirectories(strOrderDir);
				for(int i=0;i<dirs.Length;i++)
				{
					CopiarDirectorio(dirs[i]);
				}
				Thread.Sleep(500);
			}
		}
		/// <summary>
		/// Copies the images of one ready order into a folder under strDestDir. A folder qualifies
		/// when it has exactly one iof.xml and no end.xml. The output folder is wiped and rebuilt,
		/// each image is copied as the order asks, end.xml is written and the plugin end handler
		/// runs. Any exception only shows its message, so the folder is retried, and its output
		/// wiped again, on the next pass.
		/// </summary>
		private void CopiarDirectorio(string strDir)
		{
			try
			{
				string []files;
					
				//--
				files = Directory.GetFiles(strDir);
				//--
				//Si ya existe el fichero de fin de sincronización no procesamos.
				if((Directory.GetFiles(strDir,"end.xml").Length==1) || (Directory.GetFiles(strDir,"iof.xml").Length!=1))
				{
					return;
				}
				//------------
				this.ProcessingOrders = true;

				if(strDestDir=="" || strDestDir==null)
				{
					txtStatus2.Text=locale.LocaleSendOrderError1;
					this.ProcessingOrders = false;
					return;
				}
				//--------------------
				Order order = (Order)ConfigManager.Load(Directory.GetFiles(strDir,"iof.xml")[0],typeof(Order));
				// The name uses the first job only. For folder "P123", quantity 2 and description
				// "10x15" it gives "<dest>\P123\(2x)10x15"; the album option adds a
				// "<PrintWidth>x<PrintHeight>" level, as in "<dest>\102x152\P123\(2x)10x15".
				string strFinalDir = strDestDir+"\\"+Path.GetFileName(strDir)+"\\("+
					order.JobList[0].JobQuantity+"x)"+
					order.JobList[0].LocalProductCodeDescription;

				if (this.bFolderAlbumCreate)
				{
						strFinalDir = strDestDir+@"\"+
							order.JobList[0].PrintWidth.ToString() + "x" +
							order.JobList[0].PrintHeight.ToString() + @"\"+
							Path.GetFileName(strDir)+"\\("+
							order.JobList[0].JobQuantity+"x)"+
							order.JobList[0].LocalProductCodeDescription;
				}


				// A non-empty envelope name replaces the folder name and is joined to the quantity
				// with an underscore, as in "<dest>\Wedding_(2x)10x15".
				if (order.EnvelopeName != null && order.EnvelopeName != string.Empty)
				{
					if (this.bFolderAlbumCreate)
					{
						strFinalDir = strDestDir+@"\"+
							order.JobList[0].PrintWidth.ToString() + "x" +
							order.JobList[0].PrintHeight.ToString() + @"\"+
							order.EnvelopeName+"_(" +
							order.JobList[0].JobQuantity+"x)"+
							order.JobList[0].LocalProductCodeDescription;
					}
					else
					{
						strFinalDir = strDestDir+@"\"+order.EnvelopeName+"_(" +
							order.JobList[0].JobQuantity+"x)"+
							order.JobList[0].LocalProductCodeDescription;
					}
				}
				// Double quotes are removed from the built path before it is used.
				strFinalDir=strFinalDir.Replace("\"","");
				if(!Directory.Exists(strFinalDir))
				{
					Directory.CreateDirectory(strFinalDir);
				}
				else
				{
					// An existing output folder is deleted with its contents and recreated, so a
					// rerun after an error or a resend replaces earlier output instead of mixing
					// with it.
					Directory.Delete(strFinalDir,true);
					Directory.CreateDirectory(strFinalDir);
				}
				//----
				txtStatus2.Text = locale.LocaleSendOrderInProcessOrder;
				plugin_OrderLabManagerPluginStart();
				lblOrder2.Text = Path.GetFileName(strDir);
				//--
				ProgressPlugin.Value=0;
				//--
				this.HistorialDirectorios();
				//---
				int i;
				// Every file in the spool folder is visited, but only non-xml files are copied;
				// the bar uses i, not i+1, so it stays below 100 until it is set to 100 after the
				// loop.
				for( i=0;i<files.Length;i++)
				{
					txtStatus2.Text =locale.LocaleSendOrderError3;
					// Si la extension es xml lo guardemos hasta el final.
					if(Path.GetExtension(files[i])!=".xml")
					{
						// The image's frame is found by matching the file name to ImageID; a file
						// with no matching frame runs past the end of FrameList, and the exception
						// aborts the folder.
						int frame = 0;
						while (order.FrameList[frame].ImageID != Path.GetFileName(files[i])) frame++;
						try
						{
							pictureBox1.Image = imageProc.GenerateBitmapThumbnail(files[i],160);
						}
						catch{}
							//-- copiamos el fichero n veces.
							if (order.JobList[0].WorkType == "PRINT")
							{
								// PRINT jobs get one file per requested print: the first keeps its
								// name and later ones add "Copy" and the copy number, so 3 prints
								// of img.jpg give img.jpg, imgCopy2.jpg and imgCopy3.jpg, and 0
								// prints copy nothing.
								for(int iCopy=0;iCopy < order.JobList[0].FramesJobList[frame].PrintsRequested; iCopy ++)
								{
									if (iCopy != 0)
									{
										File.Copy(files[i],Path.Combine(strFinalDir, Path.GetFileNameWithoutExtension(files[i]) + "Copy" + (iCopy + 1) + Path.GetExtension(files[i])),true);
									}
									else
									{
										File.Copy(files[i],Path.Combine(strFinalDir, Path.GetFileName(files[i])),true);
									}
								}
							}
							else
							{
								// Other work types copy each image once, except a file whose
								// ImageName contains "COVER" in any letter case when the DTP
								// configuration enables advanced covers.
								if (order.FrameList[frame].ImageName.ToUpper().IndexOf("COVER") != -1 && dtpConfig.AdvancedCover)
								{
									fenvavik.ProductModel.Products.Album album = oAlbumControl.findAlbumByProductCode(order.JobList[0].LocalProductCode);

									// The cover is enlarged only when the album's cover is larger
									// than the print in both width and height; otherwise it is
									// copied unchanged.
									if ( album.TapaHeight > order.JobList[0].PrintHeight &&  album.TapaWidth > order.JobList[0].PrintWidth)
									{
										// Album sizes are treated as millimetres and turned into
										// pixels at the album's MinDPI; a 300 mm side at 300 dpi
										// gives 300*300/25.4 = 3543 pixels. The canvas starts
										// white.
										RasterImage newImage = (RasterImage)imageProc.NewImage((int)(album.TapaWidth * album.MinDPI / 25.4), (int)(album.TapaHeight * album.MinDPI / 25.4),Color.White);
										RasterImage coverImage = (RasterImage)imageProc.LoadImage(files[i]);

										// If the cover image is larger than the canvas in either
										// direction, it is copied unchanged instead.
										if (newImage.Width >= coverImage.Width &&  newImage.Height >= coverImage.Height)
										{

											// An empty setting or "Right" aligns the cover with
											// the canvas's right edge, "Left" with its left edge,
											// and any other value centres it horizontally; the
											// cover always sits at the top.
											if (dtpConfig.AdvancedCoverAlignment == "" || dtpConfig.AdvancedCoverAlignment == "Right")
											{
												imageProc.Combine(newImage,coverImage,new Point(newImage.Width - coverImage.Width, 0));
											}
											else if (dtpConfig.AdvancedCoverAlignment == "Left")
											{
												imageProc.Combine(newImage, coverImage, new Point(0,0));
											}
											else
											{
												imageProc.Combine(newImage,coverImage,new Point((newImage.Width - coverImage.Width)/2, 0));
											}
											imageProc.SaveAsJpeg(newImage, Path.Combine(strFinalDir, Path.GetFileName(files[i])),2,24);
										}
										else
											File.Copy(files[i],Path.Combine(strFinalDir, Path.GetFileName(files[i])),true);
										// Both images are released once the output is saved or the
										// copy made.
										newImage.Dispose();
										coverImage.Dispose();
									}
									else
										File.Copy(files[i],Path.Combine(strFinalDir, Path.GetFileName(files[i])),true);
								}
								else
								{
									File.Copy(files[i],Path.Combine(strFinalDir, Path.GetFileName(files[i])),true);
								}
							}
						//----------------------------------------
						//Actualizo la barra de progreso.
						ProgressPlugin.Value = ((i)*100)/files.Length;
						//--
					}

				}
				// Written only after every image has been copied; the next pass and the history
				// grid both read it as done.
				File.Create(strDir+@"\end.xml").Close();

				ProgressPlugin.Value=100;
				//--------
				//--
				this.HistorialDirectorios();
				ProcessingOrders = false;
				plugin_OrderLabManagerPluginEnd(0,"");
				//--
			}
			catch(Exception ex)
			{
				ProcessingOrders = false;
				txtStatus2.Text=ex.Message;
			}
		}
		#endregion

		#region thImprimirMethods
		/// <summary>
		/// Printing worker: every 500 ms it passes each spool subfolder to ImprimirDirectorio.
		/// </summary>
		private void ImprimirDirectorios()
		{
			while(!bStopProcesses)
			{
				Application.DoEvents();

				// Si el directorio no existe lo creamos
				if(!Directory.Exists(strOrderDir))
				{
					Directory.CreateDirectory(strOrderDir);
				}
				//--------
				// Recogemos todos los directorios def ichero spool
				string []dirs;
				dirs = Directory.GetDirectories(strOrderDir);
				for(int i=0;i<dirs.Length;i++)
				{
					ImprimirDirectorio(dirs[i]);
				}
				Thread.Sleep(500);
			}
		}
		/// <summary>
		/// Prints one order folder that has no end.xml, after the user picks a printer. For each
		/// frame it writes ImprimirGdiConfig.xml in the folder with the printer, the image and the
		/// frame's ProductAdjust. It then runs ImprimirGDI.exe through Imprimir once per requested
		/// copy and deletes the config before the next frame.
		/// </summary>
		private void ImprimirDirectorio(string strDir)
		{
			string []files;
			fenvavik.OrderModel.Order order = new fenvavik.OrderModel.Order();

			try
			{
				files = Directory.GetFiles(strDir);
				//Si ya existe el fichero de fin de sincronización no procesamos.
				if(Directory.GetFiles(strDir,"end.xml").Length==1)
				{
					return;
				}
				//---
				order = (fenvavik.OrderModel.Order)fenvavik.OrderModel.ConfigManager.Load(Directory.GetFiles(strDir,"iof.xml")[0],typeof(fenvavik.OrderModel.Order));

				//imprimimos el directorio
				DirectoryInfo dirInfo = new DirectoryInfo(strDir);

				//Impresora
				System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
				System.Windows.Forms.PrintDialog dlg = new System.Windows.Forms.PrintDialog();
				dlg.Document = pd;
				// end.xml below is written whether or not the dialog was accepted, so cancelling
				// the dialog also marks the folder done.
				if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(this))
				{
					////
					this.btnStatusErrorDetails.Enabled=false;
					//------
					lblOrder.Text = dirInfo.Name;
					txtSendFiles.Text = files.Length.ToString();
					txtSentFiles.Text = "0";
					//--
					uProgressFile.Value=0;
					//--
					this.HistorialDirectorios();
					//--
					int i;
					for( i=0;i<order.FrameList.Length;i++)
					{
						Application.DoEvents();        
				
						try
						{
							pictureBox1.Image = imageProc.GenerateBitmapThumbnail(strDir + "\\" + order.FrameList[i].ImageID,160);
						}
						catch{}
						//Obtenemos la informacion del ficho a subir
						FileInfo fInfo = new FileInfo(strDir + "\\" + order.FrameList[i].ImageID);
						//Actualizamos la GUI
						txtFileSize.Text = fInfo.Length.ToString();
						txtFileName.Text = fInfo.FullName;
					


						//---------
						// Escribimos la configuracion de impresion, para cada ficho
						ImprimirGdiXMLBuilder xmlBuilder = new ImprimirGdiXMLBuilder(strDir + "\\ImprimirGdiConfig.xml",
							dlg.PrinterSettings.PrinterName,
							strDir + "\\" + order.FrameList[i].ImageID,
							order.JobList[0].FramesJobList[i].ProductAdjust,
							"102",
							"152",
							"1");
						//-------------------------------
						// Cuatas copias la mete
						for(int iCopy = 0; iCopy<order.JobList[0].FramesJobList[0].PrintsRequested;iCopy ++)
						{
							// One Imprimir is created per copy, each pointing ImprimirGDI.exe at
							// the same config file, which is deleted only after the last copy.
							Imprimir imprimir = new Imprimir(Application.StartupPath + "\\ImprimirGDI.exe", " -config='" + strDir + "\\ImprimirGdiConfig.xml" + "' -traza=c:\\traza.txt");
						}
						//---------
						File.Delete(strDir + "\\ImprimirGdiConfig.xml");
						//Actualizo el contador de ficheros
						txtSentFiles.Text=Convert.ToString(i+1);
						//Actualizo la barra de progreso.
						uProgressFile.Value = (i*100)/order.FrameList.Length;
						//--					
						txtStatus.Text=dicPlus.Literal("SendFtpFotoEnviadaOk");
						this.btnStatusErrorDetails.Enabled=false;
						//---------
					}
				}
				File.Create(strDir+@"\end.xml").Close();
				//--------
				//--
				uProgressFile.Value=100;
				//--
				this.HistorialDirectorios();
				txtSentFiles.Text = files.Length.ToString();
				txtStatus.Text=dicPlus.Literal("SendFtpPedidoEnviadoOk");
				if(OnOrderSended!=null)
					OnOrderSended(true,order.DealerOrderNumber);
				//--

			}
			catch(Exception ex)
			{
				// Errors leave no end.xml, so the folder comes up again on the next pass; the full
				// exception text goes to the details box.
				txtStatus.Text=ex.Message;
				this.txtStatusErrorDetails.Text=ex.ToString();
				this.btnStatusErrorDetails.Enabled=true;
				//--
				if(OnOrderSended!=null)
					OnOrderSended(false,order.DealerOrderNumber);

			}
		}
		#endregion

		#region thPluginMethods
		/// <summary>
		/// Plugin-mode worker: while bPlay is true it passes each spool subfolder to
		/// PluginearDirectorio; while paused it still wakes every 1500 ms but skips the scan.
		/// </summary>
		private void EscanearDirectorios()
		{
			while(!bStopProcesses)
			{
				if (bPlay)
				{
					Application.DoEvents();

					// Si el directorio no existe lo creamos
					if(!Directory.Exists(strOrderDir))
					{
						Directory.CreateDirectory(strOrderDir);
					}
					//--------
					// Recogemos todos los directorios def ichero spool
					string []dirs;
					dirs = Directory.GetDirectories(strOrderDir);
					for(int i=0;i<dirs.Length;i++)
					{
						PluginearDirectorio(dirs[i]);
					}
				}
				Thread.Sleep(1500);
			}
		}
		/// <summary>
		/// Decides whether a folder needs plugin processing and returns the retry count stored in
		/// end.xml. A folder without iof.xml is never pending, and one without end.xml always is.
		/// With one end.xml it is pending only when that file records an error and the count is at
		/// most sendRetries; with the default 3, counts 1 to 3 are retried and 4 is not. retries
		/// stays 0 when no end.xml is read.
		/// </summary>
		private bool HasPendingOrders(string directory, out int retries)
		{
			retries=0;
			if(Directory.GetFiles(directory,"iof.xml").Length==0)
			{
				return false;
			}
			string []endFile=Directory.GetFiles(directory,"end.xml");

			if(endFile.Length==0)
			{
				return true;
			}
			else if(endFile.Length!=1)
			{
				return true;
			}
			else
			{
				//Buscar si el end.xml contiene error y no hay que superar los reintentos.
				EndOrderStatus status=EndOrderManager.ReadEndOrderStatus(endFile[0],out retries);
				
				if(status==EndOrderStatus.Error && retries<=this.sendRetries)
				{
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Runs the plugin over one pending folder. The folder name serves as the dealer order
		/// number for finding the order and its jobs in bd, and each job goes through
		/// plugin.ProcessOrder; a return of -1 marks an error, but later jobs still run. The result
		/// is saved to end.xml with the retry count raised by one, which is what limits repeated
		/// attempts in HasPendingOrders.
		/// </summary>
		private void PluginearDirectorio(string strDir)
		{
			bool bError = false;

			try
			{
				int retries=0;
				//----------------------------------
				if(this.HasPendingOrders(strDir,out retries)==false)
				{
					return;
				}
				this.ProcessingOrders = true;
				//----

				//----------------------------------
				HistorialDirectorios();
				//--

				//-------------------PROCESAMOS EL FICHERO
				txtStatus2.Text=locale.LocaleSendOrderInProcessOrder;
				plugin_OrderLabManagerPluginStart();
				lblOrder2.Text = Path.GetFileName(strDir);
				fenvavik.OrderModel.Order myOrder;

				fenvavik.ODBDManager.Orders.OrderControl orderControl = new ODBDManager.Orders.OrderControl(bd);
				fenvavik.ODBDManager.Jobs.JobControl jobControl = new ODBDManager.Jobs.JobControl(bd);
				fenvavik.OrderModel.Job[] jobs;
				// The label just set to the folder name is also the lookup key.
				myOrder = orderControl.findOrderByDealerOrderNumber(lblOrder2.Text);
				if(myOrder != null)
				{
					jobs = jobControl.findJobsByOrderID(myOrder.OrderID);
					if(jobs != null)
					{
						//-----------------

						for(int i=0;i<jobs.Length;i++)
						{
							string strError = "";
							// strError receives the plugin's message, which is shown in the status
							// box when the job fails.
							if(plugin.ProcessOrder(jobs[i].JobNumber,ref strError,this.bd,myOrder,this.lang,this.dtpConfig,this.imageProc)==-1)
							{
								//--------------------
								txtStatus2.Text=strError;
								txtStatus2.Update();
								// Si se ha producido un error, visualizarlo y parar el proceso.
								plugin_OrderLabManagerPluginError();
								bError = true;
								//--------------------
								// Informamos del error producido
								//--------------------
								Thread.Sleep(3000);
								// OnOrderSended(false, folder path) is raised once for each
								// failing job, after a 3-second pause with the error on screen.
								if(OnOrderSended!=null)
									OnOrderSended(false,strDir);
							}
						}
					}
					else
						bError = true;
				}
				else
					bError = true;
				// On a first attempt retries goes from 0 to 1; an order or job list that cannot be
				// found also counts as a failed attempt.
				retries++;
				EndOrderManager.SaveEndOrderFile(strDir+@"\end.xml",bError?EndOrderStatus.Error:EndOrderStatus.Ok,retries);
				//----------------------------------
				this.ProcessingOrders = false;
				//---------------------

				if(!bError)
				{
					//-------------------
					// Informamos de finalizacion
					// Los jobs han sido procesados correctamente y notificamos el envio.
					//-------------------
					txtStatus2.Text=locale.LocaleSendOrderError2;
					plugin_OrderLabManagerPluginEnd(100,"");
					//--
					if(OnOrderSended!=null)
						OnOrderSended(true,strDir);
				}
				//--
				HistorialDirectorios();
			}
			catch(Exception ex)
			{
				// An exception before end.xml is saved leaves the folder pending without using up
				// a retry.
				this.ProcessingOrders = false;
				txtStatus.Text=ex.Message;
				if(OnOrderSended!=null)
					OnOrderSended(false,strDir);
			}
		}

		#endregion
		//--
		#region OrderLabManagerPlugin

		private void plugin_OrderLabManagerPluginEnd(int status, string statusMessage)
		{
			// Fills the bar, then the thread waits 2 seconds before pumping window messages.
			ProgressPlugin.Value = 100;
			Thread.Sleep(2000);
			System.Windows.Forms.Application.DoEvents();
		
		}

		private void plugin_OrderLabManagerPluginStart()
		{
			ProgressPlugin.Value = 0;
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// An error also fills the bar instead of resetting it; only the status text tells an error
		/// from a success.
		/// </summary>
		private void plugin_OrderLabManagerPluginError()
		{
			ProgressPlugin.Value = 100;
			System.Windows.Forms.Application.DoEvents();
			Thread.Sleep(2000);
		}

		private void plugin_OrderLabManagerPluginProgress(int percent)
		{
			// Only values strictly between 0 and 100 are applied; 0 and 100 come from the start
			// and end handlers.
			if ((percent > 0) && (percent < 100))
			{
				ProgressPlugin.Value = percent;
				System.Windows.Forms.Application.DoEvents();
			}
		}




		#endregion
		/// <summary>
		/// Same pattern as the plugin handlers, applied to the upload bar uProgressOrder, except
		/// that an error resets it to 0.
		/// </summary>
		private void OrderLabManagerEnd(int status,string statusMessage)
		{
			uProgressOrder.Value = 100;
			Thread.Sleep(2000);
			System.Windows.Forms.Application.DoEvents();
		
		}

		private void OrderLabManagerStart()
		{
			uProgressOrder.Value = 0;
			System.Windows.Forms.Application.DoEvents();
		}

		private void OrderLabManagerError()
		{
			uProgressOrder.Value = 0;
			System.Windows.Forms.Application.DoEvents();
		}

		private void OrderLabManagerProgress(int percent)
		{
			if ((percent > 0) && (percent < 100))
			{
				uProgressOrder.Value = percent;
				System.Windows.Forms.Application.DoEvents();
			}
		}
		/// <summary>
		/// Localizes the upload and history controls from a dictionary by literal key. Tabs are
		/// looked up by key and skipped if a constructor removed them. Grid headers are set by
		/// index for the first four columns, Origen, Pedido, Ficheros and Estado, and the Nombre
		/// header is left as it is.
		/// </summary>
		public void InitLang(Diccionario pdic)
		{
			if (Tabs.Tabs.Exists("Envio"))
				Tabs.Tabs["Envio"].Text = pdic.Literal("SendOrderEnvio");
			if (Tabs.Tabs.Exists("Process"))
				Tabs.Tabs["Process"].Text = pdic.Literal("SendOrderProceso");
			if (Tabs.Tabs.Exists("Historial"))
				Tabs.Tabs["Historial"].Text = pdic.Literal("SendOrderHistorial");
			this.LabelPedidoEnProceso.Text = pdic.Literal("SendOrderEnProceso");
			this.LabelFilesToSend.Text = pdic.Literal("SendOrderFicherosAEnviar");
			this.LabelFilesSent.Text = pdic.Literal("SendOrderFicherosEnviados");
			this.LabelState.Text = pdic.Literal("SendOrderEstado");
			this.GroupFilesBeingSent.Text = pdic.Literal("SendOrderFicheroEnCurso");
			this.LabelName.Text = pdic.Literal("SendOrderNombre");
			this.LabelSize.Text = pdic.Literal("SendOrderTamano");
			this.LabelProgress.Text = pdic.Literal("SendOrderProgreso");
			this.LabelRetries.Text = pdic.Literal("SendOrderReintentos");
			this.uGridPendientes.DisplayLayout.Bands[0].Columns[0].Header.Caption = pdic.Literal("SendOrderOrigen");
			this.uGridPendientes.DisplayLayout.Bands[0].Columns[1].Header.Caption = pdic.Literal("SendOrderPedido");
			this.uGridPendientes.DisplayLayout.Bands[0].Columns[2].Header.Caption = pdic.Literal("SendOrderFicheros");
			this.uGridPendientes.DisplayLayout.Bands[0].Columns[3].Header.Caption = pdic.Literal("SendOrderEstado");
			this.ButtonResend.Text = pdic.Literal("SendOrderReprocesar");
			this.txtStatus.Text = pdic.Literal("SendOrderInactivo");
		}
		/// <summary>
		/// Sets the same captions as the Diccionario overload, read from a DiccionarioPlus.
		/// </summary>
		public void InitLang(fenvavik.utils.MultiLanguage.DiccionarioPlus pdic)
		{
			if (Tabs.Tabs.Exists("Envio"))
				Tabs.Tabs["Envio"].Text = pdic.Literal("SendOrderEnvio");
			if (Tabs.Tabs.Exists("Process"))
				Tabs.Tabs["Process"].Text = pdic.Literal("SendOrderProceso");
			if (Tabs.Tabs.Exists("Historial"))
				Tabs.Tabs["Historial"].Text = pdic.Literal("SendOrderHistorial");
			this.LabelPedidoEnProceso.Text = pdic.Literal("SendOrderEnProceso");
			this.LabelFilesToSend.Text = pdic.Literal("SendOrderFicherosAEnviar");
			this.LabelFilesSent.Text = pdic.Literal("SendOrderFicherosEnviados");
			this.LabelState.Text = pdic.Literal("SendOrderEstado");
			this.GroupFilesBeingSent.Text = pdic.Literal("SendOrderFicheroEnCurso");
			this.LabelName.Text = pdic.Literal("SendOrderNombre");
			this.LabelSize.Text = pdic.Literal("SendOrderTamano");
			this.LabelProgress.Text = pdic.Literal("SendOrderProgreso");
			this.LabelRetries.Text = pdic.Literal("SendOrderReintentos");
			this.uGridPendientes.DisplayLayout.Bands[0].Columns[0].Header.Caption = pdic.Literal("SendOrderOrigen");
			this.uGridPendientes.DisplayLayout.Bands[0].Columns[1].Header.Caption = pdic.Literal("SendOrderPedido");
			this.uGridPendientes.DisplayLayout.Bands[0].Columns[2].Header.Caption = pdic.Literal("SendOrderFicheros");
			this.uGridPendientes.DisplayLayout.Bands[0].Columns[3].Header.Caption = pdic.Literal("SendOrderEstado");
			this.ButtonResend.Text = pdic.Literal("SendOrderReprocesar");
			this.txtStatus.Text = pdic.Literal("SendOrderInactivo");

		}
		
		/// <summary>
		/// Opens the folder of the first selected row in Explorer; cell 0 holds the full path.
		/// </summary>
		private void uGridPendientes_DoubleClick(object sender, System.EventArgs e)
		{
			if(uGridPendientes.Selected.Rows.Count > 0)
			{
				System.Diagnostics.Process.Start("explorer.exe",uGridPendientes.Selected.Rows[0].Cells[0].Value.ToString());
			}
		}

		#region OnButtonClickedStatusErrorDetails
		/// <summary>
		/// Shows the full exception text kept in the hidden details box; the upload methods fill it
		/// and enable this button whenever they catch an error.
		/// </summary>
		private void OnButtonStatusErrorDetails_Click(object sender, System.EventArgs e)
		{
			if(this.txtStatusErrorDetails.Text!=null && this.txtStatusErrorDetails.Text!=string.Empty)
			{
				string s = this.dicPlus.Literal("DowloadCatatalog_CaptionNoConnection");
				System.Windows.Forms.MessageBox.Show(null,this.txtStatusErrorDetails.Text,s,MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
			}
		}
		#endregion

		/// <summary>
		/// The proxy fields can be edited only while the check box is ticked.
		/// </summary>
		private void chkProxy_CheckedChanged(object sender, System.EventArgs e)
		{
			this.gbProxy.Enabled = this.chkProxy.Checked;
		}
		
		
	}
}
