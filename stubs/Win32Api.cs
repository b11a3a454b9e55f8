// Stand-in for System.Windows.Win32Api, a helper over the Windows API; Windows is the host these machines
// lack. Where Mono does the same work the member does it (icons from SystemIcons at the asked size,
// environment expansion, screen areas). Where the work is Windows' own it answers as Windows does when the
// thing is not there. What a person would see on Windows (the Run dialog, a key) is one line on stdout.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace System.Windows.Win32Api
{
    public struct RECT
    {
        public int left, top, right, bottom;
    }

    public static class User32
    {
        public delegate IntPtr KeyboardHook(int nCode, IntPtr wParam, IntPtr lParam);

        // There are no global hooks here; the handle only tells the caller that the hook was taken.
        public static IntPtr SetWindowsHookEx(int idHook, KeyboardHook lpfn, IntPtr hMod, int dwThreadId)
        {
            return new IntPtr(1);
        }

        public static IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam)
        {
            return IntPtr.Zero;
        }

        public static void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo)
        {
            Console.WriteLine("keybd_event: " + (Keys)bVk + ((dwFlags & 2) == 0 ? " down" : " up"));
        }

        // No shell windows here.
        public static IntPtr FindWindow(string lpClassName, string lpWindowName)
        {
            return IntPtr.Zero;
        }

        public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags)
        {
            return false;
        }

        public static int GetWindowLong(IntPtr hWnd, int nIndex)
        {
            return 0;
        }

        public static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong)
        {
            return 0;
        }

        public static bool SetLayeredWindowAttributes(IntPtr hwnd, uint crKey, byte bAlpha, uint dwFlags)
        {
            return false;
        }

        // There are no Windows libraries to read strings from.
        public static int LoadString(IntPtr hInstance, int uID, StringBuilder lpBuffer, int nBufferMax)
        {
            return 0;
        }

        // The application icon at the asked size.
        public static int PrivateExtractIcons(string lpszFile, int nIconIndex, int cxIcon, int cyIcon, out IntPtr phicon, out IntPtr piconid, int nIcons, IntPtr flags)
        {
            phicon = Shell32.IconHandle(cxIcon, cyIcon);
            piconid = IntPtr.Zero;
            return 1;
        }
    }

    public static class Kernel32
    {
        public static IntPtr GetModuleHandle(string lpModuleName)
        {
            return IntPtr.Zero;
        }

        public static int ExpandEnvironmentStrings(string lpSrc, StringBuilder lpDst, int nSize)
        {
            string expanded = Environment.ExpandEnvironmentVariables(lpSrc);
            lpDst.Clear().Append(expanded);
            return expanded.Length + 1;
        }

        public static IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, uint dwFlags)
        {
            return IntPtr.Zero;
        }

        public static bool FreeLibrary(IntPtr hModule)
        {
            return false;
        }
    }

    public static class Shell32
    {
        public enum RunFileDialogFlags
        {
            None = 0
        }

        public struct SHELLEXECUTEINFO
        {
            public int cbSize;
            public uint fMask;
            public string lpVerb;
            public string lpFile;
            public int nShow;
        }

        public struct APPBARDATA
        {
            public int cbSize;
            public RECT rc;
        }

        internal static IntPtr IconHandle(int width, int height)
        {
            using (var bitmap = new Bitmap(SystemIcons.Application.ToBitmap(), width, height))
            {
                return bitmap.GetHicon();
            }
        }

        public static void RunFileDialog(IntPtr hwndOwner, IntPtr hIcon, string lpszPath, string lpszTitle, string lpszPrompt, RunFileDialogFlags uflags)
        {
            Console.WriteLine("RunFileDialog: " + lpszTitle + ": " + lpszPrompt);
        }

        // No localized names here, so the failure code E_FAIL.
        public static int SHGetLocalizedName(string pszPath, StringBuilder pszResModule, ref int cch, out int pidsRes)
        {
            pidsRes = 0;
            return unchecked((int)0x80004005);
        }

        public static bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo)
        {
            return false;
        }

        // The taskbar lies along the bottom edge of the primary screen, below its working area.
        public static IntPtr SHAppBarMessage(int dwMessage, ref APPBARDATA pData)
        {
            Screen screen = Screen.PrimaryScreen;
            pData.rc.left = screen.Bounds.Left;
            pData.rc.top = screen.WorkingArea.Bottom;
            pData.rc.right = screen.Bounds.Right;
            pData.rc.bottom = screen.Bounds.Bottom;
            return new IntPtr(1);
        }

        // The application icon, large and small.
        public static int ExtractIconEx(string lpszFile, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, int nIcons)
        {
            phiconLarge[0] = IconHandle(32, 32);
            phiconSmall[0] = IconHandle(16, 16);
            return 1;
        }
    }

    public class UserMgmt
    {
        // The user's picture file: there is none here.
        public string GetUserPicturePath()
        {
            return null;
        }
    }
}
