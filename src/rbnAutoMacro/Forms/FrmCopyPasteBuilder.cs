using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using rbnAutoMacro.Utils;
using xlAutoMacroCodeBuilder;

namespace rbnAutoMacro.Forms
{
    /// <summary>
    /// Builds the VBA that copies (or cuts) a range and pastes it elsewhere, and hands it to
    /// FrmCustomProc with every choice, so that Customize can bring the same choices back. The form
    /// is hidden, never closed, as AddinModule keeps one instance in dlgCopyPaste.
    /// </summary>
    public partial class FrmCopyPasteBuilder : Form
    {
        private AddinModule connect;
        private bool _bEnableEvents = true;

        /// <summary>
        /// The paste operations in cbxOperation order; "xlPasteSpecialOperation" + name is the VBA
        /// constant. The English name is what is handed on and restored.
        /// </summary>
        private static readonly string[] s_operations = { "None", "Add", "Subtract", "Multiply", "Divide" };

        public FrmCopyPasteBuilder(AddinModule connect)
        {
            this.connect = connect;
            InitializeComponent();
            SetTexts();
        }

        #region Properties

        public string CopyOrCut
        {
            get { return optCut.Checked ? "Cut" : "Copy"; }
        }

        /// <summary>
        /// "PasteSpecial" or "All", the English name of the paste choice.
        /// </summary>
        public string PasteMode
        {
            get { return optPasteSpecial.Checked ? "PasteSpecial" : "All"; }
        }

        /// <summary>
        /// The Enum_PasteType member name, e.g. "Values".
        /// </summary>
        public string PasteSpecial
        {
            get { return ((Enum_PasteType)Math.Max(0, cbxPasteType.SelectedIndex)).ToString(); }
        }

        public string PasteOperation
        {
            get { return s_operations[Math.Max(0, cbxOperation.SelectedIndex)]; }
        }

        public string GeneratedCode
        {
            get { return txtCode.Text; }
        }

        #endregion Properties

        #region Init

        /// <summary>
        /// Refills the workbook and sheet lists from Excel. Choices made before are kept while
        /// their workbook and sheet are still open.
        /// </summary>
        public void Init(AddinModule connect)
        {
            this.connect = connect;
            _bEnableEvents = false;
            FillWorkbooks(cbxCopyWorkbook, cbxCopySheet, cbxCopyWorkbook.Text, cbxCopySheet.Text);
            FillWorkbooks(cbxPasteWorkbook, cbxPasteSheet, cbxPasteWorkbook.Text, cbxPasteSheet.Text);
            if (cbxPasteType.SelectedIndex == -1) cbxPasteType.SelectedIndex = 0;
            if (cbxOperation.SelectedIndex == -1) cbxOperation.SelectedIndex = 0;
            _bEnableEvents = true;
            UpdateControls();
            GenerateCode();
        }

        /// <summary>
        /// Brings back the choices FrmCustomProc was given (its Customize button).
        /// </summary>
        public void Init(AddinModule connect, string CopyOrCut, string CopyLocation_Workbook, string CopyLocation_Worksheet, string CopyLocation_Range,
            string PasteLocation_Workbook, string PasteLocation_Worksheet, string PasteLocation_Range,
            string PasteMode, bool IsPasteSpecial, string PasteSpecial, string PasteOperation, bool IsSkipBlanks, bool IsTranspose)
        {
            this.connect = connect;
            _bEnableEvents = false;
            optCut.Checked = CopyOrCut == "Cut";
            optCopy.Checked = !optCut.Checked;
            FillWorkbooks(cbxCopyWorkbook, cbxCopySheet, CopyLocation_Workbook, CopyLocation_Worksheet);
            txtCopyRange.Text = CopyLocation_Range;
            FillWorkbooks(cbxPasteWorkbook, cbxPasteSheet, PasteLocation_Workbook, PasteLocation_Worksheet);
            txtPasteRange.Text = PasteLocation_Range;

            optPasteSpecial.Checked = IsPasteSpecial;
            optPasteAll.Checked = !IsPasteSpecial;
            Enum_PasteType ePasteType;
            cbxPasteType.SelectedIndex = Enum.TryParse(PasteSpecial, out ePasteType) ? (int)ePasteType : 0;
            cbxOperation.SelectedIndex = Math.Max(0, Array.IndexOf(s_operations, PasteOperation));
            chkSkipBlanks.Checked = IsSkipBlanks;
            chkTranspose.Checked = IsTranspose;
            _bEnableEvents = true;
            UpdateControls();
            GenerateCode();
        }

