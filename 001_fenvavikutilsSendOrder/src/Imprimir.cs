/*
 * Runs an external printing program in a hidden window, then polls every 500 ms, for at most 10
 * seconds, while any process named ImprimirGDI still exists. If one is still running when time
 * runs out, the first such process is killed. Any error from the kill is swallowed.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace fenvavik.utils.SendOrder
{
    public class Imprimir
    {
        /// <summary>
        /// Método
        /// </summary>
        public Imprimir(string strImpGDIPath, string strArguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(strImpGDIPath, strArguments);
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            Process imp = Process.Start(startInfo);
            // 10000 ms in 500 ms steps allows at most 20 checks before the timeout.
            int time = 10000;
            while (Process.GetProcessesByName("ImprimirGDI").Length > 0 && time>0)
            {
                time -= 500;
                Thread.Sleep(500);
            }
            try
            {
                // The wait matches on process name, so it may stop a ImprimirGDI process other
                // than the one started above.
                if (time <= 0 & Process.GetProcessesByName("ImprimirGDI").Length>0)
                    Process.GetProcessesByName("ImprimirGDI")[0].Kill();
            }
            catch(Exception)
            {}
        }
    }
}
