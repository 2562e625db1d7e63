/*
 * Turns the user's choices (a folder, a file-name test and one action per file) into VBA source
 * text, which GetBody assembles into a Dir loop and GenerateCode copies into txtCode after each
 * option change. The form is left in one of two ways. Insert validates everything, including the
 * macro name, then sets bInsert and calls connect.DlgFileDone. More Options skips the name check
 * and hands only the body and the name to the custom-procedure dialog. Because the user's close
 * only hides the form, its selections and connect survive between showings, and Init resets only
 * bInsert and the folder.
 */
using System;
using System.Windows.Forms;
using rbnAutoMacro.Utils;
using xlAutoMacroCodeBuilder;

namespace rbnAutoMacro.Forms
{
    /// <summary>
    /// The File Processor: builds a macro that walks the files of a folder with a Dir loop and
    /// does one FileAction with each file that meets the FileCriteria. It ends either on a new
    /// button (AddinModule.DlgFileDone) or in FrmCustomProc (More Options), whose Customize shows
    /// this form again; so the form is hidden, never closed.
    /// </summary>
    public partial class FrmFile : Form
    {
        /// <summary>
        /// The add-in module used for the duplicate-name check and to hand the result back;
        /// ShowModeless replaces it on each showing.
        /// </summary>
        private AddinModule connect;

        public FrmFile(AddinModule connect)
        {
            this.connect = connect;
            InitializeComponent();
            SetTexts();
            // SetTexts must run before these two lines, since it fills the combo boxes; setting
            // SelectedIndex on an empty ComboBox throws ArgumentOutOfRangeException.
            cbxCriteria.SelectedIndex = (int)FileCriteria.ExcelFiles;
            cbxAction.SelectedIndex = (int)FileAction.ListFiles;
        }

        #region Properties

        /// <summary>
        /// True once the user chose Insert; DlgFileDone only inserts then.
        /// </summary>
        public bool bInsert { get; private set; }

        /// <summary>
        /// The whole macro, Sub to End Sub, named MacroName.
        /// </summary>
        public string GeneratedCode
        {
            // Lines end in CRLF. MacroName is used as typed (trimmed only), so a name such as
            // "ListFiles" gives "Sub ListFiles()" followed by the body and "End Sub".
            get { return "Sub " + MacroName + "()\r\n" + GetBody() + "\r\nEnd Sub\r\n"; }
        }

        public bool IgnoreCase
        {
            get { return chkIgnoreCase.Checked; }
        }

        public string MacroName
        {
            get { return txtMacroName.Text.Trim(); }
        }

        private FileAction Action
        {
            // Math.Max turns the -1 of an empty selection into 0, so the first action is used
            // rather than an undefined enum value.
            get { return (FileAction)Math.Max(0, cbxAction.SelectedIndex); }
        }

        private FileCriteria Criteria
        {
            get { return (FileCriteria)Math.Max(0, cbxCriteria.SelectedIndex); }
        }

        #endregion Properties

        /// <summary>
        /// Starts in the workbook's folder ("" when the workbook is not saved).
        /// </summary>
        public void Init(string wbPath)
        {
            bInsert = false;
            // The target folder, criteria, action and macro name are not reset here; they keep
            // whatever the last use left.
            txtFolder.Text = wbPath;
        }

        public void ShowModeless(AddinModule connect)
        {
            // Show does nothing to a form that is already visible, so BringToFront is what raises
            // it when it is open behind the workbook.
            this.connect = connect;
            Show();
            BringToFront();
        }

