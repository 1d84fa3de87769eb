/*
 * Finds the roaming application-data folder of the user signed in at the console, even when this
 * process runs under another account, and caches it in a static field on the class's first use.
 * FindLoggedUserAppData scans explorer and then dwm processes, picks one in the active console
 * session or the only instance, opens that process's token for query and asks SHGetFolderPath for
 * app data on behalf of that token. If no process yields a token it resolves the folder for the
 * current process's own user. GetAppDataFolder, GetUserDataFolder and GetLoggedUserAppData all
 * return the same cached value, while the assembly helpers read the executing assembly's location.
 */
using System;
using System.Text;
using System.Net.NetworkInformation;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using fenvavik.utils.Diagnostic;
using System.Reflection;

namespace fenvavik.iDesk.OrderImporter
{
    public class Utils
    {
        // Flags de acceso para el proceso
        [Flags]
        private enum ProcessAccessFlags : uint
        {
            /// <summary>
            /// Bit values that can be combined with |; only QueryInformation is passed to
            /// OpenProcess below.
            /// </summary>
            All = 0x001F0FFF,
            Terminate = 0x00000001,
            CreateThread = 0x00000002,
            VMOperation = 0x00000008,
            VMRead = 0x00000010,
            VMWrite = 0x00000020,
            DupHandle = 0x00000040,
            SetInformation = 0x00000200,
            QueryInformation = 0x00000400,
            Synchronize = 0x00100000
        }
        //////////////////////////////////////////////////////////////////////////////
        #region DllImport
        [DllImport("shell32.dll", EntryPoint = "SHGetFolderPath")]
        static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, [Out] StringBuilder pszPath);

        [DllImport("advapi32")]
        static extern bool OpenProcessToken(IntPtr ProcessHandle, uint DesiredAccess, ref IntPtr TokenHandle);

        [DllImport("kernel32.dll")]
        static extern IntPtr OpenProcess(ProcessAccessFlags dwDesiredAccess, [MarshalAs(UnmanagedType.Bool)] bool bInheritHandle, int dwProcessId);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool CloseHandle(IntPtr handle);

        [DllImport("kernel32.dll")]
        static extern bool ProcessIdToSessionId(uint dwProcessId, out uint pSessionId);

        [DllImport("kernel32.dll")]
        static extern int WTSGetActiveConsoleSessionId();
        #endregion
        //////////////////////////////////////////////////////////////////////////////
        private const int CSIDL_APPDATA = 0x1a;
        private const int CSIDL_COMMON_DOCUMENTS = 0x002e;
        private const uint TOKEN_QUERY = 0x0008;

        static string loggedUserAppData;

        /// <summary>
        /// Runs once, before the first access to any Utils member, so the process scan happens once
        /// per process and later folder calls only read the cached string.
        /// </summary>
        static Utils()
        {
            loggedUserAppData = FindLoggedUserAppData();
        }
        #region CARPETAS
        /// <summary>
        /// Directory of the executing assembly's file, e.g. C:\App\Importer.exe gives C:\App.
        /// </summary>
        public static string GetAssemblyBasePath()
        {
            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string path = Path.GetDirectoryName(assembly.Location);

            return path;
        }
        public static string GetAssemblyName()
        {
            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string docname = Path.GetFileNameWithoutExtension(assembly.Location);

            return docname;
        }
        public static string GetAssemblyFullPath()
        {
            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            return assembly.Location;
        }

        public static string GetAppDataFolder()
        {
            return GetLoggedUserAppData();
        }

        public static string GetUserDataFolder()
        {
            return GetLoggedUserAppData();
        }

        // Devuelve el camino a la carpeta de documentos comunes
        public static string GetCommonDocumentsFolder()
        {
            // No token is passed, so the folder is resolved for the calling process; the result is
            // whatever SHGetFolderPath wrote into the builder.
            StringBuilder path = new StringBuilder(260);
            SHGetFolderPath(IntPtr.Zero, CSIDL_COMMON_DOCUMENTS, IntPtr.Zero, 0, path);
            return path.ToString();
        }

        public static string GetLoggedUserAppData()
        {
            return loggedUserAppData;
        }

