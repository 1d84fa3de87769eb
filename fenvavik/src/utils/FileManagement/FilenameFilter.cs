using System;
using System.IO;
using System.Collections;

namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Summary description for Filter.
	/// </summary>
	public class FilenameFilter:IFilter
	{
		private ArrayList filenames;
		private FilterPolicy policy;

	
		public FilterPolicy Policy
		{
			get{return policy;}
			set{policy=value;}
		}

		public ArrayList Filenames
		{
			get{return filenames;}
		}


		/// <summary>
		/// Initializes a new instance of the Filter class.
		/// </summary>
		public FilenameFilter()
		{
			filenames=new ArrayList();
			policy=FilterPolicy.Permit;
		}

		/// <summary>
		/// Initializes a new instance of the Filter class.
		/// </summary>
		/// <param name="filenames">list of filenames not capital-disciminative</param>
		public FilenameFilter(string[] filenames)
		{
			this.filenames=new ArrayList(filenames.Length);
			foreach(string filename in filenames)
			{
				this.filenames.Add(filename.ToUpper());
			}	
			policy=FilterPolicy.Permit;

		}

		/// <summary>
		/// Initializes a new instance of the Filter class.
		/// </summary>
		/// <param name="policy">Indicates whether the filter is permitter or forbidden</param>
		public FilenameFilter(FilterPolicy policy)
		{
			filenames=new ArrayList();
			this.policy=policy;
		}

		/// <summary>
		/// Initializes a new instance of the Filter class.
		/// </summary>
		/// <param name="filenames">list of filenames not capital-disciminative</param>
		/// <param name="policy">Indicates whether the filter is permitter or forbidden</param>
		public FilenameFilter(string[] filenames,FilterPolicy policy)
		{
			this.filenames=new ArrayList(filenames.Length);
			foreach(string filename in filenames)
			{
				this.filenames.Add(filename.ToUpper());
			}	
			this.policy=policy;
		}

		/// <summary>
		/// Add a filename to the filter
		/// </summary>
		/// <param name="filename">Filename to be added</param>
		public void AddFile(string filename)
		{
			filename=filename.ToLower();
			char[] exttempo=filename.ToCharArray();
			String invalidChars=new String(Path.InvalidPathChars);
			for(int i=0;i<filename.Length;i++)
			{
				if(invalidChars.IndexOf(exttempo[i])!=-1)
				{
					throw new ArgumentException("The character "+i+" of the filename is not a valid filename character.","filename");
				}
			}
			if(!filenames.Contains(filename.ToUpper()))
			{
				filenames.Add(filename.ToUpper());
			}
		}

		/// <summary>
		/// Remove a filename used in the filter
		/// </summary>
		/// <param name="filename">Added filename</param>
		public void RemoveFile(string filename)
		{
			filenames.Remove(filename.ToUpper());
		}

		/// <summary>
		/// Remove all the filenames used in the filter
		/// </summary>
		public void RemoveAllFiles()
		{
			filenames.Clear();
		}
		/// <summary>
		/// </summary>
		/// <param name="filename">Filename including extension</param>
		/// <returns>Returns whether the filename passes the filter or not</returns>
		public virtual bool Check(string filename)
		{
			string fil=Path.GetFileName(filename).ToUpper();

			foreach(string f in filenames)
			{
				if(fil.Equals(f.ToUpper()))
				{
					return (policy==FilterPolicy.Permit)?true:false;
				}
			}
			return (policy==FilterPolicy.Permit)?false:true;
		}
	}

    /// <summary>
    /// Summary description for Filter.
    /// </summary>
    public class FileAndExtensionFilter : FilenameFilter
    {
        private ArrayList extensions;
        private FilterPolicy extensionPolicy;


        public FilterPolicy ExtensionPolicy
        {
            get { return extensionPolicy; }
            set { extensionPolicy = value; }
        }

        public ArrayList Extensions
        {
            get { return extensions; }
        }


        /// <summary>
        /// Initializes a new instance of the Filter class.
        /// </summary>
        public FileAndExtensionFilter()
            : base(FilterPolicy.Permit)
        {
            extensions = new ArrayList();
            extensionPolicy = FilterPolicy.Permit;
        }

        /// <summary>
        /// Initializes a new instance of the Filter class.
        /// </summary>
        /// <param name="extensions">list of extensions</param>
        /// <param name="filenames">list of filenames</param>
        public FileAndExtensionFilter(string[] extensions, string[] filenames)
            : base(filenames, FilterPolicy.Permit)
        {
            this.extensions = new ArrayList(extensions);
            extensionPolicy = FilterPolicy.Permit;

        }

        /// <summary>
        /// Initializes a new instance of the Filter class.
        /// </summary>
        /// <param name="policyExtension">Indicates whether the extension filter is permitter or forbidden</param>
        /// <param name="policyFile">Indicates whether the filename filter is permitter or forbidden</param>
        public FileAndExtensionFilter(FilterPolicy policyExtension, FilterPolicy policyFile)
            : base(policyFile)
        {
            extensions = new ArrayList();
            extensionPolicy = policyExtension;
        }

        /// <summary>
        /// Initializes a new instance of the Filter class.
        /// </summary>
        /// <param name="extensions">list of extensions</param>
        /// <param name="filenames">list of filenames</param>
        /// <param name="policyExtension">Indicates whether the extension filter is permitter or forbidden</param>
        /// <param name="policyFile">Indicates whether the filename filter is permitter or forbidden</param>
        public FileAndExtensionFilter(string[] extensions, string[] filenames, FilterPolicy policyExtension, FilterPolicy policyFile)
            : base(filenames, policyFile)
        {
            this.extensions = new ArrayList(extensions);
            extensionPolicy = policyExtension;
        }

        /// <summary>
        /// Add an extension to the filter
        /// </summary>
        /// <param name="extension">Extension to be added</param>
        public void AddExtension(string extension)
        {
            if (extension.Length == 0)
            {
                throw new ArgumentException("The name of the extension is empty.", "extension");
            }

            extension = extension.ToLower();
            char[] exttempo = extension.ToCharArray();
            String invalidChars = new String(Path.InvalidPathChars);
            for (int i = 0; i < exttempo.Length; i++)
            {
                if (invalidChars.IndexOf(exttempo[i]) != -1)
                {
                    throw new ArgumentException("The character " + i + " of the extension is not a valid extension character.", "extension");
                }
            }
            if (!extensions.Contains(extension))
            {
                extensions.Add(extension);
            }
        }

        /// <summary>
        /// Remove an extension used in the filter
        /// </summary>
        /// <param name="extension">Added extension</param>
        public void RemoveExtension(string extension)
        {
            extensions.Remove(extension);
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
        public override bool Check(string filename)
        {
            bool checkingIfExtended = true;
            bool checkingIfExtendedNot = false;
            if (!System.IO.File.Exists(filename))
            {
                throw new ArgumentException("The file provided does not exist",
                         "filename");
            }
            string ext = Path.GetExtension(filename).ToLower();


            foreach (string extension in extensions)
            {
                if (ext.Equals("." + extension.ToLower()))
                {
                    return ((ExtensionPolicy == FilterPolicy.Permit)
                        ? checkingIfExtended && base.Check(filename)
                        : checkingIfExtendedNot&& base.Check(filename));
                }
            }
            return ((ExtensionPolicy == FilterPolicy.Permit) ? 
                checkingIfExtendedNot && base.Check(filename) 
                : checkingIfExtended && base.Check(filename));
        }
    }
}
