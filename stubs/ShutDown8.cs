// Stand-in for ShutDown8, a library over Windows' shut down. It never shuts down, restarts or logs off
// this machine: it writes one line naming what was asked.
using System;

namespace ShutDown8
{
    public class OSShutdown
    {
        public enum ExitWindowsFlags
        {
            EWX_LOGOFF = 0,
            EWX_SHUTDOWN = 1,
            EWX_HYBRID_SHUTDOWN = 0x400000
        }

        public enum ShutdownReasonFlags
        {
            MajorOther = 0
        }

        public void LogOff(ExitWindowsFlags flags, ShutdownReasonFlags reason)
        {
            Console.WriteLine("OSShutdown.LogOff: " + flags + ", " + reason);
        }
    }

    public static class ShutdownDlg
    {
        public static void ShowShutDownDialog()
        {
            Console.WriteLine("ShutdownDlg.ShowShutDownDialog");
        }
    }
}
