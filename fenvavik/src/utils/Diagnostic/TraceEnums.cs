using System;

namespace fenvavik.utils.Diagnostic
{
	/// <summary>
	/// Enum containing the level of the actual log
	/// </summary>
	[Serializable]
    public enum TraceLevel
	{
        /// <summary>
        /// Tracing disabled
        /// </summary>
        None,
        /// <summary>
        /// Only exception log
        /// </summary>
        Exception,
        /// <summary>
        /// Error and exception
        /// </summary>
        Error,
        /// <summary>
        /// Warning, error and exception
        /// </summary>
        Warning,
        /// <summary>
        /// Detailed log
        /// </summary>
        Detail,
        /// <summary>
        /// External methods
        /// </summary>
        SuperDetail,
        /// <summary>
        /// Internal methods
        /// </summary>
        Verbose,
    }

	/// <summary>
	/// Enum containing the severity of the log
	/// </summary>
	[Serializable]
	public enum TraceType
	{
        /// <summary>
        /// Log content normal info
        /// </summary>
        Normal,
        /// <summary>
        /// Log content exception info
        /// </summary>
        Exception,
        /// <summary>
        /// Log content error info
        /// </summary>
        Error,
        /// <summary>
        /// Log content warning info
        /// </summary>
        Warning,
        /// <summary>
        /// Log content initialization info
        /// </summary>
        Initialization,
        /// <summary>
        /// Log content finalization info
        /// </summary>
        Finalization,
        /// <summary>
        /// Log content special1 info
        /// </summary>
        Special1,
        /// <summary>
        /// Log content special2 info
        /// </summary>
        Special2,
        /// <summary>
        /// Log content special3 info
        /// </summary>
        Special3
    }
	/// <summary>
	/// Enumerated values to select log destination
	/// </summary>
	[Serializable]
	public enum TraceFormat
	{
		/// <summary>
		/// It will log a text file, readable without any special software
		/// </summary>
		Text,
		/// <summary>
		/// It will log to an Excel file
		/// </summary>
		Excel
	}
};
