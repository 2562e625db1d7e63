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

namespace rbnAutoMacro
{
    public static class StringExtensions
    {
        public static string AddCode(this string strCode, string strLine, int nIndent, int nBlankLines = 0) { throw new NotImplementedException(); }
        public static bool IsNumeric(this string s) { throw new NotImplementedException(); }
        public static string PutQuote(this string s) { throw new NotImplementedException(); }
    }
}
