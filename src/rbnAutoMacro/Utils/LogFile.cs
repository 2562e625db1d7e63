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
    public static class LogFile
    {
        public static void TraceInit() { }
        public static void WriteLineEx(string line) { }
    }
}
