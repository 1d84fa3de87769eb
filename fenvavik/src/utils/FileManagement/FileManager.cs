using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Collections;

namespace fenvavik.utils.FileManagement
{
    /// <summary>
    /// File manager class
    /// It can copy, move, list and more using directories and files
    /// </summary>
    public class FileManager
    {	
        //Events
        public event OnCopyProgressEvent CopyProgress;
        public event OnCopyLogEvent CopyLog;
        public event OnCopyStartEvent CopyStart;
        public event OnCopyEndEvent CopyEnd;
        public event OnMoveProgressEvent MoveProgress;
        public event OnMoveLogEvent MoveLog;
        public event OnMoveStartEvent MoveStart;
        public event OnMoveEndEvent MoveEnd;
        public event OnDeleteProgressEvent DeleteProgress;
        public event OnDeleteLogEvent DeleteLog;
        public event OnDeleteStartEvent DeleteStart;
        public event OnDeleteEndEvent DeleteEnd;
        public event AskOverwriteEvent AskOverwrite;
        public event OnCancelEvent Cancel;
        public event OnScanProgressEvent ScanProgress;
        public event OnScanFoldersEvent ScanedFolders;
        public event OnScanFilesEvent ScanedFiles;

        //Data Fields
        int totalFiles;
        int actualFile;
        FileAttributesPolicy fileAttributesPolicy;
        OverwritePolicy fileOverwritePolicy;
        RenamePolicy renamingPolicy;
        ArrayList renamedPairList;
        Object syncObject;
        bool cancel;
        Object cancelSync;
        bool NotCatalog;
        ISemaphore fileBlocker;

        //Properties
		/// <summary>
		/// Gets or set the new policy of File Attributes
		/// </summary>
        public FileAttributesPolicy AttributesPolicy
        {
            get
            {
                return fileAttributesPolicy;
            }
            set
            {
                fileAttributesPolicy = value;
            }
        }

		/// <summary>
		/// Gets or set the new Overwrite Policy
		/// </summary>
        public OverwritePolicy FileOverwritePolicy
        {
            get
            {
                return fileOverwritePolicy;
            }
            set
            {
                fileOverwritePolicy = value;
            }
        }

		/// <summary>
		/// Gets or set the new renaming policy
		/// </summary>
        public RenamePolicy RenamingPolicy
        {
            get
            {
                return renamingPolicy;
            }
            set
            {
                renamingPolicy = value;
            }
        }

        //File Lock
		/// <summary>
		/// Gets or sets the new Blocker object.
		/// </summary>
        public ISemaphore Blocker
        {
            get
            {
                return fileBlocker;
            }
            set
            {
                fileBlocker = value;
            }
        }

        //Methods
		/// <summary>
		/// Default constructor
		/// </summary>
        public FileManager()
        {
            fileAttributesPolicy = FileAttributesPolicy.ForceNormal;
            fileOverwritePolicy = OverwritePolicy.NoOverwrite;
            renamingPolicy = RenamePolicy.NoRename;
            syncObject = new Object();
            cancelSync = new Object();
            cancel = false;
            renamedPairList = new ArrayList();
            this.NotCatalog = true;
        }

        /// <summary>
        /// Set policies
        /// <param name="fAPolicy">Specifies the File Attributes Policy</param>
        /// <param name="fOPolicy">Specifies the Overwriting Policy</param>
        /// <param name="rnPolicy">Specifies the Renaming Policy</param>
        /// <param name="catalog">Specifies a Catalog work</param>
        /// </summary>
        public FileManager(FileAttributesPolicy fAPolicy, OverwritePolicy fOPolicy, RenamePolicy rnPolicy, bool catalog)
        {
            fileAttributesPolicy = fAPolicy;
            fileOverwritePolicy = fOPolicy;
            renamingPolicy = rnPolicy;
            syncObject = new Object();
            cancelSync = new Object();
            cancel = false;
            renamedPairList = new ArrayList();
            this.NotCatalog = !catalog;
        }

        /// <summary>
        /// Gets the size of opened directory
        /// </summary>
        /// <param name="path">Directory to recursive</param>
        /// <param name="recurse">recurse subdirectories</param>
        /// <returns>Total size of directory</returns>
        public static ulong GetDirectorySize(string path, bool recurse)
        {
            ulong size = 0;
            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[] fi = di.GetFiles();
            foreach (FileInfo f in fi)
                size += (ulong)f.Length;
            if (recurse)
            {
                DirectoryInfo[] di2 = di.GetDirectories();
                foreach (DirectoryInfo d in di2)
                    size += GetDirectorySize(d.FullName, recurse);
            }
            return size;
        }

        private static ulong GetDirectorySizeWithFilter(string path, bool recurse, IFilter filter)
        {
            ulong size = 0;
            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[] fi = di.GetFiles();
            foreach (FileInfo f in fi)
                if (filter.Check(f.FullName))
                    size += (ulong)f.Length;
            if (recurse)
            {
                DirectoryInfo[] di2 = di.GetDirectories();
                foreach (DirectoryInfo d in di2)
                    size += GetDirectorySizeWithFilter(d.FullName, recurse, filter);
            }
            return size;
        }

        /// <summary>
        /// Recursive get the number of files given path
        /// </summary>
        /// <param name="path">Directory to recursive</param>
        /// <param name="recurse">Specifies if subdirectories range must be used</param>
        /// <param name="files">If within subdirectories, the number of files are stored here. Remember to set to 0 first.</param>
        /// <param name="fireEvents">Required because if we want to fire events we must seek the files two times. Using false avoid events.</param>
        /// <returns>Number of files in the given directory</returns>
        private int GetNumberOfFiles(string path, bool recurse, ref int files, bool fireEvents)
        {
            files += Directory.GetFiles(path).Length;
            if (fireEvents)
                OnScanedFiles(files);
            if (recurse)
            {
                string[] dirs = Directory.GetDirectories(path);
                foreach (string d in dirs)
                    GetNumberOfFiles(d, recurse, ref files, fireEvents);
            }
            return files;
        }

        /// <summary>
        /// Recursive get the number of files given path counting only those with the given filter
        /// </summary>
        /// <param name="path">Directory to recursive</param>
        /// <param name="recurse">Specifies if subdirectories range must be used</param>
        /// <param name="filter">Files to count</param>
        /// <param name="files">If within subdirectories, the number of files are stored here. Remember to set to 0 first.</param>
        /// <param name="fireEvents">Required because if we want to fire events we must seek the files two times. Using false avoid events.</param>
        /// <returns>Number of files in the given directory</returns>
        private int GetNumberOfFilesWithFilter(string path, bool recurse, IFilter filter, ref int files, bool fireEvents)
        {
            string[] filenames = Directory.GetFiles(path);
            foreach (string s in filenames)
                if (filter.Check(s))
                {
                    files++;
                    if (fireEvents)
                        OnScanedFiles(files);
                }
            if (recurse)
            {
                string[] dirs = Directory.GetDirectories(path);
                foreach (string d in dirs)
                    GetNumberOfFilesWithFilter(d, recurse, filter, ref files, fireEvents);
            }
            return files;
        }

        /// <summary>
        /// Calculates the current progress in percentage
        /// </summary>
        /// <returns>A value between 0 and 100</returns>
        int CalculatePercent()
        {
            if (totalFiles == 0)
                return 0;
            return (int)Math.Ceiling(((double)actualFile / (double)totalFiles) * 100);
        }

        /// <summary>
        /// Calculates the current progress in percentage
        /// </summary>
        /// <returns>A value between 0 and 100</returns>
        double CalculatePercentDouble()
        {
            if (totalFiles == 0)
                return 0;
            return ((double)actualFile / (double)totalFiles) * 100;
        }


        /// <summary>
        /// Recursive get the list of filenames of this folder
        /// </summary>
        /// <param name="path">Directory to recursive</param>
        /// <param name="recurse">Specifies if subdirectories range must be used</param>
        /// <param name="fullPath">Returns full path or just the filename</param>
        /// <param name="list">If within subdirectories, the filenames are stored here. Remember to set it to null or it will add the list to the previous list.</param>
        /// <returns>The list of files in the given path</returns>
        static void GetFolderList(string path, bool recurse, bool fullPath, ref ArrayList list)
        {
            try
            {
                string[] fil = Directory.GetFiles(path);
                //Add the fullpath or just the filename
                foreach (string s in fil)
                    list.Add((fullPath ? Path.GetFullPath(s) : Path.GetFileName(s)));
            }
            catch
            {
                //Do nothing, actually
            }
            try
            {
                if (recurse)
                {
                    string[] dirs = Directory.GetDirectories(path);
                    foreach (string d in dirs)
                        GetFolderList(d, recurse, fullPath, ref list);
                }
            }
            catch
            {
                //Do nothing, actually
            }
        }

