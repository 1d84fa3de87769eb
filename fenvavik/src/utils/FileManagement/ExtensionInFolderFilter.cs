/*
 * Passes a folder when any file directly inside it passes the wrapped extension filter, or when
 * the folder has any subfolder. The scan stops at the first matching file.
 */
using System.IO;

namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Summary description for ExtensionInFolderFilter.
	/// </summary>
	public class ExtensionInFolderFilter : IFilter
	{
		private ExtensionFilter filter;
		
		public ExtensionInFolderFilter(ExtensionFilter extensionFilter)
		{
			filter=extensionFilter;
		}

		public bool Check(string folder)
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
		
			return (checking)||(Directory.GetDirectories(folder).Length!=0);
		}
	}
}
