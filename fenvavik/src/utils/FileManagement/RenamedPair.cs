/*
 * Holds one file's rename record: its old and new names, size and original path, plus a media
 * number. The fields are public and mutable, and the copy constructor copies all five fields.
 */
namespace fenvavik.utils.FileManagement
{
    public class RenamedPair
    {
        public string OldName;
        public string NewName;
        public long Size;
        public string OriginalPath;

        public int MediaNum;

        public RenamedPair()
        {

        }

        /// <summary>
        /// MediaNum is not set here and stays at its default of 0.
        /// </summary>
        public RenamedPair( string old,string newn,long sz,string path)
        {
            OldName = old;
            NewName = newn;
            Size = sz;
            OriginalPath = path;
            
        }

        public RenamedPair(RenamedPair toCopy)
        {
            OldName=toCopy.OldName;
            NewName = toCopy.NewName;
            Size = toCopy.Size;
            OriginalPath = toCopy.OriginalPath;
            MediaNum = toCopy.MediaNum;
        }

    }
}
