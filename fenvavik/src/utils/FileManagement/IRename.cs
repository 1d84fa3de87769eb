namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Interface for  implementing a filename that has been renamed before being launched to the main algorithm
	/// </summary>
	public interface IRename
	{
		/// <summary>
		/// This method returns a new name
		/// </summary>
		/// <param name="filename">The original filename. This has not to be a fullpath</param>
		/// <returns>The new name of the file</returns>
		string Rename(string filename);
	};
}