        public static string FindLoggedUserAppData()
        {
            string appdatafolder = "";

            try
            {
                string[] processnames = { "explorer", "dwm" };
                Process[] lstProcess;
                uint dwThisSessionId;
                IntPtr hUserToken = IntPtr.Zero;
                IntPtr hProcess;
                IntPtr hOpenedProcess;
                StringBuilder sbAppData;

                // Starts at uint.MaxValue so that if the console session can't be read, no real
                // session id matches and only the single-instance rule below can select a process.
                uint dwActiveConsoleSessionId = uint.MaxValue;
                try { dwActiveConsoleSessionId = (uint)WTSGetActiveConsoleSessionId(); }
                catch { }

                // explorer is tried first; dwm is scanned only if no explorer instance produced a
                // folder.
                foreach (string processname in processnames)
                {
                    lstProcess = Process.GetProcessesByName(processname);
                    if (lstProcess != null && lstProcess.Length > 0)
                    {
                        for (int i = 0; i < lstProcess.Length; i++)
                        {
                            // Obtener ID de la terminal del proceso
                            dwThisSessionId = 0;
                            // If the call throws, the id stays 0 and matches only when the console
                            // session is also 0.
                            try { ProcessIdToSessionId((uint)lstProcess[i].Id, out dwThisSessionId); }
                            catch { }

                            // With several instances, e.g. explorer in sessions 1 and 2 while the
                            // console is session 2, only the session-2 process is used; a lone
                            // instance is accepted whatever its session.
                            if (dwThisSessionId == dwActiveConsoleSessionId || lstProcess.Length == 1)
                            {
                                hUserToken = IntPtr.Zero;
                                hOpenedProcess = IntPtr.Zero;
                                try
                                {
                                    // Utiliza los privilegios del proceso explorer.exe del usuario actual para leer la carpeta AppData del perfil
                                    hProcess = IntPtr.Zero;
                                    try
                                    {
                                        // Process.Handle can throw when this process lacks access;
                                        // OpenProcess then asks only for QueryInformation, the
                                        // right OpenProcessToken needs.
                                        hProcess = lstProcess[i].Handle;
                                    }
                                    catch
                                    {
                                        hProcess = hOpenedProcess = OpenProcess(ProcessAccessFlags.QueryInformation, true, lstProcess[i].Id);
                                    }
                                    // A false return skips this instance and moves on to the next;
                                    // on success the folder is read through the user's token and
                                    // break leaves the per-instance loop.
                                    if (OpenProcessToken(hProcess, TOKEN_QUERY, ref hUserToken))
                                    {
                                        sbAppData = new StringBuilder(260);
                                        SHGetFolderPath(IntPtr.Zero, CSIDL_APPDATA, hUserToken, 0, sbAppData);

                                        appdatafolder = sbAppData.ToString();
                                        break;
                                    }
                                }
                                catch { }
                                finally
                                {
                                    // The token handle is closed when OpenProcessToken set it, and the
                                    // process handle when OpenProcess opened it (Process owns its Handle).
                                    if (hUserToken != IntPtr.Zero)
                                        CloseHandle(hUserToken);
                                    if (hOpenedProcess != IntPtr.Zero)
                                        CloseHandle(hOpenedProcess);
                                }
                            }
                        }
                    }

                    // Stops the outer loop once a folder is found, because the inner break only
                    // leaves the per-instance loop.
                    if (appdatafolder != "")
                        break;
                }

                //Caso de invocarse desde su profile (no terminal remota)
                if (appdatafolder == "")
                {
                    // No process gave a usable token, so app data is resolved for the current
                    // process's own user.
                    sbAppData = new StringBuilder(260);
                    SHGetFolderPath(IntPtr.Zero, CSIDL_APPDATA, IntPtr.Zero, 0, sbAppData);
                    appdatafolder = sbAppData.ToString();
                }
            }
            catch
            {
                // Utiliza los privilegios del proceso actual
                appdatafolder = Environment.GetFolderPath((Environment.SpecialFolder)CSIDL_APPDATA);
            }

            return appdatafolder;
        }
        #endregion
    }
}
