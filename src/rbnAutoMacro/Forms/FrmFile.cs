using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Utils;
using xlAutoMacroCodeBuilder;
using stdole;

namespace rbnAutoMacro.Forms
{
    public partial class FrmFile : System.Windows.Forms.Form
    {
        public FrmFile(AddinModule connect) { }
        public bool bInsert;
        public string GeneratedCode { get; }
        public bool IgnoreCase { get; }
        public string MacroName { get; }
        public void Init(string wbPath) { }
        public void ShowModeless(AddinModule connect) { }
    }
}
