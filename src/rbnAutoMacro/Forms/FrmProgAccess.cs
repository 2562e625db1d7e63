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
    public partial class FrmProgAccess : System.Windows.Forms.Form
    {
        public void ShowForm(Excel._Application app, bool bAutoMacroRunning, bool bAutoMacroRunning2) { }
    }
}
