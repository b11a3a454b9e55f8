using System;
using System.Windows.Forms;
using System.Windows.Win32Api;

namespace StartForDesktop
{
    /// <summary>
    /// The link to the Windows taskbar's Start button: sends keys to Windows, and keeps Windows' own Start
    /// button hidden once handling has begun, so that the bar stands in for it.
    /// </summary>
    internal class StartButton
    {
        private const uint KeyEventKeyUp = 2U;
        // SWP_NOSIZE | SWP_NOMOVE | SWP_HIDEWINDOW
        private const uint SwpHideWindow = 0x83U;
        private IntPtr startButtonHandle = IntPtr.Zero;
        private bool handling;

        public void PressKey(Keys key)
        {
            User32.keybd_event((byte)key, 0, 0U, UIntPtr.Zero);
        }

        public void ReleaseKey(Keys key)
        {
            User32.keybd_event((byte)key, 0, KeyEventKeyUp, UIntPtr.Zero);
        }

        /// <summary>
        /// Looks up the taskbar's Start button window by its class and keeps its handle.
        /// </summary>
        public void CheckStartButton()
        {
            startButtonHandle = User32.FindWindow("Button", null);
        }

        public void StartHandling()
        {
            handling = true;
        }

        public void HookStartButton()
        {
            if (handling && startButtonHandle != IntPtr.Zero)
            {
                User32.SetWindowPos(startButtonHandle, IntPtr.Zero, 0, 0, 0, 0, SwpHideWindow);
            }
        }
    }
}
