/*
 * Start program: does the host's part for the hosted screens. Each verb builds the real classes
 * with the shipped settings and the data named on the command line, shows the control in a plain
 * form and prints to standard output what the screen hands back. The README gives one command per
 * verb.
 */
using System;
using System.IO;
using System.Windows.Forms;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.SendOrder;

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
	}
}
