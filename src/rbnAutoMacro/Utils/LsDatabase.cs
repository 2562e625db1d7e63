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
    public static class LsDatabase
    {
        public static bool s_bDatabaseConnected;
        public static bool s_bServerConnected;
        public static bool IsDeactivated() { throw new NotImplementedException(); }
        public static void Load() { }
        public static void RemoveFirstActivation(CryptoLicense license) { }
    }
}
