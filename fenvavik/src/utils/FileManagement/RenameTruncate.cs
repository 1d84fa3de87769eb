/*
 * Shortens a file name so that the part before the extension has at most the configured number of
 * characters, 32 by default. It then appends the extension unchanged. Any directory part of the
 * input is dropped.
 */
using System.IO;

namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Summary description for RenameTruncate.
	/// </summary>
	public class RenameTruncate : IRename
	{
		private int filenameSize;
	
		
		public int FilenameSize
		{
			get{return filenameSize;}
			set{filenameSize=value;}
		}

		public RenameTruncate()
		{
			filenameSize=32;
		}	
		
		public RenameTruncate(int size)
		{
			filenameSize=size;
		}

		public virtual string Rename(string filename)
		{ 
			string extension=Path.GetExtension(filename);
			string filenameNoExtension=Path.GetFileNameWithoutExtension(filename);
			if(filenameNoExtension.Length>filenameSize)
			{
				filenameNoExtension=filenameNoExtension.Substring(0,filenameSize);
			}
			
			return filenameNoExtension+extension;
		}
	}
}
