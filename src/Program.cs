/*
 * Launches Form1 as the app's window unless another process with the same name runs from this same
 * executable; in that case, that process's main window is shown and brought to the front, and this
 * one exits without opening a form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;

using System.Diagnostics;

namespace csmenuedt
{
    static class Program
    {
        [DllImport("User32.dll")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        
        
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (ActIfExists()){ return; }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
        static Boolean ActIfExists()
        {
            Process cur = Process.GetCurrentProcess();
            Process[] ps = Process.GetProcessesByName(cur.ProcessName);
                foreach (Process p in ps)
                {
                    if (p.Id != cur.Id)
                    {
                        // Slashes in the assembly path become backslashes before an exact,
                        // case-sensitive comparison with the other process's module path, so
                        // copies started from another folder don't block startup.
                        if (System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/","\\") == p.MainModule.FileName)
                        {
                            ShowWindowAsync(p.MainWindowHandle, 1);
                            SetForegroundWindow(p.MainWindowHandle);
                            return true;
                        }
                    }
                }
            return false;
        }
    }
}
