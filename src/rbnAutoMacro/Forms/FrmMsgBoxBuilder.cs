using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using rbnAutoMacro.Utils;
using xlAutoMacroCodeBuilder;

namespace rbnAutoMacro.Forms
{
    /// <summary>
    /// Builder for a SelectBox (a UserForm with a list box) and for a file dialog box. The form
    /// holds two pages: TabControlIndex 2 is the SelectBox page and 3 the FileDialogBox page.
    /// It is hidden, never closed, so FrmCustomProc's Customize shows the same choices again.
    /// </summary>
    public partial class FrmMsgBoxBuilder : Form
    {
        // Items of cbxListFrom, in this order.
        private const int nListFromRange = 0;
        private const int nListFromCommaSeparatedList = 1;
        private const int nListFromWorksheets = 2;
        private const int nListFromNamedRanges = 3;

        private AddinModule connect;
        /// <summary>
        /// Name of the UserForm made by the last CreateUserFormForSelectBox, "" before.
        /// </summary>
        private string _strFormName = "";

        /// <summary>
        /// True once Insert was pressed, false after Cancel.
        /// </summary>
        public bool bInsert;

        public FrmMsgBoxBuilder(AddinModule connect)
        {
            this.connect = connect;
            InitializeComponent();
            SetTexts();

            cbxListFrom.SelectedIndex = nListFromRange;
            cbxSheetAction.SelectedIndex = (int)Enum_Actions_Sheet_ForSelectBox.DoNothing;
            cbxNameAction.SelectedIndex = (int)Enum_Actions_SelectNamedRange.GoToRange;
            cbxDlgType.SelectedIndex = (int)Enum_FileDialogBox_Type.OpenFiles;
            UpdatePreview();
        }

        /// <summary>
        /// 2 for the SelectBox page, 3 for the FileDialogBox page.
        /// </summary>
        public int TabControlIndex
        {
            get { return tabMain.SelectedIndex + 2; }
            set { tabMain.SelectedIndex = value - 2; }
        }

        /// <summary>
        /// Multi-selection of the SelectBox's list box.
        /// </summary>
        public bool AllowMultiSelection1
        {
            get { return chkMultiSelect1.Checked; }
            set { chkMultiSelect1.Checked = value; }
        }

        /// <summary>
        /// Multi-selection of the file dialog (open files only).
        /// </summary>
        public bool AllowMultiSelection2
        {
            get { return chkMultiSelect2.Checked; }
            set { chkMultiSelect2.Checked = value; }
        }

        /// <summary>
        /// Index of the Enum_FileDialogBox_Type of the file dialog.
        /// </summary>
        public int FileDlgTypeIndex
        {
            get { return cbxDlgType.SelectedIndex; }
            set { cbxDlgType.SelectedIndex = value; }
        }

        /// <summary>
        /// The macro body of the shown page: on the SelectBox page the line that shows the
        /// UserForm, on the FileDialogBox page the VBA that shows the file dialog.
        /// </summary>
        public string GeneratedCode
        {
            get
            {
                if (TabControlIndex == 3)
                {
                    return GetFileDialogCode();
                }
                string strFormName = _strFormName != "" ? _strFormName : GetNewFormName();
                return StringUtils.AddCode("", strFormName + ".Show", 4, 0);
            }
        }

