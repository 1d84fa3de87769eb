namespace fenvavik.iDesk
{
	/// <summary>
	/// DTP settings: AlbumFolderCreate gathers prints under a WxH folder; AdvancedCover lays an
	/// album cover onto the album's cover canvas, aligned "Right" (also ""), "Left" or centred.
	/// </summary>
	public class DTPConfigFile
	{
		public bool AlbumFolderCreate;
		public bool AdvancedCover;
		public string AdvancedCoverAlignment = "";
	}
}
