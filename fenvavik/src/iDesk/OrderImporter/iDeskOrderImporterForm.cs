/*
 * Runs an order import behind a small always-on-top progress window. The constructor stores the
 * source and destination folders and localizes the texts, and Load starts a worker thread. That
 * thread moves, then copies, each existing source folder into the destination through one
 * FileManager, deleting each source afterwards. FileManager raises start, log, progress and end
 * events on the worker thread, and each handler re-enters itself on the UI thread through Invoke
 * before it touches a label or the bar. Every step and exception goes to the trace log rather than
 * to the user, and the worker closes the form when it finishes, whatever the result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using fenvavik.utils.FileManagement;
using fenvavik.utils.Diagnostic;

namespace fenvavik.iDesk.OrderImporter
{
	/// <summary>
	/// Only the six-argument constructor sets the folders and localizes; the parameterless one
	/// leaves every path null, and Directory.Exists(null) is false, so the worker would process
	/// nothing.
	/// </summary>
	public class iDeskOrderImporterForm : System.Windows.Forms.Form
	{
		private const string FILE_NAME = "iDeskOrderImporterForm.cs";
		private const string CLASS_NAME = "iDeskOrderImporterForm";
		private System.Windows.Forms.Label lbMessage2;
		private System.Windows.Forms.Label lbMessage1;
		private System.Windows.Forms.Label lbProgress;
		private System.Windows.Forms.ProgressBar pnCopyProgress;
		private System.Windows.Forms.Label lbDestin;
		private System.Windows.Forms.Label lbSource;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private string productname;
		private string installationpath;
		/// <summary>
		/// Single target into which both source folders are merged.
		/// </summary>
		private string destinworkfolder;
		private string workfolder;
		private string virtualworkfolder;
		/// <summary>
		/// Foreground thread started in OnFormLoad and never joined, so the process stays alive
		/// until the import ends.
		/// </summary>
		private Thread runnerthread;		
		/// <summary>
		/// When true the form loads hidden, but the import still runs and still closes the form.
		/// </summary>
		private bool silent = false;
		
		/// <summary>
		/// Fallback texts; LoadLocalization overwrites both before Localize copies them into the
		/// labels.
		/// </summary>
		private string LITERAL_MESSAGE1 = "Please wait";
		private string LITERAL_MESSAGE2 = "Please wait";
		
		public iDeskOrderImporterForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Fields must be assigned before Localize, which puts productname into the window title.
		/// </summary>
		public iDeskOrderImporterForm(string productname, string installationpath, string destinworkfolder, string workfolder, string virtualworkfolder, bool silent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.productname = productname;
			this.destinworkfolder = destinworkfolder;
			this.workfolder = workfolder;
			this.virtualworkfolder = virtualworkfolder;
			this.installationpath = installationpath;
			this.silent = silent;

			Localize();
		}

		//Inicio
		private void OnFormLoad(object sender, System.EventArgs e)
		{
			// Zero opacity as well as Visible false, so nothing is drawn even though the form is
			// being shown.
			if( silent )
			{
				this.Opacity = 0;
				this.Visible = false;
				this.ShowInTaskbar = false;
			}
			// The bar spans 0 to 100 so a percent can be written to it directly.
			pnCopyProgress.Minimum = 0;
			pnCopyProgress.Maximum = 100;
			
			// Work runs off the UI thread so the window keeps painting; starting from Load means
			// the window handle exists before any handler calls Invoke.
			runnerthread = new Thread( new ThreadStart(RunOrderImporter) );			
			runnerthread.Start();
		}

		private void OnFileManager_CopyProgress(double percent, int actualFile, int totalfiles)
		{
			try
			{
				// Invoke blocks the worker until the UI thread has run this same method again, now
				// with InvokeRequired false, so updates appear in order.
				if( this.InvokeRequired == true )
				{
					OnCopyProgressEvent d = new OnCopyProgressEvent(OnFileManager_CopyProgress);
					this.Invoke(d, new object[] {percent, actualFile, totalfiles});
				}
				else
				{
					TraceLog("OnFileManager_CopyProgress", "Progreso copia: {0}", percent);
					lbProgress.Text = String.Format("{0:0.00}%", percent);
					// The cast truncates: 42.567 shows as "42.57%" in the label and 42 on the bar;
					// 100.5 becomes 100 and is kept, while 101.2 is skipped because
					// ProgressBar.Value throws outside Minimum..Maximum.
					if( (int)percent >= this.pnCopyProgress.Minimum && (int)percent <= this.pnCopyProgress.Maximum ) this.pnCopyProgress.Value = (int)percent;
				}
			}			
			catch(Exception exc)
			{
				// Only traced, so an exception here never propagates back into the FileManager
				// call that raised the event.
				TraceException( exc, "OnFileManager_CopyProgress");
			}

		}

		private void OnFileManager_CopyLog(string origin, string destiny)
		{
			try
			{
				if( this.InvokeRequired == true )
				{
					OnCopyLogEvent d = new OnCopyLogEvent(OnFileManager_CopyLog);
					this.Invoke(d, new object[] {origin, destiny});
				}
				else
				{	
					// Shows the paths FileManager reports in the source and destination labels.
					TraceLog("OnFileManager_CopyLog", "Copiando -> Origen: {0} Destino: {1}", origin, destiny);
					lbSource.Text = origin;
					lbDestin.Text = destiny;
				}
			}
			catch(Exception exc)
			{
				TraceException( exc, "OnFileManager_CopyLog");
			}
		}

		private void OnFileManager_CopyStart(string source, string destiny)
		{
			try
			{
				if( this.InvokeRequired == true )
				{
					OnCopyStartEvent d = new OnCopyStartEvent(OnFileManager_CopyStart);
					this.Invoke(d, new object[] {source, destiny});
				}
				else
				{
					// Start of a tree operation; the labels set here are later overwritten by
					// OnFileManager_CopyLog.
					TraceLog("OnFileManager_CopyStart", "****** INICIO copia -> Origen: {0} Destino: {1}", source, destiny);
					lbSource.Text = source;
					lbDestin.Text = destiny;
				}
			}
			catch(Exception exc)
			{
				TraceException( exc, "OnFileManager_CopyStart");
			}
			
		}

		private void OnFileManager_CopyEnd(string source, string destiny)
		{
			try
			{
				if( this.InvokeRequired == true )
				{
					OnCopyEndEvent d = new OnCopyEndEvent(OnFileManager_CopyEnd);
					this.Invoke(d, new object[] {source, destiny});
				}
				else
				{
					// End only logs; the labels keep the last paths shown.
					TraceLog("OnFileManager_CopyEnd", "****** FIN copia -> Origen: {0} Destino: {1}", source, destiny);
				}
			}
			catch(Exception exc)
			{
				TraceException( exc, "OnFileManager_CopyEnd");
			}
			
		}
		void Localize()
		{
			// Texts must be loaded before they are copied into the labels below.
			LoadLocalization();
			
			// Cambiar el título de la ventana
			this.Text = productname;
			
			lbMessage1.Text = LITERAL_MESSAGE1;
			lbMessage2.Text = LITERAL_MESSAGE2;
		}

		void LoadLocalization()
		{
			try
			{
				// Two-letter code from the constructing thread's CurrentCulture, e.g. "de" for
				// de-DE, which selects the German texts below.
				string langcode = GetLangCode();
				// English default covers any language without a case; the "en" case only restates
				// it.
				LITERAL_MESSAGE1 = "Processing, one moment please...";
				switch (langcode)
				{
					case "es": //Español
						LITERAL_MESSAGE1 = "Procesando, un momento por favor...";
						break;
					case "en": // Inglés
						LITERAL_MESSAGE1 = "Processing, one moment please...";
						break;
					case "no": // Noruego
						LITERAL_MESSAGE1 = "Behandler. Vent litt...";
						break;
					case "de": // Alemán
						LITERAL_MESSAGE1 = "Verarbeitung, bitte warten Sie einen Moment...";
						break;
					case "it": // Italiano
						LITERAL_MESSAGE1 = "Elaborazione in corso, attendere prego...";
						break;
					case "fr": // Francés
						LITERAL_MESSAGE1 = "Traitement en cours, veuillez patienter un instant…";
						break;
					case "da": // Danes
						LITERAL_MESSAGE1 = "Behandler, vent et øjeblik...";
						break;
					case "el": // Griego
						LITERAL_MESSAGE1 = "Πραγματοποιείται επεξεργασία, περιμένετε...";
						break;
					case "pt": // Portugues
						LITERAL_MESSAGE1 = "A processar, aguarde por favor...";
						break;
					case "fi": // Finlandes
						LITERAL_MESSAGE1 = "Käsitellään, hetkinen…";
						break;
					case "ja": //Japonés
						LITERAL_MESSAGE1 = "お待ち下さい";
						break;
					case "ca": //Catalán
						LITERAL_MESSAGE1 = "Processant, un moment si us plau";
						break;
					case "zh": //Chino
						LITERAL_MESSAGE1 = "正在运行,请稍候";
						break;
					case "nl": // Holandés
						LITERAL_MESSAGE1 = "Bezig met verwerking, even geduld...";
						break;
				}
				// The second message is chosen on its own, and some cases keep the English text.
				LITERAL_MESSAGE2 = "Please, wait. The progress could take a few minutes";
				switch (langcode)
				{
					case "es": //Español
						LITERAL_MESSAGE2 = "Por favor, espere. El proceso podría tardar unos minutos";
						break;
					case "en": // Inglés
						LITERAL_MESSAGE2 = "Please, wait. The progress could take a few minutes";
						break;
					case "no": // Noruego
						LITERAL_MESSAGE2 = "Vennligst vent. Fremdriften kan ta noen minutter";
						break;
					case "de": // Alemán
						LITERAL_MESSAGE2 = "Bitte warten. Die Verarbeitung dauert einige Minuten";
						break;
					case "it": // Italiano
						LITERAL_MESSAGE2 = "Aspetta, per favore. Il processo può tardare un po´di tempo.";
						break;
					case "fr": // Francés
						LITERAL_MESSAGE2 = "Merci de patienter. Le traitement nécessite quelques minutes";
						break;
					case "da": // Danes
						LITERAL_MESSAGE2 = "Vent venligst. Processen kan tage et par minutter";
						break;
					case "el": // Griego
						LITERAL_MESSAGE2 = "Παρακαλώ περιμένετε. Η διαδικασία μπορεί να διαρκέσει μερικά λεπτά";
						break;
					case "pt": // Portugues
						LITERAL_MESSAGE2 = "Por favor, espere. O processo podería tardar uns minutos";
						break;
					case "fi": // Finlandes
						LITERAL_MESSAGE2 = "Odota hetki. Toiminto voi kestää muutaman minuutin.";
						break;
					case "ja": //Japonés
						LITERAL_MESSAGE2 = "Please, wait. The progress could take a few minutes";
						break;
					case "ca": //Catalán
						LITERAL_MESSAGE2 = "Si us plau, espereu. El procès podria trigar encara uns minuts";
						break;
					case "zh": //Chino
						LITERAL_MESSAGE2 = "Please, wait. The progress could take a few minutes";
						break;
					case "nl": // Holandés
						LITERAL_MESSAGE2 = "Een moment geduld a.u.b. De voortgang kan enige minuten in beslag nemen.";
						break;
				}
			}
			catch
			{
			}
		}

		string GetLangCode()
		{
			try
			{
				return System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
			}
			catch
			{
				// Unreadable culture falls back to "en", which LoadLocalization treats like any
				// unlisted language.
				return "en";
			}
		}

		private void RunOrderImporter()
		{
			Thread.Sleep(200);
			bool res = false;
			try
			{
				TraceLog("RunOrderImporter", "-------------------- Arranca Importacion --------------------");
				// Policies are set before any handler is attached or any operation starts, and
				// they apply to all four steps.
				FileManager fm = new FileManager();
				fm.FileOverwritePolicy = OverwritePolicy.OverwriteAll;
				fm.AttributesPolicy = FileAttributesPolicy.ForceNormal;
				fm.RenamingPolicy = RenamePolicy.NoRename;
				fm.CopyEnd += new OnCopyEndEvent( OnFileManager_CopyEnd );
				fm.CopyStart += new OnCopyStartEvent( OnFileManager_CopyStart );
				fm.CopyProgress += new OnCopyProgressEvent( OnFileManager_CopyProgress );
				fm.CopyLog += new OnCopyLogEvent( OnFileManager_CopyLog );
				// Move events reuse the copy handlers, so moves and copies look the same on screen
				// and in the log.
				fm.MoveEnd += new OnMoveEndEvent( OnFileManager_CopyEnd );
				fm.MoveStart += new OnMoveStartEvent( OnFileManager_CopyStart );
				fm.MoveProgress += new OnMoveProgressEvent( OnFileManager_CopyProgress );
				fm.MoveLog += new OnMoveLogEvent( OnFileManager_CopyLog );

				// Moves run first and delete their source; the copy steps recheck that each source
				// exists, so they act only where a move left the folder in place, for example
				// after the move threw.
				MoveTree(fm, workfolder, destinworkfolder);
				MoveTree(fm, virtualworkfolder, destinworkfolder);
				CopyTree(fm, workfolder, destinworkfolder);
				CopyTree(fm, virtualworkfolder, destinworkfolder);

				// res stays false only if an exception escaped the setup or the steps, which catch
				// and trace their own.
				res = true;
			}
			catch(Exception exc)
			{
				TraceException( exc, "RunOrderImporter");
			}
			finally
			{
				TraceLog("RunOrderImporter", "-------------------- RESULTADO {0} --------------------", res);
				TraceLog("RunOrderImporter", "-------------------- FIN importación --------------------");
				// Runs whatever the outcome, so the window never stays open after the import; the
				// form is closed on its own UI thread.
				Invoke(new MethodInvoker(Close));
			}
		}

		private void MoveTree(FileManager fm, string sourceFolder, string destinFolder)
		{
			try
			{
				TraceLog("MoveTree", "Se va a mover la carpeta desde {0} hasta {1}", sourceFolder, destinFolder);
				// A missing source, including a null or empty path, is skipped without error.
				if( Directory.Exists(sourceFolder) == true )
				{
					
					fm.Move(sourceFolder, destinworkfolder, true);
					TraceLog("MoveTree", "Se borra la carpeta de origen: {0}", sourceFolder);
					// Recursive delete removes what the move left; if it throws, the exception is
					// traced and the folder stays, which lets CopyTree pick it up.
					Directory.Delete(sourceFolder, true);
				}
			}
			catch(Exception exc)
			{
				TraceException( exc, "MoveTree" );
			}
		}

		private void CopyTree(FileManager fm, string sourceFolder, string destinFolder)
		{
			try
			{
				TraceLog("CopyTree", "Se va a copiar la carpeta desde {0} hasta {1}", sourceFolder, destinFolder);
				if( Directory.Exists(sourceFolder) == true )
				{
					fm.CopyTree(sourceFolder, destinworkfolder);
					TraceLog("CopyTree", "Se borra la carpeta de origen: {0}", sourceFolder);
					// Recursive delete after copying; if it throws, the source remains in place
					// and the exception is only traced.
					Directory.Delete(sourceFolder, true);
				}
			}
			catch(Exception exc)
			{
				TraceException( exc, "CopyTree" );
			}
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on managed disposal; base.Dispose always
			// runs.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnCopyProgress = new System.Windows.Forms.ProgressBar();
            this.lbDestin = new System.Windows.Forms.Label();
            this.lbSource = new System.Windows.Forms.Label();
            this.lbMessage2 = new System.Windows.Forms.Label();
            this.lbMessage1 = new System.Windows.Forms.Label();
            this.lbProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pnCopyProgress
            // 
            this.pnCopyProgress.Location = new System.Drawing.Point(8, 97);
            this.pnCopyProgress.Name = "pnCopyProgress";
            this.pnCopyProgress.Size = new System.Drawing.Size(464, 23);
            this.pnCopyProgress.TabIndex = 0;
            // 
            // lbDestin
            // 
            this.lbDestin.Location = new System.Drawing.Point(8, 184);
            this.lbDestin.Name = "lbDestin";
            this.lbDestin.Size = new System.Drawing.Size(448, 48);
            this.lbDestin.TabIndex = 2;
            // 
            // lbSource
            // 
            this.lbSource.Location = new System.Drawing.Point(8, 136);
            this.lbSource.Name = "lbSource";
            this.lbSource.Size = new System.Drawing.Size(448, 48);
            this.lbSource.TabIndex = 3;
            // 
            // lbMessage2
            // 
            this.lbMessage2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMessage2.Location = new System.Drawing.Point(8, 35);
            this.lbMessage2.Name = "lbMessage2";
            this.lbMessage2.Size = new System.Drawing.Size(456, 40);
            this.lbMessage2.TabIndex = 4;
            this.lbMessage2.Text = "Por favor, espere. El proceso podría tardar unos minutos";
            this.lbMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbMessage1
            // 
            this.lbMessage1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMessage1.Location = new System.Drawing.Point(8, 5);
            this.lbMessage1.Name = "lbMessage1";
            this.lbMessage1.Size = new System.Drawing.Size(456, 24);
            this.lbMessage1.TabIndex = 4;
            this.lbMessage1.Text = "Processing, one moment please...";
            this.lbMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbProgress
            // 
            this.lbProgress.BackColor = System.Drawing.Color.Transparent;
            this.lbProgress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbProgress.Location = new System.Drawing.Point(192, 83);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(96, 12);
            this.lbProgress.TabIndex = 5;
            this.lbProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iDeskOrderImporterForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 124);
            this.ControlBox = false;
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.lbSource);
            this.Controls.Add(this.lbDestin);
            this.Controls.Add(this.pnCopyProgress);
            this.Controls.Add(this.lbMessage2);
            this.Controls.Add(this.lbMessage1);
            this.Name = "iDeskOrderImporterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please, wait ...";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.ResumeLayout(false);

		}
		#endregion

		// --------------------------------------------------------- TRAZAS
		private void TraceLog(string functionname, string message, params object[] list)
		{
			// String.Format treats braces in message as placeholders, so the callers pass paths as
			// arguments rather than inside the message.
			IxTrace.Write( "OrderImporter", String.Format(message,list), TraceLevel.Detail, TraceType.Normal, FILE_NAME, functionname, CLASS_NAME );
		}

		private void TraceError(string functionname, string message, params object[] list)
		{
			// Same channel and level as TraceLog, only prefixed.
			IxTrace.Write( "OrderImporter", "ERROR: " + String.Format(message,list), TraceLevel.Detail, TraceType.Normal, FILE_NAME, functionname, CLASS_NAME );
		}

		private void TraceWarning(string functionname, string message, params object[] list)
		{
			IxTrace.Write( "OrderImporter", "WARNING: " + String.Format(message,list), TraceLevel.Detail, TraceType.Normal, FILE_NAME, functionname, CLASS_NAME );
		}

		private void TraceException(Exception ex, string functionname)
		{
			// ToString includes the exception type, message and stack trace.
			IxTrace.Write( "OrderImporter", "Excepcion: " + ex.ToString(), TraceLevel.Detail, TraceType.Normal, FILE_NAME, functionname, CLASS_NAME );
		}
		// --------------------------------------------------------- TRAZAS
	}
}