        private void SetTexts()
        {
            Text = MultiLang.ml.ml_string(6000, "SelectBox and FileDialogBox Builder");
            tabSelectBox.Text = MultiLang.ml.ml_string(6001, "SelectBox");
            tabFileDialogBox.Text = MultiLang.ml.ml_string(6002, "FileDialogBox");

            lblListFrom.Text = MultiLang.ml.ml_string(6003, "List items from:");
            cbxListFrom.Items.Add(MultiLang.ml.ml_string(6004, "A range on a sheet"));
            cbxListFrom.Items.Add(MultiLang.ml.ml_string(6005, "A comma-separated list"));
            cbxListFrom.Items.Add(MultiLang.ml.ml_string(6006, "The workbook's sheets"));
            cbxListFrom.Items.Add(MultiLang.ml.ml_string(6007, "The named ranges"));
            lblSheet.Text = MultiLang.ml.ml_string(6008, "Sheet:");
            lblRange.Text = MultiLang.ml.ml_string(6009, "Range:");
            lblValues.Text = MultiLang.ml.ml_string(6010, "Values (comma-separated):");
            lblSheetAction.Text = MultiLang.ml.ml_string(6011, "Action on the selected sheets:");
            lblNameAction.Text = MultiLang.ml.ml_string(6012, "Action on the selected name:");
            lblTitle.Text = MultiLang.ml.ml_string(6013, "Title:");
            lblPrompt.Text = MultiLang.ml.ml_string(6014, "Prompt:");
            lblDefault.Text = MultiLang.ml.ml_string(6015, "Default selection:");
            lblExclude.Text = MultiLang.ml.ml_string(6016, "Leave out (comma-separated):");
            chkMultiSelect1.Text = MultiLang.ml.ml_string(6017, "Allow multiple selection");

            // Items in enum order, so SelectedIndex casts back to the enum.
            foreach (Enum_Actions_Sheet_ForSelectBox action in Enum.GetValues(typeof(Enum_Actions_Sheet_ForSelectBox)))
            {
                cbxSheetAction.Items.Add(Enum_Definition.GetActionName(action));
            }
            foreach (Enum_Actions_SelectNamedRange action in Enum.GetValues(typeof(Enum_Actions_SelectNamedRange)))
            {
                cbxNameAction.Items.Add(Enum_Definition.GetActionName(action));
            }
            foreach (Enum_FileDialogBox_Type type in Enum.GetValues(typeof(Enum_FileDialogBox_Type)))
            {
                cbxDlgType.Items.Add(Enum_Definition.GetFileDialogBoxType(type));
            }

            lblDlgType.Text = MultiLang.ml.ml_string(6018, "Dialog type:");
            chkMultiSelect2.Text = MultiLang.ml.ml_string(6019, "Allow multiple selection");
            lblDlgTitle.Text = MultiLang.ml.ml_string(6020, "Title:");
            lblButtonName.Text = MultiLang.ml.ml_string(6021, "Button name:");
            lblFolder.Text = MultiLang.ml.ml_string(6022, "Starting folder:");
            lblFileName.Text = MultiLang.ml.ml_string(6023, "File name:");
            gbxFilters.Text = MultiLang.ml.ml_string(6024, "File filters");
            lblFilterName.Text = MultiLang.ml.ml_string(6025, "Description:");
            lblFilterExt.Text = MultiLang.ml.ml_string(6026, "Extensions:");
            btnAddFilter.Text = MultiLang.ml.ml_string(6027, "Add");
            btnRemoveFilter.Text = MultiLang.ml.ml_string(6028, "Remove");

            btnInsert.Text = MultiLang.ml.ml_string(6029, "Insert");
            btnCancel.Text = MultiLang.ml.ml_string(6030, "Cancel");
        }

        /// <summary>
        /// Shows the form with the page set by TabControlIndex; the sheet list is read again
        /// from the active workbook.
        /// </summary>
        public void ShowModeless(AddinModule connect)
        {
            this.connect = connect;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(connect.CultureName);
            bInsert = false;

            string strSheet = cbxSheet.Text;
            cbxSheet.Items.Clear();
            cbxSheet.Items.AddRange(connect.GetSheetsOnActive().ToArray());
            cbxSheet.SelectedIndex = cbxSheet.Items.IndexOf(strSheet) >= 0 ? cbxSheet.Items.IndexOf(strSheet) : (cbxSheet.Items.Count > 0 ? 0 : -1);
            FillDefaultList();

            ShowOnly();
        }