        /// <summary>
        /// Recursive get the list of filenames of the folder, matching to a filter
        /// </summary>
        /// <param name="path">Directory to recursive</param>
        /// <param name="recurse">Specifies if subdirectories range must be used</param>
        /// <param name="fullPath">Returns full path or just the filename</param>
        /// <param name="filter">Filter to match</param>
        /// <param name="list">If within subdirectories, the filenames are stored here. Remember to set it to null or it will add the list to the previous list.</param>
        /// <returns>The list of files in the given path with the given filter</returns>
        static void GetFolderListWithFilter(string path, bool recurse, bool fullPath, IFilter filter, ref ArrayList list)
        {
            try
            {
                string[] fil = Directory.GetFiles(path);
                //Add the fullpath or just the filename
                foreach (string s in fil)
                    if (filter.Check(s))
                        list.Add((fullPath ? Path.GetFullPath(s) : Path.GetFileName(s)));
            }
            catch
            {
                //Do nothing, actually
            }
            try
            {
                if (recurse)
                {
                    string[] dirs = Directory.GetDirectories(path);
                    foreach (string d in dirs)
                        GetFolderListWithFilter(d, recurse, fullPath, filter, ref list);
                }
            }
            catch
            {
                //Do nothing, actually
            }
        }

        /// <summary>
        /// Recursive get the list of folders of this folder
        /// </summary>
        /// <param name="path">Directory to recursive</param>
        /// <param name="recurse">Specifies if subdirectories range must be used</param>
        /// <param name="fullPath">Returns full path or just the folder name</param>
        /// <param name="folders">If within subdirectories, the filenames are stored here. Remember to set it to null or it will add the list to the previous list.</param>
        private void GetListFolders(string path, bool recurse, bool fullPath, ref ArrayList folders, ref int folderNumber, bool fireEvents)
        {
            try
            {
                string[] dirs = Directory.GetDirectories(path);
                string folderName = "";
                foreach (string s in dirs)
                {
                    folderName = Path.GetFileName(s);
                    folderNumber++;
                    if (fireEvents)
                        OnScanedFolders(folderNumber);
                    folders.Add(fullPath ? Path.GetFullPath(s) : folderName);
                    if (recurse)
                        GetListFolders(s, recurse, fullPath, ref folders, ref folderNumber, fireEvents);
                }
            }
            catch
            {
                //Do Nothing, actually
            }
        }

        /// <summary>
        /// Recursive get the list of folders of this folder that meet a particulart filter
        /// </summary>
        /// <param name="path">Directory to recursive</param>
        /// <param name="recurse">Specifies if subdirectories range must be used</param>
        /// <param name="fullPath">Returns full path or just the folder name</param>
        /// <param name="folders">If within subdirectories, the filenames are stored here. Remember to set it to null or it will add the list to the previous list.</param>
        private void GetListFolders(string path, bool recurse, bool fullPath, ref ArrayList folders, IFilter filter, ref int folderNumber, bool fireEvents)
        {
            try
            {
                string[] dirs = Directory.GetDirectories(path);
                string folderName = "";
                foreach (string s in dirs)
                {
                    folderName = Path.GetFileName(s);
                    if (filter.Check(s)) //Only the folder with the given file(s) name(s) will be show!
                    {
                        folderNumber++;
                        if (fireEvents)
                            OnScanedFolders(folderNumber);
                        folders.Add(fullPath ? Path.GetFullPath(s) : folderName);
                        if (recurse && Directory.GetDirectories(s).Length != 0) //Only recursive if have more folders
                            GetListFolders(s, recurse, fullPath, ref folders, filter, ref folderNumber, fireEvents);
                    }
                }
            }
            catch
            {
                //Do Nothing, actually
            }
        }

