namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called when the scanning gets estimated progress
	/// </summary>
	public delegate void OnScanProgressEvent(int percent);
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called when the algorithm scans a new file
	/// </summary>
	public delegate void OnScanFilesEvent(int files);
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called when the algorithm scans a new folder
	/// </summary>
	public delegate void OnScanFoldersEvent(int folders);
}
