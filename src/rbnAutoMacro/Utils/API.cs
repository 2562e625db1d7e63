using System;
using System.Runtime.InteropServices;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// Windows (user32) calls: dragging a borderless form by any control, and bringing Excel's
    /// window to the front.
    /// </summary>
    public static class API
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Brings the top-level window with the caption windowCaption to the front; does nothing
        /// when there is no such window.
        /// </summary>
        public static void ShowWindow(string windowCaption)
        {
            IntPtr hWnd = FindWindow(null, windowCaption);
            if (hWnd != IntPtr.Zero)
            {
                SetForegroundWindow(hWnd);
            }
        }
    }
}
