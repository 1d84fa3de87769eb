namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Summary description for RenameBase.
	/// </summary>
	public class RenameBase:IRename
	{
		public string Rename(string filename)
		{ return filename;}
	}
}
