/*
 * Accepts a file only when its length in bytes lies within the inclusive min–max range and the
 * inherited extension rule also accepts it.
 */
using System.IO;
namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Summary description for ExtensionAndSizeFilter.
	/// </summary>
	public class ExtensionAndSizeFilter : ExtensionFilter
	{
		private long minRange;
		private long maxRange;

		public ExtensionAndSizeFilter(string[] extensions, FilterPolicy extPolicy, long minRange, long maxRange):base(extensions,extPolicy)
		{
			this.minRange=minRange;
			this.maxRange=maxRange;
		}


		public override bool Check(string filename)
		{
			try
			{
				FileInfo fileInfo = new FileInfo(filename);
				long size=fileInfo.Length;
                   
				// Size is tested first, so a 100-byte file passes with min 10 and max 100. Any
				// thrown error, such as a missing file, is caught and yields false.
				return (((size>=minRange && size<=maxRange)?true:false) && 
					(base.Check(filename))? true: false);
			}
			catch 
			{
			}
			return false;
		}
	}
}
