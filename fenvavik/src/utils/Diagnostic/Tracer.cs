/*
 * Writes trace entries to a size-rotated log file and to the System.Diagnostics Trace listeners.
 * The main constructor creates the log folder, opens a FileStreamWithBackup on the log path and
 * wraps it in an auto-flushing StreamWriter, either directly as UTF-16 text or through a DES
 * CryptoStream. Each Write or WriteException runs under one lock: it stores the entry's details in
 * the current-entry fields, formats them as a tab-separated row or a multi-line text block, and
 * writes the result only when the entry's level is within maxlevel. After Close, writes still
 * format their text but reach no file.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;

namespace fenvavik.utils.Diagnostic
{
	#region Folder and TraceFile

	/// <summary>
	/// Defines a trace file.
	/// 
	/// This class is contect-bound. It should not be marshalled across appdomains.
	/// </summary>
	[Serializable]
	public sealed class Tracer:IDisposable
	{
		/// <summary>
		/// This underscore rule closes each multi-line text entry and is followed by a blank line.
		/// </summary>
		const string SEPARATOR = "__________________________________________________________________________________________________";
		
		string directorypath="";
		string folder="";
		string filename="";
		/// <summary>
		/// These defaults matter only to the parameterless constructor, which opens no file; the
		/// other constructors overwrite them.
		/// </summary>
		int maxsize = 5000000;
		int maxfiles = 10;
		
		TraceLevel maxlevel=TraceLevel.Verbose;
		TraceFormat formattype = TraceFormat.Excel;
		
		// les variables qui gérent un accès thread_safe et protégé au fichier
		FileStreamWithBackup filestream = null;
		/// <summary>
		/// This field is non-null only when the constructor was asked to encrypt; Close uses it to
		/// write the final cipher block.
		/// </summary>
		CryptoStream cryptostream = null;
		StreamWriter streamwriter = null;
		/// <summary>
		/// The write methods and Close share this lock, so one entry's current fields, formatting
		/// and file write happen together.
		/// </summary>
		object sync = new object();

		#region Current variables
		/// <summary>
		/// These fields hold the state of the most recent call to a write method for the properties
		/// below; each write overwrites all of them.
		/// </summary>
		private string currentTraceText;
		private string currentFormatedText;

		private bool currentWritedToFile = false;
		/// <summary>
		/// A value of -1 means unknown. Write always resets these two fields; only WriteException
		/// fills them from the exception's frame.
		/// </summary>
		private int currentFileColumnNumber = -1;
		private int currentFileLineNumber = -1;
		private DateTime currentTime;
		private string currentClassName = "";
		private string currentFunctionName= "";
		private string currentFileName = "";
		
		private string currentFilePath = "";
		
		private TraceType currentTraceType = TraceType.Normal;
		private TraceLevel currentTraceLevel = TraceLevel.Verbose;
		#endregion

		#region Constructor
		/// <summary>
		/// Opens nothing: streamwriter stays null, so writes still format their text and return
		/// their level check but put nothing in a file.
		/// </summary>
		public Tracer()
		{
		}	
        /// <summary>
        /// Uses a 10,000,000-byte rotation size, 10 files, Verbose level, the tab-separated format
        /// and no encryption.
        /// </summary>
        public Tracer(string directorypath, string folder, string filename)
            : this(directorypath, folder, filename, 10 * 1000 * 1000, 10, TraceLevel.Verbose, TraceFormat.Excel, false)
		{
		}
        /// <summary>
        /// Uses the same defaults, writing to a traza.log file inside a Trazas folder.
        /// </summary>
        public Tracer(string directorypath)
            : this(directorypath, "Trazas", "traza.log", 10 * 1000 * 1000, 10, TraceLevel.Verbose, TraceFormat.Excel, false)
        {
        }

		public Tracer(string directorypath, string folder, string filename, int maxsize, int maxfiles, TraceLevel maxlevel, TraceFormat formattype, bool encrypt)
		{
			this.directorypath = directorypath;
			this.folder = folder;
			this.filename=filename;
			this.maxsize = maxsize;
			this.maxfiles = maxfiles;
			this.maxlevel = maxlevel;
			this.formattype = formattype;

			// Paths are joined with a backslash, so directorypath C:\Logs, folder Trazas and file
			// traza.log give C:\Logs\Trazas\traza.log.
			string foldername = directorypath + @"\" + folder;

			if ( ! Directory.Exists(foldername))
				Directory.CreateDirectory(foldername);			
           
			currentFilePath = foldername + @"\" + filename;
			
			// OpenOrCreate appends to an existing log, and ReadWrite sharing lets other processes
			// keep it open. Rotation happens inside this stream once a write would pass maxsize.
			this.filestream = new FileStreamWithBackup(
  				this.currentFilePath,
				this.maxsize,
				this.maxfiles,
				FileMode.OpenOrCreate,
				FileShare.ReadWrite);

			if (encrypt)
			{
				// Entries pass through a DES encryptor before reaching the file and use the
				// StreamWriter's default encoding rather than UTF-16.
				SymmetricAlgorithm des = new DESCryptoServiceProvider();
				des.Key = Encoding.ASCII.GetBytes("KEY8BYTE");
				des.IV  = Encoding.ASCII.GetBytes("KEY8BYTE");
	
				cryptostream = new CryptoStream(this.filestream, des.CreateEncryptor(), CryptoStreamMode.Write);
				this.streamwriter = new StreamWriter(cryptostream);
	
				// AutoFlush pushes each write on to the crypto stream at once.
				this.streamwriter.AutoFlush = true;
			}
			else
			{
				this.streamwriter = new StreamWriter(this.filestream,Encoding.Unicode);
				this.streamwriter.AutoFlush = true;
			}
			
		}
		#endregion

		#region Properties
		/// <summary>
		/// Define the lovelist level of debuggin
		/// </summary>
		public TraceLevel MaxLevel
		{
			get { return this.maxlevel; }
			set { this.maxlevel = value; }
		}

		#region Current tracing view
		
		public string TraceText 
		{
			get { return this.currentTraceText; }
			set { this.currentTraceText = value; }
		}
		public string FormatedText
		{
			get { return this.currentFormatedText; }
			set { this.currentFormatedText = value; }
		}
		public TraceLevel TraceLevel 
		{
			get { return this.currentTraceLevel; }
			set { this.currentTraceLevel = value; }
		} 

		public TraceType TraceType
		{
			get { return this.currentTraceType; }
			set { this.currentTraceType = value; }
		}

		public string FileName
		{
			get { return this.currentFileName; }
			set { this.currentFileName = value; }
		}
		/// <summary>
		/// The constructor sets this to the log's full path; assigning it later changes only this
		/// value, not the file being written.
		/// </summary>
		public string FilePath
		{
			get { return this.currentFilePath; }
			set { this.currentFilePath = value; }
		}

		public string FunctionName
		{
			get { return this.currentFunctionName; }
			set { this.currentFunctionName = value; }
		}
		public string ClassName
		{
			get { return this.currentClassName; }
			set { this.currentClassName = value; }
		}

		public DateTime Time
		{
			get { return this.currentTime; }
			set { this.currentTime = value; }
		}
		public int FileLineNumber
		{
			get { return this.currentFileLineNumber; }
			set { this.currentFileLineNumber = value; }
		}
		public int FileColumnNumber
		{
			get { return this.currentFileColumnNumber; }
			set { this.currentFileColumnNumber = value; }
		}
		public bool WritedToFile
		{
			get { return this.currentWritedToFile; }
			set { this.currentWritedToFile = value; }
		}

		#endregion
		#endregion

		#region Write Methods
		
		/// <summary>
		/// Write a message in te trace file. The method acquire the lock of this object 
		/// for thread safe access.
		/// </summary>
		/// <param name="message">Message to write</param>
		/// <returns>true if the trace is valid</returns>
		public bool Write(string message)
		{
			return this.Write(message, TraceLevel.Verbose, TraceType.Normal,"","","");
		}
		public bool Write(string message, TraceLevel tracelevel)
		{
			return this.Write(message, tracelevel, TraceType.Normal, "", "", "");
		}
		public bool Write(string message, TraceLevel tracelevel, TraceType tracetype)
		{
			return this.Write(message, tracelevel,tracetype, "", "", "");
		}

		public bool Write(string message, TraceLevel tracelevel, TraceType tracetype,string filename, string functionname, string classname)
		{
			lock(this.sync)
			{
				// TraceLevel runs Off 0, Error 1, Warning 2, Info 3, Verbose 4. With maxlevel
				// Warning, an Info entry gives 3 <= 2, which is false, so the entry is recorded
				// but not written, and Write returns false.
				bool isvalid = tracelevel <= this.maxlevel;
				this.currentTraceText = message;
				this.currentTime = DateTime.Now;
				this.currentTraceLevel=tracelevel;
				this.currentTraceType=tracetype;
				this.currentFileName = filename;
				this.currentFunctionName = functionname;
				this.currentClassName = classname;

				// Plain writes carry no source position, and the reset keeps the values of an
				// earlier WriteException out of this entry.
				this.currentFileLineNumber = -1;
				this.currentFileColumnNumber = -1;

				// The text is formatted even when the level check fails, so FormatedText always
				// matches the last call.
				this.currentFormatedText =
					this.FormatTrace(message);
				this.currentWritedToFile = isvalid;
				if (isvalid)
				{
					this.WriteToFile(this.currentFormatedText);
					// The same text also goes to every System.Diagnostics Trace listener.
					Trace.WriteLineIf(isvalid, currentFormatedText);
				}
				return isvalid;
			}
		}
		/// <summary>
		/// Follows the same steps as the full Write, but every detail comes from the exception
		/// through ExceptionParser, with empty names and -1 positions where the exception lacks
		/// them.
		/// </summary>
		public bool WriteException(string appmessage, Exception ex, TraceLevel tracelevel, TraceType tracetype)
		{
			lock(this.sync)
			{
				bool isvalid = tracelevel <= this.maxlevel;
				// The stored text joins the caller's message and the exception message with a
				// space, while the formatted entry keeps them in separate fields.
				this.currentTraceText = appmessage + " " + ExceptionParser.Message(ex);
				this.currentTraceLevel=tracelevel;
				this.currentTraceType=tracetype;
				this.currentFileName = ExceptionParser.ExeName(ex);
				this.currentFunctionName = ExceptionParser.Method(ex);
				this.currentClassName = ExceptionParser.Class(ex);
				this.currentTime = DateTime.Now;
				this.currentFileLineNumber = ExceptionParser.FileLineNumber(ex);
				this.currentFileColumnNumber = ExceptionParser.FileColumnNumber(ex);
				this.currentFormatedText = 
					this.FormatException(appmessage, ex);
				this.currentWritedToFile = isvalid;
				if (isvalid)	
				{
					this.WriteToFile( this.currentFormatedText );
					Trace.WriteLineIf(isvalid, this.currentFormatedText);
				}
				return isvalid;
			}
		}
		
		#endregion
		
		#region Close
		/// <summary>
		/// Flushes and Close the trace file.
		/// </summary>
		public void Close()
		{
			// Close takes the same lock as the writes, so it cannot cut an entry in half.
			lock(this.sync)
			{
				if (this.cryptostream != null)
				{
					// FlushFinalBlock writes the padded last block; without it, the tail of the
					// encrypted log could not be decrypted.
					this.cryptostream.FlushFinalBlock();
					this.cryptostream.Close();
					// Both fields are set to null, so a second Close, or Dispose after Close, does
					// nothing more.
					cryptostream = null;
				}
				if (this.streamwriter != null)
				{
					this.streamwriter.Flush();
					this.streamwriter.Close();
					streamwriter=null;
				}
			}
		}
		#endregion

		#region Private Methods
		private void WriteToFile(string message)
		{
			if ( this.cryptostream != null )
				this.cryptostream.Flush();

			if ( this.streamwriter != null )
			{
				this.streamwriter.Write( message );
				this.streamwriter.Flush();
			}
		}
		#region Format message
		private string FormatException(string appmessage, Exception ex)
		{
			// Any format other than TraceFormat.Excel falls back to the multi-line text layout.
			switch(this.formattype)
			{
				case TraceFormat.Excel:
					return FormatExceptionExcel(appmessage, ex);
				default:
					return FormatExceptionText(appmessage, ex);
			}
		}
		
		private string FormatExceptionText(string appmessage, Exception ex)
		{
			// Each entry has date and time with both messages, then position and names, then level
			// and type, then the stack trace and the separator, followed by a blank line.
			string template = "Fecha: {0} Hora: {1} {2} {3}" + @"
Fichero[{4},{5}]: {6} Función: {7} Clase: {8} 
Nivel: {9} Tipo: {10}
{11}
{12}

";
			string result = 
				string.Format(
				template,currentTime.ToString("dd/MM/yyyy"),currentTime.ToString("HH:mm:ss:ff"),
				appmessage,ExceptionParser.Message(ex),currentFileLineNumber, 
				currentFileColumnNumber,currentFileName, currentFunctionName, 
				currentClassName, currentTraceLevel.ToString(),currentTraceType.ToString(), 
				ExceptionParser.StackTrace(ex), Tracer.SEPARATOR);
			return result;
		}
		private string FormatExceptionExcel(string appmessage, Exception ex)
		{
			// The row's date and time come from a fresh DateTime.Now, not from currentTime.
			DateTime time = DateTime.Now;
			// Twelve values fill ten tab-separated columns, because {3}[{4},{5}] puts the
			// exception message with its line and column in one column, for example File not
			// found[-1,-1] when there are no symbols.
			string template = "{0}\t{1}\t{2}\t{3}[{4},{5}]\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\r\n";
			
			string result = 
				string.Format(
				template,time.ToString("dd/MM/yyyy"),time.ToString("HH:mm:ss:ff"),
				appmessage,ExceptionParser.Message(ex),currentFileLineNumber,
				currentFileColumnNumber,currentFileName,
				currentFunctionName, currentClassName, currentTraceLevel.ToString(), currentTraceType.ToString(),
				ExceptionParser.StackTrace(ex));
			return result;
		}

		private string FormatTrace(string message)
		{
			switch(this.formattype)
			{
				case TraceFormat.Excel:
					return FormatExcel(message);
				default:
					return FormatText(message);
			}
		}
		private string FormatExcel(string message)
		{
			// The date format contains a tab, so {0} becomes two columns, and the row has eight:
			// date, time, message, level, type, file, function and class, ended by CRLF; ff gives
			// hundredths of a second.
			string template = "{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\r\n";
			
			string result = 
				string.Format(
				template,currentTime.ToString("dd/MM/yyyy\tHH:mm:ss:ff"),message, 
				currentTraceLevel.ToString(), currentTraceType.ToString(), currentFileName, 
				currentFunctionName, currentClassName);
			return result;
		}
		private string FormatText(string message)
		{
			// Each entry has date and time, then file, function and class, then level and type,
			// then the message and the separator, followed by a blank line.
			string template = "Fecha: {0} Hora: {1}" + @"
Fichero: {2} Función: {3} Clase: {4}
Nivel: {5} Tipo: {6}
{7}
{8}

";
			string result = 
				string.Format(
				template,currentTime.ToString("dd/MM/yyyy"),currentTime.ToString("HH:mm:ss:ff"),
				currentFileName, currentFunctionName, currentClassName, currentTraceLevel.ToString(), 
				currentTraceType.ToString(),message, 
				Tracer.SEPARATOR);
			return result;
		}
		#endregion

		#endregion

		#region IDisposable Members

		/// <summary>
		/// As an explicit interface method, this is reached through a using block or an IDisposable
		/// cast; code that holds a Tracer calls Close directly.
		/// </summary>
		void IDisposable.Dispose()
		{
			this.Close();
		}

		#endregion
	}
	#endregion
	
}
