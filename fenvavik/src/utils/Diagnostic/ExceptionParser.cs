using System;
using System.Diagnostics;

namespace fenvavik.utils.Diagnostic
{
	/// <summary>
	/// Reads the parts of an exception that a trace row shows, from the frame where it was thrown.
	/// Unknown numbers are -1 and unknown names are empty.
	/// </summary>
	public sealed class ExceptionParser
	{
		private ExceptionParser()
		{
		}

		static StackFrame Frame(Exception ex)
		{
			StackTrace trace = new StackTrace(ex, true);
			if (trace.FrameCount == 0)
				return null;
			return trace.GetFrame(0);
		}

		public static string Message(Exception ex)
		{
			return ex.Message;
		}

		/// <summary>
		/// Source file of the throwing frame, or the module when there are no symbols
		/// </summary>
		public static string ExeName(Exception ex)
		{
			StackFrame frame = Frame(ex);
			if (frame != null && frame.GetFileName() != null)
				return System.IO.Path.GetFileName(frame.GetFileName());
			if (ex.TargetSite != null)
				return ex.TargetSite.Module.Name;
			return "";
		}

		public static string Method(Exception ex)
		{
			if (ex.TargetSite != null)
				return ex.TargetSite.Name;
			return "";
		}

		public static string Class(Exception ex)
		{
			if (ex.TargetSite != null && ex.TargetSite.DeclaringType != null)
				return ex.TargetSite.DeclaringType.FullName;
			return "";
		}

		public static int FileLineNumber(Exception ex)
		{
			StackFrame frame = Frame(ex);
			if (frame == null || frame.GetFileLineNumber() == 0)
				return -1;
			return frame.GetFileLineNumber();
		}

		public static int FileColumnNumber(Exception ex)
		{
			StackFrame frame = Frame(ex);
			if (frame == null || frame.GetFileColumnNumber() == 0)
				return -1;
			return frame.GetFileColumnNumber();
		}

		public static string StackTrace(Exception ex)
		{
			if (ex.StackTrace == null)
				return "";
			return ex.StackTrace;
		}
	}
}
