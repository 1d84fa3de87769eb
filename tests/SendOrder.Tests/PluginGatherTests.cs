/*
 * Each test builds its own spool folder and a SQLite database from the shipped schema, runs
 * SendOrder, and checks what it leaves on disk. The plugin tests give CopyFramesPlugin to
 * SendOrder and poll for up to about a minute, until the OnOrderSended events or each order's
 * end.xml show the expected outcome. They then stop SendOrder with cerrarProcesos and Dispose
 * before asserting. The gather tests write an order into spool\order\iof.xml and wait for that
 * folder's end.xml. They then check the prints, copies and cover canvas written under the
 * destination folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using fenvavik.iDesk;
using fenvavik.OrderModel;
using fenvavik.utils.Database;
using fenvavik.utils.SendOrder;
using LabPlugin;
using Mono.Data.Sqlite;
using Xunit;

namespace fenvavik.Tests
{
	/// <summary>
	/// Plugin processing and gather, over a database made from the shipped schema.
	/// </summary>
	public class PluginGatherTests
	{
		static string NewDir()
		{
			// A fresh GUID names each folder, so no two tests share spool, output or database
			// files.
			string dir = Path.Combine(Path.GetTempPath(), "so-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// A database file from Data/Database/fenvavik.sql; each row is a table name and its values.
		/// </summary>
		static AccessDatabase NewDatabase(params object[][] rows)
		{
			string file = Path.Combine(NewDir(), "orders.db");
			using (SqliteConnection c = new SqliteConnection("Data Source=" + file))
			{
				c.Open();
				using (SqliteCommand schema = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data/Database/fenvavik.sql")), c))
					schema.ExecuteNonQuery();
				// Each row is a table name followed by the values in column order. For the
				// 5-element row "Albums","ALB",10,5,254, new string(',', 3) is ",,,", which
				// becomes ",?,?,?", giving "VALUES (?,?,?,?)": four placeholders for the four
				// values. A row needs at least two elements, or the count passed to new string is
				// negative.
				foreach (object[] row in rows)
					using (SqliteCommand insert = new SqliteCommand("INSERT INTO " + row[0] + " VALUES (?" + new string(',', row.Length - 2).Replace(",", ",?") + ")", c))
					{
						// Parameters are unnamed and added in the same order as the placeholders,
						// so they bind by position.
						for (int i = 1; i < row.Length; i++)
							insert.Parameters.Add(new SqliteParameter(null, row[i]));
						insert.ExecuteNonQuery();
					}
			}
			// The using block has closed the connection by this point, and the file is handed to
			// AccessDatabase.
			return new AccessDatabase(file);
		}

		static EndOrderStatus End(string dir, out int retries)
		{
			return EndOrderManager.ReadEndOrderStatus(Path.Combine(dir, "end.xml"), out retries);
		}

		/// <summary>
		/// Order folder <number> in the spool, its frames photo0.png, photo1.png; in the database
		/// with jobs 1..jobs over both frames unless id is 0
		/// </summary>
		static string PluginOrder(string spool, ArrayList rows, int id, string number, int jobs)
		{
			string dir = Path.Combine(spool, number);
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "iof.xml"), "<IOF3/>");
			for (int f = 0; f < 2; f++)
				File.WriteAllText(Path.Combine(dir, "photo" + f + ".png"), number + " frame " + f);
			// An id of 0 leaves the folder on disk with no database rows, which the retry test
			// uses as an order the database lacks.
			if (id != 0)
			{
				rows.Add(new object[] { "Orders", id, number, 0, null });
				for (int f = 0; f < 2; f++)
					rows.Add(new object[] { "Frames", id, f, "Photo " + f, "photo" + f + ".png" });
				for (int j = 1; j <= jobs; j++)
				{
					// Every job lists both frames, so CopyFramesPlugin copies photo0.png and
					// photo1.png for each job.
					rows.Add(new object[] { "Jobs", id, j, 1, "P10", "Prints", 102, 152, "PRINT" });
					for (int f = 0; f < 2; f++)
						rows.Add(new object[] { "JobFrames", id, j, f, 1, "FILL" });
				}
			}
			return dir;
		}

		[Fact]
		public void PluginProcessingHandsEachJobToThePluginAndWritesEndOk()
		{
			string spool = NewDir(), output = NewDir();
			ArrayList rows = new ArrayList();
			// Two orders of two jobs each, so the plugin starts four times, once per job, as
			// checked below.
			string a = PluginOrder(spool, rows, 1, "A-1", 2);
			string b = PluginOrder(spool, rows, 2, "B-2", 2);
			// These are synchronized lists because the handlers add to them while this thread
			// reads them in the polling loop.
			ArrayList starts = ArrayList.Synchronized(new ArrayList());
			ArrayList sent = ArrayList.Synchronized(new ArrayList());
			CopyFramesPlugin plugin = new CopyFramesPlugin(spool, output);
			plugin.OrderLabManagerPluginStart += delegate { starts.Add(1); };
			SendOrder so = new SendOrder(spool, NewDatabase((object[][])rows.ToArray(typeof(object[]))), plugin, new DTPConfigFile());
			so.OnOrderSended += delegate(bool ok, string dir) { sent.Add(dir + " " + ok); };
			try
			{
				bool done = false;
				// The loop checks, then sleeps 100 ms in the loop's increment, up to 600 times,
				// which is about a minute.
				for (int i = 0; i < 600 && !done; i++, Thread.Sleep(100))
					done = sent.Count == 2;
				Assert.True(done, "two orders processed");
			}
			finally
			{
				// Stopping in finally ends SendOrder's work even when the wait assertion fails.
				so.cerrarProcesos();
				so.Dispose();
			}
			// The lists are sorted because the two orders may finish in either order.
			sent.Sort();
			Assert.Equal(new object[] { a + " True", b + " True" }, sent.ToArray());
			Assert.Equal(4, starts.Count);
			foreach (string dir in new string[] { a, b })
			{
				int retries;
				Assert.Equal(EndOrderStatus.Ok, End(dir, out retries));
				Assert.Equal(1, retries);
			}
			// Job 2 of B-2 holds frame 1, with the source file's content unchanged.
			Assert.Equal("B-2 frame 1", File.ReadAllText(Path.Combine(output, "B-2/2/photo1.png")));
			Assert.True(File.Exists(Path.Combine(output, "A-1/1/photo0.png")));
		}

		[Fact]
		public void PluginProcessingErrorsAreRetriedUpToSendRetriesThenLeftAlone()
		{
			string spool = NewDir();
			ArrayList rows = new ArrayList();
			string missing = PluginOrder(spool, rows, 0, "M-1", 0);
			string failing = PluginOrder(spool, rows, 1, "F-1", 1);
			// Without photo1.png, CopyFramesPlugin copies frame 0 and then fails on frame 1.
			File.Delete(Path.Combine(failing, "photo1.png"));
			ArrayList starts = ArrayList.Synchronized(new ArrayList());
			ArrayList sent = ArrayList.Synchronized(new ArrayList());
			CopyFramesPlugin plugin = new CopyFramesPlugin(spool, NewDir());
			plugin.OrderLabManagerPluginStart += delegate { starts.Add(1); };
			SendOrder so = new SendOrder(spool, NewDatabase((object[][])rows.ToArray(typeof(object[]))), plugin, new DTPConfigFile());
			// With one retry allowed, each failing order is tried twice, so end.xml records a
			// retries value of 2 and then Error.
			so.SendRetries = 1;
			so.OnOrderSended += delegate(bool ok, string dir) { sent.Add(dir + " " + ok); };
			int retriesMissing = 0, retriesFailing = 0;
			try
			{
				bool done = false;
				for (int i = 0; i < 600 && !done; i++, Thread.Sleep(100))
					done = End(missing, out retriesMissing) == EndOrderStatus.Error && retriesMissing == 2
						&& End(failing, out retriesFailing) == EndOrderStatus.Error && retriesFailing == 2;
				Assert.True(done, "both orders in Error after one retry");
				// The extra wait gives SendOrder time to retry again, so the assertions after
				// stopping show that the counts stay at 2.
				Thread.Sleep(4000);
			}
			finally
			{
				so.cerrarProcesos();
				so.Dispose();
			}
			Assert.Equal(EndOrderStatus.Error, End(missing, out retriesMissing));
			Assert.Equal(2, retriesMissing);
			Assert.Equal(EndOrderStatus.Error, End(failing, out retriesFailing));
			Assert.Equal(2, retriesFailing);
			// The failing job is tried once and retried once; the missing order reaches no plugin
			Assert.Equal(2, starts.Count);
			// Each of the failing order's two attempts reports false; the order missing from the
			// database raises no event.
			Assert.Equal(new object[] { failing + " False", failing + " False" }, sent.ToArray());
		}

		/// <summary>
		/// Runs the gather dialog on one order folder (its iof.xml holds order) until its end.xml
		/// </summary>
		static void Gather(string spool, string dest, Order order, AccessDatabase bd, DTPConfigFile dtp)
		{
			// The helper relies on a folder named "order", which the gather tests create and name
			// in their expected paths.
			ConfigManager.Save(Path.Combine(spool, "order/iof.xml"), order);
			SendOrder so = new SendOrder(spool, dest, bd, dtp);
			// The loop waits up to 300 times 100 ms, about 30 seconds, for the order's end.xml.
			for (int i = 0; i < 300 && !File.Exists(Path.Combine(spool, "order/end.xml")); i++)
				Thread.Sleep(100);
			so.cerrarProcesos();
			so.Dispose();
			Assert.True(File.Exists(Path.Combine(spool, "order/end.xml")));
		}

		/// <summary>
		/// The frames come as pairs of file name and prints requested: "b.png","1","a.png","3"
		/// gives frame b with one print and frame a with three.
		/// </summary>
		static Order NewOrder(string workType, string envelope, string productCode, params string[] frames)
		{
			Order order = new Order();
			order.EnvelopeName = envelope;
			Job job = new Job();
			// JobQuantity 2 shows up as "(2x)" in the folder names the theories expect.
			job.JobQuantity = 2;
			job.LocalProductCode = productCode;
			job.LocalProductCodeDescription = "Prints 10x15";
			// The 8 x 4 print size is the "8x4" folder that AlbumFolderCreate adds, and the width
			// the cover tests compare against.
			job.PrintWidth = 8;
			job.PrintHeight = 4;
			job.WorkType = workType;
			job.FramesJobList = new FrameJob[frames.Length / 2];
			order.FrameList = new Frame[frames.Length / 2];
			for (int i = 0; i < frames.Length / 2; i++)
			{
				order.FrameList[i] = new Frame();
				order.FrameList[i].ImageID = frames[2 * i];
				order.FrameList[i].ImageName = frames[2 * i];
				job.FramesJobList[i] = new FrameJob();
				job.FramesJobList[i].PrintsRequested = int.Parse(frames[2 * i + 1]);
			}
			order.JobList = new Job[] { job };
			return order;
		}

		[Theory]
		[InlineData(false, null, "order/(2x)Prints 10x15")]
		[InlineData(true, null, "8x4/order/(2x)Prints 10x15")]
		[InlineData(false, "Smith", "Smith_(2x)Prints 10x15")]
		[InlineData(true, "Smith", "8x4/Smith_(2x)Prints 10x15")]
		public void GatherCopiesEachPrintAsManyTimesAsRequested(bool albumFolderCreate, string envelope, string folder)
		{
			string spool = NewDir(), dest = NewDir();
			string dir = Path.Combine(spool, "order");
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "a.png"), "a");
			File.WriteAllText(Path.Combine(dir, "b.png"), "b");
			DTPConfigFile dtp = new DTPConfigFile();
			dtp.AlbumFolderCreate = albumFolderCreate;
			// Frames listed in another order than the folder's
			Gather(spool, dest, NewOrder("PRINT", envelope, "P10", "b.png", "1", "a.png", "3"), NewDatabase(), dtp);
			// a.png with 3 prints gives a.png, aCopy2.png and aCopy3.png, while b.png with 1 print
			// gives only itself.
			string[] files = Directory.GetFiles(Path.Combine(dest, folder));
			Array.Sort(files);
			Assert.Equal(new string[] { "a.png", "aCopy2.png", "aCopy3.png", "b.png" }, Array.ConvertAll(files, new Converter<string, string>(Path.GetFileName)));
			Assert.Equal("a", File.ReadAllText(Path.Combine(dest, folder + "/aCopy3.png")));
		}

		[Theory]
		[InlineData("Right", false, false, true)]
		[InlineData("Left", true, false, false)]
		[InlineData("Centre", false, true, false)]
		public void GatherLaysAnAdvancedCoverOntoTheAlbumCoverCanvas(string alignment, bool left, bool middle, bool right)
		{
			string spool = NewDir(), dest = NewDir();
			string dir = Path.Combine(spool, "order");
			Directory.CreateDirectory(dir);
			// The solid red 40 x 20 cover lets the checks below locate it on the canvas by colour.
			Bitmap cover = new Bitmap(40, 20);
			Graphics.FromImage(cover).Clear(Color.Red);
			cover.Save(Path.Combine(dir, "cover.png"), ImageFormat.Png);
			File.WriteAllText(Path.Combine(dir, "page.png"), "page");
			DTPConfigFile dtp = new DTPConfigFile();
			dtp.AdvancedCover = true;
			dtp.AdvancedCoverAlignment = alignment;
			// A 10 x 5 mm cover at 254 dpi: a 100 x 50 canvas
			Gather(spool, dest, NewOrder("ALBUM", null, "ALB", "page.png", "1", "cover.png", "1"),
				NewDatabase(new object[] { "Albums", "ALB", 10, 5, 254 }), dtp);
			string made = Path.Combine(dest, "order/(2x)Prints 10x15");
			Assert.Equal("page", File.ReadAllText(Path.Combine(made, "page.png")));
			using (FileStream fs = File.OpenRead(Path.Combine(made, "cover.png")))
			using (Bitmap canvas = new Bitmap(fs))
			{
				// The canvas is checked as JPEG data even though the file keeps its .png name.
				Assert.Equal(ImageFormat.Jpeg.Guid, canvas.RawFormat.Guid);
				Assert.Equal(new Size(100, 50), canvas.Size);
				// On the 100-wide canvas, the 40-wide cover spans x 0 to 39 when Left, 30 to 69
				// when Centre ((100 − 40) / 2 = 30), and 60 to 99 when Right. So only one of x =
				// 5, 50 and 95 on row 10 is red. (50, 40) lies below the cover in every case.
				Assert.Equal(new bool[] { left, middle, right, false },
					new bool[] { Red(canvas, 5, 10), Red(canvas, 50, 10), Red(canvas, 95, 10), Red(canvas, 50, 40) });
			}
		}

		[Theory]
		[InlineData(8, 254)]
		[InlineData(10, 100)]
		public void GatherCopiesAnAdvancedCoverAsItIsWhenTheCanvasIsNotLarger(int width, int dpi)
		{
			string spool = NewDir(), dest = NewDir();
			string dir = Path.Combine(spool, "order");
			Directory.CreateDirectory(dir);
			new Bitmap(40, 20).Save(Path.Combine(dir, "cover.png"), ImageFormat.Png);
			DTPConfigFile dtp = new DTPConfigFile();
			dtp.AdvancedCover = true;
			// An album cover no wider than the 8 x 4 mm print, or a 39 x 19 canvas under the 40 x 20 cover
			Gather(spool, dest, NewOrder("ALBUM", null, "ALB", "cover.png", "1"), NewDatabase(new object[] { "Albums", "ALB", width, 5, dpi }), dtp);
			// A byte-for-byte match shows the cover was copied, not redrawn onto a canvas.
			Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "cover.png")), File.ReadAllBytes(Path.Combine(dest, "order/(2x)Prints 10x15/cover.png")));
		}

		static bool Red(Bitmap b, int x, int y)
		{
			Color c = b.GetPixel(x, y);
			// The loose thresholds allow for JPEG shifting the red slightly.
			return c.R > 200 && c.G < 80 && c.B < 80;
		}
	}
}
