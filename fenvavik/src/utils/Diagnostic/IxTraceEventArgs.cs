using System;

namespace fenvavik.utils.Diagnostic
{
	/// <summary>
	/// Arguments of the trace events
	/// </summary>
	public class IxTraceEventArgs : EventArgs
	{
	}
}
