using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Utils;
using rbnAutoMacro.Forms;
using xlAutoMacroCodeBuilder;
using stdole;

namespace xlAutoMacroCodeBuilder.Utils
{
    public static class XLUtils
    {
        public static int ColorStringToOle(string color) { throw new NotImplementedException(); }
        public static int ColorToOle(Color color) { throw new NotImplementedException(); }
        public static XlBordersIndex GetBorderIndex(string position) { throw new NotImplementedException(); }
        public static int GetBorderWeight(string weight) { throw new NotImplementedException(); }
        public static int GetLineStyle(string lineStyle) { throw new NotImplementedException(); }
        public static int GetPattern(string pattern) { throw new NotImplementedException(); }
    }
}
