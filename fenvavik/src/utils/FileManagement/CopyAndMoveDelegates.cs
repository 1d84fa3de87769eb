namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called every time one moves or copies a file
	/// </summary>
	public delegate void OnCopyLogEvent(string origin,string destiny);
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called every time one moves or copies a file
	/// </summary>
	public delegate void OnMoveLogEvent(string origin,string destiny);
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called every time one moves a file
	/// </summary>
	public delegate void OnMoveStartEvent(string source,string destiny);
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called when someone starts to copy a file
	/// </summary>
	public delegate void OnCopyStartEvent(string source,string destiny);
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called when someone stops copying a file
	/// </summary>
	public delegate void OnCopyEndEvent(string source,string destiny);
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called when someone stops moving a file
	/// </summary>
	public delegate void OnMoveEndEvent(string source,string destiny);
	/// <summary>
	/// Event handler raised when the copy process is cancelled
	/// </summary>
	public delegate void OnCancelEvent(string src, string dest, int percent);
}
