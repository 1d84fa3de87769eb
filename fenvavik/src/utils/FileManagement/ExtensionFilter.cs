using System;
using System.IO;
using System.Collections;

namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Summary description for ExtensionFilter.
	/// </summary>
	public class ExtensionFilter:IFilter
	{
		private ArrayList extensions;
		private FilterPolicy policy;

	
		public FilterPolicy Policy
		{
			get{return policy;}
			set{policy=value;}
		}

		public ArrayList Extensions
		{
			get{return extensions;}
		}


		/// <summary>
		/// Initializes a new instance of the Filter class.
		/// </summary>
		public ExtensionFilter()
		{
			extensions=new ArrayList();
			policy=FilterPolicy.Permit;
		}

		/// <summary>
		/// Initializes a new instance of the Filter class.
		/// </summary>
		/// <param name="exts">list of extensions not capital-disciminative</param>
		public ExtensionFilter(string[] exts)
		{
			extensions=new ArrayList(exts.Length);
			foreach(string extension in exts)
			{
				Extensions.Add(extension.ToLower());
			}	
			policy=FilterPolicy.Permit;

		}

		/// <summary>
		/// Initializes a new instance of the Filter class.
		/// </summary>
		/// <param name="policy">Indicates whether the filter is permitter or forbidden</param>
		public ExtensionFilter(FilterPolicy policy)
		{
			extensions=new ArrayList();
			this.policy=policy;
		}

		/// <summary>
		/// Initializes a new instance of the Filter class.
		/// </summary>
		/// <param name="exts">list of extensions not capital-disciminative</param>
		/// <param name="policy">Indicates whether the filter is permitter or forbidden</param>
		public ExtensionFilter(string[] exts,FilterPolicy policy)
		{
			extensions=new ArrayList(exts.Length);
			foreach(string extension in exts)
			{
				Extensions.Add(extension.ToLower());
			}	
			this.policy=policy;
		}

		/// <summary>
		/// Add an extension to the filter
		/// </summary>
		/// <param name="extension">Extension to be added</param>
		public void AddExtension(string extension)
		{
			extension=extension.ToLower();
			char[] exttempo=extension.ToCharArray();
			String invalidChars=new String(Path.InvalidPathChars);
			for(int i=0;i<exttempo.Length;i++)
			{
				if(invalidChars.IndexOf(exttempo[i])!=-1)
				{
					throw new ArgumentException("The character "+i+" of the extension is not a valid extension character.","extension");
				}
			}
			if(!extensions.Contains(extension))
			{
				extensions.Add(extension);
			}
		}

		public void AddRange(ArrayList exts)
		{
			foreach(string extension in exts)
			{
				extensions.Add(extension.ToLower());
			}
		}

		/// <summary>
		/// Remove an extension used in the filter
		/// </summary>
		/// <param name="extension">Added extension</param>
		public void RemoveExtension(string extension)
		{
			extensions.Remove(extension.ToLower());
		}

		/// <summary>
		/// Remove all the extensions used in the filter
		/// </summary>
		public void RemoveAllExtensions()
		{
			extensions.Clear();
		}
		/// <summary>
		/// </summary>
		/// <param name="filename">Filename including extension</param>
		/// <returns>Returns whether the filename passes the filter or not</returns>
		public virtual bool Check(string filename)
		{
			if (!System.IO.File.Exists(filename)) 
			{
				throw new ArgumentException("The file provided does not exist",
					"filename");	
			}			
			
			string ext=Path.GetExtension(filename).ToLower();

			foreach(string extension in extensions)
			{
				if(ext.Equals("." + extension) || extension.Equals("*"))
				{
					return (policy==FilterPolicy.Permit)?true:false;
				}
			}
			return (policy==FilterPolicy.Permit)?false:true;
		}
    }
}
