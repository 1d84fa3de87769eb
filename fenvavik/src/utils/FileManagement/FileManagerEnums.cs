using System;

namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// Enum values to retrieve the blocking state of an object
	/// </summary>
	public enum BlockAnswer
	{
		/// <summary>
		/// OK, the object has been locked
		/// </summary>
		Ok,
		/// <summary>
		/// It takes too much to lock the object and timeout was reached
		/// </summary>
		ExceededTime,
		/// <summary>
		/// There was a different error when blocking
		/// </summary>
		ErrorBlocking
	}


	/// <summary>
	/// Each file or directory in the system can have different attributes, assigned by the user or the system itselft. Those attributes are:
	/// </summary>
	public enum FileAttributesPolicy
	{
		/// <summary>
		/// Attributes of the destiny will be the same of the source file
		/// </summary>
		CopyFromOriginal,
		/// <summary>
		/// Destiny file will be created with Read/Write attributes
		/// </summary>
		ForceNormal,
		/// <summary>
		/// Destiny file will be created with Hidden attributes
		/// </summary>
		ForceHidden,
		/// <summary>
		/// Destiny file will be a temporal file
		/// </summary>
		ForceTemporary
	}

	/// <summary>
	/// When having to scan recursively there could be some folders that are unwanted. Here it is an enumeration that selects the behaviour of the filter policy
	/// </summary>
	public enum FilterPolicy
	{
		/// <summary>
		/// Files will be included
		/// </summary>
		Permit,
		/// <summary>
		/// Files will be discarded due to a filter
		/// </summary>
		Avoid
	}

	/// <summary>
	/// Enummeration for selecting overwrite policy
	/// </summary>
	public enum OverwritePolicy
	{
		/// <summary>
		/// No files will be overwritten
		/// </summary>
		NoOverwrite,
		/// <summary>
		/// Files will all overwritten
		/// </summary>
		OverwriteAll,
		/// <summary>
		/// You ask the user what to do for each file
		/// </summary>
		Ask
	}

	/// <summary>
	/// Enum for rename policy
	/// </summary>
	public enum RenamePolicy 
	{
		/// <summary>
		/// Files will not be renamed
		/// </summary>
		NoRename,
		/// <summary>
		/// Files will be renamed
		/// </summary>
		Rename
	}

	/// <summary>
	/// This enumeration matches the values returned when trying to check the type of disk by the function
	/// GetDriveType of kernel32.dll
	/// </summary>
	public enum DriveType : uint
	{
		/// <summary>
		/// The type of drive is unknown - GetDriveTypeUnknown
		/// </summary>
		Unknown=0,
		/// <summary>
		/// The rootpath of the folder doesn't exists - GetDriveTypeNoRootDir
		/// </summary>
		Invalid=1,
		/// <summary>
		/// The disk is removable, such as floppy, CDROM or DVD - GetDriveTypeRemovable
		/// </summary>
		Removable=2,
		/// <summary>
		/// The disk is fixed, as hard disk drives - GetDriveTypeFixed
		/// </summary>
		Fixed=3,
		/// <summary>
		/// The disk is remote (network drive) - GetDriveTypeRemote
		/// </summary>
		Remote=4,
		/// <summary>
		/// CD-ROM disk - GetDriveTypeCDROM
		/// </summary>
		CdRom=5,
		/// <summary>
		/// Temporary disk, in memory - GetDriveTypeRamDisk
		/// </summary>
		RamDisk=6
	};
}
