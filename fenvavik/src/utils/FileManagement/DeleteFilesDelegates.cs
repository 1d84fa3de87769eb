namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called every time one deletes  a file
	/// </summary>
	public delegate void OnDeleteLogEvent(string origin);
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called when someone starts to delete a file
	/// </summary>
	public delegate void OnDeleteStartEvent(string source);
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called when someone ends deleting a file
	/// </summary>
	public delegate void OnDeleteEndEvent(string source);
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called continuously even when the file when cancelling and deleting
	/// </summary>
	public delegate void OnDeleteProgressEvent (int percent);
}
