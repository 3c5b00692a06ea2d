using System;
using System.Threading;
using System.Windows.Forms;

namespace CRAP
{
    internal static class Program
    {
        /// <summary>
        /// One window at a time: a second start finds the first through the named mutex, posts
        /// WM_SHOWME to bring it forward and exits.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            using Mutex SingleInstance = new Mutex(true, "CRAP_SingleInstance", out bool FirstInstance);
            if (!FirstInstance)
            {
                NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MAIN());
        }
    }
}
