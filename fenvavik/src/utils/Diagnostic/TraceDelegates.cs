namespace fenvavik.utils.Diagnostic
{
	/// <summary>
	/// Handler called when a trace entry has been added
	/// </summary>
	public delegate void IxTraceAddedEventHandler(object sender, IxTraceEventArgs args);
	/// <summary>
	/// Handler called for a trace event
	/// </summary>
	public delegate void IxTraceEventHandler(object sender, IxTraceEventArgs args);
}
