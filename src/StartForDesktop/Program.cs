using System;
using System.Windows.Forms;

namespace StartForDesktop
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // logtodesk's logon task passes -showdesktop: show the desktop (Win+D) and end.
            if (args.Length > 0 && args[0].ToLower() == "-showdesktop")
            {
                StartButton sb = new StartButton();
                sb.PressKey(Keys.LWin);
                sb.PressKey(Keys.D);
                sb.ReleaseKey(Keys.D);
                sb.ReleaseKey(Keys.LWin);
            }
            else
            {
                Application.Run(new ClassicStart());
            }
        }
    }
}