        private void SetTexts()
        {
            Text = MultiLang.ml.ml_string(6200, "Copy + Paste Builder");
            gbxAction.Text = MultiLang.ml.ml_string(6201, "Action");
            optCopy.Text = MultiLang.ml.ml_string(6202, "Copy");
            optCut.Text = MultiLang.ml.ml_string(6203, "Cut");
            gbxCopy.Text = MultiLang.ml.ml_string(6204, "Copy from");
            gbxPaste.Text = MultiLang.ml.ml_string(6205, "Paste to");
            lblCopyWorkbook.Text = lblPasteWorkbook.Text = MultiLang.ml.ml_string(6206, "Workbook");
            lblCopySheet.Text = lblPasteSheet.Text = MultiLang.ml.ml_string(6207, "Sheet");
            lblCopyRange.Text = lblPasteRange.Text = MultiLang.ml.ml_string(6208, "Range");
            gbxPasteMode.Text = MultiLang.ml.ml_string(6209, "Paste");
            optPasteAll.Text = MultiLang.ml.ml_string(6210, "Paste All");
            optPasteSpecial.Text = MultiLang.ml.ml_string(6211, "Paste Special");
            lblPasteType.Text = MultiLang.ml.ml_string(6212, "Paste");
            lblOperation.Text = MultiLang.ml.ml_string(6213, "Operation");
            chkSkipBlanks.Text = MultiLang.ml.ml_string(6214, "Skip Blanks");
            chkTranspose.Text = MultiLang.ml.ml_string(6215, "Transpose");
            lblCode.Text = MultiLang.ml.ml_string(6216, "Generated Code");
            btnInsert.Text = MultiLang.ml.ml_string(6217, "Insert as Macro");
            btnCancel.Text = MultiLang.ml.ml_string(6218, "Cancel");

            // Items follow the enum and s_operations order, so SelectedIndex maps straight back.
            cbxPasteType.Items.Clear();
            foreach (Enum_PasteType e in Enum.GetValues(typeof(Enum_PasteType)))
            {
                cbxPasteType.Items.Add(Enum_Definition.GetPasteType(e));
            }
            cbxOperation.Items.Clear();
            cbxOperation.Items.Add(MultiLang.ml.ml_string(6219, "None"));
            cbxOperation.Items.Add(MultiLang.ml.ml_string(6220, "Add"));
            cbxOperation.Items.Add(MultiLang.ml.ml_string(6221, "Subtract"));
            cbxOperation.Items.Add(MultiLang.ml.ml_string(6222, "Multiply"));
            cbxOperation.Items.Add(MultiLang.ml.ml_string(6223, "Divide"));
        }

        /// <summary>
        /// Fills a workbook list ("", "ThisWorkbook", open workbooks) and its sheet list, selecting
        /// the given names when they are there and the first entries otherwise.
        /// </summary>
        private void FillWorkbooks(ComboBox cbxWorkbook, ComboBox cbxSheet, string strWorkbook, string strSheet)
        {
            List<string> workbooks = connect.GetWorkbooks();
            cbxWorkbook.Items.Clear();
            cbxWorkbook.Items.AddRange(workbooks.ToArray());
            cbxWorkbook.SelectedIndex = Math.Max(0, workbooks.IndexOf(strWorkbook ?? ""));
            FillSheets(cbxSheet, cbxWorkbook.Text, strSheet);
        }

