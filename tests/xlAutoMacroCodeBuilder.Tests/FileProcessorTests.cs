/*
 * Drives the File Processor form through its private controls and click handlers, found by
 * reflection, then checks the VBA it generates or writes into the workbook's modAutoMacro module.
 * Open clicks the ribbon button, sets criteria, action and Ignore Case on the add-in's dlgFile,
 * and returns that form, so one form object is reused from test to test. Insertion goes either
 * straight through BtnInsert_Click, which puts a button on the active sheet, or through
 * BtnOptions_Click and the FrmCustomProc dialog. The Option Compare Text tests steer the yes/no
 * question through TestHost.Answer and reset it to OK afterwards.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using rbnAutoMacro.Forms;
using rbnAutoMacro.Utils;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace xlAutoMacroCodeBuilder.Tests
{
    /// <summary>
    /// The File Processor (FrmFile), opened from its ribbon button and inserted on a button
    /// (AddinModule.DlgFileDone) or through FrmCustomProc into the Excel stand-in's workbook.
    /// </summary>
    public class FileProcessorTests
    {
        /// <summary>
        /// Searches only the object's runtime type, public or not, and does not walk base types for
        /// private fields as LoopTests.Field does. A missing name returns null from GetField, so
        /// GetValue then throws a NullReferenceException.
        /// </summary>
        private static object Get(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Throws InvalidCastException if the field holds a different control type.
        /// </summary>
        private static T Ctl<T>(Form frm, string name) where T : Control
        {
            return (T)Get(frm, name);
        }

        private static void Call(object o, string method)
        {
            // The handler gets the form itself as sender and EventArgs.Empty; only non-public
            // instance methods are found.
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        private static FrmFile Open(FileCriteria eCriteria, FileAction eAction, bool bIgnoreCase)
        {
            TestHost.Click("button_file_processing");
            FrmFile frm = TestHost.Addin.dlgFile;
            Assert.True(frm.Visible);
            // The combo index is the enum's numeric value, so the combo items must be listed in
            // FileCriteria order.
            Ctl<ComboBox>(frm, "cbxCriteria").SelectedIndex = (int)eCriteria;
            // With no name, the macro name follows the action.
            Ctl<TextBox>(frm, "txtMacroName").Text = "";
            // Clearing the selection first makes the next assignment a real change even when the
            // reused form already shows this action, so its change handler runs again and refills
            // the name.
            Ctl<ComboBox>(frm, "cbxAction").SelectedIndex = -1;
            Ctl<ComboBox>(frm, "cbxAction").SelectedIndex = (int)eAction;
            Ctl<CheckBox>(frm, "chkIgnoreCase").Checked = bIgnoreCase;
            return frm;
        }

        private static string[] Lines(string strCode)
        {
            // Splits on CRLF only and trims each piece, so assertions can compare whole statements
            // regardless of indentation.
            return strCode.Split(new[] { "\r\n" }, StringSplitOptions.None).Select(s => s.Trim()).ToArray();
        }

        [Fact]
        public void ListExcelFiles_OnButton()
        {
            Excel.Workbook wb = TestHost.NewWorkbook();
            FrmFile frm = Open(FileCriteria.ExcelFiles, FileAction.ListFiles, true);
            // The folder box starts out with the path of the active workbook.
            Assert.Equal(wb.Path, Ctl<TextBox>(frm, "txtFolder").Text);
            Ctl<TextBox>(frm, "txtMacroName").Text = "ListExcelFiles";
            // With the form's own insert, the form hides and the macro goes onto a new button on
            // the active sheet.
            Call(frm, "BtnInsert_Click");
            Assert.False(frm.Visible);

            string strMacros = TestHost.Code(wb, "modAutoMacro");
            // Ignore Case puts Option Compare Text on the module's first line.
            Assert.Equal("Option Compare Text", Lines(strMacros)[0]);
            Assert.Contains("Sub ListExcelFiles()", strMacros);
            Assert.Contains("strFolder = " + StringUtils.PutQuote(wb.Path), strMacros);
            Assert.Contains("strFile = Dir(strFolder & \"*\")", strMacros);
            // With Ignore Case the name is also lowered before the Like test.
            Assert.Contains("If LCase(strFile) Like \"*.xls*\" Then", strMacros);
            Assert.Contains("wsList.Cells(nRow, 1).Value = strFile", strMacros);
            Excel.Shape btn = ((Excel.Worksheet)wb.ActiveSheet).Shapes.Cast<Excel.Shape>().Single();
            Assert.Equal("ListExcelFiles", btn.TextFrame.Characters().Text);
            // The button's OnAction is the workbook name, "!", and the macro name.
            Assert.Equal(wb.Name + "!ListExcelFiles", btn.OnAction);
        }

        [Fact]
        public void MergeMatchingHeaders_ThroughCustomProc_AndCustomizeBringsTheFormBack()
        {
            Excel.Workbook wb = TestHost.NewWorkbook();
            FrmFile frm = Open(FileCriteria.ExcelAndCsvFiles, FileAction.MergeFiles_MatchHeaders, false);
            // Because the name box was cleared, the macro name is taken from the action, here
            // "MergeFiles_MatchHeaders".
            Assert.Equal("MergeFiles_MatchHeaders", frm.MacroName);
            // Options passes the code on to FrmCustomProc: the File Processor hides, and bInsert
            // stays false because it did not insert anything itself.
            Call(frm, "BtnOptions_Click");
            Assert.False(frm.Visible);
            Assert.False(frm.bInsert);

            Form cp = (Form)Get(TestHost.Addin, "dlgCustomProc");
            Assert.True(cp.Visible);
            Ctl<RadioButton>(cp, "optButton").Checked = true;
            Ctl<TextBox>(cp, "txtButtonText").Text = "Merge reports";
            // Whatever name FrmCustomProc shows is used, so the test reads it back and does not
            // assume it.
            string strMacro = Ctl<TextBox>(cp, "txtMacroName").Text;
            Call(cp, "BtnInsert_Click");

            string strMacros = TestHost.Code(wb, "modAutoMacro");
            // Ignore Case was left off here, so the option line must not be written.
            Assert.DoesNotContain("Option Compare Text", strMacros);
            Assert.Contains("Sub " + strMacro + "()", strMacros);
            Assert.Contains("Application.DisplayAlerts = False", strMacros);
            // Columns are matched by comparing row 1 of the target with row 1 of the source.
            Assert.Contains("If wsTarget.Cells(1, nHeader).Value = rngSource.Cells(1, nCol).Value Then", strMacros);
            Excel.Shape btn = ((Excel.Worksheet)wb.ActiveSheet).Shapes.Cast<Excel.Shape>().Single();
            Assert.Equal("Merge reports", btn.TextFrame.Characters().Text);
            Assert.EndsWith("." + strMacro, btn.OnAction);

            // Customize shows the same form with its choices.
            Call(cp, "BtnCustomize_Click");
            // Customize shows the same frm object again, with its earlier choices still set.
            Assert.True(frm.Visible);
            Assert.Equal((int)FileAction.MergeFiles_MatchHeaders, Ctl<ComboBox>(frm, "cbxAction").SelectedIndex);
            Assert.Equal((int)FileCriteria.ExcelAndCsvFiles, Ctl<ComboBox>(frm, "cbxCriteria").SelectedIndex);
            Call(frm, "BtnCancel_Click");
            Assert.False(frm.Visible);
        }

        [Fact]
        public void IgnoreCase_AddsOptionCompareText_AndUntickedOffersItsRemoval()
        {
            Excel.Workbook wb = TestHost.NewWorkbook();
            FrmFile frm = Open(FileCriteria.CsvFiles, FileAction.OpenFiles, true);
            Ctl<TextBox>(frm, "txtMacroName").Text = "OpenCsv";
            Call(frm, "BtnInsert_Click");
            Assert.Equal("Option Compare Text", Lines(TestHost.Code(wb, "modAutoMacro"))[0]);

            // Counts the recorded dialogs whose text ends in "|Yes|No", that is, the yes/no
            // questions. The list is read under a lock on itself.
            Func<int> nAsked = () => { lock (TestHost.Dialogs) return TestHost.Dialogs.Count(d => d.EndsWith("|Yes|No")); };
            int nBefore = nAsked();
            try
            {
                // Answering No keeps Option Compare Text even though DeleteCsv is inserted without
                // Ignore Case.
                TestHost.Answer = DialogResult.No;
                frm = Open(FileCriteria.CsvFiles, FileAction.DeleteFiles, false);
                Ctl<TextBox>(frm, "txtMacroName").Text = "DeleteCsv";
                Call(frm, "BtnInsert_Click");
                // Inserting a macro without Ignore Case into a module that has the option asks
                // exactly one question.
                Assert.Equal(nBefore + 1, nAsked());
                Assert.Equal("Option Compare Text", Lines(TestHost.Code(wb, "modAutoMacro"))[0]);

                TestHost.Answer = DialogResult.Yes;
                frm = Open(FileCriteria.CsvFiles, FileAction.CopyFiles, false);
                // Copying needs a destination folder, so one is filled in before inserting.
                Ctl<TextBox>(frm, "txtDestFolder").Text = "C:\\Copies";
                Ctl<TextBox>(frm, "txtMacroName").Text = "CopyCsv";
                Call(frm, "BtnInsert_Click");
                Assert.Equal(nBefore + 2, nAsked());
            }
            finally
            {
                // Resets the answer so later tests do not get a Yes or No they did not set up.
                TestHost.Answer = DialogResult.OK;
            }
            string strMacros = TestHost.Code(wb, "modAutoMacro");
            Assert.DoesNotContain("Option Compare Text", strMacros);
            // After the Yes, the first non-blank line is OpenCsv's header. Blank lines are
            // skipped, so a blank line left where the option stood would still pass.
            Assert.Equal("Sub OpenCsv()", Lines(strMacros).First(s => s != ""));
            Assert.Contains("Sub DeleteCsv()", strMacros);
            Assert.Contains("Sub CopyCsv()", strMacros);
        }

        /// <summary>
        /// Each action's statement inside the Dir loop; every action but listing skips the macro's
        /// own workbook; the macro is named after the action.
        /// </summary>
        [Theory]
        [InlineData(FileAction.ListFiles, "wsList.Cells(nRow, 1).Value = strFile")]
        [InlineData(FileAction.DeleteFiles, "Kill strFolder & strFile")]
        [InlineData(FileAction.MoveFiles, "Name strFolder & strFile As strDestFolder & strFile")]
        [InlineData(FileAction.CopyFiles, "FileCopy strFolder & strFile, strDestFolder & strFile")]
        [InlineData(FileAction.OpenFiles, "Workbooks.Open strFolder & strFile")]
        [InlineData(FileAction.MergeFiles, "rngSource.Copy wsTarget.Cells(nRow, 1)")]
        [InlineData(FileAction.MergeFiles_MatchHeaders, "rngSource.Cells(2, nCol).Resize(rngSource.Rows.Count - 1, 1).Copy wsTarget.Cells(nRow, nTargetCol)")]
        public void GeneratedCode_FollowsTheAction(FileAction eAction, string strStatement)
        {
            TestHost.NewWorkbook();
            FrmFile frm = Open(FileCriteria.ExcelFiles, eAction, false);
            // GeneratedCode is read straight from the form, and nothing is inserted.
            string[] lines = Lines(frm.GeneratedCode);

            // The macro is named after the enum member, e.g. "Sub MergeFiles_MatchHeaders()".
            Assert.Equal("Sub " + eAction + "()", lines[0]);
            Assert.Contains(strStatement, lines);
            // Case is not ignored here, so the test has no LCase. Only ListFiles lacks the check
            // that skips the macro's own workbook.
            string strIf = eAction == FileAction.ListFiles ? "If strFile Like \"*.xls*\" Then" : "If strFile Like \"*.xls*\" And strFile <> ThisWorkbook.Name Then";
            Assert.Contains(strIf, lines);
            bool bDest = eAction == FileAction.MoveFiles || eAction == FileAction.CopyFiles;
            // Only Move and Copy create the destination folder when it is missing, and only for
            // them is its box enabled.
            Assert.Equal(bDest, lines.Contains("If Dir(strDestFolder, vbDirectory) = \"\" Then MkDir strDestFolder"));
            Assert.Equal(bDest, Ctl<TextBox>(frm, "txtDestFolder").Enabled);
            // "End Sub" is the second-to-last element, so one more element follows it, such as the
            // empty string left after a trailing CRLF.
            Assert.Equal("Loop", lines[lines.Length - 3]);
            Assert.Equal("End Sub", lines[lines.Length - 2]);
            // Cancel hides the reused form before the next case opens it.
            Call(frm, "BtnCancel_Click");
        }

        /// <summary>
        /// The test on each file name; with Ignore Case the name is lowered first. All files need
        /// no test.
        /// </summary>
        [Theory]
        [InlineData(FileCriteria.AllFiles, false, null)]
        [InlineData(FileCriteria.AllFiles, true, null)]
        [InlineData(FileCriteria.ExcelFiles, false, "If strFile Like \"*.xls*\" Then")]
        [InlineData(FileCriteria.ExcelFiles, true, "If LCase(strFile) Like \"*.xls*\" Then")]
        [InlineData(FileCriteria.ExcelAndCsvFiles, false, "If (strFile Like \"*.xls*\" Or strFile Like \"*.csv\") Then")]
        [InlineData(FileCriteria.ExcelAndCsvFiles, true, "If (LCase(strFile) Like \"*.xls*\" Or LCase(strFile) Like \"*.csv\") Then")]
        [InlineData(FileCriteria.CsvFiles, false, "If strFile Like \"*.csv\" Then")]
        [InlineData(FileCriteria.CsvFiles, true, "If LCase(strFile) Like \"*.csv\" Then")]
        public void GeneratedCode_FollowsTheCriteria(FileCriteria eCriteria, bool bIgnoreCase, string strIf)
        {
            TestHost.NewWorkbook();
            FrmFile frm = Open(eCriteria, FileAction.ListFiles, bIgnoreCase);
            string[] lines = Lines(frm.GeneratedCode);
            // A null expectation stands for AllFiles: then no If line may test strFile at all.
            if (strIf == null)
            {
                Assert.DoesNotContain(lines, s => s.StartsWith("If ") && s.Contains("strFile"));
            }
            else
            {
                Assert.Contains(strIf, lines);
            }
            Call(frm, "BtnCancel_Click");
        }
    }
}
