/*
 * Drives the order importer end to end against throwaway folders. The profile root is redirected
 * to a fresh temp folder, and NewInstall builds a fake install with a work folder and a user
 * config. Each test then either runs Program.Main by reflection or shows the importer form itself,
 * and checks the profile's files and its UTF-16 log. All tests share the one Home, so each passes
 * its own product name to keep its profile folder apart. Parallel runs are off because the
 * environment variable and Control.CheckForIllegalCrossThreadCalls are process-wide.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using fenvavik.iDesk.OrderImporter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fenvavik.Tests
{
	public class OrderImporterTests
	{
		/// <summary>
		/// A new GUID per run, so no profile left behind by an earlier run can satisfy the
		/// assertions.
		/// </summary>
		static readonly string Home = Path.Combine(Path.GetTempPath(), "oi-home-" + Guid.NewGuid().ToString("N"));

		static OrderImporterTests()
		{
			// Utils caches the profile folder on first use; on Mono it is XDG_CONFIG_HOME.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
		}

		/// <summary>
		/// Each call returns a new install root holding order1 with iof.xml and two images, a loose
		/// pending.xml, and Config/UserConfig.xml containing &lt;first/&gt;; the tests check these
		/// exact contents after the move.
		/// </summary>
		static string NewInstall()
		{
			string inst = Path.Combine(Path.GetTempPath(), "oi-inst-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(inst, "Data/WorkFolder/order1/images"));
			Directory.CreateDirectory(Path.Combine(inst, "Data/Config"));
			File.WriteAllText(Path.Combine(inst, "Data/WorkFolder/order1/iof.xml"), "<iof/>");
			File.WriteAllText(Path.Combine(inst, "Data/WorkFolder/order1/images/a.jpg"), "a");
			File.WriteAllText(Path.Combine(inst, "Data/WorkFolder/order1/images/b.jpg"), "b");
			File.WriteAllText(Path.Combine(inst, "Data/WorkFolder/pending.xml"), "p");
			File.WriteAllText(Path.Combine(inst, "Data/Config/UserConfig.xml"), "<first/>");
			return inst;
		}

		static void RunMain(params string[] args)
		{
			// Main is private and static; its string[] goes in as the single element of the object
			// array, and any exception it throws comes out wrapped in a TargetInvocationException.
			MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			main.Invoke(null, new object[] { args });
		}

		static string Profile(string product)
		{
			// The product name is the second Main argument, so each test's profile is a separate
			// folder under the shared Home.
			return Path.Combine(Utils.GetAppDataFolder(), "Fenvavik/IDesk/" + product);
		}

		static string Log(string product)
		{
			return File.ReadAllText(Path.Combine(Profile(product), "Data/Log/OrderImporter/OrderImporter.log"), Encoding.Unicode);
		}

		[Fact]
		public void MovesWorkFolderIntoProfileAndCopiesUserConfigOnce()
		{
			string inst = NewInstall();
			RunMain(inst, "Import");

			string work = Path.Combine(Profile("Import"), "Data/WorkFolder");
			Assert.Equal("<iof/>", File.ReadAllText(Path.Combine(work, "order1/iof.xml")));
			Assert.Equal("b", File.ReadAllText(Path.Combine(work, "order1/images/b.jpg")));
			Assert.True(File.Exists(Path.Combine(work, "pending.xml")));
			// The install's WorkFolder is gone, so the orders were moved rather than copied.
			Assert.False(Directory.Exists(Path.Combine(inst, "Data/WorkFolder")));
			string config = Path.Combine(Profile("Import"), "Data/Config/UserConfig.xml");
			Assert.Equal("<first/>", File.ReadAllText(config));
			string log = Log("Import");
			Assert.Contains("Fichero copiado", log);
			Assert.Contains("Arranca Importacion", log);
			Assert.Contains("RESULTADO True", log);

			// A second install run keeps the profile's UserConfig.xml and merges the new orders.
			Directory.CreateDirectory(Path.Combine(inst, "Data/WorkFolder/order2"));
			File.WriteAllText(Path.Combine(inst, "Data/WorkFolder/order2/c.jpg"), "c");
			// The install's config now differs from the profile copy, so the next assertion can
			// tell a kept copy from an overwritten one.
			File.WriteAllText(Path.Combine(inst, "Data/Config/UserConfig.xml"), "<second/>");
			RunMain(inst, "Import");
			Assert.Equal("<first/>", File.ReadAllText(config));
			Assert.True(File.Exists(Path.Combine(work, "order2/c.jpg")));
			Assert.True(File.Exists(Path.Combine(work, "order1/images/a.jpg")));
		}

		[Fact]
		public void SilentFlagHidesTheFormAndStillImports()
		{
			// the worker thread must touch the form only through Invoke
			Control.CheckForIllegalCrossThreadCalls = true;
			foreach (bool silent in new bool[] { true, false })
			{
				string inst = NewInstall();
				string source = Path.Combine(inst, "Data\\WorkFolder");
				string dest = Path.Combine(Profile("Silent"), "Data\\WorkFolder");
				Directory.CreateDirectory(dest);
				iDeskOrderImporterForm form = new iDeskOrderImporterForm("Silent", inst, dest, source, source, silent);
				double opacity = -1;
				form.Load += delegate { opacity = form.Opacity; };
				// Run blocks until the form closes, so the form has to close itself once its
				// import is done for the loop to go on.
				Application.Run(form);

				// Opacity is read at Load: 0 when silent, 1 otherwise.
				Assert.Equal(silent ? 0.0 : 1.0, opacity);
				Assert.True(File.Exists(Path.Combine(dest, "order1/images/a.jpg")));
				Assert.False(Directory.Exists(source));
			}
			Control.CheckForIllegalCrossThreadCalls = false;
		}

		[Fact]
		public void NoWorkFolderMeansNoImport()
		{
			string inst = NewInstall();
			Directory.Delete(Path.Combine(inst, "Data/WorkFolder"), true);
			// The third argument is the silent flag, as the logged "silent: True" line shows.
			RunMain(inst, "Empty", "1");

			// The profile's WorkFolder is still created, just left empty.
			Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(Profile("Empty"), "Data/WorkFolder")));
			string log = Log("Empty");
			Assert.Contains("Parametro de entrada silent: True", log);
			Assert.DoesNotContain("Arranca Importacion", log);
		}
	}
}