        /// <summary>
        /// GetSheets starts the list with "ActiveSheet" ("" too for the active workbook);
        /// "ActiveSheet" is the default, also for "".
        /// </summary>
        private void FillSheets(ComboBox cbxSheet, string strWorkbook, string strSheet)
        {
            List<string> sheets = connect.GetSheets(strWorkbook);
            cbxSheet.Items.Clear();
            cbxSheet.Items.AddRange(sheets.ToArray());
            int nIndex = string.IsNullOrEmpty(strSheet) ? -1 : sheets.IndexOf(strSheet);
            cbxSheet.SelectedIndex = nIndex >= 0 ? nIndex : sheets.IndexOf("ActiveSheet");
        }

        #endregion Init

        #region Code

        /// <summary>
        /// A VBA reference to the range: the workbook part is left out for the active workbook
        /// (""), and "" or "ActiveSheet" stand for that workbook's active sheet.
        /// </summary>
        private static string GetRangeRef(string strWorkbook, string strSheet, string strRange)
        {
            string strBook = "";
            if (strWorkbook == "ThisWorkbook")
            {
                strBook = "ThisWorkbook.";
            }
            else if (strWorkbook != "")
            {
                strBook = "Workbooks(" + StringUtils.PutQuote(strWorkbook) + ").";
            }

            string strSheetRef = (strSheet == "" || strSheet == "ActiveSheet")
                ? strBook + "ActiveSheet"
                : strBook + "Worksheets(" + StringUtils.PutQuote(strSheet) + ")";
            return strSheetRef + ".Range(" + StringUtils.PutQuote(strRange) + ")";
        }

        private static string GetPasteConstant(Enum_PasteType ePasteType)
        {
            switch (ePasteType)
            {
                case Enum_PasteType.Values:
                    return "xlPasteValues";
                case Enum_PasteType.ValuesAndNumberFormats:
                    return "xlPasteValuesAndNumberFormats";
                case Enum_PasteType.Formulas:
                    return "xlPasteFormulas";
                case Enum_PasteType.FormulasAndNumberFormats:
                    return "xlPasteFormulasAndNumberFormats";
                default:
                    return "xlPasteAll";
            }
        }

        /// <summary>
        /// Paste all is one Copy (or Cut) with Destination. Paste special copies, pastes and ends
        /// the copy mode; Excel cannot paste special what was cut, so a cut becomes a copy
        /// followed by clearing the source.
        /// </summary>
        private void GenerateCode()
        {
            if (!_bEnableEvents)
            {
                return;
            }

            string strSource = GetRangeRef(cbxCopyWorkbook.Text, cbxCopySheet.Text, txtCopyRange.Text.Trim());
            string strTarget = GetRangeRef(cbxPasteWorkbook.Text, cbxPasteSheet.Text, txtPasteRange.Text.Trim());
            string strCode = "";

            if (!optPasteSpecial.Checked)
            {
                strCode = StringUtils.AddCode(strCode, strSource + "." + CopyOrCut + " Destination:=" + strTarget, 4, 0);
            }
            else
            {
                strCode = StringUtils.AddCode(strCode, strSource + ".Copy", 4);
                strCode = StringUtils.AddCode(strCode, strTarget + ".PasteSpecial Paste:=" + GetPasteConstant((Enum_PasteType)Math.Max(0, cbxPasteType.SelectedIndex))
                    + ", Operation:=xlPasteSpecialOperation" + PasteOperation
                    + ", SkipBlanks:=" + (chkSkipBlanks.Checked ? "True" : "False")
                    + ", Transpose:=" + (chkTranspose.Checked ? "True" : "False"), 4);
                strCode = StringUtils.AddCode(strCode, "Application.CutCopyMode = False", 4, optCut.Checked ? 1 : 0);
                if (optCut.Checked)
                {
                    strCode = StringUtils.AddCode(strCode, strSource + ".Clear", 4, 0);
                }
            }

            txtCode.Text = strCode;
        }

