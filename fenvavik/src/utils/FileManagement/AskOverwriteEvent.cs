namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Interface for achieveing the proper behaviour on each delegate in the object that will be called every time one moves or copies a file
	/// </summary>
	public delegate bool AskOverwriteEvent(string src, string dest);
}
