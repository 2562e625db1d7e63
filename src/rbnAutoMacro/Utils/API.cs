using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Utils;
using rbnAutoMacro.Forms;
using xlAutoMacroCodeBuilder;
using stdole;

namespace rbnAutoMacro.Utils
{
    public static class API
    {
        public const int HT_CAPTION = 2;
        public const int WM_NCLBUTTONDOWN = 161;
        public static bool ReleaseCapture() { throw new NotImplementedException(); }
        public static int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam) { throw new NotImplementedException(); }
        public static void ShowWindow(string windowCaption) { }
    }
}