        private void SetTexts()
        {
            // Each caption is looked up in MultiLang by number, with the English text passed as
            // the second argument.
            Text = MultiLang.ml.ml_string(6300, "File Processor");
            lblFolder.Text = MultiLang.ml.ml_string(6301, "Folder");
            lblCriteria.Text = MultiLang.ml.ml_string(6302, "Files");
            lblAction.Text = MultiLang.ml.ml_string(6303, "Action");
            lblDestFolder.Text = MultiLang.ml.ml_string(6304, "To Folder");
            chkIgnoreCase.Text = MultiLang.ml.ml_string(6305, "Ignore Case");
            lblMacroName.Text = MultiLang.ml.ml_string(6306, "Macro Name");
            lblCode.Text = MultiLang.ml.ml_string(6307, "Generated Code");
            btnInsert.Text = MultiLang.ml.ml_string(6308, "Insert on a Button");
            btnOptions.Text = MultiLang.ml.ml_string(6309, "More Options...");
            btnCancel.Text = MultiLang.ml.ml_string(6310, "Cancel");

            // Items follow the enum order, so SelectedIndex casts straight back.
            cbxCriteria.Items.Add(MultiLang.ml.ml_string(6311, "All Files"));
            cbxCriteria.Items.Add(MultiLang.ml.ml_string(6312, "Excel Files"));
            cbxCriteria.Items.Add(MultiLang.ml.ml_string(6313, "Excel and CSV Files"));
            cbxCriteria.Items.Add(MultiLang.ml.ml_string(6314, "CSV Files"));

            // The order must match FileAction exactly, because Action casts SelectedIndex.
            // Inserting an item in the middle would shift every later action onto the wrong code.
            cbxAction.Items.Add(MultiLang.ml.ml_string(6315, "List Files"));
            cbxAction.Items.Add(MultiLang.ml.ml_string(6316, "Delete Files"));
            cbxAction.Items.Add(MultiLang.ml.ml_string(6317, "Move Files"));
            cbxAction.Items.Add(MultiLang.ml.ml_string(6318, "Copy Files"));
            cbxAction.Items.Add(MultiLang.ml.ml_string(6319, "Open Files"));
            cbxAction.Items.Add(MultiLang.ml.ml_string(6320, "Merge Files"));
            cbxAction.Items.Add(MultiLang.ml.ml_string(6321, "Merge Files (Matching Headers)"));
        }

        #region Code

        /// <summary>
        /// The test a file name must pass, "" for all files. With Ignore Case the name is lowered
        /// (the patterns are lower case), so it holds whatever the module's Option Compare is.
        /// </summary>
        private string GetCriteriaTest()
        {
            // Example: with Ignore Case and Excel Files the test is LCase(strFile) Like "*.xls*",
            // which matches "Book1.XLSX". Without it, Like under the default Option Compare Binary
            // would reject that name.
            string strName = chkIgnoreCase.Checked ? "LCase(strFile)" : "strFile";
            switch (Criteria)
            {
                case FileCriteria.ExcelFiles:
                    return strName + " Like \"*.xls*\"";
                case FileCriteria.ExcelAndCsvFiles:
                    // The parentheses matter because GetBody may append " And strFile <>
                    // ThisWorkbook.Name". VBA binds And tighter than Or, so without them the
                    // workbook exclusion would guard only the csv half.
                    return "(" + strName + " Like \"*.xls*\" Or " + strName + " Like \"*.csv\")";
                case FileCriteria.CsvFiles:
                    return strName + " Like \"*.csv\"";
                // All Files yields "", which lets GetBody drop the If wrapper when no other test
                // is added.
                default:
                    return "";
            }
        }

