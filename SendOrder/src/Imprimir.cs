/*
 * Runs an external printing program in a hidden window, then polls every 500 ms, for at most 10
 * seconds, while that process still runs. If it is still running when time runs out, it is
 * killed. Any error from the kill is swallowed.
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
            while (!imp.HasExited && time>0)
            {
                time -= 500;
                Thread.Sleep(500);
            }
            try
            {
                if (time <= 0 & !imp.HasExited)
                    imp.Kill();
            }
            catch(Exception)
            {}
            imp.Close();
        }
    }
}