        /// <summary>
        /// Shows the form again as it was left (FrmCustomProc's Customize).
        /// </summary>
        public void ShowOnly()
        {
            TopMost = true;
            Show();
            BringToFront();
        }

        /// <summary>
        /// Sets the SelectBox page to list the workbook's sheets with the given
        /// Enum_Actions_Sheet_ForSelectBox action on the chosen ones.
        /// </summary>
        public void SetSheetSelectBox(int nActionIndex)
        {
            cbxListFrom.SelectedIndex = nListFromWorksheets;
            cbxSheetAction.SelectedIndex = nActionIndex;
        }

        /// <summary>
        /// Makes the SelectBox UserForm in the active workbook under a free name and returns
        /// that name; called by FrmCustomProc's Insert through AddinModule.
        /// </summary>
        public string CreateUserFormForSelectBox()
        {
            string strFormName = GetNewFormName();
            string strTitle = txtTitle.Text.Trim();
            string strPrompt = txtPrompt.Text.Trim();
            string strDefault = cbxDefault.Text.Trim();
            bool bMulti = chkMultiSelect1.Checked;

            switch (cbxListFrom.SelectedIndex)
            {
                case nListFromRange:
                    connect.CreateUserFormForSelectBoxFromRange(strFormName, strTitle, strPrompt, bMulti, cbxSheet.Text, txtRange.Text.Trim(), strDefault, GetExcludeList());
                    break;
                case nListFromCommaSeparatedList:
                    connect.CreateUserFormForSelectBoxFromCommaSeparatedList(strFormName, strTitle, strPrompt, bMulti, txtValues.Text, strDefault);
                    break;
                case nListFromWorksheets:
                    Enum_Actions_Sheet_ForSelectBox action = (Enum_Actions_Sheet_ForSelectBox)cbxSheetAction.SelectedIndex;
                    connect.CreateUserFormForSelectBoxFromWorksheets(strFormName, strTitle, strPrompt, bMulti, action, GetSheetActionCode(action), strDefault, GetExcludeList());
                    break;
                case nListFromNamedRanges:
                    connect.CreateUserFormForSelectBoxFromNamedRanges(strFormName, strTitle, strPrompt, bMulti, cbxNameAction.SelectedIndex, strDefault, GetExcludeList());
                    break;
            }

            _strFormName = strFormName;
            return strFormName;
        }

        /// <summary>
        /// Without access to the VBA project the companion program makes the UserForm: the
        /// builder's values go under RegPathName_RibtoAM_Cus, named after the parameters of
        /// AddinModule's CreateUserFormForSelectBoxFrom... methods.
        /// </summary>
        public void CreateRegValuesForSelectBox()
        {
            int nAction = 0;
            string strAction = "";
            if (cbxListFrom.SelectedIndex == nListFromWorksheets)
            {
                nAction = cbxSheetAction.SelectedIndex;
                strAction = GetSheetActionCode((Enum_Actions_Sheet_ForSelectBox)nAction);
            }
            else if (cbxListFrom.SelectedIndex == nListFromNamedRanges)
            {
                nAction = cbxNameAction.SelectedIndex;
            }

            string strPath = RegEdit.RegPathName_RibtoAM_Cus;
            RegEdit.SetValue2(strPath, "strInputType", GetInputType());
            RegEdit.SetValue2(strPath, "title", txtTitle.Text.Trim());
            RegEdit.SetValue2(strPath, "prompt", txtPrompt.Text.Trim());
            RegEdit.SetValue2(strPath, "bIsMultipleSelection", chkMultiSelect1.Checked.ToString());
            RegEdit.SetValue2(strPath, "strSheet", cbxListFrom.SelectedIndex == nListFromRange ? cbxSheet.Text : "");
            RegEdit.SetValue2(strPath, "strRange", cbxListFrom.SelectedIndex == nListFromRange ? txtRange.Text.Trim() : "");
            RegEdit.SetValue2(strPath, "strValues", cbxListFrom.SelectedIndex == nListFromCommaSeparatedList ? txtValues.Text : "");
            RegEdit.SetValue2(strPath, "strDefault", cbxDefault.Text.Trim());
            RegEdit.SetValue2(strPath, "lstExclude", string.Join(",", GetExcludeList()));
            RegEdit.SetValue2(strPath, "nAction", nAction.ToString());
            RegEdit.SetValue2(strPath, "strAction", strAction);
        }

