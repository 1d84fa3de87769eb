namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Summary description for FilterBase.
	/// </summary>
	public class FilterBase:IFilter
	{
		public FilterBase()
		{
		}
		public virtual bool Check(string filename)
		{            
			return true;
		}
	}
}