        /// <summary>
        /// Builds a tree that represents the directory entered
        /// </summary>
        /// <param name="path">Directory that will be recursive</param>
        /// <param name="sortedByName">Specifies if the list will be sorted</param>
        /// <returns>Directory tree</returns>
        private TreeNode ListTree(string path, bool sortedByName, ref int prog, int total)
        {
            OnScanProgress(50 + (int)Math.Ceiling(((double)prog / (double)Math.Max(total, 1)) * 50));
            prog++;
            try
            {
                TreeNode node = new TreeNode(path);
                string[] dirs = this.ListFolders(path, false, true, sortedByName, false);
                foreach (string s in dirs) //Get files recursively for every directories
                {
                    TreeNode t = ListTree(s, sortedByName, ref prog, total);
                    if (t != null)
                        node.Nodes.Add(t);
                }
                return node;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a tree that represents the directory entered
        /// Only be built for a filtered group of directories or filenames.
        /// If dir filter don't match, the dir will not be shown and there is possibility that it be empty
        /// If file filter don't match, the dir will be shown but empty if the dir doesn't have the file
        /// </summary>
        /// <param name="path">Directory that will be recursive</param>
        /// <param name="sortedByName">Specifies if the list will be sorted</param>
        /// <param name="filter">Dir filter</param>
        /// <param name="filter2">File filter</param>
        /// <returns>Directory tree</returns>
        private TreeNode ListTree(string path, bool sortedByName, ref int prog, int total, IFilter filter, IFilter filter2)
        {
            OnScanProgress(50 + (int)Math.Ceiling(((double)prog / (double)Math.Max(total, 1)) * 50));
            prog++;
            try
            {
                TreeNode node = new TreeNode(path);
                string[] dirs = this.ListFolders(path, false, true, sortedByName, filter, false);
                foreach (string s in dirs) //Get files recursively for every directories
                {
                    TreeNode t = ListTree(s, sortedByName, ref prog, total, filter, filter2);
                    if (t != null)
                        node.Nodes.Add(t);
                }
                //Add only folders with files or some data
                if (dirs.Length == 0 && NumberOfFiles(path, false, filter2, false) == 0)
                    return null;
                return node;
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// This method returns the size of a directory.
		/// </summary>
		/// <param name="path">Directory to get the size</param>
		/// <param name="recurse">Specifies if must get all subdirectories</param>
		/// <returns>Total directory size.</returns>
        public static ulong DirectorySize(string path, bool recurse)
        {
            if (!Directory.Exists(path))
                throw new ArgumentException("The directory doesn't exist", "path");
            return GetDirectorySize(path, recurse);
        }

		/// <summary>
		/// This method returns the filtered size of a directory.
		/// </summary>
		/// <param name="path">Directory to get the size</param>
		/// <param name="recurse">Specifies if must get all subdirectories</param>
		/// <param name="filter">Set the filter</param>
		/// <returns>Filtered total directory size.</returns>
        public static ulong DirectorySize(string path, bool recurse, IFilter filter)
        {
            if (!Directory.Exists(path))
                throw new ArgumentException("The directory doesn't exist", "path");
            return GetDirectorySizeWithFilter(path, recurse, filter);
        }

		/// <summary>
		/// This method returns the size of a file.
		/// </summary>
		/// <param name="filename">The file to check</param>
		/// <returns>Size of a file in bytes.</returns>
        public static ulong FileSize(string filename)
        {
            if (!File.Exists(filename))
                throw new ArgumentException("The filename doesn't exist", "filename");
            FileInfo fi = new FileInfo(filename);
            return (ulong)(fi.Length);
        }

		/// <summary>
		/// This method count the files of a directory
		/// </summary>
		/// <param name="path">Directory to get the number of files</param>
		/// <param name="recurse">Specifies if must seek all subdirectories</param>
        /// <param name="fireEvents">Specifies if fire events or not</param>
		/// <returns>Number of files in directory</returns>
        public int NumberOfFiles(string path, bool recurse, bool fireEvents)
        {
            if (!Directory.Exists(path))
                throw new ArgumentException("The directory doesn't exist.", "path");
            int files = 0;
            return GetNumberOfFiles(path, recurse, ref files, fireEvents);
        }

		/// <summary>
		/// This method count the files of a directory using a Filter
		/// </summary>
		/// <param name="path">Directory to get the number of files</param>
		/// <param name="recurse">Specifies if must seek all subdirectories</param>
		/// <param name="filter">Set the filter</param>
        /// <param name="fireEvents">Specifies if fire events or not</param>
		/// <returns>Number of files in directory</returns>
        public int NumberOfFiles(string path, bool recurse, IFilter filter, bool fireEvents)
        {
            if (!Directory.Exists(path))
                throw new ArgumentException("The directory doesn't exist.", "path");
            int files = 0;
            return GetNumberOfFilesWithFilter(path, recurse, filter, ref files, fireEvents);
        }

		/// <summary>
		/// Gets all filenames of a folder in an array of strings
		/// </summary>
		/// <param name="path">Folder to seek</param>
		/// <param name="recurse">Specifies if must get all subdirectories</param>
		/// <param name="fullPath">return the filename or the full path of file</param>
		/// <param name="sortedByName">Sorts the list of files by its name</param>
		/// <returns>Tree with filenames</returns>
        public static string[] FolderList(string path, bool recurse, bool fullPath, bool sortedByName)
        {
            ArrayList folderList = new ArrayList();
            GetFolderList(path, recurse, fullPath, ref folderList); //Get the list of files
            if (sortedByName)
                folderList.Sort(); //Sort the arraylist
            string[] list = new string[folderList.Count]; //Convert to string array and return
            for (int i = 0; i < list.Length; i++)
                list[i] = (string)folderList[i];
            return list;
        }

		/// <summary>
		/// Gets all filenames of a folder in an array of strings
		/// </summary>
		/// <param name="path">Folder to seek</param>
		/// <param name="recurse">Specifies if must get all subdirectories</param>
		/// <param name="fullPath">return the filename or the full path of file</param>
		/// <param name="sortedByName">Sorts the list of files by its name</param>
		/// <param name="filter">Apply the filter for not show some files</param>
		/// <returns>Tree with filenames</returns>
        public static string[] FolderList(string path, bool recurse, bool fullPath, bool sortedByName, IFilter filter)
        {
            ArrayList folderList = new ArrayList();
            GetFolderListWithFilter(path, recurse, fullPath, filter, ref folderList); //Get the list of files
            if (sortedByName)
                folderList.Sort(); //Sort the arraylist
            string[] list = new string[folderList.Count]; //Convert to string array and return
            for (int i = 0; i < list.Length; i++)
                list[i] = (string)folderList[i];
            return list;
        }

		/// <summary>
		/// Gets all subdirectories of a folder in an array of strings
		/// </summary>
		/// <param name="path">Folder to seek</param>
		/// <param name="recurse">Specifies if must get all subdirectories</param>
		/// <param name="fullPath">return the filename or the full path of file</param>
		/// <param name="sortedByName">Sorts the list of files by its name</param>
		/// <returns>Tree with filenames</returns>
        public string[] ListFolders(string path, bool recurse, bool fullPath, bool sortedByName, bool fireEvents)
        {
            ArrayList folderList = new ArrayList();
            int folderNumber = 0;
            GetListFolders(path, recurse, fullPath, ref folderList, ref folderNumber, fireEvents); //Get the list of subdirectories
            if (sortedByName)
                folderList.Sort(); //Sort the arraylist
            string[] list = new string[folderList.Count]; //Convert to string array and return
            for (int i = 0; i < list.Length; i++)
                list[i] = (string)folderList[i];
            return list;
        }

		/// <summary>
		/// Gets all subdirectories of a folder in an array of strings
		/// </summary>
		/// <param name="path">Folder to seek</param>
		/// <param name="recurse">Specifies if must get all subdirectories</param>
		/// <param name="fullPath">return the filename or the full path of file</param>
		/// <param name="sortedByName">Sorts the list of files by its name</param>
		/// <param name="filter">Selects only the directories with the given files</param>
		/// <returns>Tree with filenames</returns>
        public string[] ListFolders(string path, bool recurse, bool fullPath, bool sortedByName, IFilter filter, bool fireEvents)
        {
            ArrayList folderList = new ArrayList();
            int folderNumber = 0;
            GetListFolders(path, recurse, fullPath, ref folderList, filter, ref folderNumber, fireEvents); //Get the list of subdirectories
            if (sortedByName)
                folderList.Sort(); //Sort the arraylist
            string[] list = new string[folderList.Count]; //Convert to string array and return
            for (int i = 0; i < list.Length; i++)
                list[i] = (string)folderList[i];
            return list;
        }

		/// <summary>
		/// Returns a TreeNode object that represents the subdirectory with all files below
		/// </summary>
		/// <param name="path">Folder to seek</param>
		/// <param name="sortedByName">Sorts the list of files by its name</param>
		/// <returns>Tree with filenames</returns>
        public TreeNode ListTree(string path, bool sortedByName)
        {
            int total = this.ListFolders(path, true, true, false, true).Length;
            OnScanProgress(12);
            this.NumberOfFiles(path, true, true);
            OnScanProgress(50);
            int prog = 0;
            return ListTree(path, sortedByName, ref prog, total);
        }

		/// <summary>
		/// Returns a tree that represents the subdirectory with all files below
		/// It will represent only directories or files given in the filter
		/// </summary>
		/// <param name="path">Folder to seek</param>
		/// <param name="sortedByName">Sorts the list of files by its name</param>
		/// <param name="filter">Dir filter</param>
		/// <param name="filter2">File filter</param>
		/// <returns>Tree with filenames</returns>
        public TreeNode ListTree(string path, bool sortedByName, IFilter filter, IFilter filter2)
        {
            int total = this.ListFolders(path, true, true, false, filter, true).Length;
            OnScanProgress(12);
            this.NumberOfFiles(path, true, filter2, true);
            OnScanProgress(50);
            int prog = 0;
            return ListTree(path, sortedByName, ref prog, total, filter, filter2);
        }

		/// <summary>
		/// Checks up the parameters of source and destination path
		/// </summary>
		/// <param name="SrcPath">Source</param>
		/// <param name="DestPath">Destination</param>
        private void CheckSrcDestParameters(string SrcPath, string DestPath)
        {
            if (!File.Exists(SrcPath))
            {
                if (!Directory.Exists(SrcPath)) 
                    throw new ArgumentException("The Source doesn't exist", "SrcPath");
            }
            else
                throw new ArgumentException("The Source cannot be a file, must be a directory", "SrcPath");
            if (!File.Exists(DestPath))
            {
                if (!Directory.Exists(DestPath)) 
                    throw new ArgumentException("The Destination doesn't exist", "DestPath");
            }
            else
                throw new ArgumentException("The Destination cannot be a file, must be a directory", "DestPath");
            SrcPath = Path.GetFullPath(SrcPath);
            DestPath = Path.GetFullPath(DestPath);
        }

		/// <summary>
		/// Copies an array of files to a destination
		/// </summary>
		/// <param name="entries">Array of files string format</param>
		/// <param name="DestPath">Where files will be paste</param>
        private void CopyFiles(string[] Entries, string DestPath)
        {
            string dest = "";
            string origin = "";
            foreach (string s in Entries)
            {
                if (IsCancelled())
                {
                    OnCancel(s, DestPath, CalculatePercent());
                    break;
                }
                origin = Path.GetFileName(s);
                dest = DestPath + "\\" + origin;
                if (fileBlocker != null)
                {
                    BlockAnswer ans = fileBlocker.LockObject(dest);
                    if (ans == BlockAnswer.ExceededTime)
                        throw new Exception("Se ha excedido el tiempo bloqueando el archivo " + dest);
                    if (ans == BlockAnswer.ErrorBlocking)
                        throw new Exception("Error bloqueando el archivo " + dest);
                }
                try
                {
                    //Copy the file and overwrite if the destination file exists
                    if (NotCatalog)
                    {
                        File.Copy(s, dest, GetCorrectOverwrite(s, dest));
                        //Force file attributes
                        File.SetAttributes(dest, GetCorrectAttributes(s));
                    }
                }
                catch (IOException) { if (fileOverwritePolicy == OverwritePolicy.OverwriteAll || !File.Exists(dest)) throw; } finally {
                    if (fileBlocker != null)
                        fileBlocker.ReleaseObject(dest);
                }
                //Aument the progress bar
                actualFile++;
                OnCopyProgress(CalculatePercentDouble());
                OnCopyLog(s, dest);
            }
        }

		/// <summary>
		/// Copies an array of files to a destination with a given filter
		/// </summary>
		/// <param name="entries">Array of files string format</param>
		/// <param name="DestPath">Where files will be paste</param>
		/// <param name="filter">The Filter</param>
		/// <param name="renamer">Class that provides the rename method</param>
        private void CopyFilesWithFilter(string[] Entries, string DestPath, IFilter filter, IRename renamer)
        {
            string dest = "";
            string origin = "";
            string newname = "";
            foreach (string s in Entries)
            {
                if (IsCancelled())
                {
                    OnCancel(s, DestPath, CalculatePercent());
                    break;
                }
                if (filter.Check(s))
                {
                    origin = Path.GetFileName(s);
                    if (this.renamingPolicy == RenamePolicy.Rename)
                    {
                        newname = renamer.Rename(origin);
                        dest = DestPath + "\\" + newname;
                        this.renamedPairList.Add(new RenamedPair(origin, newname, new System.IO.FileInfo(s).Length, System.IO.Path.GetDirectoryName(s)));
                    }
                    else
                        dest = DestPath + "\\" + origin;
                    if (fileBlocker != null)
                    {
                        BlockAnswer ans = fileBlocker.LockObject(dest);
                        if (ans == BlockAnswer.ExceededTime)
                            throw new Exception("Se ha excedido el tiempo bloqueando el archivo " + dest);
                        if (ans == BlockAnswer.ErrorBlocking)
                            throw new Exception("Error bloqueando el archivo " + dest);
                    }
                    try
                    {
                        //Copy the file and overwrite if the destination file exists
                        if (NotCatalog)
                        {
                            File.Copy(s, dest, GetCorrectOverwrite(s, dest));
                            //Force file attributes
                            File.SetAttributes(dest, GetCorrectAttributes(s));
                        }
                    }
                    catch (IOException) { if (fileOverwritePolicy == OverwritePolicy.OverwriteAll || !File.Exists(dest)) throw; } finally {
                        if (fileBlocker != null)
                            fileBlocker.ReleaseObject(dest);
                    }
                    //Aument the progress bar
                    actualFile++;
                    OnCopyProgress(CalculatePercentDouble());
                    OnCopyLog(s, dest);
                }
            }
        }
		
		/// <summary>
		/// Copy the hierarchy of files and directories with a filter
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="filter">The filter to use</param>
		/// <param name="renamer">IRename interface</param>
        private void CopyStructureWithFilter(string SrcPath, string DestPath, IFilter filter, IRename renamer)
        {
            //Copy all files in this current directory
            string[] files = Directory.GetFiles(SrcPath);
            string dest = "";
            string origin = "";
            string newname = "";
            foreach (string s in files)
            {
                if (IsCancelled())
                {
                    OnCancel(s, DestPath, CalculatePercent());
                    return;
                }
                if (filter.Check(s))
                {
                     origin = Path.GetFileName(s);
                     if (this.renamingPolicy == RenamePolicy.Rename)
                     {
                         newname = renamer.Rename(origin);
                         dest = DestPath + "\\" + newname;
                         this.renamedPairList.Add(new RenamedPair(origin, newname, new System.IO.FileInfo(s).Length, System.IO.Path.GetDirectoryName(s)));
                     }
                     else
                        dest = DestPath + "\\" + origin;
                    if (fileBlocker != null)
                    {
                        BlockAnswer ans = fileBlocker.LockObject(dest);
                        if (ans == BlockAnswer.ExceededTime)
                            throw new Exception("Se ha excedido el tiempo bloqueando el archivo " + dest);
                        if (ans == BlockAnswer.ErrorBlocking)
                            throw new Exception("Error bloqueando el archivo " + dest);
                    }
                    try
                    {
                        //Copy the file and overwrite if the destination file exists
                        if (NotCatalog)
                        {
                            File.Copy(s, dest, GetCorrectOverwrite(s, dest));
                            //Force file attributes
                            File.SetAttributes(dest, GetCorrectAttributes(s));
                        }
                    }
                    catch (IOException) { if (fileOverwritePolicy == OverwritePolicy.OverwriteAll || !File.Exists(dest)) throw; } finally {
                        if (fileBlocker != null)
                            fileBlocker.ReleaseObject(dest);
                    }
                    //Aument the progress bar
                    actualFile++;
                    OnCopyProgress(CalculatePercentDouble());
                    OnCopyLog(s, dest);
                }
            }
            //Copy directories and his files running recursively
            
            files = Directory.GetDirectories(SrcPath);
            dest = "";
            foreach (string s in files)
            {
                if (IsCancelled())
                {
                    OnCancel(s, DestPath, CalculatePercent());
                    break;
                }
                dest = DestPath + "\\" + Path.GetFileName(s);
                //We must sure that the directory doesn't exist, if it does, we must move on and recursive the next directory
                if (!Directory.Exists(dest))
                {
                    //Create the new directory with its original attributes
                    Directory.CreateDirectory(dest);
                    DirectoryInfo dp = new DirectoryInfo(dest);
                    dp.Attributes = GetCorrectDirectoryAttributes(s);
                }
                CopyStructureWithFilter(s, dest, filter, renamer);
                //Last but not least: need to delete the directory if don't have any file or folder
                if (Directory.GetFileSystemEntries(dest).Length == 0)
                    Directory.Delete(dest);
            }
        }

		/// <summary>
		/// Copy the hierarchy of files and directories
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
        private void CopyStructure(string SrcPath, string DestPath)
        {
            //Copy all files in this current directory
            string[] files = Directory.GetFiles(SrcPath);
            string dest = "";
            foreach (string s in files)
            {
                if (IsCancelled())
                {
                    OnCancel(s, DestPath, CalculatePercent());
                    return;
                }
                dest = DestPath + "\\" + Path.GetFileName(s);
                if (fileBlocker != null)
                {
                    BlockAnswer ans = fileBlocker.LockObject(dest);
                    if (ans == BlockAnswer.ExceededTime)
                        throw new Exception("Se ha excedido el tiempo bloqueando el archivo " + dest);
                    if (ans == BlockAnswer.ErrorBlocking)
                        throw new Exception("Error bloqueando el archivo " + dest);
                }
                try
                {
                    //Copy the file and overwrite if the destination file exists
                    if (NotCatalog)
                    {
                        File.Copy(s, dest, GetCorrectOverwrite(s, dest));
                        //Force file attributes
                        File.SetAttributes(dest, GetCorrectAttributes(s));
                    }
                }
                catch (IOException) { if (fileOverwritePolicy == OverwritePolicy.OverwriteAll || !File.Exists(dest)) throw; } finally {
                    if (fileBlocker != null)
                        fileBlocker.ReleaseObject(dest);
                }
                //Aument the progress bar
                actualFile++;
                OnCopyProgress(CalculatePercentDouble());
                OnCopyLog(s, dest);
            }
            //Copy directories and his files running recursively
            files = Directory.GetDirectories(SrcPath);
            dest = "";
            foreach (string s in files)
            {
                if (IsCancelled())
                {
                    OnCancel(s, DestPath, CalculatePercent());
                    break;
                }
                dest = DestPath + "\\" + Path.GetFileName(s);
                //We must sure that the directory doesn't exist, if it does, we must move on and recursive the next directory
                if (!Directory.Exists(dest))
                {
                    //Create the new directory with its original attributes
                    Directory.CreateDirectory(dest);
                    DirectoryInfo dp = new DirectoryInfo(dest);
                    dp.Attributes = GetCorrectDirectoryAttributes(s);
                }
                CopyStructure(s, dest);
            }
        }

		/// <summary>
		/// Copy all files in the directory entered, and sub directories if specified
		/// </summary>
		/// <param name="SrcPath">Source directory to copy</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="Recurse">If use sub directories</param>
        private void CopyNoStructure(string SrcPath, string DestPath, bool Recurse)
        {
            //Copy all files in this current directory
            string[] files = Directory.GetFiles(SrcPath);
            string dest = "";
            foreach (string s in files)
            {
                if (IsCancelled())
                {
                    OnCancel(s, DestPath, CalculatePercent());
                    return;
                }
                dest = DestPath + "\\" + Path.GetFileName(s);
                if (fileBlocker != null)
                {
                    BlockAnswer ans = fileBlocker.LockObject(dest);
                    if (ans == BlockAnswer.ExceededTime)
                        throw new Exception("Se ha excedido el tiempo bloqueando el archivo " + dest);
                    if (ans == BlockAnswer.ErrorBlocking)
                        throw new Exception("Error bloqueando el archivo " + dest);
                }
                try
                {
                    //Copy the file and overwrite if the destination file exists
                    if (NotCatalog)
                    {
                        File.Copy(s, dest, GetCorrectOverwrite(s, dest));
                        //Force file attributes
                        File.SetAttributes(dest, GetCorrectAttributes(s));
                    }
                }
                catch (IOException) { if (fileOverwritePolicy == OverwritePolicy.OverwriteAll || !File.Exists(dest)) throw; } finally {
                    if (fileBlocker != null)
                        fileBlocker.ReleaseObject(dest);
                }
                //Aument the progress bar
                actualFile++;
                OnCopyProgress(CalculatePercentDouble());
                OnCopyLog(s, dest);
            }
            //Copy directories and his files running recursively
            if (Recurse)
            {
                if (IsCancelled())
                {
                    OnCancel(SrcPath, DestPath, CalculatePercent());
                    return;
                }
                files = Directory.GetDirectories(SrcPath);
                foreach (string s in files)
                {
                    if (IsCancelled())
                    {
                        OnCancel(s, DestPath, CalculatePercent());
                        break;
                    }
                    CopyNoStructure(s, DestPath, Recurse);
                }
            }
        }
		
		/// <summary>
		/// Copy all files in the directory entered, and sub directories if specified with the given filter
		/// </summary>
		/// <param name="SrcPath">Source directory to copy</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="Recurse">If use sub directories</param>
		/// <param name="filter">The Filter</param>
		/// <param name="renamer">IRename interface</param>
        private void CopyNoStructureWithFilter(string SrcPath, string DestPath, bool Recurse, IFilter filter, IRename renamer)
        {
            //Copy all files in this current directory
            string[] files = Directory.GetFiles(SrcPath);
            string dest = "";
            string origin = "";
            string newname = "";
            foreach (string s in files)
            {
                if (IsCancelled())
                {
                    OnCancel(s, DestPath, CalculatePercent());
                    return;
                }
                if (filter.Check(s))
                {
                    origin = Path.GetFileName(s);
                    if (this.renamingPolicy == RenamePolicy.Rename)
                    {
                        newname = renamer.Rename(origin);
                        dest = DestPath + "\\" + newname;
                        this.renamedPairList.Add(new RenamedPair(origin, newname, new System.IO.FileInfo(s).Length, System.IO.Path.GetDirectoryName(s)));
                    }
                    else
                        dest = DestPath + "\\" + origin;
                    if (fileBlocker != null)
                    {
                        BlockAnswer ans = fileBlocker.LockObject(dest);
                        if (ans == BlockAnswer.ExceededTime)
                            throw new Exception("Se ha excedido el tiempo bloqueando el archivo " + dest);
                        if (ans == BlockAnswer.ErrorBlocking)
                            throw new Exception("Error bloqueando el archivo " + dest);
                    }
                    try
                    {
                        //Copy the file and overwrite if the destination file exists
                        if (NotCatalog)
                        {
                            File.Copy(s, dest, GetCorrectOverwrite(s, dest));
                            //Force file attributes
                            File.SetAttributes(dest, GetCorrectAttributes(s));
                        }
                    }
                    catch (IOException) { if (fileOverwritePolicy == OverwritePolicy.OverwriteAll || !File.Exists(dest)) throw; } finally {
                        if (fileBlocker != null)
                            fileBlocker.ReleaseObject(dest);
                    }
                    //Aument the progress bar
                    actualFile++;
                    OnCopyProgress(CalculatePercentDouble());
                    OnCopyLog(s, dest);
                }
            }
            //Copy directories and his files running recursively
            if (Recurse)
            {
                if (IsCancelled())
                {
                    OnCancel(SrcPath, DestPath, CalculatePercent());
                    return;
                }
                files = Directory.GetDirectories(SrcPath);
                foreach (string s in files)
                {
                    if (IsCancelled())
                    {
                        OnCancel(s, DestPath, CalculatePercent());
                        break;
                    }
                    CopyNoStructureWithFilter(s, DestPath, Recurse, filter, renamer);
                }
            }
        }

		/// <summary>
		/// Gets the correct file attributes according the selected policy, and the original file.
		/// </summary>
		/// <param name="filename">Filename to use, if policy is needed.</param>
		/// <returns>Attributes file once it is copied.</returns>
        private FileAttributes GetCorrectAttributes(string filename)
        {
            switch (fileAttributesPolicy)
            {
                case FileAttributesPolicy.CopyFromOriginal:
                    return File.GetAttributes(filename);
                case FileAttributesPolicy.ForceHidden:
                    return FileAttributes.Hidden;
                case FileAttributesPolicy.ForceNormal:
                    return FileAttributes.Normal;
                case FileAttributesPolicy.ForceTemporary:
                    return FileAttributes.Temporary;
            }
            return FileAttributes.Normal;
        }

		/// <summary>
		/// Gets the correct file attributes according the selected policy, and the original directory.
		/// </summary>
		/// <param name="path">Filename to use, if policy is needed.</param>
		/// <returns>Attributes file once it is copied.</returns>
        private FileAttributes GetCorrectDirectoryAttributes(string path)
        {
            switch (fileAttributesPolicy)
            {
                case FileAttributesPolicy.CopyFromOriginal:
                    return new DirectoryInfo(path).Attributes;
                case FileAttributesPolicy.ForceHidden:
                    return FileAttributes.Hidden | FileAttributes.Directory;
                case FileAttributesPolicy.ForceNormal:
                    return FileAttributes.Normal | FileAttributes.Directory;
                case FileAttributesPolicy.ForceTemporary:
                    return FileAttributes.Temporary | FileAttributes.Directory;
            }
            return FileAttributes.Normal | FileAttributes.Directory;
        }

		/// <summary>
		/// Gets the correct policy of overwriting files, and fires the Ask method and event in case of need it.
		/// </summary>
		/// <param name="Src">Source file</param>
		/// <param name="Dest">Destination file</param>
		/// <returns>True or False to do the overwrite.</returns>
        private bool GetCorrectOverwrite(string Src, string Dest)
        {
            switch (fileOverwritePolicy)
            {
                case OverwritePolicy.NoOverwrite:
                    return false;
                case OverwritePolicy.OverwriteAll:
                    return true;
                case OverwritePolicy.Ask:
                    return !File.Exists(Dest) || OnAskOverwrite(Src, Dest);
            }
            return false;
        }

		/// <summary>
		/// Copy a directory with all files and subdirectories
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
        public void CopyTree(string SrcPath, string DestPath)
        {
            lock (syncObject)
            {
                //Check up the paths
                CheckSrcDestParameters(SrcPath, DestPath);
                //Fire start event
                OnCopyStart(SrcPath, DestPath);
                //Gets the total files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, true, true);
                this.actualFile = 0;
                cancel = false;
                CopyStructure(SrcPath, DestPath);
                //Fire End event
                OnCopyEnd(SrcPath, DestPath);
            }
        }

		/// <summary>
		/// Copy a directory with all files and subdirectories filtered by a criteria
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="filter">The Filter</param>
        public RenamedPair[] CopyTree(string SrcPath, string DestPath, IFilter filter)
        {
            RenamedPair[] result;
            lock (syncObject)
            {
                //Check up the paths
                CheckSrcDestParameters(SrcPath, DestPath);
                //Fire start event
                OnCopyStart(SrcPath, DestPath);
                //Gets the total files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, true, filter, true);
                this.actualFile = 0;
                this.renamedPairList.Clear();
                this.renamedPairList.Capacity = totalFiles;
                cancel = false;
                CopyStructureWithFilter(SrcPath, DestPath, filter,new RenameBase());
                //Fire End event
                OnCopyEnd(SrcPath, DestPath);
                int count = this.renamedPairList.Count;
                result = new RenamedPair[count];
                for (int i = 0; i < count; i++)
                    result[i] = new RenamedPair((RenamedPair)(this.renamedPairList[i]));
            }
            return result;
        }

		/// <summary>
		/// Copy a directory with all files and subdirectories filtered by a criteria, and renaming the files with the given renamer class.
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="filter">The Filter</param>
		/// <param name="renamer">IRename interface</param>
        public RenamedPair[] CopyTree(string SrcPath, string DestPath, IFilter filter, IRename renamer)
        {
            RenamedPair[] result;
            lock (syncObject)
            {
                //Check up the paths
                CheckSrcDestParameters(SrcPath, DestPath);
                //Fire start event
                OnCopyStart(SrcPath, DestPath);
                //Gets the total files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, true, filter, true);
                this.actualFile = 0;
                this.renamedPairList.Clear();
                this.renamedPairList.Capacity = totalFiles;
                cancel = false;
                CopyStructureWithFilter(SrcPath, DestPath, filter, renamer);
                //Fire End event
                OnCopyEnd(SrcPath, DestPath);

                int count = this.renamedPairList.Count;
                result = new RenamedPair[count];
                for (int i = 0; i < count; i++)
                    result[i] = new RenamedPair((RenamedPair)(this.renamedPairList[i]));
            }
            return result;
        }

		/// <summary>
		/// Copy is an equal that current operations system copy and pate.
		/// Copy a directory with all files and subdirectories, to the destination path
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
        public void CopyAndPaste(string SrcPath, string DestPath)
        {
            lock (syncObject)
            {
                //Check up the paths
                CheckSrcDestParameters(SrcPath, DestPath);

                int separatorIndex = SrcPath.LastIndexOf(Path.DirectorySeparatorChar);
                string DestPath2 = DestPath;
                if (separatorIndex != -1)
                {
                    DestPath2 = DestPath + "\\" + Path.GetFileName(SrcPath.Substring(separatorIndex));
                    Directory.CreateDirectory(DestPath2);
                }

                //Fire start event
                OnCopyStart(SrcPath, DestPath);
                this.actualFile = 0;
                //Gets the total files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, true, true);
                cancel = false;
                CopyStructure(SrcPath, DestPath2);
                //Fire End event
                OnCopyEnd(SrcPath, DestPath);
            }
        }

		/// <summary>
		/// Copy is an equal that current operations system copy and pate.
		/// Copy a directory with all files and subdirectories filtered by a criteria, to the destination path
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="filter">The Filter</param>
        public void CopyAndPaste(string SrcPath, string DestPath, IFilter filter)
        {
            lock (syncObject)
            {
                //Check up the paths
                CheckSrcDestParameters(SrcPath, DestPath);

                int separatorIndex = SrcPath.LastIndexOf(Path.DirectorySeparatorChar);
                string DestPath2 = DestPath;
                if (separatorIndex != -1)
                {
                    DestPath2 = DestPath + "\\" + Path.GetFileName(SrcPath.Substring(separatorIndex));
                    Directory.CreateDirectory(DestPath2);
                }

                //Fire start event
                OnCopyStart(SrcPath, DestPath);
                this.actualFile = 0;
                //Gets the total files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, true, filter, true);
                cancel = false;
                CopyStructureWithFilter(SrcPath, DestPath2, filter, new RenameBase());
                //Fire End event
                OnCopyEnd(SrcPath, DestPath);
            }
        }

		/// <summary>
		/// Copy all files in the directory entered dumping all of them without structure to the destination path
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
        public void CopyDump(string SrcPath, string DestPath)
        {
            lock (syncObject)
            {
                //Check up the paths
                CheckSrcDestParameters(SrcPath, DestPath);
                //Fire Start Event
                OnCopyStart(SrcPath, DestPath);
                //Gets the total files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, false, true);
                this.actualFile = 0;
                cancel = false;
                CopyNoStructure(SrcPath, DestPath, false);
                //Fire End Event
                OnCopyEnd(SrcPath, DestPath);
            }
        }

		/// <summary>
		/// Copy all files in the directory entered with subdirectories dumping all of them without structure to the destination path
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
        public void CopyDump(string SrcPath, string DestPath, bool Recurse)
        {
            lock (syncObject)
            {
                //Check up the paths
                CheckSrcDestParameters(SrcPath, DestPath);
                //Fire Start Event
                OnCopyStart(SrcPath, DestPath);
                //Gets the total files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, Recurse, true);
                this.actualFile = 0;
                cancel = false;
                CopyNoStructure(SrcPath, DestPath, Recurse);
                //Fire End Event
                OnCopyEnd(SrcPath, DestPath);
            }
        }

		/// <summary>
		/// Copy all files in the directory entered with subdirectories dumping all of them without structure to the destination path
		/// Filtees the files according a criteria
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
		/// <param name="filter">The Filter</param>
		/// <returns>The original name and the new name files if it they renamed, otherwise they are not given.</returns>
        public RenamedPair[] CopyDump(string SrcPath, string DestPath, bool Recurse, IFilter filter)
        {
            RenamedPair[] result;
            lock (syncObject)
            {
                //Check up the paths
                CheckSrcDestParameters(SrcPath, DestPath);
                //Fire Start Event
                OnCopyStart(SrcPath, DestPath);
                //Gets the total files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, Recurse, filter, true);
                this.actualFile = 0;
                this.renamedPairList.Clear();
                this.renamedPairList.Capacity = totalFiles;
                cancel = false;
                CopyNoStructureWithFilter(SrcPath, DestPath, Recurse, filter,new RenameBase());
                //Fire End Event
                OnCopyEnd(SrcPath, DestPath);
                int count = this.renamedPairList.Count;
                result = new RenamedPair[count];
                for (int i = 0; i < count; i++)
                    result[i] = new RenamedPair((RenamedPair)(this.renamedPairList[i]));
            }
            return result;
        }

		/// <summary>
		/// Copy all files in the directory entered with subdirectories dumping all of them without structure to the destination path
		/// Filters the files according a criteria, and rename the destination files by mean a IRename class
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
		/// <param name="filter">The Filter</param>
		/// <param name="renamer">IRename interface instance</param>
		/// <returns>The original name and the new name files if it they renamed, otherwise they are not given.</returns>
        public RenamedPair[] CopyDump(string SrcPath, string DestPath, bool Recurse, IFilter filter, IRename renamer)
        {
            RenamedPair[] result;
            lock (syncObject)
            {
                //Check up the paths
                CheckSrcDestParameters(SrcPath, DestPath);
                //Fire Start Event
                OnCopyStart(SrcPath, DestPath);
                //Gets the total files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, Recurse, filter, true);
                this.actualFile = 0;
                this.renamedPairList.Clear();
                this.renamedPairList.Capacity = totalFiles;
                cancel = false;
                CopyNoStructureWithFilter(SrcPath, DestPath, Recurse, filter, renamer);
                //Fire End Event
                OnCopyEnd(SrcPath, DestPath);
                int count = this.renamedPairList.Count;
                result = new RenamedPair[count];
                for (int i = 0; i < count; i++)
                    result[i] = new RenamedPair((RenamedPair)(this.renamedPairList[i]));
            }
            return result;
        }

		/// <summary>
		/// Copy an array of files to a destination
		/// </summary>
		/// <param name="entries">Array of full path files to copy</param>
		/// <param name="DestPath">Destination directory</param>
        public void CopyArray(string[] entries, string DestPath)
        {
            lock (syncObject)
            {
                //Fire Start Event
                OnCopyStart("Array", DestPath);
                //Gets the total files to do the progress report
                totalFiles = entries.Length;
                this.actualFile = 0;
                this.renamedPairList.Clear();
                this.renamedPairList.Capacity = totalFiles;
                cancel = false;
                CopyFiles(entries, DestPath);
                //Fire End Event
                OnCopyEnd("Array", DestPath);
            }
        }

		/// <summary>
		/// Copy an array of files to a destination
		/// </summary>
		/// <param name="entries">Array of full path files to copy</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="filter">The Filter</param>
		/// <param name="renamer">IRename interface instance</param>
		/// <returns>The original name and the new name files if it they renamed, otherwise they are not given.</returns>
        public RenamedPair[] CopyArray(string[] entries, string DestPath, IFilter filter, IRename renamer)
        {
            RenamedPair[] result;
            lock (syncObject)
            {
                //Fire Start Event
                OnCopyStart("Array", DestPath);
                //Gets the total files to do the progress report
                totalFiles = entries.Length;
                this.actualFile = 0;
                this.renamedPairList.Clear();
                cancel = false;
                CopyFilesWithFilter(entries, DestPath, filter, renamer);
                //Fire End Event
                OnCopyEnd("Array", DestPath);
                int count = this.renamedPairList.Count;
                result = new RenamedPair[count];
                for (int i = 0; i < count; i++)
                    result[i] = new RenamedPair((RenamedPair)(this.renamedPairList[i]));
            }
            return result;
        }

        /// <summary>
        /// Copia un directorio al destino dado para usar con unidades de red
        /// </summary>
        /// <param name="Src">Directorio Origen</param>
        /// <param name="Dst">Directorio destino</param>
        public static void copyDirectory(string Src, string Dst)
        {
            //Para que no tenga ningun problema los directorios le aniado el \
            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
            {
                Dst += Path.DirectorySeparatorChar;
            }
            if (!Directory.Exists(Dst))
            {
                Directory.CreateDirectory(Dst);
            }
            String[] Archivos = Directory.GetFileSystemEntries(Src);
            foreach (String Archivo in Archivos)
            {
                if (Directory.Exists(Archivo))
                {
                    copyDirectory(Archivo, Dst + Path.GetFileName(Archivo));
                }
                else
                {
                    File.Copy(Archivo, Dst + Path.GetFileName(Archivo), true);
                }
            }
        }

		/// <summary>
		/// Moves files and directories hierarchy from source to destination
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
        private void MoveStructure(string SrcPath, string DestPath, bool Recurse)
        {
            string[] files = Directory.GetFiles(SrcPath);
            string fileDest = "";
            foreach (string s in files)
            {
                if (IsCancelled())
                {
                    OnCancel(s, DestPath, CalculatePercent());
                    return;
                }
                fileDest = DestPath + "\\" + Path.GetFileName(s);
                File.Move(s, fileDest);
                //Force file attributes
                File.SetAttributes(fileDest, GetCorrectAttributes(fileDest));
                //Aument progress bar
                actualFile++;
                OnMoveProgress(CalculatePercentDouble());
                OnMoveLog(s, fileDest);	
            }
            if (Recurse)
            {
                if (IsCancelled())
                {
                    OnCancel(SrcPath, DestPath, CalculatePercent());
                    return;
                }
                files = Directory.GetDirectories(SrcPath);
                fileDest = "";
                foreach (string s in files)
                {
                    if (IsCancelled())
                    {
                        OnCancel(s, DestPath, CalculatePercent());
                        break;
                    }
                    fileDest = DestPath + "\\" + Path.GetFileName(s);
                    //We must sure that the directory doesn't exist, if it does, we must move on and recursive the next directory
                    if (!Directory.Exists(fileDest))
                    {
                        //Create the new directory with its original attributes
                        Directory.CreateDirectory(fileDest);
                        DirectoryInfo dp = new DirectoryInfo(fileDest);
                        dp.Attributes = GetCorrectDirectoryAttributes(s);
                    }
                    MoveStructure(s, fileDest, Recurse);
                }
            }
        }

		/// <summary>
		/// Moves files and directories hierarchy from source to destination
        /// Move only filtered files
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
		/// <param name="filter">Specifies a filter</param>
        private void MoveStructureWithFilter(string SrcPath, string DestPath, bool Recurse, IFilter filter)
        {
            string[] files = Directory.GetFiles(SrcPath);
            string fileDest = "";
            foreach (string s in files)
            {
                if (IsCancelled())
                {
                    OnCancel(s, DestPath, CalculatePercent());
                    return;
                }
                if (filter.Check(s))
                {
                    fileDest = DestPath + "\\" + Path.GetFileName(s);
                    File.Move(s, fileDest);
                    //Force file attributes
                    File.SetAttributes(fileDest, GetCorrectAttributes(fileDest));
                    //Aument progress bar
                    actualFile++;
                    OnMoveProgress(CalculatePercentDouble());
                    OnMoveLog(s, fileDest);
                }
            }
            if (Recurse)
            {
                if (IsCancelled())
                {
                    OnCancel(SrcPath, DestPath, CalculatePercent());
                    return;
                }
                files = Directory.GetDirectories(SrcPath);
                fileDest = "";
                foreach (string s in files)
                {
                    if (IsCancelled())
                    {
                        OnCancel(s, DestPath, CalculatePercent());
                        break;
                    }
                    fileDest = DestPath + "\\" + Path.GetFileName(s);
                    //We must sure that the directory doesn't exist, if it does, we must move on and recursive the next directory
                    if (!Directory.Exists(fileDest))
                    {
                        //Create the new directory with its original attributes
                        Directory.CreateDirectory(fileDest);
                        DirectoryInfo dp = new DirectoryInfo(fileDest);
                        dp.Attributes = GetCorrectDirectoryAttributes(s);
                    }
                    MoveStructureWithFilter(s, fileDest, Recurse, filter);
                    //Last but not least: need to delete the directory if don't have any file or folder
                    if (Directory.GetFileSystemEntries(fileDest).Length == 0)
                        Directory.Delete(fileDest);
                }
            }
        }

		/// <summary>
		/// Moves a directory, with the same effect as "Cut & Paste"
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
        public void MoveCutAndPaste(string SrcPath, string DestPath)
        {
            lock (syncObject)
            {
                //Check up the parameters
                CheckSrcDestParameters(SrcPath, DestPath);

                int separatorIndex = SrcPath.LastIndexOf(Path.DirectorySeparatorChar);
                //Se genera un nuevo destino dependiendo si el origen estaba en la raiz
                string DestPath2 = DestPath;
                if (separatorIndex != -1)
                {
                    DestPath2 = DestPath + "\\" + Path.GetFileName(SrcPath.Substring(separatorIndex));
                    //Control del caso especial de que el nombre ya exista
                    bool exists = Directory.Exists(DestPath2);
                    int i = 0;
                    while (exists)
                    {
                        DestPath2 = DestPath + "\\" + "Copia " + i + " de " + Path.GetFileName(SrcPath.Substring(separatorIndex));
                        exists = Directory.Exists(DestPath2);
                        i++;
                    }
                    //Create the new directory with its original attributes
                    Directory.CreateDirectory(DestPath2);
                    DirectoryInfo dp = new DirectoryInfo(DestPath2);
                    dp.Attributes = GetCorrectDirectoryAttributes(SrcPath);
                }
                //Fire start event
                OnMoveStart(SrcPath, DestPath);
                this.actualFile = 0;
                //Get total Files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, true, true);
                cancel = false;
                MoveStructure(SrcPath, DestPath2, true);
                if (!IsCancelled())
                    Directory.Delete(SrcPath, true); //Borramos el directorio origen y todo lo que contenía
                //Fire end event
                OnMoveEnd(SrcPath, DestPath);
            }
        }

		/// <summary>
		/// Moves a directory, with the same effect as "Cut & Paste" filtering files
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="filter">Specifies a filter</param>
        public void MoveCutAndPaste(string SrcPath, string DestPath, IFilter filter)
        {
            lock (syncObject)
            {
                //Check up the parameters
                CheckSrcDestParameters(SrcPath, DestPath);

                int separatorIndex = SrcPath.LastIndexOf(Path.DirectorySeparatorChar);
                //Se genera un nuevo destino dependiendo si el origen estaba en la raiz
                string DestPath2 = DestPath;
                if (separatorIndex != -1)
                {
                    DestPath2 = DestPath + "\\" + Path.GetFileName(SrcPath.Substring(separatorIndex));
                    //Control del caso especial de que el nombre ya exista
                    bool exists = Directory.Exists(DestPath2);
                    int i = 0;
                    while (exists)
                    {
                        DestPath2 = DestPath + "\\" + "Copia " + i + " de " + Path.GetFileName(SrcPath.Substring(separatorIndex));
                        exists = Directory.Exists(DestPath2);
                        i++;
                    }
                    //Create the new directory with its original attributes
                    Directory.CreateDirectory(DestPath2);
                    DirectoryInfo dp = new DirectoryInfo(DestPath2);
                    dp.Attributes = GetCorrectDirectoryAttributes(SrcPath);
                }
                //Fire start event
                OnMoveStart(SrcPath, DestPath);
                this.actualFile = 0;
                totalFiles = NumberOfFiles(SrcPath, true, filter, true);
                cancel = false;
                MoveStructureWithFilter(SrcPath, DestPath2, true, filter);
                if (NumberOfFiles(SrcPath, true, false) == 0)
                    Directory.Delete(SrcPath, true); //Borramos el directorio origen y todo lo que contenía
                //Fire end event
                OnMoveEnd(SrcPath, DestPath);
            }
        }

		/// <summary>
		/// Moves a directory with same attributes than the original files and directories
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
        public void Move(string SrcPath, string DestPath)
        {
            lock (syncObject)
            {
                //Check up the parameters
                CheckSrcDestParameters(SrcPath, DestPath);
                //Fire start event
                OnMoveStart(SrcPath, DestPath);
                this.actualFile = 0;
                //Gets the total estimated files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, false, true);
                cancel = false;
                MoveStructure(SrcPath, DestPath, false);
                //Fire end event
                OnMoveEnd(SrcPath, DestPath);
            }
        }

		/// <summary>
		/// Moves a directory with same attributes than the original files and directories
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
        public void Move(string SrcPath, string DestPath, bool Recurse)
        {
            lock (syncObject)
            {
                //Check up the parameters
                CheckSrcDestParameters(SrcPath, DestPath);
                //Fire start event
                OnMoveStart(SrcPath, DestPath);
                this.actualFile = 0;
                //Gets the total estimated files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, Recurse, true);
                cancel = false;
                MoveStructure(SrcPath, DestPath, Recurse);
                //Fire end event
                OnMoveEnd(SrcPath, DestPath);
            }
        }

		/// <summary>
		/// Moves a directory with same attributes than the original files and directories
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="DestPath">Destination directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
		/// <param name="filter">Specifies a filter</param>
        public void Move(string SrcPath, string DestPath, bool Recurse, IFilter filter)
        {
            lock (syncObject)
            {
                //Check up the parameters
                CheckSrcDestParameters(SrcPath, DestPath);
                //Fire start event
                OnMoveStart(SrcPath, DestPath);
                this.actualFile = 0;
                //Gets the total estimated files to do the progress report
                totalFiles = NumberOfFiles(SrcPath, Recurse, filter, true);
                cancel = false;
                MoveStructureWithFilter(SrcPath, DestPath, Recurse, filter);
                //Fire end event
                OnMoveEnd(SrcPath, DestPath);
            }
        }

		/// <summary>
		/// Checks up the validation of a directory that is to be deleted
		/// </summary>
		/// <param name="SrcPath">This check first if the directory exists</param>
        private void CheckDirectory(string SrcPath)
        {
            if ((!File.Exists(SrcPath)) && (!Directory.Exists(SrcPath)))
            {
                throw new ArgumentException("The Source doesn't exist", "SrcPath");
            }
        }

		/// <summary>
		/// Deletes all files from a directory, or from the directory and subdirectories with 
		/// files but without directory hierarchy in a Dump mode.
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
        private void DeleteNoStructure(string SrcPath, bool Recurse)
        {
            string[] files = Directory.GetFiles(SrcPath);
            foreach (string s in files)
            {
                if (IsCancelled())
                {
                    OnCancel(s, "", CalculatePercent());
                    return;
                }
                File.Delete(s);
                actualFile++;
                OnDeleteProgress(CalculatePercent());
                OnDeleteLog(s);
            }
            //Apply to subdirectories
            if (Recurse)
            {
                if (IsCancelled())
                {
                    OnCancel(SrcPath, "", CalculatePercent());
                    return;
                }
                files = Directory.GetDirectories(SrcPath);
                foreach (string s in files)
                {
                    if (IsCancelled())
                    {
                        OnCancel(s, "", CalculatePercent());
                        break;
                    }
                    DeleteNoStructure(s, Recurse);
                    if (!IsCancelled())
                        Directory.Delete(s, true);
                }
            }
        }

		/// <summary>
		/// Deletes all files from a directory hierarchy with a filter, or from the directory and subdirectories with 
		/// files but without directory hierarchy in a Dump mode.
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
		/// <param name="filter">The Filter</param>
        private void DeleteNoStructureWithFilter(string SrcPath, bool Recurse, IFilter filter)
        {
            string[] files = Directory.GetFiles(SrcPath);
            foreach (string s in files)
            {
                if (IsCancelled())
                {
                    OnCancel(s, "", CalculatePercent());
                    return;
                }
                if (filter.Check(s))
                {
                    File.Delete(s);
                    actualFile++;
                    OnDeleteProgress(CalculatePercent());
                    OnDeleteLog(s);
                }
            }
            //Apply to subdirectories
            if (Recurse)
            {
                if (IsCancelled())
                {
                    OnCancel(SrcPath, "", CalculatePercent());
                    return;
                }
                files = Directory.GetDirectories(SrcPath);
                foreach (string s in files)
                {
                    if (IsCancelled())
                    {
                        OnCancel(s, "", CalculatePercent());
                        break;
                    }
                    DeleteNoStructureWithFilter(s, Recurse, filter);
                    //Last but not least: need to delete the directory if don't have any file or folder
                    if (Directory.GetFileSystemEntries(s).Length == 0)
                        Directory.Delete(s);
                }
            }
        }

		/// <summary>
		/// Deletes the treee directory, in a recursive way
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
        public void DeleteTree(string SrcPath)
        {
            lock (syncObject)
            {
                CheckDirectory(SrcPath);
                OnDeleteStart(SrcPath);
                cancel = false;
                Directory.Delete(SrcPath, true);
                OnDeleteEnd(SrcPath);
            }
        }

		/// <summary>
		/// Deletes all files from the directory, using and unsing subdirectories without hierarchy.
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
        public void DeleteContents(string SrcPath)
        {
            lock (syncObject)
            {
                CheckDirectory(SrcPath);
                OnDeleteStart(SrcPath);
                this.actualFile = 0;
                this.totalFiles = NumberOfFiles(SrcPath, false, true);
                cancel = false;
                DeleteNoStructure(SrcPath, false);
                OnDeleteEnd(SrcPath);
            }
        }

		/// <summary>
		/// Deletes all files from the directory, using and unsing subdirectories without hierarchy.
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
        public void DeleteContents(string SrcPath, bool Recurse)
        {
            lock (syncObject)
            {
                CheckDirectory(SrcPath);
                OnDeleteStart(SrcPath);
                this.actualFile = 0;
                this.totalFiles = NumberOfFiles(SrcPath, Recurse, true);
                cancel = false;
                DeleteNoStructure(SrcPath, Recurse);
                OnDeleteEnd(SrcPath);
            }
        }
		
		/// <summary>
		/// Deletes all files from the directory, using and unsing subdirectories without hierarchy.
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
		/// <param name="Recurse">Specifies use subdirectories</param>
		/// <param name="filter">The Filter</param>
        public void DeleteContents(string SrcPath, bool Recurse, IFilter filter)
        {
            lock (syncObject)
            {
                CheckDirectory(SrcPath);
                OnDeleteStart(SrcPath);
                this.actualFile = 0;
                this.totalFiles = NumberOfFiles(SrcPath, Recurse, filter, true);
                cancel = false;
                DeleteNoStructureWithFilter(SrcPath, Recurse, filter);
                OnDeleteEnd(SrcPath);
            }
        }

		/// <summary>
		/// Deletes the contents of a directory in a fast and ulafe way
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
        public static void DeleteDirectoryContents(string SrcPath)
        {
            if (!Directory.Exists(SrcPath))
                return;
            string[] files = Directory.GetFiles(SrcPath);
            if (files == null)
                return;
            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
            files = Directory.GetDirectories(SrcPath);
            if (files == null)
                return;
            foreach (string folder in files)
            {
                DeleteDirectoryContents(folder);
                File.SetAttributes(folder, FileAttributes.Normal);
                Directory.Delete(folder, true);
            }
        }

		/// <summary>
		/// Deletes only the files of a directory, and of its subdirectories if specified
		/// </summary>
		/// <param name="SrcPath">Source directory</param>
        public static void DeleteOnlyFiles(string SrcPath, bool recursive)
        {
            if (!Directory.Exists(SrcPath))
                return;
            string[] files = Directory.GetFiles(SrcPath);
            if (files == null)
                return;
            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
            if (!recursive)
                return;
            files = Directory.GetDirectories(SrcPath);
            if (files == null)
                return;
            foreach (string folder in files)
            {
                DeleteOnlyFiles(folder, recursive);
            }
        }

		/// <summary>
		/// Specifies if the progress was cancelled.
		/// </summary>
		/// <returns>True if was cancelled, otherwise false</returns>
        public bool IsCancelled()
        {
            if (cancel)
                return true;
            return false;
        }

		/// <summary>
		/// Allows to cancel the process and unlock it in a synchronized way.
		/// </summary>
        public void CancelProcess()
        {
            lock (cancelSync)
            {
                cancel = true;
            }
        }

        //Private dispatch events methods

        protected void OnCopyProgress(double progress)
        {
            if (CopyProgress != null)
                CopyProgress(progress, actualFile, totalFiles);
        }

        protected void OnCopyLog(string origin, string destiny)
        {
            if (CopyLog != null)
                CopyLog(origin, destiny);
        }

        protected void OnCopyStart(string source, string destiny)
        {
            if (CopyStart != null)
                CopyStart(source, destiny);
        }

        protected void OnCopyEnd(string source, string destiny)
        {
            if (CopyEnd != null)
                CopyEnd(source, destiny);
        }

        protected void OnMoveProgress(double progress)
        {
            if (MoveProgress != null)
                MoveProgress(progress, actualFile, totalFiles);
        }
        
        protected void OnMoveLog(string origin, string destiny)
        {
            if (MoveLog != null)
                MoveLog(origin, destiny);
        }

        protected void OnMoveStart(string source, string destiny)
        {
            if (MoveStart != null)
                MoveStart(source, destiny);
        }

        protected void OnMoveEnd(string source, string destiny)
        {
            if (MoveEnd != null)
                MoveEnd(source, destiny);
        }

        protected void OnDeleteProgress(int progress)
        {
            if (DeleteProgress != null)
                DeleteProgress(progress);
        }

        protected void OnDeleteLog(string origin)
        {
            if (DeleteLog != null)
                DeleteLog(origin);
        }

        protected void OnDeleteStart(string source)
        {
            if (DeleteStart != null)
                DeleteStart(source);
        }

        protected void OnDeleteEnd(string source)
        {
            if (DeleteEnd != null)
                DeleteEnd(source);
        }

        protected bool OnAskOverwrite(string src, string dest)
        {
            if (AskOverwrite != null)
                return AskOverwrite(src, dest);
            return false;
        }
        
        protected void OnCancel(string src, string dest, int percent)
        {
            if (Cancel != null)
                Cancel(src, dest, percent);
        }

        protected void OnScanProgress(int progress)
        {
            if (ScanProgress != null)
                ScanProgress(progress);
        }

        protected void OnScanedFolders(int folders)
        {
            if (ScanedFolders != null)
                ScanedFolders(folders);
        }

        protected void OnScanedFiles(int files)
        {
            if (ScanedFiles != null)
                ScanedFiles(files);
        }
    }
}
