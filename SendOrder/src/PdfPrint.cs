/*
 * Prints a PDF by running gsprint from a fixed install path in a hidden window, passing the
 * caller's arguments unchanged. It then polls every 500 ms, for up to 10 seconds, while that
 * gsprint process runs, and kills it if it is still running when time runs out.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace fenvavik.utils.SendOrder
{
    public class PdfPrint
    {
        /// <summary>
        /// A fixed absolute path; if gsprint.exe is not there, Process.Start throws outside the
        /// try, and the exception reaches the caller.
        /// </summary>
        private string strGVPath = "C:\\Archivos de programa\\Ghostgum\\gsview\\gsprint.exe";

        /// <summary>
        /// Método
        /// </summary>
        public PdfPrint(string strArguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(this.strGVPath, strArguments);
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            Process imp = Process.Start(startInfo);
            int time = 10000;
            // Twenty checks at 500 ms give a wait of at most 10 seconds, and the loop ends early
            // once the gsprint process has exited.
            while (!imp.HasExited && time>0)
            {
                time -= 500;
                Thread.Sleep(500);
            }
            try
            {
                // Both conditions are evaluated because of the single ampersand; any exception
                // from the check or the kill is swallowed.
                if (time <= 0 & !imp.HasExited)
                    imp.Kill();
            }
            catch(Exception)
            {}
            imp.Close();
        }
    }
}
