/*
 * Checks the send path that also registers each order: a SendOrder built with an OrderWebServices
 * over a fresh register folder watches a spool, and each test moves complete order folders into
 * that spool and then waits on the send events. The local OrderFolder helper adds an order.xml to
 * the shared order folder, either plain or encrypted. The first test expects the images and
 * iof.xml on the FTP server, an end.xml in the spool, a registered copy with status 1 and exactly
 * one outbox line per order. The second test deletes a registered order partway through the send
 * and expects a failure message and no end.xml.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using fenvavik.OrderModel;
using fenvavik.utils.MultiLanguage;
using fenvavik.utils.SendOrder;
using Xunit;
using T = fenvavik.Tests.SendOrderTests;

namespace fenvavik.Tests
{
	/// <summary>
	/// The registered send: order.xml goes to the order register (the OrderWebServices stand-in),
	/// the images and iof.xml to the FTP server that tests/run.sh starts.
	/// </summary>
	public class RegisteredSendTests
	{
		/// <summary>
		/// An order folder with an order.xml, plain or encrypted as ConfigManager.Load(path, cryptWord, type)
		/// reads it: salt, IV, then AES-256-CBC with a PBKDF2 key.
		/// </summary>
		static string OrderFolder(string parent, string name, string number, string cryptWord)
		{
			// Builds two photos and an iof.xml through the shared helper before order.xml is
			// added.
			string dir = T.OrderFolder(parent, name, number, 2);
			Order order = new Order();
			order.DealerOrderNumber = number;
			order.EnvelopeName = "Envelope " + number;
			string file = Path.Combine(dir, "order.xml");
			// order.xml is always written plain first and, when a word is given, read back and
			// overwritten with its encrypted form.
			ConfigManager.Save(file, order);
			if (cryptWord != null)
			{
				// A fresh 16-byte random salt per file means the same word derives a different key
				// for each file.
				byte[] salt = new byte[16];
				new RNGCryptoServiceProvider().GetBytes(salt);
				Aes aes = Aes.Create();
				// PBKDF2 with 10000 iterations gives 32 bytes, which makes this AES-256; the IV
				// stays the random one that Aes.Create generated.
				aes.Key = new Rfc2898DeriveBytes(cryptWord, salt, 10000).GetBytes(32);
				MemoryStream data = new MemoryStream();
				// The file layout is 16 bytes of salt, then 16 bytes of IV, then the ciphertext,
				// so a reader must take them back in that order.
				data.Write(salt, 0, 16);
				data.Write(aes.IV, 0, 16);
				CryptoStream cs = new CryptoStream(data, aes.CreateEncryptor(), CryptoStreamMode.Write);
				byte[] plain = File.ReadAllBytes(file);
				cs.Write(plain, 0, plain.Length);
				// FlushFinalBlock writes the padded last block; without it the ciphertext would be
				// cut short and decryption would fail.
				cs.FlushFinalBlock();
				File.WriteAllBytes(file, data.ToArray());
			}
			return dir;
		}

		[Fact]
		public void RegisteredSendRegistersUploadsAndMailsEachOrderPlainOrEncrypted()
		{
			string spool = T.NewDir();
			string staging = T.NewDir();
			string register = T.NewDir();
			// Eight hex characters from a GUID keep the folder names on the shared FTP server
			// directory distinct from one run to the next.
			string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
			// Handlers add to this list while the test thread polls it, so a synchronized wrapper
			// is used.
			ArrayList sent = ArrayList.Synchronized(new ArrayList());
			SendOrder so = new SendOrder(T.Env("FTP_TEST_USER"), T.Env("FTP_TEST_PASS"), "127.0.0.1", int.Parse(T.Env("FTP_TEST_PORT")), spool,
				new fenvavik.OrderWebServices.OrderWebServices(register), new DiccionarioPlus(T.Language));
			// This matches the word used for order B, so B's order.xml can be decrypted.
			so.InternalCryptWord = "secret word";
			// Both events feed one list, and the later assertion of exactly two entries means the
			// two orders are reported once in total.
			so.OnOrderSendedFTP2 += delegate(bool ok, string number) { sent.Add(number + " " + ok); };
			so.OnOrderSended += delegate(bool ok, string number) { sent.Add(number + " " + ok); };
			try
			{
				// Each folder is built in staging and then moved, so it appears in the spool
				// complete.
				Directory.Move(OrderFolder(staging, "A" + tag, "A-" + tag, null), Path.Combine(spool, "A" + tag));
				Directory.Move(OrderFolder(staging, "B" + tag, "B-" + tag, "secret word"), Path.Combine(spool, "B" + tag));
				T.WaitFor(sent, 2);
			}
			finally
			{
				// Runs in finally so the SendOrder is shut down even when WaitFor fails.
				so.cerrarProcesos();
				so.Dispose();
			}
			// A and B can finish in either order, so the list is sorted before the comparison.
			sent.Sort();
			Assert.Equal(new object[] { "A-" + tag + " True", "B-" + tag + " True" }, sent.ToArray());

			string server = T.Env("FTP_TEST_DIR");
			string outbox = File.ReadAllText(Path.Combine(register, "outbox.txt"));
			foreach (string o in new string[] { "A", "B" })
			{
				// Only the images and iof.xml reach the server; order.xml goes to the register
				// instead.
				Assert.Equal(new string[] { "iof.xml", "photo0.jpg", "photo1.jpg" }, Sorted(Directory.GetFiles(Path.Combine(server, o + tag))));
				Assert.True(File.Exists(Path.Combine(spool, o + tag + "/end.xml")));
				// The register keeps each order as <dealer number>.xml.
				Order registered = (Order)ConfigManager.Load(Path.Combine(register, o + "-" + tag + ".xml"), typeof(Order));
				Assert.Equal(1, registered.StatusID);
				Assert.Equal("Envelope " + o + "-" + tag, registered.EnvelopeName);
				// Splitting on the tab-enclosed number gives one piece more than the number of
				// matches, so "x\tA-1\ty" gives 2 pieces and a count of 1.
				Assert.Equal(1, outbox.Split(new string[] { "\t" + o + "-" + tag + "\t" }, StringSplitOptions.None).Length - 1);
			}
		}

		/// <summary>
		/// Strips each path down to its file name and sorts the array in place, which changes the
		/// caller's array.
		/// </summary>
		static string[] Sorted(string[] files)
		{
			for (int i = 0; i < files.Length; i++)
				files[i] = Path.GetFileName(files[i]);
			Array.Sort(files);
			return files;
		}

		[Fact]
		public void RegisteredSendShowsMSGNoSendMailOrTheFailureLiteralAndWritesNoEndXml()
		{
			string spool = T.NewDir();
			string staging = T.NewDir();
			string register = T.NewDir();
			Diccionario dic = new Diccionario(T.Language);
			ArrayList texts = ArrayList.Synchronized(new ArrayList());
			ArrayList statuses = new ArrayList();
			ArrayList sent = ArrayList.Synchronized(new ArrayList());
			SendOrder so = new SendOrder(T.Env("FTP_TEST_USER"), T.Env("FTP_TEST_PASS"), "127.0.0.1", int.Parse(T.Env("FTP_TEST_PORT")), spool,
				new fenvavik.OrderWebServices.OrderWebServices(register), dic);
			so.InternalCryptWord = "secret word";
			so.OnOrderSendedFTP2 += delegate(bool ok, string number) { sent.Add(ok); };
			so.OnOrderSended += delegate(bool ok, string number) { sent.Add(ok); };
			// A search with searchAll true also looks inside child controls; [0] throws when no
			// txtStatus exists.
			TextBox status = (TextBox)so.Controls.Find("txtStatus", true)[0];
			// R-1.xml is the registered copy of order R.
			string lost = Path.Combine(register, "R-1.xml");
			// The server loses the order once its files are up, just before the mail is asked for
			status.TextChanged += delegate
			{
				texts.Add(status.Text);
				// When the status shows SendOrderPedidoEnviado, the handler records the registered
				// StatusID and then deletes the file, so the next step finds no order.
				if (status.Text == dic.Literal("SendOrderPedidoEnviado") && File.Exists(lost))
				{
					statuses.Add(((Order)ConfigManager.Load(lost, typeof(Order))).StatusID);
					File.Delete(lost);
				}
			};
			try
			{
				Directory.Move(OrderFolder(staging, "R", "R-1", null), Path.Combine(spool, "R"));
				// "another word" differs from InternalCryptWord, so W's order.xml cannot be read.
				Directory.Move(OrderFolder(staging, "W", "W-1", "another word"), Path.Combine(spool, "W"));
				// Polls every 100 ms for up to 60 s, until a send event has arrived and
				// MSGNoSendMail has been shown.
				for (int i = 0; i < 600 && (sent.Count == 0 || !texts.Contains(dic.Literal("MSGNoSendMail"))); i++)
					Thread.Sleep(100);
			}
			finally
			{
				so.cerrarProcesos();
				so.Dispose();
			}
			Assert.Contains(dic.Literal("MSGNoSendMail"), texts.ToArray());
			Assert.Contains(dic.Literal("SendOrderErrorConection"), texts.ToArray());
			// Exactly one event is expected, a failure for R; W raises none and is never
			// registered.
			Assert.Equal(new object[] { false }, sent.ToArray());
			// The status 11 is the one the register held once the files were uploaded and before
			// the mail was requested.
			Assert.Equal(11, statuses[0]);
			// No outbox.txt means no mail was queued for either order.
			Assert.False(File.Exists(Path.Combine(register, "outbox.txt")));
			Assert.False(File.Exists(Path.Combine(register, "W-1.xml")));
			Assert.False(File.Exists(Path.Combine(spool, "R/end.xml")));
			Assert.False(File.Exists(Path.Combine(spool, "W/end.xml")));
		}
	}
}
