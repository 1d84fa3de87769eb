namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Interface for Filter implementation
	/// </summary>
	public interface IFilter
	{
		/// <summary>
		/// This method returns if the file could be treated as a key in a collection
		/// </summary>
		/// <param name="filename">Filename or Fullpath of the file</param>
		/// <returns>True or false.-- If the filter has determined that the file passes the filtering process</returns>
		bool Check(string filename);
	};
}