        /// <summary>
        /// The macro body, indented 4: declarations, the folder (and target folder or sheet), then
        /// the Dir loop. Every action but listing skips the macro's own workbook. Listing and
        /// merging write to a new sheet at the end of ThisWorkbook; merging takes the first sheet
        /// of each file, whole or (matching headers) column by column under the header of the same
        /// name, adding headers not there yet.
        /// </summary>
        private string GetBody()
        {
            FileAction eAction = Action;
            // bMerge and bDest decide which Dim lines and setup steps are emitted; every variable
            // a loop body uses must be declared in the block above it.
            bool bMerge = eAction == FileAction.MergeFiles || eAction == FileAction.MergeFiles_MatchHeaders;
            bool bDest = eAction == FileAction.MoveFiles || eAction == FileAction.CopyFiles;
            string strCode = "";

            strCode = StringUtils.AddCode(strCode, "Dim strFolder As String", 4);
            strCode = StringUtils.AddCode(strCode, "Dim strFile As String", 4);
            if (bDest)
            {
                strCode = StringUtils.AddCode(strCode, "Dim strDestFolder As String", 4);
            }
            if (eAction == FileAction.ListFiles)
            {
                strCode = StringUtils.AddCode(strCode, "Dim wsList As Worksheet", 4);
                strCode = StringUtils.AddCode(strCode, "Dim nRow As Long", 4);
            }
            if (bMerge)
            {
                strCode = StringUtils.AddCode(strCode, "Dim wbSource As Workbook", 4);
                strCode = StringUtils.AddCode(strCode, "Dim rngSource As Range", 4);
                strCode = StringUtils.AddCode(strCode, "Dim wsTarget As Worksheet", 4);
                // nRow is also declared in the list branch, but the actions exclude each other, so
                // the macro never gets a duplicate Dim.
                strCode = StringUtils.AddCode(strCode, "Dim nRow As Long", 4);
            }
            if (eAction == FileAction.MergeFiles_MatchHeaders)
            {
                strCode = StringUtils.AddCode(strCode, "Dim nCol As Long", 4);
                strCode = StringUtils.AddCode(strCode, "Dim nHeader As Long", 4);
                strCode = StringUtils.AddCode(strCode, "Dim nTargetCol As Long", 4);
                // nLastCol is never assigned before the loop, so it starts at VBA's default of 0
                // and grows by one for each new header written to row 1.
                strCode = StringUtils.AddCode(strCode, "Dim nLastCol As Long", 4);
            }
            strCode = StringUtils.AddCode(strCode, "", 0);

            strCode = StringUtils.AddCode(strCode, "strFolder = " + StringUtils.PutQuote(txtFolder.Text.Trim()), 4);
            // The trailing separator lets Dir(strFolder & "*") and strFolder & strFile join
            // correctly; for example, "C:\Data" becomes "C:\Data\".
            strCode = StringUtils.AddCode(strCode, "If Right(strFolder, 1) <> Application.PathSeparator Then strFolder = strFolder & Application.PathSeparator", 4);
            if (bDest)
            {
                strCode = StringUtils.AddCode(strCode, "strDestFolder = " + StringUtils.PutQuote(txtDestFolder.Text.Trim()), 4);
                strCode = StringUtils.AddCode(strCode, "If Right(strDestFolder, 1) <> Application.PathSeparator Then strDestFolder = strDestFolder & Application.PathSeparator", 4);
                // Dir with vbDirectory returns "" for a missing folder, so the target is created
                // before the first Name or FileCopy needs it.
                strCode = StringUtils.AddCode(strCode, "If Dir(strDestFolder, vbDirectory) = \"\" Then MkDir strDestFolder", 4);
            }
            if (eAction == FileAction.ListFiles)
            {
                strCode = StringUtils.AddCode(strCode, "Set wsList = ThisWorkbook.Worksheets.Add(After:=ThisWorkbook.Sheets(ThisWorkbook.Sheets.Count))", 4);
                strCode = StringUtils.AddCode(strCode, "wsList.Range(\"A1\").Value = \"File Name\"", 4);
                strCode = StringUtils.AddCode(strCode, "nRow = 2", 4);
            }
            if (bMerge)
            {
                strCode = StringUtils.AddCode(strCode, "Set wsTarget = ThisWorkbook.Worksheets.Add(After:=ThisWorkbook.Sheets(ThisWorkbook.Sheets.Count))", 4);
                // A plain merge starts at row 1 because each file's header row is copied along
                // with its data. Matching headers keeps row 1 for the headers the loop writes and
                // pastes data from row 2.
                strCode = StringUtils.AddCode(strCode, eAction == FileAction.MergeFiles ? "nRow = 1" : "nRow = 2", 4);
            }
            strCode = StringUtils.AddCode(strCode, "", 0);

            string strTest = GetCriteriaTest();
            if (eAction != FileAction.ListFiles)
            {
                // For example, deleting Excel files gives strFile Like "*.xls*" And strFile <>
                // ThisWorkbook.Name, so the macro's own workbook is never killed, moved or
                // reopened. Only listing keeps it in the results.
                strTest = (strTest == "" ? "" : strTest + " And ") + "strFile <> ThisWorkbook.Name";
            }
            // The action lines sit at 12 spaces inside the If and at 8 directly inside the Do
            // loop. Only All Files combined with List Files leaves strTest empty, because every
            // other action adds the ThisWorkbook test.
            int nIndent = strTest == "" ? 8 : 12;

            // Dir returns bare file names without the folder, which is why every action prefixes
            // strFolder; "" ends the loop.
            strCode = StringUtils.AddCode(strCode, "strFile = Dir(strFolder & \"*\")", 4);
            strCode = StringUtils.AddCode(strCode, "Do While strFile <> \"\"", 4);
            if (strTest != "")
            {
                strCode = StringUtils.AddCode(strCode, "If " + strTest + " Then", 8);
            }
            switch (eAction)
            {
                case FileAction.ListFiles:
                    strCode = StringUtils.AddCode(strCode, "wsList.Cells(nRow, 1).Value = strFile", nIndent);
                    strCode = StringUtils.AddCode(strCode, "nRow = nRow + 1", nIndent);
                    break;
                case FileAction.DeleteFiles:
                    // Kill removes the file outright; it does not send it to the Recycle Bin.
                    strCode = StringUtils.AddCode(strCode, "Kill strFolder & strFile", nIndent);
                    break;
                case FileAction.MoveFiles:
                    // VBA's Name raises an error if strDestFolder already holds a file of that
                    // name.
                    strCode = StringUtils.AddCode(strCode, "Name strFolder & strFile As strDestFolder & strFile", nIndent);
                    break;
                case FileAction.CopyFiles:
                    strCode = StringUtils.AddCode(strCode, "FileCopy strFolder & strFile, strDestFolder & strFile", nIndent);
                    break;
                case FileAction.OpenFiles:
                    // Each opened workbook is left open; nothing in the loop closes it.
                    strCode = StringUtils.AddCode(strCode, "Workbooks.Open strFolder & strFile", nIndent);
                    break;
                case FileAction.MergeFiles:
                    strCode = StringUtils.AddCode(strCode, "Set wbSource = Workbooks.Open(strFolder & strFile, ReadOnly:=True)", nIndent);
                    strCode = StringUtils.AddCode(strCode, "Set rngSource = wbSource.Worksheets(1).UsedRange", nIndent);
                    // The whole used range, header row included, is copied, so with a plain merge
                    // each file's header reappears in the stack. For example, a file of 10 used
                    // rows fills rows 1 to 10 and leaves nRow at 11.
                    strCode = StringUtils.AddCode(strCode, "rngSource.Copy wsTarget.Cells(nRow, 1)", nIndent);
                    strCode = StringUtils.AddCode(strCode, "nRow = nRow + rngSource.Rows.Count", nIndent);
                    strCode = StringUtils.AddCode(strCode, "wbSource.Close SaveChanges:=False", nIndent);
                    break;
                case FileAction.MergeFiles_MatchHeaders:
                    // The header test follows the Ignore Case box, so "Name" and "NAME" count as
                    // the same column only when it is checked.
                    string strSame = chkIgnoreCase.Checked
                        ? "LCase(wsTarget.Cells(1, nHeader).Value) = LCase(rngSource.Cells(1, nCol).Value)"
                        : "wsTarget.Cells(1, nHeader).Value = rngSource.Cells(1, nCol).Value";
                    strCode = StringUtils.AddCode(strCode, "Set wbSource = Workbooks.Open(strFolder & strFile, ReadOnly:=True)", nIndent);
                    strCode = StringUtils.AddCode(strCode, "Set rngSource = wbSource.Worksheets(1).UsedRange", nIndent);
                    // Each source column is matched by a linear search over target headers 1 to
                    // nLastCol, and the first match wins.
                    strCode = StringUtils.AddCode(strCode, "For nCol = 1 To rngSource.Columns.Count", nIndent);
                    strCode = StringUtils.AddCode(strCode, "nTargetCol = 0", nIndent + 4);
                    strCode = StringUtils.AddCode(strCode, "For nHeader = 1 To nLastCol", nIndent + 4);
                    strCode = StringUtils.AddCode(strCode, "If " + strSame + " Then", nIndent + 8);
                    strCode = StringUtils.AddCode(strCode, "nTargetCol = nHeader", nIndent + 12);
                    strCode = StringUtils.AddCode(strCode, "Exit For", nIndent + 12);
                    strCode = StringUtils.AddCode(strCode, "End If", nIndent + 8);
                    strCode = StringUtils.AddCode(strCode, "Next nHeader", nIndent + 4);
                    // No match means a new target column. For example, with target headers Name
                    // and Age (nLastCol = 2), a source header City becomes C1 and nLastCol becomes
                    // 3.
                    strCode = StringUtils.AddCode(strCode, "If nTargetCol = 0 Then", nIndent + 4);
                    strCode = StringUtils.AddCode(strCode, "nLastCol = nLastCol + 1", nIndent + 8);
                    strCode = StringUtils.AddCode(strCode, "nTargetCol = nLastCol", nIndent + 8);
                    strCode = StringUtils.AddCode(strCode, "wsTarget.Cells(1, nTargetCol).Value = rngSource.Cells(1, nCol).Value", nIndent + 8);
                    strCode = StringUtils.AddCode(strCode, "End If", nIndent + 4);
                    // A sheet holding only a header row adds no data; the guard avoids a Resize to
                    // zero rows, which fails.
                    strCode = StringUtils.AddCode(strCode, "If rngSource.Rows.Count > 1 Then", nIndent + 4);
                    strCode = StringUtils.AddCode(strCode, "rngSource.Cells(2, nCol).Resize(rngSource.Rows.Count - 1, 1).Copy wsTarget.Cells(nRow, nTargetCol)", nIndent + 8);
                    strCode = StringUtils.AddCode(strCode, "End If", nIndent + 4);
                    strCode = StringUtils.AddCode(strCode, "Next nCol", nIndent);
                    // The row pointer advances by data rows only, because the header is not
                    // pasted; a 5-row used range adds 4.
                    strCode = StringUtils.AddCode(strCode, "nRow = nRow + rngSource.Rows.Count - 1", nIndent);
                    strCode = StringUtils.AddCode(strCode, "wbSource.Close SaveChanges:=False", nIndent);
                    break;
            }
            if (strTest != "")
            {
                strCode = StringUtils.AddCode(strCode, "End If", 8);
            }
            // Dir() is called after the End If, so files that fail the test still advance the
            // search. Inside the If, a failing file would loop forever.
            strCode = StringUtils.AddCode(strCode, "strFile = Dir()", 8);
            strCode = StringUtils.AddCode(strCode, "Loop", 4, 0);
            return strCode;
        }

