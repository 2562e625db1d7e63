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
    public partial class FrmAbout : System.Windows.Forms.Form
    {
        public FrmAbout(AddinModule connect) { }
        public void SetConnect(AddinModule connect) { }
    }
}
