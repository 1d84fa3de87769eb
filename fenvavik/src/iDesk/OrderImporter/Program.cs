/*
 * Reads up to three command-line arguments (install path, product name, silent flag), sends the
 * trace log to a per-user folder named after the product, and logs each folder it derives. It
 * builds three work-folder candidates: the install's own Data\WorkFolder, one under the user's
 * profile that is always created, and one under the Windows VirtualStore that mirrors the install
 * path. CopyUserConfig then gives the profile the install's UserConfig.xml if it has none. The
 * import form runs only when the install or virtual work folder exists.
 */
using System;
using System.Net.NetworkInformation;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using fenvavik.utils.Diagnostic;

namespace fenvavik.iDesk.OrderImporter
{
    public class Program
    {
        private const string FILE_NAME = "Program.cs";
        private const string CLASS_NAME = "Program";

        [STAThread]
        static void Main(string[] args)
        {
            // Missing arguments keep these defaults; with no arguments the install path is empty,
            // so every install-relative path below becomes relative to the current directory.
            string installationpath = "";
            string productname = "";
            bool silent = false;

            // resolucion de parametros
            if (args != null)
            {
                if (args.Length > 0)
                    installationpath = args[0];
                if (args.Length > 1)
                    productname = args[1];
                if (args.Length > 2)
                {
                    // Only the exact string "1" enables silent mode; values such as "true" or "01"
                    // leave it false.
                    try { silent = args[2] == "1" ? true : false; }
                    catch { }
                }
            }
            // GetUserDataFolder and GetAppDataFolder return the same cached profile folder, so
            // basefolder and activedocumentationpath below name the same directory.
            string basefolder = System.IO.Path.Combine(Utils.GetUserDataFolder(), "Fenvavik\\IDesk\\" + productname);


            IxTrace.MaxLevel = fenvavik.utils.Diagnostic.TraceLevel.Verbose;
            IxTrace.BasePath = System.IO.Path.Combine(basefolder, "Data\\Log");
            IxTrace.EncryptAll = false;

            // Registers the OrderImporter channel that every trace helper writes to; this must
            // happen before the first TraceLog call below.
            IxTrace.Add("OrderImporter", IxTrace.BasePath, "OrderImporter", "OrderImporter.log", 10000000, 10, fenvavik.utils.Diagnostic.TraceLevel.Verbose, TraceFormat.Excel);

            TraceLog("", "Parametro de entrada InstallationPath: {0}", installationpath);
            TraceLog("", "Parametro de entrada productname: {0}", productname);
            TraceLog("", "Parametro de entrada silent: {0}", silent);


            //Camino a BASEFOLDER
            string activedocumentationpath = System.IO.Path.Combine(Utils.GetAppDataFolder(), "Fenvavik\\IDesk\\" + productname);
            TraceLog("", "SALIDA CARPETA BASE: {0}", activedocumentationpath);


            //Carpeta WORKFOLDER en el paquete
            string sourceworkfolder = System.IO.Path.Combine(installationpath, "Data\\WorkFolder");
            TraceLog("", "WORKFOLDER Entrada: {0}", sourceworkfolder);

            //Carpeta WORKFOLDER en el perfil del usuario
            string destworkfolder = System.IO.Path.Combine(activedocumentationpath, "Data\\WorkFolder");
            if (!Directory.Exists(destworkfolder))
                Directory.CreateDirectory(destworkfolder);
            TraceLog("", "WORKFOLDER Salida: {0}", destworkfolder);


            string appdatafolder = Utils.GetAppDataFolder();
            TraceLog("", "%ProgramData%: {0}", appdatafolder);


            string programfolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            TraceLog("", "%ProgramFiles%: {0}", programfolder);


            string actualfoldername = System.IO.Path.GetFileName(programfolder);
            string virstorefolder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(appdatafolder), "Local\\VirtualStore\\" + actualfoldername);
            try
            {
                // The fallbacks run in order, each only when the previous candidate is missing; if
                // none exists the Program Files (x86) path is kept anyway, so virstorefolder is
                // never empty.
                if (!Directory.Exists(virstorefolder))  // Windows x86
                    virstorefolder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(appdatafolder), "Local\\VirtualStore\\Program Files");
                if (!Directory.Exists(virstorefolder))  // Windows x64
                    virstorefolder = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(appdatafolder), "Local\\VirtualStore\\Program Files (x86)");
            }
            catch{}
            TraceLog("", "VirtualStore: {0}", virstorefolder);


            // Strips the Program Files prefix to get a relative path, e.g. C:\Program
            // Files\Vendor\App becomes Vendor\App; Replace is case-sensitive, and an install path
            // outside Program Files stays absolute, so Path.Combine on the next line returns it
            // unchanged.
            string virtualinstallpath = installationpath.Replace(programfolder + "\\", "");
            string virtualinstallationpath = System.IO.Path.Combine(virstorefolder, virtualinstallpath);
            TraceLog("", "Virtual InstallationPath: {0}", virtualinstallationpath);

            string virtualworkfolder = System.IO.Path.Combine(virtualinstallationpath, "Data\\WorkFolder");
            TraceLog("", "Virtual WORKFOLDER: {0}", virtualworkfolder);


            //LLAMO COPIA DE USERCONFIG.XML DE LA INSTALACION AL BASEFOLDER
            CopyUserConfig(installationpath, activedocumentationpath);


            // Either the real or the virtualized work folder is enough to open the form; when both
            // are missing no window appears and Main only clears the trace.
            if (Directory.Exists(sourceworkfolder) || Directory.Exists(virtualworkfolder))
                Application.Run(new iDeskOrderImporterForm(productname, installationpath, destworkfolder, sourceworkfolder, virtualworkfolder, silent));

            IxTrace.Clear();
        }


        // Copia el userconfig.xml de instalacion a appdata en caso de que no exista
        static void CopyUserConfig(string installationpath, string basefolder)
        {
            string sourceconfig = System.IO.Path.Combine(installationpath, "Data\\Config\\UserConfig.xml");
            string destconfigfolder = System.IO.Path.Combine(basefolder, "Data\\Config");
            string destconfigfile = System.IO.Path.Combine(destconfigfolder, "UserConfig.xml");
            try
            {
                if (!Directory.Exists(destconfigfolder))
                    Directory.CreateDirectory(destconfigfolder);
                // Copies only when the profile has no UserConfig.xml yet, so an existing copy is
                // kept even though File.Copy is told to overwrite; any exception, such as a
                // missing source file, is swallowed.
                if (!File.Exists(destconfigfile))
                {
                    TraceLog("CopyUserConfig", "Copiando fichero de UserConfig. Origen: {0} Destino: {1}", sourceconfig, destconfigfile);
                    File.Copy(sourceconfig, destconfigfile, true);
                    TraceLog("CopyUserConfig", "Fichero copiado");
                }
            }
            catch { }
        }

        #region TRAZAS
        /// <summary>
        /// All four helpers format with string.Format and write at Detail level to the same
        /// channel, differing only by their prefix.
        /// </summary>
        private static void TraceLog(string functionname, string message, params object[] list)
        {
            IxTrace.Write("OrderImporter", string.Format(message, list), TraceLevel.Detail, TraceType.Normal, FILE_NAME, functionname, CLASS_NAME);
        }

        private static void TraceError(string functionname, string message, params object[] list)
        {
            IxTrace.Write("OrderImporter", "ERROR: " + string.Format(message, list), TraceLevel.Detail, TraceType.Normal, FILE_NAME, functionname, CLASS_NAME);
        }

        private static void TraceWarning(string functionname, string message, params object[] list)
        {
            IxTrace.Write("OrderImporter", "WARNING: " + string.Format(message, list), TraceLevel.Detail, TraceType.Normal, FILE_NAME, functionname, CLASS_NAME);
        }

        private static void TraceException(Exception ex, string functionname)
        {
            IxTrace.Write("OrderImporter", "Excepcion: " + ex.ToString(), TraceLevel.Detail, TraceType.Normal, FILE_NAME, functionname, CLASS_NAME);
        }
        #endregion
    }
}
