using System;
using System.Collections;

namespace fenvavik.utils.Diagnostic
{
	/// <summary>
	/// Registry of named trace channels shared by the whole process. Each channel is a Tracer;
	/// writing to a channel that was never added, or after Clear, writes nothing and does not throw.
	/// </summary>
	public sealed class IxTrace
	{
		static Hashtable tracers = new Hashtable();
		static TraceLevel maxlevel = TraceLevel.Verbose;
		static string basepath = "";
		static bool encryptall = false;

		private IxTrace()
		{
		}

		/// <summary>
		/// Highest level written by any channel
		/// </summary>
		public static TraceLevel MaxLevel
		{
			get { return maxlevel; }
			set { maxlevel = value; }
		}
		public static string BasePath
		{
			get { return basepath; }
			set { basepath = value; }
		}
		/// <summary>
		/// Channels added while it is true write DES-encrypted logs
		/// </summary>
		public static bool EncryptAll
		{
			get { return encryptall; }
			set { encryptall = value; }
		}

		/// <summary>
		/// Registers a channel; a channel added again under the same name replaces the old one.
		/// </summary>
		public static void Add(string name, string directorypath, string folder, string filename, int maxsize, int maxfiles, TraceLevel maxlevel, TraceFormat formattype)
		{
			Tracer tracer = new Tracer(directorypath, folder, filename, maxsize, maxfiles, maxlevel, formattype, encryptall);
			lock(tracers.SyncRoot)
			{
				Tracer old = (Tracer)tracers[name];
				if (old != null)
					old.Close();
				tracers[name] = tracer;
			}
		}

		public static bool Write(string name, string message, TraceLevel tracelevel, TraceType tracetype, string filename, string functionname, string classname)
		{
			try
			{
				if (tracelevel > maxlevel)
					return false;
				Tracer tracer;
				lock(tracers.SyncRoot)
				{
					tracer = (Tracer)tracers[name];
				}
				if (tracer == null)
					return false;
				return tracer.Write(message, tracelevel, tracetype, filename, functionname, classname);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Closes every channel and forgets them all
		/// </summary>
		public static void Clear()
		{
			lock(tracers.SyncRoot)
			{
				foreach (Tracer tracer in tracers.Values)
					tracer.Close();
				tracers.Clear();
			}
		}
	}
}
