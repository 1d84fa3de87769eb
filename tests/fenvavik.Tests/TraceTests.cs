/*
 * Checks the tracing library both through IxTrace's named channels and through a Tracer built
 * directly. It covers level filtering, size-based rolling, the tab-separated Excel and labelled
 * Text layouts, exception lines and encrypted output. Every test writes into its own temp folder
 * and closes its channels with IxTrace.Clear or Tracer.Close before reading the file back as
 * UTF-16. IxTrace.MaxLevel and IxTrace.EncryptAll are static, so tests that change them restore
 * them in a finally block.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using fenvavik.utils.Diagnostic;
using Xunit;

namespace fenvavik.Tests
{
	public class TraceTests
	{
		static string NewDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "trace-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void LevelAboveMaxLevelIsNotWritten()
		{
			string dir = NewDir();
			IxTrace.MaxLevel = TraceLevel.Warning;
			try
			{
				// Arguments as these tests use them: channel name, base folder, subfolder, file
				// name, size limit in bytes, number of files, the channel's own level and the
				// format. The channel allows Verbose, so only MaxLevel can drop the Detail line.
				IxTrace.Add("levels", dir, "Log", "levels.log", 100000, 2, TraceLevel.Verbose, TraceFormat.Excel);
				Assert.True(IxTrace.Write("levels", "kept", TraceLevel.Error, TraceType.Error, "f.cs", "F", "C"));
				// Write reports whether the line went out: Error passes the Warning cap and Detail
				// does not.
				Assert.False(IxTrace.Write("levels", "dropped", TraceLevel.Detail, TraceType.Normal, "f.cs", "F", "C"));
			}
			finally
			{
				IxTrace.Clear();
				IxTrace.MaxLevel = TraceLevel.Verbose;
			}
			string log = File.ReadAllText(Path.Combine(dir, "Log/levels.log"), Encoding.Unicode);
			// Excel layout: message, level, type, file, function and class, separated by tabs.
			Assert.Contains("kept\tError\tError\tf.cs\tF\tC", log);
			Assert.DoesNotContain("dropped", log);
		}

		[Fact]
		public void LogPastMaxSizeRollsIntoAtMostMaxFiles()
		{
			string dir = NewDir();
			// A 600-byte limit and three files; twenty lines overflow the limit several times.
			IxTrace.Add("roll", dir, "Log", "roll.log", 600, 3, TraceLevel.Verbose, TraceFormat.Excel);
			for (int i = 0; i < 20; i++)
				IxTrace.Write("roll", "line " + i, TraceLevel.Detail, TraceType.Normal, "", "", "");
			IxTrace.Clear();

			string[] files = Directory.GetFiles(Path.Combine(dir, "Log"));
			// Rolling keeps roll.log plus numbered older files, no more than three in all and each
			// within the limit. The newest line sits in roll.log, and the first line is no longer
			// in the oldest file.
			Assert.Equal(3, files.Length);
			foreach (string file in files)
				Assert.True(new FileInfo(file).Length <= 600);
			Assert.Contains("line 19", File.ReadAllText(Path.Combine(dir, "Log/roll.log"), Encoding.Unicode));
			Assert.DoesNotContain("line 0\t", File.ReadAllText(Path.Combine(dir, "Log/roll.log.2"), Encoding.Unicode));
		}

		[Fact]
		public void UnknownChannelDoesNotThrow()
		{
			// An unregistered channel name just returns false.
			Assert.False(IxTrace.Write("nobody", "lost", TraceLevel.Exception, TraceType.Exception, "", "", ""));
		}

		/// <summary>
		/// Returns a caught exception whose stack trace points at Thrown in this class, which the
		/// exception lines then name as function and class.
		/// </summary>
		static Exception Thrown()
		{
			try
			{
				throw new InvalidOperationException("boom");
			}
			catch (Exception ex)
			{
				return ex;
			}
		}

		[Fact]
		public void TextFormatAndWriteException()
		{
			string dir = NewDir();
			IxTrace.Add("text", dir, "Log", "text.log", 100000, 2, TraceLevel.Verbose, TraceFormat.Text);
			IxTrace.Write("text", "hello", TraceLevel.Warning, TraceType.Error, "f.cs", "F", "C");
			IxTrace.Clear();
			string text = File.ReadAllText(Path.Combine(dir, "Log/text.log"), Encoding.Unicode);
			Assert.Contains("Fichero: f.cs Función: F Clase: C", text);
			Assert.Contains("Nivel: Warning Tipo: Error", text);
			Assert.Contains("hello", text);

			Exception ex = Thrown();
			// Without symbols (mono --debug) the line is -1 and the file is the module
			string where = ExceptionParser.FileLineNumber(ex) + "," + ExceptionParser.FileColumnNumber(ex) + "]\t" + ExceptionParser.ExeName(ex);
			// Level Error on this tracer lets the Exception write through and drops the Detail
			// one, as the two return values show.
			Tracer tracer = new Tracer(dir, "Log", "ex.log", 100000, 2, TraceLevel.Error, TraceFormat.Text, false);
			Assert.True(tracer.WriteException("app", ex, TraceLevel.Exception, TraceType.Exception));
			Assert.False(tracer.WriteException("skipped", ex, TraceLevel.Detail, TraceType.Exception));
			tracer.Close();
			text = File.ReadAllText(Path.Combine(dir, "Log/ex.log"), Encoding.Unicode);
			Assert.Contains("app boom", text);
			Assert.Contains("Fichero[" + ExceptionParser.FileLineNumber(ex) + ",", text);
			// The Text layout puts line and column in brackets after Fichero, then the module or
			// file, the function and the class.
			Assert.Contains("]: " + ExceptionParser.ExeName(ex) + " Función: Thrown Clase: fenvavik.Tests.TraceTests", text);
			Assert.DoesNotContain("skipped", text);

			tracer = new Tracer(dir, "Log", "exx.log", 100000, 2, TraceLevel.Verbose, TraceFormat.Excel, false);
			tracer.WriteException("app", ex, TraceLevel.Exception, TraceType.Exception);
			tracer.Close();
			text = File.ReadAllText(Path.Combine(dir, "Log/exx.log"), Encoding.Unicode);
			// the line and column go in brackets after the message, then the file in its own column
			Assert.Contains("\tapp\tboom[" + where + "\tThrown\tfenvavik.Tests.TraceTests\tException\tException\t", text);
		}

		[Fact]
		public void EncryptAllWritesADesEncryptedLog()
		{
			string dir = NewDir();
			// EncryptAll is read when the channel is added: it is back to false before Write, yet
			// the file still comes out encrypted.
			IxTrace.EncryptAll = true;
			try
			{
				IxTrace.Add("secret", dir, "Log", "secret.log", 100000, 2, TraceLevel.Verbose, TraceFormat.Excel);
			}
			finally
			{
				IxTrace.EncryptAll = false;
			}
			IxTrace.Write("secret", "hidden text", TraceLevel.Error, TraceType.Error, "f.cs", "F", "C");
			IxTrace.Clear();

			byte[] raw = File.ReadAllBytes(Path.Combine(dir, "Log/secret.log"));
			Assert.DoesNotContain("hidden", Encoding.UTF8.GetString(raw));
			DES des = new DESCryptoServiceProvider();
			// The same eight ASCII bytes serve as both DES key and IV; a CryptoStream over the raw
			// file then yields the plain Excel line.
			des.Key = des.IV = Encoding.ASCII.GetBytes("KEY8BYTE");
			using (StreamReader reader = new StreamReader(new CryptoStream(new MemoryStream(raw), des.CreateDecryptor(), CryptoStreamMode.Read)))
				Assert.Contains("hidden text\tError\tError\tf.cs\tF\tC", reader.ReadToEnd());
		}
	}
}