        private void GenerateCode()
        {
            // The whole text is rebuilt on every change, so txtCode always reflects the current
            // options and any hand edits there are lost.
            txtCode.Text = GeneratedCode;
        }

        #endregion Code

        #region Events

        /// <summary>
        /// The macro name follows the action while it is still an action's default name.
        /// </summary>
        private void CbxAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enum.IsDefined with a string is case-sensitive. A name equal to a member name such
            // as "DeleteFiles" is treated as a default and replaced, while any other typed name
            // survives changes of action.
            if (MacroName == "" || Enum.IsDefined(typeof(FileAction), MacroName))
            {
                txtMacroName.Text = Action.ToString();
            }
            bool bDest = Action == FileAction.MoveFiles || Action == FileAction.CopyFiles;
            // CheckInput relies on txtDestFolder.Enabled to decide whether a target folder is
            // required, so this line must stay in step with bDest in GetBody.
            lblDestFolder.Enabled = txtDestFolder.Enabled = btnDestFolder.Enabled = bDest;
            GenerateCode();
        }

        private void Option_Changed(object sender, EventArgs e)
        {
            GenerateCode();
        }

        private void BtnFolder_Click(object sender, EventArgs e)
        {
            BrowseFolder(txtFolder);
        }

        private void BtnDestFolder_Click(object sender, EventArgs e)
        {
            BrowseFolder(txtDestFolder);
        }

