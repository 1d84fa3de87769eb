/*
 * Describes the machine's logical drives through Win32 kernel32 calls. GetAvailableUnits reads the
 * drive bitmask and turns each set bit into a root path such as "C:\". It then builds a Unit for
 * each path through GetUnitByDriveLetter, which asks the system for the volume label, serial
 * number, longest name length, drive type and space. The filtered overload builds the full list
 * first and keeps only drives of the requested type. Each Unit is a read-only snapshot, because
 * its properties only return the values passed to the constructor.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace fenvavik.utils.FileManagement
{
	public class Unit
	{
		// Constantes

		private static readonly uint SEM_FAILCRITICALERRORS = 0x0001;

		// Miembros privados

		private string driveLetter;
		private ulong size;
		/// <summary>
		/// Bytes available to the calling user, as reported by GetDiskFreeSpaceEx, which can be
		/// less than the volume's total free bytes.
		/// </summary>
		private ulong freeSpace;
		private DriveType type;
		/// <summary>
		/// Decimal text of the 32-bit volume serial number.
		/// </summary>
		private string serialNumber;
		private string description;
		/// <summary>
		/// Longest file-name component the volume's file system allows, as reported by
		/// GetVolumeInformation.
		/// </summary>
		private uint maxCharsPerFile;

		// Funciones heredadas de DLLs

		[DllImport("kernel32.dll")]
		private static extern long GetVolumeInformation(string PathName,StringBuilder VolumeNameBuffer,uint VolumeNameSize,ref uint VolumeSerialNumber,ref uint MaximumComponentLength,ref uint FileSystemFlags,StringBuilder FileSystemNameBuffer,uint FileSystemNameSize);
		[DllImport("kernel32.dll")]
		private static extern uint GetDriveType(string PathName);
		[DllImport("kernel32.dll")]
		private static extern bool GetDiskFreeSpaceEx(string Path, ref ulong freeBytesAvailable, ref ulong totalNumberBytes, ref ulong totalNumberFreeBytes);
		[DllImport("kernel32.dll")]
		private static extern uint GetLogicalDrives();
		[DllImport("kernel32.dll")]
		private static extern long CreateFileA(string lpFileName,long dwDesiredAccess,long dwShareMode,long lpSecurityAttributes,long dwCreationDisposition,long dwFlagsAndAttributes, long hTemplateFile);
		[DllImport("kernel32.dll")]
		private static extern long CloseHandle(long hObject);
		[DllImport("kernel32.dll")]
		private static extern long DeviceIoControl(long hDevice, long controlMode, StringBuilder lpInBuffer, long nInBufferSize, StringBuilder lpOutBuffer, long nOutBufferSize, long lpBytesReturned, StringBuilder lpOverlapped);
		[DllImport("kernel32.dll")]
		private static extern uint SetErrorMode(uint errorMode);

		// Enumerados internos

		private enum DriveLetterMasks: uint
		{
			/// <summary>
			/// Bit n of the GetLogicalDrives mask marks the nth letter from A, so each member's
			/// name is also the drive letter text.
			/// </summary>
			A = 0x00000001,
			B = 0x00000002,
			C = 0x00000004,
			D = 0x00000008,
			E = 0x00000010,
			F = 0x00000020,
			G = 0x00000040,
			H = 0x00000080,
			I = 0x00000100,
			J = 0x00000200,
			K = 0x00000400,
			L = 0x00000800,
			M = 0x00001000,
			N = 0x00002000,
			O = 0x00004000,
			P = 0x00008000,
			Q = 0x00010000,
			R = 0x00020000,
			S = 0x00040000,
			T = 0x00080000,
			U = 0x00100000,
			V = 0x00200000,
			W = 0x00400000,
			X = 0x00800000,
			Y = 0x01000000,
			Z = 0x02000000
		}

		// Constructores

		public Unit(){
		}

		/// <summary>
		/// Stores the values as given, with no checks.
		/// </summary>
		public Unit(string description,string driveLetter,ulong freeSpace,uint maxChars,string serial,ulong size,DriveType type){
			this.description=description;
			this.driveLetter=driveLetter;
			this.freeSpace=freeSpace;
			this.maxCharsPerFile=maxChars;
			this.serialNumber=serial;
			this.size=size;
			this.type=type;
		}

		// Propiedades

		public string DriveLetter{
			get{
				return driveLetter;
			}
		}

		public ulong Size{
			get{
				return size;
			}
		}

		public ulong FreeSpace{
			get{
				return freeSpace;
			}
		}

		public DriveType Type{
			get{
				return type;
			}
		}

		public string SerialNumber{
			get{
				return serialNumber;
			}
		}

		public string Description{
			get{
				return description;
			}
		}

		public uint MaxCharsPerFile{
			get{
				return maxCharsPerFile;
			}
		}

		/************************************************************************************************/

		public static Unit[] GetAvailableUnits(){
			// Obtenemos la mascara
			uint mask=GetLogicalDrives();

			// Recorremos la mascara para obtener el numero de bits que tiene a 1
			ArrayList drvLetters=new ArrayList();

			// Enum.GetValues returns the members sorted by value, so the letters come out from A
			// to Z. For example, mask 0x0C sets the bits for C and D, which gives "C:\" and "D:\".
			foreach(uint val in Enum.GetValues(typeof(DriveLetterMasks))){
				if((mask&val)!=0){
					drvLetters.Add((Enum.GetName(typeof(DriveLetterMasks),val)+":\\"));
				}
			}

			// Obtenemos la informacion de cada unidad de disco

			Unit[] ret=new Unit[drvLetters.Count];

			for(int i=0;i<ret.Length;i++){
				ret[i]=GetUnitByDriveLetter((string)drvLetters[i]);
			}

			return ret;
		}

		// Devuelve las unidades solicitadas
		public static Unit[] GetAvailableUnits(DriveType type){
			// Queries every drive, including drives of other types, and then keeps the matches. If
			// no drive matches, the result is an empty array.
			Unit[] all=GetAvailableUnits();
			ArrayList units=new ArrayList();
			foreach(Unit u in all){
				if(u.Type==type)
					units.Add(u);
			}
			// ToArray with typeof(Unit) builds a typed Unit[] rather than object[], which the cast
			// needs.
			return (Unit[])units.ToArray(typeof(Unit));
		}

		// Obtiene la informacion de una unidad dada su letra

		public static Unit GetUnitByDriveLetter(string driveLetter){
			// Suprimimos los criticalerrors del sistema
			SetErrorMode(SEM_FAILCRITICALERRORS);

			// Reduces input such as "D:\folder\file" to "D:\", so any path on the drive can be
			// passed.
			string pathRoot=Path.GetPathRoot(driveLetter);

			uint driveMaxlen=0;
			uint driveFlags=0;
			uint driveSN=0;
			StringBuilder sbVolName=new StringBuilder(256);
			StringBuilder sbVolType=new StringBuilder(256);

			// The return value is ignored. If the call fails, the label stays empty and the serial
			// number and name length stay 0.
			GetVolumeInformation(pathRoot,sbVolName,(uint)sbVolName.Capacity,ref driveSN,ref driveMaxlen,ref driveFlags,sbVolType,(uint)sbVolType.Capacity);

			// Win32 drive type codes 0 to 6 have the same values as System.IO.DriveType members,
			// which the cast in the return relies on.
			uint drvt=GetDriveType(pathRoot);

			ulong freeBytes=0;
			ulong totalBytes=0;
			ulong noSence=0;

			// The first out value is the bytes available to the caller, and the third (total free
			// bytes) is discarded. If the call fails, both the size and the free space stay 0.
			GetDiskFreeSpaceEx(pathRoot,ref freeBytes,ref totalBytes,ref noSence);

			// The volume label becomes Description and the root path becomes DriveLetter, so
			// DriveLetter holds "C:\" rather than just "C".
			return new Unit(sbVolName.ToString(),pathRoot,freeBytes,driveMaxlen,driveSN.ToString(),totalBytes,(DriveType)drvt);
		}
	}
}
