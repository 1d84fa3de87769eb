/*
 * Decides whether a folder should be shown or kept. It passes when any file directly inside it
 * passes the wrapped size-and-extension filter.
 */
using System.IO;

namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Summary description for ExtensionAndSizeInFolderFilter.
	/// </summary>
	public class ExtensionAndSizeInFolderFilter : IFilter
	{
		private ExtensionAndSizeFilter filter;
		
		public ExtensionAndSizeInFolderFilter(ExtensionAndSizeFilter extensionAndSizeFilter)
		{
			filter=extensionAndSizeFilter;
		}

		public  bool Check(string folder)
		{
			string[] archivos= Directory.GetFiles(folder);
			bool checking=false;
			for(int i=0;i<archivos.Length;i++)
			{
				if(filter.Check(archivos[i]))
				{
					checking=true;
					break;
				}
			}
		
			// A folder that has any subfolder passes even when none of its own files match.
			return (checking)||(Directory.GetDirectories(folder).Length!=0);
		}
	}
}
