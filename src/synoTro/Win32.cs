/*
 * Reads file metadata through kernel32 and converts the native split sizes and FILETIME values
 * into Int64 and local DateTime through Tolong and ToDateTime. Single-file lookups report failure
 * as false, DateTime.MinValue or 0. Directory listing walks FindFirstFile and FindNextFile lazily
 * and closes the search handle when enumeration stops. The struct layouts must match the native
 * ones so that marshaled data lands in the right fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace synoTro
{
    public class Win32
    {
        /// <summary>
        /// FindFirstFile returns this value (-1) rather than zero when nothing matches, so the
        /// handle checks compare against it.
        /// </summary>
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        [DllImport("kernel32.dll", SetLastError = true, EntryPoint = "FindFirstFile",CharSet=CharSet.Auto)]
        public static extern IntPtr FindFirstFile(string lpFileName, ref WIN32_FIND_DATA lpFindFileData);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "FindNextFile")]
        private static extern Boolean FindNextFile(IntPtr hndFindFile, ref WIN32_FIND_DATA lpFindFileData);


        [DllImport("kernel32.dll", EntryPoint = "FindClose")]
        public static extern bool FindClose(IntPtr hFindFile);
        [DllImport("Kernel32.dll",EntryPoint="GetFileAttributesEx",CharSet=CharSet.Auto)]
        public static extern bool GetFileAttributesEx(string FileName, int fInfoLevelId, ref WIN32_FILE_ATTRIBUTE_DATA lpFileInformation);

        [DllImport("kernel32.dll", EntryPoint = "GenerateConsoleCtrlEvent")]
        public static extern bool GenerateConsoleCtrlEvent(int dwCtrlEvent, int dwProcessGroupId);
        [DllImport("kernel32.dll", EntryPoint = "SetConsoleCtrlHandler")]
        public static extern bool SetConsoleCtrlHandler(IntPtr handlerRoutine, bool add);
        [DllImport("kernel32.dll", EntryPoint = "AttachConsole")]
        public static extern bool AttachConsole(int dwProcessId);
        /// <summary>
        /// Casting the halves through UInt32 keeps a negative low half from sign-extending over the
        /// high bits, e.g. high 1 and low -1 give 0x1FFFFFFFF = 8589934591.
        /// </summary>
        public static Int64 Tolong(int high,int low)
        {
            Int64 clong = (UInt32)high;
			clong = clong << 32;
			clong = clong | (UInt32)low;
			return clong;
        }

        /// <summary>
        /// FILETIME counts 100-nanosecond intervals since 1601 in UTC, so it is read as UTC and
        /// then shifted to the machine's local time zone.
        /// </summary>
        public static DateTime ToDateTime(Win32.FILETIME myData)
        {
            long fileTime = Tolong(myData.dwHighDateTime, myData.dwLowDateTime);
            return DateTime.FromFileTimeUtc(fileTime).ToLocalTime();
        }
        /// <summary>
        /// Builds the record for one find result, filling only the name, size, last write time and
        /// directory flag.
        /// </summary>
        private static MyFileInfoClass GetFileInfo(Win32.WIN32_FIND_DATA FileData,string thePath)
        {
            MyFileInfoClass MyFileInfo = new MyFileInfoClass();
            MyFileInfo.FileName = FileData.cFileName;
            MyFileInfo.FileSize = Win32.Tolong(FileData.nFileSizeHigh, FileData.nFileSizeLow);
            MyFileInfo.FileWriteTime = Win32.ToDateTime(FileData.ftLastWriteTime);
            MyFileInfo.DirYn = ((FileData.dwFileAttributes & (int)System.IO.FileAttributes.Directory) != 0 );
            return MyFileInfo;
        }

        /// <summary>
        /// On success overwrites the times and size. On failure it leaves the record untouched and
        /// returns false. DirYn is only set to true here and is never cleared.
        /// </summary>
        public static bool GetFileInfoEx(ref MyFileInfoClass theFile, string FullPath,bool ShowExtYn)
        {
            WIN32_FILE_ATTRIBUTE_DATA fileData = new WIN32_FILE_ATTRIBUTE_DATA();
            // Info level 0 requests the standard attribute data that WIN32_FILE_ATTRIBUTE_DATA
            // describes.
            bool tf =  GetFileAttributesEx(FullPath, 0, ref fileData);
            if (tf)
            {
                theFile.FileWriteTime = Win32.ToDateTime(fileData.ftLastWriteTime);
                theFile.FileCreationTime = Win32.ToDateTime(fileData.ftCreationTime);
                theFile.FileLastAcccessTime = Win32.ToDateTime(fileData.ftLastAccessTime);
                theFile.FileSize = Win32.Tolong(fileData.nFileSizeHigh, fileData.nFileSizeLow);
                if ((fileData.dwFileAttributes & (int)System.IO.FileAttributes.Directory) != 0 ){ theFile.DirYn = true; }
            }
            return tf;
        }

        /// <summary>
        /// FindFirstFile accepts wildcards, so a pattern yields the write time of the first match.
        /// The handle is closed at once because one entry is enough.
        /// </summary>
        public static DateTime GetFileDate(string FileName)
        {
            WIN32_FIND_DATA winFind =new WIN32_FIND_DATA();
           
            IntPtr Handl = Win32.FindFirstFile(FileName, ref winFind);
            if (Handl != INVALID_HANDLE_VALUE)
            {
                Win32.FindClose(Handl);
                return Win32.ToDateTime(winFind.ftLastWriteTime);
            }
            else
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gives the same result as GetFileDate without opening a search handle, and returns
        /// MinValue on failure.
        /// </summary>
        public static DateTime GetFileDateA(string FileName)
        {
            Win32.WIN32_FILE_ATTRIBUTE_DATA winFind = new Win32.WIN32_FILE_ATTRIBUTE_DATA();
            bool tf = GetFileAttributesEx(FileName, 0,ref winFind);
            if (tf)
            {
                return Win32.ToDateTime(winFind.ftLastWriteTime);
            }
            else
            {
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// A missing file and an empty file both return 0.
        /// </summary>
        public static Int64 GetFileSize(string FileName)
        {
            Win32.WIN32_FILE_ATTRIBUTE_DATA winFind = new Win32.WIN32_FILE_ATTRIBUTE_DATA();
            bool tf = Win32.GetFileAttributesEx(FileName, 0,ref winFind);
            if (tf==true)
            {
               return Win32.Tolong(winFind.nFileSizeHigh,winFind.nFileSizeLow);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// The search starts on the first MoveNext. The finally block closes the handle when the
        /// loop ends or the enumerator is disposed, including when a foreach stops early.
        /// </summary>
        public static IEnumerable<MyFileInfoClass> GetFileInDir_Simple(string rootDir)
        {
            // Ensures the path ends in a separator before the *.* mask is appended.
            if (!rootDir.EndsWith(@"\"))
            {
                rootDir += @"\";

            }
			Win32.WIN32_FIND_DATA FindFileData = new WIN32_FIND_DATA();
			IntPtr hFind = Win32.FindFirstFile(System.IO.Path.Combine(rootDir, @"*.*"), ref FindFileData);
			if (hFind != INVALID_HANDLE_VALUE)
			{
				try
				{
					do
					{
						// Skips the current and parent directory entries that the search returns.
						if (!FindFileData.cFileName.Equals(".") && !FindFileData.cFileName.Equals(".."))
						{
							MyFileInfoClass FileInfo = GetFileInfo(FindFileData, rootDir);
                            yield return FileInfo;
						}
					} while (FindNextFile(hFind, ref FindFileData)==true);
				}
				finally
				{
					Win32.FindClose(hFind);
				}
			}
        }

        /// <summary>
        /// Returns true for directories as well as files, since the attribute call succeeds for
        /// both.
        /// </summary>
        public static bool FileExisits(string FullPath)
        {
			WIN32_FILE_ATTRIBUTE_DATA fileData = new WIN32_FILE_ATTRIBUTE_DATA();
            bool tf = GetFileAttributesEx(FullPath, 0, ref fileData);
            return tf;
        }

		/// <summary>
		/// Field order mirrors the native struct, with the low half first and then the high half.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct FILETIME
		{
			public Int32 dwLowDateTime;
			public Int32 dwHighDateTime;
		}
		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Unicode)]
		public struct WIN32_FIND_DATA
		{
			public int             dwFileAttributes;
			public FILETIME        ftCreationTime;
			public FILETIME        ftLastAccessTime;
			public FILETIME        ftLastWriteTime;
			public int             nFileSizeHigh;
			public int             nFileSizeLow;
			public int             dwReserved0;
			public int             dwReserved1;
			/// <summary>
			/// A fixed 260-character buffer matching MAX_PATH. The alternate name below holds a
			/// 14-character 8.3 short name.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
			public string           cFileName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=14)]
			public string           cAlternateFileName;
		}
		[StructLayout(LayoutKind.Sequential)]
		public struct WIN32_FILE_ATTRIBUTE_DATA
		{
			public int dwFileAttributes;
			public FILETIME ftCreationTime;
			public FILETIME ftLastAccessTime;
			public FILETIME ftLastWriteTime;
			public int nFileSizeHigh;
			public int nFileSizeLow;
		}
        

        }
}
