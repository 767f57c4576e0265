/*
 * The window-drag calls of user32 (ReleaseCapture, then WM_SYSCOMMAND 0xF012 to the top-level
 * window) and the shared busy counter that every skinned form raises when it loads. ApiFunction is
 * a plain class so that helper classes elsewhere can inherit its calls.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonClassLibrary.Win32Api
{
    public class ApiFunction
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }

    public class WindowsMessage
    {
        public const int WM_SYSCOMMAND = 0x112;
    }
}

namespace CommonClassLibrary
{
    public class ThreadBusy
    {
        /// <summary>
        /// Raised by FormBase on load unless the form sets IsLoadSkin.
        /// </summary>
        public static int ThreadNum;
    }
}