        #endregion Code

        #region Events

        private void UpdateControls()
        {
            bool bSpecial = optPasteSpecial.Checked;
            cbxPasteType.Enabled = cbxOperation.Enabled = chkSkipBlanks.Enabled = chkTranspose.Enabled = bSpecial;
            lblPasteType.Enabled = lblOperation.Enabled = bSpecial;
        }

        private void Option_Changed(object sender, EventArgs e)
        {
            if (!_bEnableEvents)
            {
                return;
            }
            UpdateControls();
            GenerateCode();
        }

        private void CbxCopyWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bEnableEvents)
            {
                return;
            }
            _bEnableEvents = false;
            FillSheets(cbxCopySheet, cbxCopyWorkbook.Text, cbxCopySheet.Text);
            _bEnableEvents = true;
            GenerateCode();
        }

        private void CbxPasteWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_bEnableEvents)
            {
                return;
            }
            _bEnableEvents = false;
            FillSheets(cbxPasteSheet, cbxPasteWorkbook.Text, cbxPasteSheet.Text);
            _bEnableEvents = true;
            GenerateCode();
        }

        private void BtnCopyRange_Click(object sender, EventArgs e)
        {
            SelectRangeInto(txtCopyRange, cbxCopyWorkbook.Text, cbxCopySheet.Text);
        }

        private void BtnPasteRange_Click(object sender, EventArgs e)
        {
            SelectRangeInto(txtPasteRange, cbxPasteWorkbook.Text, cbxPasteSheet.Text);
        }

        /// <summary>
        /// Lets the user pick the range in Excel (AddinModule.SelectRange) on the chosen workbook
        /// and sheet; a cancelled pick leaves the box as it was.
        /// </summary>
        private void SelectRangeInto(TextBox txtRange, string strWorkbook, string strSheet)
        {
            Excel.Workbook wb = null;
            if (strWorkbook != "" && strWorkbook != "ThisWorkbook")
            {
                connect.GetWorkbookByName(strWorkbook);
                wb = connect.wb2;
            }
            string strSheetName = (strSheet == "" || strSheet == "ActiveSheet") ? "" : strSheet;

            Excel.Range rng = connect.SelectRange(wb, strSheetName);
            if (rng != null)
            {
                txtRange.Text = rng.get_Address(false, false, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
            }
            BringToFront();
        }

        /// <summary>
        /// Both ranges are needed. The form hides and FrmCustomProc takes the code and every
        /// choice, which it gives back through Init when the user presses Customize.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            if (txtCopyRange.Text.Trim() == "" || txtPasteRange.Text.Trim() == "")
            {
                MessageBox.Show(MultiLang.ml.ml_string(6224, "Please enter the range to copy from and the range to paste to."), MultiLang.ml.ml_string(24, "Error"));
                return;
            }

            Visible = false;
            connect.ShowCustomProcForCopyPaste(connect, GeneratedCode,
                optCut.Checked ? MultiLang.ml.ml_string(6226, "Cut and Paste") : MultiLang.ml.ml_string(6225, "Copy and Paste"),
                CopyOrCut + "AndPaste",
                CopyOrCut, cbxCopyWorkbook.Text, cbxCopySheet.Text, txtCopyRange.Text.Trim(),
                cbxPasteWorkbook.Text, cbxPasteSheet.Text, txtPasteRange.Text.Trim(),
                PasteMode, optPasteSpecial.Checked, PasteSpecial, PasteOperation, chkSkipBlanks.Checked, chkTranspose.Checked);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Visible = false;
        }

        /// <summary>
        /// The user's close only hides the form, which AddinModule shows again.
        /// </summary>
        private void FrmCopyPasteBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Visible = false;
            }
        }

        #endregion Events
    }
}