        private void BrowseFolder(TextBox txtPath)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // The browser opens at the box's own path, or failing that at the source folder.
                dlg.SelectedPath = txtPath.Text.Trim() != "" ? txtPath.Text.Trim() : txtFolder.Text.Trim();
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtPath.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The folder, and for moving or copying the target folder, must be given. A macro
        /// inserted here on a button also needs a valid name not used yet (FrmCustomProc finds a
        /// free name itself).
        /// </summary>
        private bool CheckInput(bool bCheckName)
        {
            string strError = "";
            // The checks run in order and only the first failure is reported.
            if (txtFolder.Text.Trim() == "")
            {
                strError = MultiLang.ml.ml_string(6322, "Please enter the folder.");
            }
            else if (txtDestFolder.Enabled && txtDestFolder.Text.Trim() == "")
            {
                strError = MultiLang.ml.ml_string(6323, "Please enter the folder to move or copy the files to.");
            }
            else if (bCheckName && !StringUtils.IsValidName(MacroName))
            {
                strError = MultiLang.ml.ml_string(6324, "'Macro Name' must start with a letter and hold only letters, digits and underscores.");
            }
            else if (bCheckName && connect.GetListProcedures().Exists(p => string.Equals(p, MacroName, StringComparison.OrdinalIgnoreCase)))
            {
                strError = MultiLang.ml.ml_string(6325, "A macro of that name exists already. Please enter another name.");
            }

            if (strError != "")
            {
                MessageBox.Show(strError, MultiLang.ml.ml_string(24, "Error"));
                return false;
            }
            return true;
        }

        private void BtnInsert_Click(object sender, EventArgs e)
        {
            if (!CheckInput(true))
            {
                return;
            }
            // bInsert is set before DlgFileDone runs, since that call only inserts when the flag
            // is true.
            bInsert = true;
            Visible = false;
            connect.DlgFileDone();
        }

        /// <summary>
        /// FrmCustomProc wraps the body in its own Sub and offers the other ways to insert it.
        /// </summary>
        private void BtnOptions_Click(object sender, EventArgs e)
        {
            if (!CheckInput(false))
            {
                return;
            }
            bInsert = false;
            Visible = false;
            // The body is passed rather than GeneratedCode, and MacroName is passed without the
            // name checks.
            connect.ShowCustomProcForFileProcessingWizard(connect, GetBody(), MacroName);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel only hides the form; bInsert keeps its value until the next Init.
            Visible = false;
        }

        /// <summary>
        /// The user's close only hides the form, which AddinModule shows again.
        /// </summary>
        private void FrmFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only a close by the user is cancelled; other close reasons, such as the owner or
                // Windows closing, still close and dispose of the form.
                e.Cancel = true;
                Visible = false;
            }
        }

        #endregion Events
    }
}