        /// <summary>
        /// Word used in the default button and macro names ("ShowSelectBox_Range", ...).
        /// </summary>
        private string GetInputType()
        {
            switch (cbxListFrom.SelectedIndex)
            {
                case nListFromCommaSeparatedList:
                    return "List";
                case nListFromWorksheets:
                    return "Sheets";
                case nListFromNamedRanges:
                    return "NamedRanges";
                default:
                    return "Range";
            }
        }

        /// <summary>
        /// The values to leave out, split at commas; blanks are dropped.
        /// </summary>
        private List<string> GetExcludeList()
        {
            // A comma-separated list is typed by the user, who leaves values out by not typing them.
            if (cbxListFrom.SelectedIndex == nListFromCommaSeparatedList)
            {
                return new List<string>();
            }
            return txtExclude.Text.Split(',').Select(s => s.Trim()).Where(s => s != "").ToList();
        }

        /// <summary>
        /// First free name frmSelectBox1, frmSelectBox2, ... among the active project's
        /// components (VBA names ignore case).
        /// </summary>
        private string GetNewFormName()
        {
            List<string> lstNames = connect.GetComponentsOnActiveProject().Select(s => s.ToLower()).ToList();
            int n = 1;
            while (lstNames.Contains(("frmSelectBox" + n).ToLower()))
            {
                n++;
            }
            return "frmSelectBox" + n;
        }

