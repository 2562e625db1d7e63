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
    public partial class FrmCopyPasteBuilder : System.Windows.Forms.Form
    {
        public FrmCopyPasteBuilder(AddinModule connect) { }
        public void Init(AddinModule connect) { }
        public void Init(AddinModule connect, string CopyOrCut, string CopyLocation_Workbook, string CopyLocation_Worksheet, string CopyLocation_Range, string PasteLocation_Workbook, string PasteLocation_Worksheet, string PasteLocation_Range, string PasteMode, bool IsPasteSpecial, string PasteSpecial, string PasteOperation, bool IsSkipBlanks, bool IsTranspose) { }
    }
}
