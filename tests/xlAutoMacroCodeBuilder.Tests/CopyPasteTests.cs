/*
 * Each test opens the builder from the ribbon and fills its controls by reading private fields
 * through reflection. It then calls the forms' private click handlers directly, so their event
 * code runs without user input. The generated VBA is checked in one of two places: the builder's
 * GeneratedCode text, or the workbook's modAutoMacro module after FrmCustomProc inserts it. A
 * theory table fixes the exact lines for each mix of cut or copy and paste all or paste special.
 * One test closes the builder and rebuilds it from FrmCustomProc, to show that the choices come
 * back unchanged.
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
    /// The Copy + Paste builder (FrmCopyPasteBuilder), opened from its ribbon button and inserted
    /// through FrmCustomProc into the Excel stand-in's workbook.
    /// </summary>
    public class CopyPasteTests
    {
        /// <summary>
        /// The forms' controls are fields, public or not. An unknown name makes GetField return
        /// null, so a misspelt name fails with a NullReferenceException rather than a failed
        /// assertion.
        /// </summary>
        private static object Get(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static T Ctl<T>(Form frm, string name) where T : Control
        {
            return (T)Get(frm, name);
        }

        private static void Call(object o, string method)
        {
            // Only non-public instance methods are found. The handler gets o as its sender and
            // EventArgs.Empty, matching the usual (object, EventArgs) signature.
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        /// <summary>
        /// Opens the builder from the ribbon button (or the custom menu's "cp" item) and sets the
        /// copy on the active sheet and the paste on Report.
        /// </summary>
        private static FrmCopyPasteBuilder Open(Excel.Workbook wb, bool bCut, string strFrom, string strTo, string strButton = "button_copypaste_builder")
        {
            TestHost.Click(strButton);
            FrmCopyPasteBuilder frm = TestHost.Addin.dlgCopyPaste;
            Assert.True(frm.Visible);
            Ctl<RadioButton>(frm, bCut ? "optCut" : "optCopy").Checked = true;
            // Index 0 is the first workbook in the list; the same holds for the paste workbook
            // below.
            Ctl<ComboBox>(frm, "cbxCopyWorkbook").SelectedIndex = 0;
            Ctl<ComboBox>(frm, "cbxCopySheet").SelectedItem = "ActiveSheet";
            Ctl<TextBox>(frm, "txtCopyRange").Text = strFrom;
            Ctl<ComboBox>(frm, "cbxPasteWorkbook").SelectedIndex = 0;
            // Report is one of the sheet names the tests pass to NewWorkbook, so it can be picked
            // as the paste sheet.
            Ctl<ComboBox>(frm, "cbxPasteSheet").SelectedItem = "Report";
            Ctl<TextBox>(frm, "txtPasteRange").Text = strTo;
            Ctl<RadioButton>(frm, "optPasteAll").Checked = true;
            return frm;
        }

        private static void SetPasteSpecial(FrmCopyPasteBuilder frm, Enum_PasteType ePaste, int nOperation, bool bSkipBlanks, bool bTranspose)
        {
            Ctl<RadioButton>(frm, "optPasteSpecial").Checked = true;
            // The enum's numeric value is used as the list position of the paste type.
            Ctl<ComboBox>(frm, "cbxPasteType").SelectedIndex = (int)ePaste;
            // The operation is a list position; in the theory table 0, 1, 2 and 4 give
            // xlPasteSpecialOperationNone, Add, Subtract and Divide.
            Ctl<ComboBox>(frm, "cbxOperation").SelectedIndex = nOperation;
            Ctl<CheckBox>(frm, "chkSkipBlanks").Checked = bSkipBlanks;
            Ctl<CheckBox>(frm, "chkTranspose").Checked = bTranspose;
        }

        /// <summary>Presses the builder's Insert and returns FrmCustomProc, shown for the code.</summary>
        private static Form InsertToCustomProc(FrmCopyPasteBuilder frm)
        {
            Call(frm, "BtnInsert_Click");
            Assert.False(frm.Visible);
            // FrmCustomProc is read from the add-in's private dlgCustomProc field.
            Form cp = (Form)Get(TestHost.Addin, "dlgCustomProc");
            Assert.True(cp.Visible);
            return cp;
        }

        [Fact]
        public void CopyToAnotherSheet_OnNewButton()
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Data", "Report");
            FrmCopyPasteBuilder frm = Open(wb, false, "A1:C10", "B2");
            Form cp = InsertToCustomProc(frm);
            Ctl<RadioButton>(cp, "optButton").Checked = true;
            Ctl<TextBox>(cp, "txtButtonText").Text = "Copy data";
            // The macro name is read before Insert, so the test can later find that Sub and the
            // button's OnAction.
            string strMacro = Ctl<TextBox>(cp, "txtMacroName").Text;
            Assert.StartsWith("CopyAndPaste", strMacro);
            Call(cp, "BtnInsert_Click");
            Assert.False(cp.Visible);

            string strMacros = TestHost.Code(wb, "modAutoMacro");
            Assert.Contains("Sub " + strMacro + "()", strMacros);
            Assert.Contains("ActiveSheet.Range(\"A1:C10\").Copy Destination:=Worksheets(\"Report\").Range(\"B2\")", strMacros);
            // Single also fails when more than one shape on the active sheet has this caption.
            Excel.Shape btn = ((Excel.Worksheet)wb.ActiveSheet).Shapes.Cast<Excel.Shape>().Single(s => s.TextFrame.Characters().Text == "Copy data");
            Assert.EndsWith("modAutoMacro." + strMacro, btn.OnAction);
        }

        [Fact]
        public void CutWithPasteSpecialValuesAndTranspose_AsCodeOnly()
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Data", "Report");
            FrmCopyPasteBuilder frm = Open(wb, true, "A1:A5", "C3");
            SetPasteSpecial(frm, Enum_PasteType.Values, 0, false, true);
            Form cp = InsertToCustomProc(frm);
            // strAction is read by reflection; a cut reports "Cut and Paste".
            Assert.Equal("Cut and Paste", cp.GetType().GetProperty("strAction").GetValue(cp));
            Ctl<RadioButton>(cp, "optCodeOnly").Checked = true;
            Call(cp, "BtnInsert_Click");

            string strMacros = TestHost.Code(wb, "modAutoMacro");
            // With code only, no Sub wrapper with a CutAndPaste name is written around the lines.
            Assert.DoesNotContain("Sub CutAndPaste", strMacros);
            Assert.Contains("ActiveSheet.Range(\"A1:A5\").Copy", strMacros);
            Assert.Contains("Worksheets(\"Report\").Range(\"C3\").PasteSpecial Paste:=xlPasteValues, Operation:=xlPasteSpecialOperationNone, SkipBlanks:=False, Transpose:=True", strMacros);
            Assert.Contains("ActiveSheet.Range(\"A1:A5\").Clear", strMacros);
            // A cut with paste special is written as Copy, PasteSpecial and then Clear of the
            // source, never as Cut.
            Assert.DoesNotContain(").Cut", strMacros);
        }

        [Fact]
        public void Customize_BringsTheChoicesBack()
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Data", "Report");
            FrmCopyPasteBuilder frm = Open(wb, true, "B2:D4", "F1", "cp");
            SetPasteSpecial(frm, Enum_PasteType.FormulasAndNumberFormats, 3, true, false);
            // The code is kept before Insert, so the rebuilt builder can be compared with it as a
            // whole.
            string strCode = frm.GeneratedCode;
            Form cp = InsertToCustomProc(frm);

            // A new builder: only the values FrmCustomProc kept can bring the choices back.
            TestHost.Addin.dlgCopyPaste = null;
            // The old form is disposed, so the Customize handler cannot bring that same form back.
            frm.Dispose();
            // Customize hides FrmCustomProc and shows a builder that is filled from the values
            // FrmCustomProc kept.
            Call(cp, "BtnCustomize_Click");
            Assert.False(cp.Visible);

            frm = TestHost.Addin.dlgCopyPaste;
            Assert.True(frm.Visible);
            Assert.True(Ctl<RadioButton>(frm, "optCut").Checked);
            Assert.Equal("ActiveSheet", Ctl<ComboBox>(frm, "cbxCopySheet").Text);
            Assert.Equal("B2:D4", Ctl<TextBox>(frm, "txtCopyRange").Text);
            Assert.Equal("Report", Ctl<ComboBox>(frm, "cbxPasteSheet").Text);
            Assert.Equal("F1", Ctl<TextBox>(frm, "txtPasteRange").Text);
            Assert.True(Ctl<RadioButton>(frm, "optPasteSpecial").Checked);
            Assert.Equal((int)Enum_PasteType.FormulasAndNumberFormats, Ctl<ComboBox>(frm, "cbxPasteType").SelectedIndex);
            Assert.Equal(3, Ctl<ComboBox>(frm, "cbxOperation").SelectedIndex);
            Assert.True(Ctl<CheckBox>(frm, "chkSkipBlanks").Checked);
            Assert.False(Ctl<CheckBox>(frm, "chkTranspose").Checked);
            // Equal code shows that no choice was lost, including any not checked one by one
            // above.
            Assert.Equal(strCode, frm.GeneratedCode);
            Call(frm, "BtnCancel_Click");
        }

        /// <summary>
        /// Paste all is one Copy or Cut with Destination; paste special copies, pastes with the
        /// chosen type, operation, skip blanks and transpose, ends the copy mode and, for a cut,
        /// clears the source.
        /// </summary>
        [Theory]
        [InlineData(false, false, Enum_PasteType.All, 0, false, false,
            "ActiveSheet.Range(\"A1:B2\").Copy Destination:=Worksheets(\"Report\").Range(\"D1\")")]
        [InlineData(true, false, Enum_PasteType.All, 0, false, false,
            "ActiveSheet.Range(\"A1:B2\").Cut Destination:=Worksheets(\"Report\").Range(\"D1\")")]
        [InlineData(false, true, Enum_PasteType.All, 0, false, false,
            "ActiveSheet.Range(\"A1:B2\").Copy|Worksheets(\"Report\").Range(\"D1\").PasteSpecial Paste:=xlPasteAll, Operation:=xlPasteSpecialOperationNone, SkipBlanks:=False, Transpose:=False|Application.CutCopyMode = False")]
        [InlineData(false, true, Enum_PasteType.ValuesAndNumberFormats, 1, true, false,
            "ActiveSheet.Range(\"A1:B2\").Copy|Worksheets(\"Report\").Range(\"D1\").PasteSpecial Paste:=xlPasteValuesAndNumberFormats, Operation:=xlPasteSpecialOperationAdd, SkipBlanks:=True, Transpose:=False|Application.CutCopyMode = False")]
        [InlineData(false, true, Enum_PasteType.Formulas, 2, false, true,
            "ActiveSheet.Range(\"A1:B2\").Copy|Worksheets(\"Report\").Range(\"D1\").PasteSpecial Paste:=xlPasteFormulas, Operation:=xlPasteSpecialOperationSubtract, SkipBlanks:=False, Transpose:=True|Application.CutCopyMode = False")]
        [InlineData(true, true, Enum_PasteType.Values, 4, false, false,
            "ActiveSheet.Range(\"A1:B2\").Copy|Worksheets(\"Report\").Range(\"D1\").PasteSpecial Paste:=xlPasteValues, Operation:=xlPasteSpecialOperationDivide, SkipBlanks:=False, Transpose:=False|Application.CutCopyMode = False|ActiveSheet.Range(\"A1:B2\").Clear")]
        public void GeneratedCode_FollowsThePasteChoice(bool bCut, bool bSpecial, Enum_PasteType ePaste, int nOperation, bool bSkipBlanks, bool bTranspose, string strLines)
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Data", "Report");
            FrmCopyPasteBuilder frm = Open(wb, bCut, "A1:B2", "D1");
            if (bSpecial)
            {
                SetPasteSpecial(frm, ePaste, nOperation, bSkipBlanks, bTranspose);
            }
            // Each "|" part becomes one line indented by four spaces, and the lines are joined
            // with CRLF. The third row, for example, gives three lines: Copy, PasteSpecial, then
            // Application.CutCopyMode = False. Equality means GeneratedCode has no trailing
            // newline.
            string strExpected = string.Join("\r\n", strLines.Split('|').Select(s => "    " + s));
            Assert.Equal(strExpected, frm.GeneratedCode);
            // Cancel must hide the builder without inserting anything.
            Call(frm, "BtnCancel_Click");
            Assert.False(frm.Visible);
        }

        [Fact]
        public void WorkbookListHoldsEverySavedWorkbook()
        {
            // Two workbooks, so the list is shown to hold more than one name.
            Excel.Workbook wb1 = TestHost.NewWorkbook(), wb2 = TestHost.NewWorkbook();
            TestHost.Click("button_copypaste_builder");
            FrmCopyPasteBuilder frm = TestHost.Addin.dlgCopyPaste;
            // The items are copied before Cancel, while the form still holds them, and each is
            // cast to string.
            var items = Ctl<ComboBox>(frm, "cbxCopyWorkbook").Items.Cast<string>().ToList();
            Call(frm, "BtnCancel_Click");
            Assert.Contains(wb1.Name, items);
            Assert.Contains(wb2.Name, items);
        }
    }
}
