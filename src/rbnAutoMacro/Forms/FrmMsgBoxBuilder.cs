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
    public partial class FrmMsgBoxBuilder : System.Windows.Forms.Form
    {
        public FrmMsgBoxBuilder(AddinModule connect) { }
        public bool bInsert;
        public bool AllowMultiSelection1 { get; set; }
        public bool AllowMultiSelection2 { get; set; }
        public int FileDlgTypeIndex { get; set; }
        public string GeneratedCode { get; }
        public int TabControlIndex { get; set; }
        public void CreateRegValuesForSelectBox() { }
        public string CreateUserFormForSelectBox() { throw new NotImplementedException(); }
        public void SetSheetSelectBox(int nActionIndex) { }
        public void ShowModeless(AddinModule connect) { }
        public void ShowOnly() { }
    }
}
