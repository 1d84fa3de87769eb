/*
 * Shared helpers and tests for SendOrder and the classes around it. Env reads the FTP server
 * settings, NewDir and OrderFolder build temporary order folders, and WaitFor polls an event list.
 * The tests cover the FTP send from a spool, the history grid and its resend button, the FTP
 * connection check, end.xml status files, Config persistence, the ImprimirGdi config writer and
 * the Imprimir launcher. Every FTP test writes into the one server directory, and the connection
 * test compares that directory's entry count before and after. That is why parallel test runs are
 * disabled for the whole assembly.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using fenvavik.OrderModel;
using fenvavik.utils.IOF3;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.SendOrder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fenvavik.Tests
{
	/// <summary>
	/// The FTP tests use the server that tests/run.sh starts (FTP_TEST_PORT, _USER, _PASS, _DIR).
	/// </summary>
	public class SendOrderTests
	{
		internal static string Env(string name)
		{
			string value = Environment.GetEnvironmentVariable(name);
			// A missing variable fails the test with a message, instead of failing later inside
			// SendOrder.
			Assert.True(value != null, name + " is not set: run the tests with tests/run.sh");
			return value;
		}

		/// <summary>
		/// The language file is resolved against the test output directory.
		/// </summary>
		internal static readonly string Language = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data/Language/es.xml");

		internal static string NewDir()
		{
			// Each call gives a new GUID-named folder under the temp path; nothing removes it
			// afterwards.
			string dir = Path.Combine(Path.GetTempPath(), "so-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// An order folder: images and an iof.xml with its dealer order number and envelope name.
		/// </summary>
		internal static string OrderFolder(string parent, string name, string number, int images)
		{
			string dir = Path.Combine(parent, name);
			Directory.CreateDirectory(dir);
			for (int i = 0; i < images; i++)
				File.WriteAllText(Path.Combine(dir, "photo" + i + ".jpg"), "image " + i + " of " + number);
			IOF3 iof = new IOF3();
			iof.OrderData.DealerOrderNumber = number;
			iof.OrderData.EnvelopeName = "Envelope " + number;
			// The iof.xml carries the dealer order number, which tests read back from the server
			// with IOF3Manager.Load.
			ConfigManager.Save(Path.Combine(dir, "iof.xml"), iof);
			return dir;
		}

		static SendOrder NewFtpSendOrder(int port, string spool)
		{
			// This constructor takes no order web service, so only the FTP send runs.
			return new SendOrder(Env("FTP_TEST_USER"), Env("FTP_TEST_PASS"), "127.0.0.1", port, spool, new Diccionario(Language));
		}

		internal static void WaitFor(IList list, int count)
		{
			// Waits up to 600 × 100 ms = 60 s, then asserts the exact count, so both too few and
			// too many entries fail.
			for (int i = 0; i < 600 && list.Count < count; i++)
				Thread.Sleep(100);
			Assert.Equal(count, list.Count);
		}

		static DataGridView History(SendOrder so)
		{
			// Throws IndexOutOfRangeException when no control named uGridPendientes exists.
			return (DataGridView)so.Controls.Find("uGridPendientes", true)[0];
		}

		/// <summary>
		/// Returns the Estado cell of the first row whose Origen equals the folder path, or null
		/// when no row matches.
		/// </summary>
		static string State(DataGridView grid, string folder)
		{
			foreach (DataGridViewRow row in grid.Rows)
				if ((string)row.Cells["Origen"].Value == folder)
					return (string)row.Cells["Estado"].Value;
			return null;
		}

		[Fact]
		public void FtpSendUploadsEachOrderFolderXmlLastAndSkipsTheOthers()
		{
			string spool = NewDir();
			string staging = NewDir();
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			// A folder without an iof.xml, which must not be uploaded and must get no end.xml.
			string noXml = Path.Combine(spool, "noxml" + tag);
			Directory.CreateDirectory(noXml);
			File.WriteAllText(Path.Combine(noXml, "photo.jpg"), "x");
			// A folder that already holds an end.xml, which counts as sent and must be skipped.
			string done = OrderFolder(spool, "done" + tag, "D-" + tag, 1);
			File.WriteAllText(Path.Combine(done, "end.xml"), "");

			ArrayList sending = ArrayList.Synchronized(new ArrayList());
			ArrayList sent = ArrayList.Synchronized(new ArrayList());
			SendOrder so = NewFtpSendOrder(int.Parse(Env("FTP_TEST_PORT")), spool);
			so.OnOrderSending += delegate(string number) { sending.Add(number); };
			so.OnOrderSended += delegate(bool ok, string number) { sent.Add(number + " " + ok); };
			try
			{
				// Moved in whole, as a host drops an order into the spool
				Directory.Move(OrderFolder(staging, "A" + tag, "A-" + tag, 3), Path.Combine(spool, "A" + tag));
				Directory.Move(OrderFolder(staging, "B" + tag, "B-" + tag, 2), Path.Combine(spool, "B" + tag));
				WaitFor(sent, 2);
			}
			finally
			{
				so.cerrarProcesos();
				so.Dispose();
			}
			sent.Sort();
			Assert.Equal(new object[] { "A-" + tag + " True", "B-" + tag + " True" }, sent.ToArray());
			// Only A and B start sending; the two prepared folders raise no OnOrderSending.
			Assert.Equal(2, sending.Count);

			string server = Env("FTP_TEST_DIR");
			Assert.Equal("image 2 of A-" + tag, File.ReadAllText(Path.Combine(server, "A" + tag + "/photo2.jpg")));
			// Four files are expected: three photos plus iof.xml.
			Assert.Equal(4, Directory.GetFiles(Path.Combine(server, "A" + tag)).Length);
			Assert.Equal("B-" + tag, IOF3Manager.Load(Path.Combine(server, "B" + tag + "/iof.xml")).OrderData.DealerOrderNumber);
			Assert.True(File.Exists(Path.Combine(spool, "A" + tag + "/end.xml")));
			Assert.True(File.Exists(Path.Combine(spool, "B" + tag + "/end.xml")));
			Assert.False(Directory.Exists(Path.Combine(server, "noxml" + tag)));
			Assert.False(Directory.Exists(Path.Combine(server, "done" + tag)));
			Assert.False(File.Exists(Path.Combine(noXml, "end.xml")));
		}

		[Fact]
		public void HistoryShowsPendingSentOrErrorFromEndXml()
		{
			string spool = NewDir();
			string pending = OrderFolder(spool, "pending", "P-1", 2);
			string sent = OrderFolder(spool, "sent", "S-1", 1);
			File.WriteAllText(Path.Combine(sent, "end.xml"), "");
			string error = OrderFolder(spool, "error", "E-1", 1);
			// Writes a real end.xml with status Error and one retry, unlike the empty file above.
			EndOrderManager.SaveEndOrderFile(Path.Combine(error, "end.xml"), EndOrderStatus.Error, 1);
			// An iof.xml that holds an Order rather than an IOF3 still gives the envelope name
			string order = Path.Combine(spool, "order");
			Directory.CreateDirectory(order);
			Order o = new Order();
			o.EnvelopeName = "From order";
			ConfigManager.Save(Path.Combine(order, "iof.xml"), o);
			// A folder with no iof.xml gets no row, so the grid holds 4 rows: pending, sent, error
			// and order.
			Directory.CreateDirectory(Path.Combine(spool, "noiof"));

			SendOrder so = new SendOrder(spool);
			DataGridView grid = History(so);
			Assert.Equal(4, grid.Rows.Count);
			Assert.Equal("Pendiente", State(grid, pending));
			Assert.Equal("Enviado", State(grid, sent));
			Assert.Equal("Error", State(grid, error));
			// Without an end.xml, the Order-based folder is shown as pending too.
			Assert.Equal("Pendiente", State(grid, order));
			foreach (DataGridViewRow row in grid.Rows)
				if ((string)row.Cells["Origen"].Value == order)
					Assert.Equal("From order", row.Cells["Nombre"].Value);
				else if ((string)row.Cells["Origen"].Value == pending)
					Assert.Equal("Envelope P-1", row.Cells["Nombre"].Value);
			so.Dispose();
		}

		/// <summary>
		/// Stands in for the message box: it records the text it was asked and returns the preset
		/// Result without showing anything.
		/// </summary>
		class Answer : fenvavik.iDesk.iDeskMessageBoxController
		{
			public DialogResult Result;
			public string Asked;

			public override DialogResult ShowMessage(IWin32Window owner, string text, fenvavik.iDesk.MessageType type, string accept, string cancel)
			{
				Asked = text;
				return Result;
			}
		}

		[Fact]
		public void ResendDeletesEndXmlOfTheSelectedRowsOnceConfirmed()
		{
			string spool = NewDir();
			string first = OrderFolder(spool, "first", "F-1", 1);
			string second = OrderFolder(spool, "second", "F-2", 1);
			File.WriteAllText(Path.Combine(first, "end.xml"), "");
			File.WriteAllText(Path.Combine(second, "end.xml"), "");
			SendOrder so = new SendOrder(spool);
			Answer answer = new Answer();
			so.MessageBoxControl = answer;
			DataGridView grid = History(so);
			Control resend = so.Controls.Find("ButtonResend", true)[0];
			// Control.OnClick is protected, so reflection raises Click on the button directly.
			MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

			// No row selected: the user is told to select one
			grid.ClearSelection();
			click.Invoke(resend, new object[] { EventArgs.Empty });
			// With nothing selected, the only question is the select-an-order message.
			Assert.Equal(so.Locale.LocaleSelectOrder, answer.Asked);

			foreach (DataGridViewRow row in grid.Rows)
				row.Selected = (string)row.Cells["Origen"].Value == second;
			answer.Result = DialogResult.Cancel;
			// Answering Cancel leaves the selected row's end.xml in place.
			click.Invoke(resend, new object[] { EventArgs.Empty });
			Assert.True(File.Exists(Path.Combine(second, "end.xml")));

			answer.Result = DialogResult.OK;
			click.Invoke(resend, new object[] { EventArgs.Empty });
			Assert.Equal(so.Locale.LocaleSendOrderQuestion, answer.Asked);
			// After OK only the selected folder loses its end.xml; the unselected first folder
			// keeps its own.
			Assert.False(File.Exists(Path.Combine(second, "end.xml")));
			Assert.True(File.Exists(Path.Combine(first, "end.xml")));
			so.Dispose();
		}

		[Fact]
		public void FtpTestSucceedsAgainstTheServerAndFailsOnAClosedPort()
		{
			string server = Env("FTP_TEST_DIR");
			// Counting entries beforehand shows that the check leaves nothing behind on the
			// server.
			int before = Directory.GetFileSystemEntries(server).Length;
			ArrayList progress = new ArrayList();
			ArrayList errors = new ArrayList();
			SendOrder so = NewFtpSendOrder(int.Parse(Env("FTP_TEST_PORT")), NewDir());
			so.TestFTPProgress += delegate(int percent) { progress.Add(percent); };
			so.TestFTPError += delegate(string message) { errors.Add(message); };
			Assert.True(so.ComprobarConexionFTP());
			Assert.Empty(errors);
			Assert.Equal(100, progress[progress.Count - 1]);
			Assert.Equal(before, Directory.GetFileSystemEntries(server).Length);
			so.cerrarProcesos();
			so.Dispose();

			// Port 0 lets the OS choose a free port; stopping the listener then leaves that port
			// with nothing listening on it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int closed = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			so = NewFtpSendOrder(closed, NewDir());
			so.TestFTPError += delegate(string message) { errors.Add(message); };
			Assert.False(so.ComprobarConexionFTP());
			// A failed check reports exactly one error.
			Assert.Single(errors);
			so.cerrarProcesos();
			so.Dispose();
		}

		[Fact]
		public void EndOrderFileRoundTripsAndABadFileIsUnknown()
		{
			string dir = NewDir();
			string end = Path.Combine(dir, "end.xml");
			int retries;
			Assert.True(EndOrderManager.SaveEndOrderFile(end, EndOrderStatus.Error, 2));
			Assert.Equal(EndOrderStatus.Error, EndOrderManager.ReadEndOrderStatus(end, out retries));
			Assert.Equal(2, retries);

			File.WriteAllText(end, "not xml");
			// Unreadable content gives Unknown with retries reset to 0, and a missing file also
			// gives Unknown.
			Assert.Equal(EndOrderStatus.Unknown, EndOrderManager.ReadEndOrderStatus(end, out retries));
			Assert.Equal(0, retries);
			Assert.Equal(EndOrderStatus.Unknown, EndOrderManager.ReadEndOrderStatus(Path.Combine(dir, "none.xml"), out retries));
		}

		[Fact]
		public void ConfigRoundTripsItsOrders()
		{
			string file = Path.Combine(NewDir(), "config.xml");
			Config cfg = new Config();
			Order a = new Order();
			a.DealerOrderNumber = "A-1";
			Order b = new Order();
			b.DealerOrderNumber = "B-2";
			cfg.addOrder(a);
			cfg.addOrder(b);
			// Adding a a second time yields no third entry after the round trip, and the order of
			// first insertion is kept.
			cfg.addOrder(a);
			Assert.True(Config.Save(file, cfg));

			ArrayList dirs = Config.Load(file).getDirs();
			Assert.Equal(2, dirs.Count);
			Assert.Equal("A-1", ((Order)dirs[0]).DealerOrderNumber);
			Assert.Equal("B-2", ((Order)dirs[1]).DealerOrderNumber);
			// Loading a missing file gives null rather than throwing.
			Assert.Null(Config.Load(Path.Combine(Path.GetDirectoryName(file), "none.xml")));
		}

		[Fact]
		public void ImprimirGdiXMLBuilderWritesTheFieldsItIsGiven()
		{
			string file = Path.Combine(NewDir(), "ImprimirGdiConfig.xml");
			// The device and image path contain < and &, so the checks below show they are escaped
			// on write and come back unchanged through InnerText.
			new ImprimirGdiXMLBuilder(file, "Printer <1>", "/photos/a&b.jpg", "FIT", "102", "152", "3");
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			XmlNode conf = doc.SelectSingleNode("/ImprimirGdi/Configuración");
			Assert.Equal("/photos/a&b.jpg", conf.SelectSingleNode("Imagen").InnerText);
			Assert.Equal("Printer <1>", conf.SelectSingleNode("Dispositivo").InnerText);
			Assert.Equal("FIT", conf.SelectSingleNode("AJUSTE").InnerText);
			Assert.Equal("102", conf.SelectSingleNode("Dimensión/Ancho").InnerText);
			Assert.Equal("152", conf.SelectSingleNode("Dimensión/Alto").InnerText);
			// The paper width is 0 whatever dimensions are passed in.
			Assert.Equal("0", conf.SelectSingleNode("TamañoPapel/Ancho").InnerText);
		}

		[Fact]
		public void ImprimirStartsTheProgramItIsGiven()
		{
			string dir = NewDir();
			string program = Path.Combine(dir, "print.sh");
			// The script writes its arguments to "printed", which is the only sign that the
			// program ran.
			File.WriteAllText(program, "#!/bin/sh\necho \"$@\" > \"" + dir + "/printed\"\n");
			// chmod makes the script executable so Process.Start can run it directly.
			Process.Start("chmod", "+x " + program).WaitForExit();
			new Imprimir(program, "-config=job.xml");
			string printed = Path.Combine(dir, "printed");
			// Waits up to 5 s for the file to appear, then 200 ms more so the write has finished
			// before it is read.
			for (int i = 0; i < 50 && !File.Exists(printed); i++)
				Thread.Sleep(100);
			Thread.Sleep(200);
			Assert.Equal("-config=job.xml", File.ReadAllText(printed).Trim());
		}
	}
}
