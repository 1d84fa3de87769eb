using System;
using System.IO;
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
				IxTrace.Add("levels", dir, "Log", "levels.log", 100000, 2, TraceLevel.Verbose, TraceFormat.Excel);
				Assert.True(IxTrace.Write("levels", "kept", TraceLevel.Error, TraceType.Error, "f.cs", "F", "C"));
				Assert.False(IxTrace.Write("levels", "dropped", TraceLevel.Detail, TraceType.Normal, "f.cs", "F", "C"));
			}
			finally
			{
				IxTrace.Clear();
				IxTrace.MaxLevel = TraceLevel.Verbose;
			}
			string log = File.ReadAllText(Path.Combine(dir, "Log/levels.log"), Encoding.Unicode);
			Assert.Contains("kept\tError\tError\tf.cs\tF\tC", log);
			Assert.DoesNotContain("dropped", log);
		}

		[Fact]
		public void LogPastMaxSizeRollsIntoAtMostMaxFiles()
		{
			string dir = NewDir();
			IxTrace.Add("roll", dir, "Log", "roll.log", 600, 3, TraceLevel.Verbose, TraceFormat.Excel);
			for (int i = 0; i < 20; i++)
				IxTrace.Write("roll", "line " + i, TraceLevel.Detail, TraceType.Normal, "", "", "");
			IxTrace.Clear();

			string[] files = Directory.GetFiles(Path.Combine(dir, "Log"));
			Assert.Equal(3, files.Length);
			foreach (string file in files)
				Assert.True(new FileInfo(file).Length <= 600);
			Assert.Contains("line 19", File.ReadAllText(Path.Combine(dir, "Log/roll.log"), Encoding.Unicode));
			Assert.DoesNotContain("line 0\t", File.ReadAllText(Path.Combine(dir, "Log/roll.log.2"), Encoding.Unicode));
		}

		[Fact]
		public void UnknownChannelDoesNotThrow()
		{
			Assert.False(IxTrace.Write("nobody", "lost", TraceLevel.Exception, TraceType.Exception, "", "", ""));
		}
	}
}