        /// <summary>
        /// VBA for the action on one selected sheet, held in ws by the SelectBox_Code_Worksheets
        /// template. Lines after the first are indented for the template's loop; the save and
        /// e-mail actions call SaveSheet and Send_Email, which AddinModule appends.
        /// </summary>
        private string GetSheetActionCode(Enum_Actions_Sheet_ForSelectBox action)
        {
            int ns = 12;
            string strCode = "";
            switch (action)
            {
                case Enum_Actions_Sheet_ForSelectBox.DoNothing:
                    strCode = StringUtils.AddCode(strCode, MultiLang.ml.ml_string(1061, "'Insert code here"), ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Open:
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Delete:
                    strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = False", ns);
                    strCode = StringUtils.AddCode(strCode, "ws.Delete", ns);
                    strCode = StringUtils.AddCode(strCode, "Application.DisplayAlerts = True", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Protect:
                    strCode = StringUtils.AddCode(strCode, "ws.Protect", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Unprotect:
                    strCode = StringUtils.AddCode(strCode, "ws.Unprotect", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Unhide:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = xlSheetVisible", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Hide:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = xlSheetHidden", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.VeryHidden:
                    strCode = StringUtils.AddCode(strCode, "ws.Visible = xlSheetVeryHidden", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDF:
                    strCode = StringUtils.AddCode(strCode, @"Call SaveSheet(ws, ActiveWorkbook.Path, "".pdf"")", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDFandEmail:
                    strCode = StringUtils.AddCode(strCode, @"Call Send_Email(""ToRecipient@test.com"", ""CCRecipient@test.com"", ""BCCRecipient@test.com"", _", ns);
                    strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns);
                    strCode = StringUtils.AddCode(strCode, @"    SaveSheet(ws, ActiveWorkbook.Path, "".pdf""))", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsOwnXLSX:
                    strCode = StringUtils.AddCode(strCode, @"Call SaveSheet(ws, ActiveWorkbook.Path, "".xlsx"")", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveASOwnXLSXEmail:
                    strCode = StringUtils.AddCode(strCode, @"Call Send_Email(""ToRecipient@test.com"", ""CCRecipient@test.com"", ""BCCRecipient@test.com"", _", ns);
                    strCode = StringUtils.AddCode(strCode, "    \"Subject\", \"Body\", _", ns);
                    strCode = StringUtils.AddCode(strCode, @"    SaveSheet(ws, ActiveWorkbook.Path, "".xlsx""))", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.FreezePanes:
                    // Freezes the top row of the sheet.
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns);
                    strCode = StringUtils.AddCode(strCode, "With ActiveWindow", ns);
                    strCode = StringUtils.AddCode(strCode, "    If .FreezePanes Then .FreezePanes = False", ns);
                    strCode = StringUtils.AddCode(strCode, "    .SplitColumn = 0", ns);
                    strCode = StringUtils.AddCode(strCode, "    .SplitRow = 1", ns);
                    strCode = StringUtils.AddCode(strCode, "    .FreezePanes = True", ns);
                    strCode = StringUtils.AddCode(strCode, "End With", ns);
                    break;
                case Enum_Actions_Sheet_ForSelectBox.UnFreezePanes:
                    strCode = StringUtils.AddCode(strCode, "ws.Activate", ns);
                    strCode = StringUtils.AddCode(strCode, "ActiveWindow.FreezePanes = False", ns);
                    break;
            }
            // The template puts {1} at its own indent, so the first line comes without one.
            return strCode.Trim();
        }

        /// <summary>
        /// VBA that shows the file dialog: FileDialog(msoFileDialogFilePicker) for opening
        /// files, with filters and multi-selection, FileDialog(msoFileDialogSaveAs) for saving,
        /// with its button name. The chosen paths are shown in a message box.
        /// </summary>
        private string GetFileDialogCode()
        {
            bool bSaveAs = cbxDlgType.SelectedIndex == (int)Enum_FileDialogBox_Type.SaveAs;
            string strTitle = txtDlgTitle.Text.Trim();
            string strInitial = GetInitialFileName();
            string strCode = "";

            strCode = StringUtils.AddCode(strCode, "Dim fd As FileDialog", 4);
            strCode = StringUtils.AddCode(strCode, bSaveAs ? "Dim strFile As String" : "Dim vrtSelectedItem As Variant", 4);
            strCode = StringUtils.AddCode(strCode, bSaveAs ? "Set fd = Application.FileDialog(msoFileDialogSaveAs)" : "Set fd = Application.FileDialog(msoFileDialogFilePicker)", 4);
            strCode = StringUtils.AddCode(strCode, "With fd", 4);
            if (strTitle != "")
            {
                strCode = StringUtils.AddCode(strCode, ".Title = " + StringUtils.PutQuote(strTitle), 8);
            }
            if (bSaveAs)
            {
                if (txtButtonName.Text.Trim() != "")
                {
                    strCode = StringUtils.AddCode(strCode, ".ButtonName = " + StringUtils.PutQuote(txtButtonName.Text.Trim()), 8);
                }
            }
            else
            {
                strCode = StringUtils.AddCode(strCode, ".AllowMultiSelect = " + (chkMultiSelect2.Checked ? "True" : "False"), 8);
            }
            if (strInitial != "")
            {
                strCode = StringUtils.AddCode(strCode, ".InitialFileName = " + StringUtils.PutQuote(strInitial), 8);
            }
            if (!bSaveAs && lstFilters.Items.Count > 0)
            {
                strCode = StringUtils.AddCode(strCode, ".Filters.Clear", 8);
                foreach (object item in lstFilters.Items)
                {
                    string strName, strExt;
                    SplitFilter(item.ToString(), out strName, out strExt);
                    strCode = StringUtils.AddCode(strCode, ".Filters.Add " + StringUtils.PutQuote(strName) + ", " + StringUtils.PutQuote(strExt), 8);
                }
            }
            strCode = StringUtils.AddCode(strCode, "If .Show = -1 Then", 8);
            if (bSaveAs)
            {
                strCode = StringUtils.AddCode(strCode, "strFile = .SelectedItems(1)", 12);
                strCode = StringUtils.AddCode(strCode, "MsgBox strFile", 12);
            }
            else
            {
                strCode = StringUtils.AddCode(strCode, "For Each vrtSelectedItem In .SelectedItems", 12);
                strCode = StringUtils.AddCode(strCode, "MsgBox vrtSelectedItem", 16);
                strCode = StringUtils.AddCode(strCode, "Next vrtSelectedItem", 12);
            }
            strCode = StringUtils.AddCode(strCode, "End If", 8);
            strCode = StringUtils.AddCode(strCode, "End With", 4);
            strCode = StringUtils.AddCode(strCode, "Set fd = Nothing", 4, 0);
            return strCode;
        }

        /// <summary>
        /// Starting folder and file name joined as FileDialog's InitialFileName wants them: a
        /// folder ends with a backslash.
        /// </summary>
        private string GetInitialFileName()
        {
            string strFolder = txtFolder.Text.Trim();
            string strFile = txtFileName.Text.Trim();
            if (strFolder != "" && !strFolder.EndsWith("\\"))
            {
                strFolder = strFolder + "\\";
            }
            return strFolder + strFile;
        }

        /// <summary>
        /// A filter item reads "Description (*.ext1;*.ext2)".
        /// </summary>
        private static void SplitFilter(string strItem, out string strName, out string strExt)
        {
            int nPos = strItem.LastIndexOf(" (");
            strName = strItem.Substring(0, nPos);
            strExt = strItem.Substring(nPos + 2, strItem.Length - nPos - 3);
        }

        /// <summary>
        /// The Default list offers the sheets or the named ranges of the active workbook when
        /// the list comes from them; the typed text is kept.
        /// </summary>
        private void FillDefaultList()
        {
            string strDefault = cbxDefault.Text;
            cbxDefault.Items.Clear();
            if (connect != null && cbxListFrom.SelectedIndex == nListFromWorksheets)
            {
                cbxDefault.Items.AddRange(connect.GetSheetsOnActive().ToArray());
            }
            else if (connect != null && cbxListFrom.SelectedIndex == nListFromNamedRanges)
            {
                cbxDefault.Items.AddRange(connect.GetNamedRanges().ToArray());
            }
            cbxDefault.Text = strDefault;
        }

        private void UpdatePreview()
        {
            Enum_FileDialogBox_Type type = cbxDlgType.SelectedIndex == (int)Enum_FileDialogBox_Type.SaveAs ? Enum_FileDialogBox_Type.SaveAs : Enum_FileDialogBox_Type.OpenFiles;
            fileDialogBoxPreview1.SetDialogBoxType(type);
            fileDialogBoxPreview1.SetTitle(txtDlgTitle.Text.Trim());
            fileDialogBoxPreview1.SetButtonName(txtButtonName.Text.Trim());
            fileDialogBoxPreview1.SetFolderName(txtFolder.Text.Trim().TrimEnd('\\'));
            fileDialogBoxPreview1.SetFileName(txtFileName.Text.Trim());
            fileDialogBoxPreview1.SetFilters(lstFilters);
        }

        /// <summary>
        /// Shows the controls of the chosen source; values to leave out do not apply to a
        /// typed list. A default or values left out of another list are cleared.
        /// </summary>
        private void CbxListFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            int n = cbxListFrom.SelectedIndex;
            pnlRange.Visible = n == nListFromRange;
            pnlList.Visible = n == nListFromCommaSeparatedList;
            pnlSheetAction.Visible = n == nListFromWorksheets;
            pnlNameAction.Visible = n == nListFromNamedRanges;
            txtExclude.Enabled = n != nListFromCommaSeparatedList;
            txtExclude.Text = "";
            cbxDefault.Text = "";
            FillDefaultList();
        }

        /// <summary>
        /// Multi-selection, filters and the button name apply to one dialog type each, as in
        /// the preview.
        /// </summary>
        private void CbxDlgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bSaveAs = cbxDlgType.SelectedIndex == (int)Enum_FileDialogBox_Type.SaveAs;
            chkMultiSelect2.Enabled = !bSaveAs;
            gbxFilters.Enabled = !bSaveAs;
            txtButtonName.Enabled = bSaveAs;
            UpdatePreview();
        }

        private void Preview_TextChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        /// <summary>
        /// The form is hidden while the user picks the range on the chosen sheet, which
        /// SelectRange activates.
        /// </summary>
        private void BtnRange_Click(object sender, EventArgs e)
        {
            Visible = false;
            Excel.Range rng = connect.SelectRange(null, cbxSheet.Text);
            if (rng != null)
            {
                txtRange.Text = rng.get_AddressLocal(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing).Replace("$", "");
                System.Runtime.InteropServices.Marshal.ReleaseComObject(rng);
            }
            Visible = true;
        }

        private void BtnFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = txtFolder.Text.Trim();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Adds "Description (*.ext)" from the two boxes; extensions without "*." get it.
        /// </summary>
        private void BtnAddFilter_Click(object sender, EventArgs e)
        {
            string strName = txtFilterName.Text.Trim();
            List<string> lstExt = txtFilterExt.Text.Split(new[] { ',', ';' }).Select(s => s.Trim()).Where(s => s != "")
                .Select(s => s.StartsWith("*") ? s : (s.StartsWith(".") ? "*" + s : "*." + s)).ToList();
            if (strName == "" || lstExt.Count == 0)
            {
                MessageBox.Show(MultiLang.ml.ml_string(6031, "Enter a description and at least one extension."), MultiLang.ml.ml_string(24, "Error"));
                return;
            }
            lstFilters.Items.Add(strName + " (" + string.Join(";", lstExt) + ")");
            txtFilterName.Text = "";
            txtFilterExt.Text = "";
            UpdatePreview();
        }

        private void BtnRemoveFilter_Click(object sender, EventArgs e)
        {
            if (lstFilters.SelectedIndex >= 0)
            {
                lstFilters.Items.RemoveAt(lstFilters.SelectedIndex);
                UpdatePreview();
            }
        }

        /// <summary>
        /// Hands the page's result to FrmCustomProc through AddinModule: the SelectBox makes its
        /// UserForm when FrmCustomProc inserts, the file dialog goes as code.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            if (TabControlIndex == 2)
            {
                if (cbxListFrom.SelectedIndex == nListFromRange && (cbxSheet.Text == "" || txtRange.Text.Trim() == ""))
                {
                    MessageBox.Show(MultiLang.ml.ml_string(6032, "Enter the sheet and the range of the list."), MultiLang.ml.ml_string(24, "Error"));
                    return;
                }
                if (cbxListFrom.SelectedIndex == nListFromCommaSeparatedList && txtValues.Text.Trim() == "")
                {
                    MessageBox.Show(MultiLang.ml.ml_string(6033, "Enter the values of the list."), MultiLang.ml.ml_string(24, "Error"));
                    return;
                }
                bInsert = true;
                Visible = false;
                connect.ShowCustomProcForSelectBoxBuilder(connect, GetInputType());
            }
            else
            {
                bInsert = true;
                Visible = false;
                connect.ShowCustomProcForFileDialogBoxBuilder(connect, GeneratedCode);
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            bInsert = false;
            Visible = false;
        }

        /// <summary>
        /// Closing only hides the form, so its choices stay for the next show.
        /// </summary>
        private void FrmMsgBoxBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                bInsert = false;
                Visible = false;
            }
        }
    }
}
