/*
 * Drives FrmMsgBoxBuilder and the custom-procedure dialog through reflection and checks the VBA
 * that lands in a new workbook. Get, Ctl and Call reach private fields and invoke private click
 * handlers as a user's click would. OpenSelectBox opens the builder from the ui_selectbox item and
 * blanks the fields an earlier run may have filled. Insert records the component names, presses
 * both Insert buttons and returns the components that appeared. The tests then read the user
 * form's properties, designer controls and code, the modAutoMacro module and the button shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Vbe.Interop;
using rbnAutoMacro.Forms;
using rbnAutoMacro.Utils;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace xlAutoMacroCodeBuilder.Tests
{
    /// <summary>
    /// The SelectBox and FileDialogBox builder (FrmMsgBoxBuilder), opened from the UI menu and
    /// inserted through FrmCustomProc into the Excel stand-in's workbook.
    /// </summary>
    public class SelectBoxTests
    {
        /// <summary>
        /// Reads an instance field by name, public or not. GetField returns null for an unknown
        /// name, so a misspelt name ends in a NullReferenceException rather than a failed
        /// assertion.
        /// </summary>
        private static object Get(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Casts a form's control field to its type, so the tests can set controls that the form
        /// keeps private.
        /// </summary>
        private static T Ctl<T>(Form frm, string name) where T : Control
        {
            return (T)Get(frm, name);
        }

        /// <summary>
        /// Invokes a private instance handler with the object itself as sender and EventArgs.Empty,
        /// the way a click event calls it. With these binding flags only non-public methods are
        /// found.
        /// </summary>
        private static void Call(object o, string method)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        /// <summary>Opens the builder from the UI menu's SelectBox item.</summary>
        private static FrmMsgBoxBuilder OpenSelectBox()
        {
            // The click makes the add-in show its builder, and the tests read that form back from
            // dlgMsgboxBuilder.
            TestHost.Click("ui_selectbox");
            FrmMsgBoxBuilder frm = TestHost.Addin.dlgMsgboxBuilder;
            Assert.True(frm.Visible);
            // Tab index 2 is where this menu item opens the builder; the file-dialog item opens it
            // on tab 3.
            Assert.Equal(2, frm.TabControlIndex);
            // Title, prompt, default and exclusions are blanked and single selection is set, so
            // values from an earlier test do not reach the generated code.
            Ctl<TextBox>(frm, "txtTitle").Text = "";
            Ctl<TextBox>(frm, "txtPrompt").Text = "";
            Ctl<ComboBox>(frm, "cbxDefault").Text = "";
            Ctl<TextBox>(frm, "txtExclude").Text = "";
            frm.AllowMultiSelection1 = false;
            return frm;
        }

        private static void SetRange(FrmMsgBoxBuilder frm, string strSheet, string strRange)
        {
            // List-from index 0 is the range source. The sheet and range are then typed in as
            // text.
            Ctl<ComboBox>(frm, "cbxListFrom").SelectedIndex = 0;
            Ctl<ComboBox>(frm, "cbxSheet").Text = strSheet;
            Ctl<TextBox>(frm, "txtRange").Text = strRange;
        }

        /// <summary>
        /// Presses the builder's Insert, then FrmCustomProc's Insert on a new button (with a
        /// caption) or as code only; returns the components the insert added.
        /// </summary>
        private static List<VBComponent> Insert(Excel.Workbook wb, Form frm, string strButtonText = null)
        {
            // Records the names before the insert, so the result holds only components that this
            // insert added.
            List<string> lstBefore = wb.VBProject.VBComponents.Cast<VBComponent>().Select(c => c.Name).ToList();
            Call(frm, "BtnInsert_Click");
            // FrmCustomProc is read from the add-in's private field after the builder's Insert has
            // shown it.
            Form cp = (Form)Get(TestHost.Addin, "dlgCustomProc");
            Assert.True(cp.Visible);
            // A caption chooses a new button with that text. Null chooses code only, which adds no
            // shape.
            if (strButtonText != null)
            {
                Ctl<RadioButton>(cp, "optButton").Checked = true;
                Ctl<TextBox>(cp, "txtButtonText").Text = strButtonText;
            }
            else
            {
                Ctl<RadioButton>(cp, "optCodeOnly").Checked = true;
            }
            Call(cp, "BtnInsert_Click");
            Assert.False(cp.Visible);
            // Compares by name with the earlier list. For example, a modAutoMacro that already
            // existed is not returned, because only names missing before are kept.
            return wb.VBProject.VBComponents.Cast<VBComponent>().Where(c => !lstBefore.Contains(c.Name)).ToList();
        }

        private static VBComponent InsertedForm(List<VBComponent> added)
        {
            // Single fails unless exactly one new component is a user form.
            return added.Single(c => c.Type == vbext_ComponentType.vbext_ct_MSForm);
        }

        [Fact]
        public void SelectBoxFromRange_OnButton_MakesUserFormAndMacroThatShowsIt()
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Data", "Other");
            FrmMsgBoxBuilder frm = OpenSelectBox();
            SetRange(frm, "Data", "A1:A5");
            Ctl<TextBox>(frm, "txtTitle").Text = "Pick a fruit";
            Ctl<TextBox>(frm, "txtPrompt").Text = "Fruit:";

            VBComponent uf = InsertedForm(Insert(wb, frm, "Show fruits"));

            // The first select box in a new workbook is named frmSelectBox1. Its Caption property
            // carries the title and lblPrompt carries the prompt.
            Assert.Equal("frmSelectBox1", uf.Name);
            Assert.Equal("Pick a fruit", (string)uf.Properties.Item("Caption").Value);
            dynamic controls = uf.Designer.Controls;
            Assert.Equal("Fruit:", (string)controls.Item("lblPrompt").Caption);
            // MultiSelect is 0 because OpenSelectBox set AllowMultiSelection1 to false; later
            // tests see 2 when it is true.
            Assert.Equal(0, (int)controls.Item("lstItem").MultiSelect);
            Assert.NotNull(controls.Item("btnOK"));
            Assert.NotNull(controls.Item("btnCancel"));
            // The form's code names the sheet and range and adds each cell's value to lstItem.
            string strFormCode = TestHost.Code(wb, uf.Name);
            Assert.Contains("Data", strFormCode);
            Assert.Contains("A1:A5", strFormCode);
            Assert.Contains("lstItem.AddItem cell.Value", strFormCode);

            // The macro that shows the form goes into modAutoMacro under a numbered name. The
            // button's OnAction only has to end with the module and macro name, so any workbook
            // prefix before them passes.
            string strMacros = TestHost.Code(wb, "modAutoMacro");
            Assert.Contains("Sub ShowSelectBox_Range_1()", strMacros);
            Assert.Contains("frmSelectBox1.Show", strMacros);
            Excel.Shape btn = ((Excel.Worksheet)wb.ActiveSheet).Shapes.Cast<Excel.Shape>().Single(s => s.TextFrame.Characters().Text == "Show fruits");
            Assert.EndsWith("modAutoMacro.ShowSelectBox_Range_1", btn.OnAction);
        }

        [Fact]
        public void SelectBoxMacro_WithSettingsSwitchedOff_RestoresThemAfterTheShowCall()
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Data");
            FrmMsgBoxBuilder frm = OpenSelectBox();
            SetRange(frm, "Data", "A1:A5");
            // Presses the builder's Insert directly instead of calling Insert, so the four setting
            // boxes can be set before FrmCustomProc's Insert.
            Call(frm, "BtnInsert_Click");
            Form cp = (Form)Get(TestHost.Addin, "dlgCustomProc");
            Ctl<RadioButton>(cp, "optCodeOnly").Checked = true;
            Ctl<CheckBox>(cp, "chkDisableAlerts").Checked = true;
            Ctl<CheckBox>(cp, "chkDisableEvents").Checked = true;
            Ctl<CheckBox>(cp, "chkDisableScreenUpdating").Checked = false;
            Ctl<CheckBox>(cp, "chkDisableAutomaticCalculations").Checked = false;
            Call(cp, "BtnInsert_Click");

            // Lines are split on CRLF and trimmed so indentation does not matter. nShow is the
            // index of the first line ending in .Show.
            string[] strLines = TestHost.Code(wb, "modAutoMacro").Split(new[] { "\r\n" }, StringSplitOptions.None).Select(l => l.Trim()).ToArray();
            int nShow = Array.FindIndex(strLines, l => l.EndsWith(".Show"));
            Assert.Equal(new[] { "Application.DisplayAlerts = False", "Application.EnableEvents = False", "" }, strLines.Skip(nShow - 3).Take(3));
            Assert.Equal(new[] { "", "Application.DisplayAlerts = True", "Application.EnableEvents = True" }, strLines.Skip(nShow + 1).Take(3));
        }

        [Fact]
        public void SelectBoxOverSheets_WithAction_OnButton_RunsTheActionOnTheChosenSheets()
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Jan", "Feb", "Mar");
            OpenSelectBox();
            // The sb-sheets-hide item presets the builder for sheets with list source 2, the Hide
            // action and multi-selection on, as the asserts below confirm.
            TestHost.Click("sb-sheets-hide");
            FrmMsgBoxBuilder frm = TestHost.Addin.dlgMsgboxBuilder;
            Assert.True(frm.Visible);
            Assert.Equal(2, Ctl<ComboBox>(frm, "cbxListFrom").SelectedIndex);
            Assert.Equal((int)Enum_Actions_Sheet_ForSelectBox.Hide, Ctl<ComboBox>(frm, "cbxSheetAction").SelectedIndex);
            Assert.True(frm.AllowMultiSelection1);

            VBComponent uf = InsertedForm(Insert(wb, frm, "Hide sheets"));

            string strFormCode = TestHost.Code(wb, uf.Name);
            Assert.Contains("lstItem.AddItem ws.Name", strFormCode);
            Assert.Contains("ws.Visible = xlSheetHidden", strFormCode);
            // With multi-selection on, the list box gets MultiSelect 2.
            Assert.Equal(2, (int)uf.Designer.Controls.Item("lstItem").MultiSelect);
            Assert.Contains(uf.Name + ".Show", TestHost.Code(wb, "modAutoMacro"));
            Assert.Contains("Sub ShowSelectBox_Sheets_1()", TestHost.Code(wb, "modAutoMacro"));

            // A second SelectBox in the same workbook gets the next free name.
            frm = OpenSelectBox();
            // Switches to sheets with the SaveAsPDF action, which makes the form code call
            // SaveSheet with the workbook path and .pdf.
            frm.SetSheetSelectBox((int)Enum_Actions_Sheet_ForSelectBox.SaveAsPDF);
            // Inserted as code only, so the second form comes without a button shape.
            VBComponent uf2 = InsertedForm(Insert(wb, frm));
            Assert.NotEqual(uf.Name, uf2.Name);
            Assert.Contains("Call SaveSheet(ws, ActiveWorkbook.Path, \".pdf\")", TestHost.Code(wb, uf2.Name));
            Assert.Contains(uf2.Name + ".Show", TestHost.Code(wb, "modAutoMacro"));
        }

        [Fact]
        public void FileDialogBox_InsertedAsCodeOnly()
        {
            Excel.Workbook wb = TestHost.NewWorkbook();
            TestHost.Click("ui_filedialogbox");
            FrmMsgBoxBuilder frm = TestHost.Addin.dlgMsgboxBuilder;
            // The file-dialog item opens the builder on tab 3 with the OpenFiles type.
            Assert.Equal(3, frm.TabControlIndex);
            Assert.Equal((int)Enum_FileDialogBox_Type.OpenFiles, frm.FileDlgTypeIndex);
            frm.AllowMultiSelection2 = true;
            Ctl<TextBox>(frm, "txtDlgTitle").Text = "Choose reports";
            Ctl<TextBox>(frm, "txtFolder").Text = @"C:\Reports";
            // The filter list is cleared first, so only the filter added below reaches the code.
            Ctl<ListBox>(frm, "lstFilters").Items.Clear();
            Ctl<TextBox>(frm, "txtFilterName").Text = "Excel Files";
            // Mixes a bare and a dotted extension with a space. The Filters.Add assert shows both
            // becoming *.ext joined by a semicolon: xlsx, .xlsm gives *.xlsx;*.xlsm.
            Ctl<TextBox>(frm, "txtFilterExt").Text = "xlsx, .xlsm";
            Call(frm, "BtnAddFilter_Click");

            List<VBComponent> added = Insert(wb, frm);

            // A file dialog adds no user form; its code goes only into modAutoMacro.
            Assert.DoesNotContain(added, c => c.Type == vbext_ComponentType.vbext_ct_MSForm);
            string strMacros = TestHost.Code(wb, "modAutoMacro");
            Assert.Contains("Application.FileDialog(msoFileDialogFilePicker)", strMacros);
            Assert.Contains(".Title = \"Choose reports\"", strMacros);
            Assert.Contains(".AllowMultiSelect = True", strMacros);
            // The folder gains a trailing backslash in InitialFileName, so C:\Reports becomes
            // C:\Reports\.
            Assert.Contains(".InitialFileName = \"C:\\Reports\\\"", strMacros);
            Assert.Contains(".Filters.Add \"Excel Files\", \"*.xlsx;*.xlsm\"", strMacros);

            // The save-as type asks for a file name with its own button, without filters.
            frm.FileDlgTypeIndex = (int)Enum_FileDialogBox_Type.SaveAs;
            Ctl<TextBox>(frm, "txtButtonName").Text = "Export";
            // GeneratedCode reflects the changed type and button name without another insert.
            Assert.Contains("Application.FileDialog(msoFileDialogSaveAs)", frm.GeneratedCode);
            Assert.Contains(".ButtonName = \"Export\"", frm.GeneratedCode);
            Assert.DoesNotContain(".Filters.Add", frm.GeneratedCode);
        }

        [Fact]
        public void ValuesLeftOut_AreSkippedInTheList()
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Data", "Settings", "Log");
            FrmMsgBoxBuilder frm = OpenSelectBox();
            SetRange(frm, "Data", "B2:B9");
            // The blank entry between the commas is dropped, so only n/a and Total become
            // conditions, joined with And and a line continuation.
            Ctl<TextBox>(frm, "txtExclude").Text = "n/a, ,Total";
            string strCode = TestHost.Code(wb, InsertedForm(Insert(wb, frm)).Name);
            Assert.Contains("If cell.Value <> \"n/a\" And _", strCode);
            Assert.Contains("cell.Value <> \"Total\" Then", strCode);

            frm = OpenSelectBox();
            // With sheets and the Open action, the exclusion is tested against ws.Name instead of
            // cell.Value.
            frm.SetSheetSelectBox((int)Enum_Actions_Sheet_ForSelectBox.Open);
            Ctl<TextBox>(frm, "txtExclude").Text = "Settings";
            strCode = TestHost.Code(wb, InsertedForm(Insert(wb, frm)).Name);
            Assert.Contains("If ws.Name <> \"Settings\" Then", strCode);
        }

        [Fact]
        public void Default_IsSelectedAndMultiSelection_IsSetOnTheListBox()
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Jan", "Feb");
            FrmMsgBoxBuilder frm = OpenSelectBox();
            frm.SetSheetSelectBox((int)Enum_Actions_Sheet_ForSelectBox.Open);
            // For the sheet source the default list offers the workbook's sheet names, so Feb can
            // be chosen.
            Assert.Contains("Feb", Ctl<ComboBox>(frm, "cbxDefault").Items.Cast<string>());
            Ctl<ComboBox>(frm, "cbxDefault").Text = "Feb";
            frm.AllowMultiSelection1 = true;
            VBComponent uf = InsertedForm(Insert(wb, frm));
            // The chosen default becomes a name test in the form code, and multi-selection sets
            // MultiSelect 2.
            Assert.Contains("If ws.Name = \"Feb\" Then", TestHost.Code(wb, uf.Name));
            Assert.Equal(2, (int)uf.Designer.Controls.Item("lstItem").MultiSelect);

            frm = OpenSelectBox();
            // Index 1 takes the items from txtValues. Each comma-separated value is trimmed and
            // quoted, as the next asserts show.
            Ctl<ComboBox>(frm, "cbxListFrom").SelectedIndex = 1;
            Ctl<TextBox>(frm, "txtValues").Text = "Red, Green, Blue";
            Ctl<ComboBox>(frm, "cbxDefault").Text = "Green";
            uf = InsertedForm(Insert(wb, frm));
            string strCode = TestHost.Code(wb, uf.Name);
            Assert.Contains("\"Red\", \"Green\", \"Blue\"", strCode);
            // Green must still appear once the item list is removed, which shows it is also used
            // as the default and not only as an item.
            Assert.Contains("Green", strCode.Replace("\"Red\", \"Green\", \"Blue\"", ""));
            // OpenSelectBox reset multi-selection, so this list is single-select again.
            Assert.Equal(0, (int)uf.Designer.Controls.Item("lstItem").MultiSelect);
        }

        [Fact]
        public void WithoutVbaProjectAccess_TheBuilderValuesGoToTheRegistry()
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Data");
            FrmMsgBoxBuilder frm = OpenSelectBox();
            SetRange(frm, "Data", "C1:C20");
            Ctl<TextBox>(frm, "txtTitle").Text = "Region";
            Ctl<ComboBox>(frm, "cbxDefault").Text = "North";
            Ctl<TextBox>(frm, "txtExclude").Text = "Total, Sum";
            frm.AllowMultiSelection1 = true;
            int nComponents = wb.VBProject.VBComponents.Count;
            // Trust is off only around the Insert and is restored in finally, so later tests can
            // still read VBProject.
            TestHost.App.TrustVBAProjectAccess = false;
            try
            {
                Call(frm, "BtnInsert_Click");
            }
            finally
            {
                TestHost.App.TrustVBAProjectAccess = true;
            }

            // With no access, the builder's choices are written as values under the hand-off key
            // instead of into the workbook.
            string strPath = RegEdit.RegPathName_RibtoAM_Cus;
            Assert.Equal(((int)Enum_Form_Type.FrmSelectBoxBuilder).ToString(), RegEdit.GetValue2(strPath, "FormType", ""));
            Assert.Equal("ShowSelectBox_Range", RegEdit.GetValue2(strPath, "strDefaultMacroName", ""));
            Assert.Equal("Range", RegEdit.GetValue2(strPath, "strInputType", ""));
            Assert.Equal("Region", RegEdit.GetValue2(strPath, "title", ""));
            Assert.Equal("Data", RegEdit.GetValue2(strPath, "strSheet", ""));
            Assert.Equal("C1:C20", RegEdit.GetValue2(strPath, "strRange", ""));
            Assert.Equal("North", RegEdit.GetValue2(strPath, "strDefault", ""));
            // The exclusion text is stored trimmed and rejoined, so Total, Sum becomes Total,Sum.
            Assert.Equal("Total,Sum", RegEdit.GetValue2(strPath, "lstExclude", ""));
            Assert.Equal("True", RegEdit.GetValue2(strPath, "bIsMultipleSelection", ""));
            Assert.NotEqual("", RegEdit.GetValue2(strPath, "TimeStamp", ""));
            // An unchanged component count shows that nothing reached the VBA project.
            Assert.Equal(nComponents, wb.VBProject.VBComponents.Count);
        }

        [Fact]
        public void Customize_ShowsTheBuilderAgainWithItsChoices()
        {
            Excel.Workbook wb = TestHost.NewWorkbook("Data");
            FrmMsgBoxBuilder frm = OpenSelectBox();
            SetRange(frm, "Data", "D1:D4");
            Ctl<TextBox>(frm, "txtTitle").Text = "Keep me";
            // The builder's Insert hides the builder and shows FrmCustomProc, whose Customize
            // button leads back.
            Call(frm, "BtnInsert_Click");
            Assert.False(frm.Visible);

            Form cp = (Form)Get(TestHost.Addin, "dlgCustomProc");
            Call(cp, "BtnCustomize_Click");
            Assert.False(cp.Visible);
            // Customize shows the same builder instance again with the title and range as they
            // were entered, not a fresh form.
            Assert.Same(frm, TestHost.Addin.dlgMsgboxBuilder);
            Assert.True(frm.Visible);
            Assert.Equal("Keep me", Ctl<TextBox>(frm, "txtTitle").Text);
            Assert.Equal("D1:D4", Ctl<TextBox>(frm, "txtRange").Text);
            // Cancel hides the builder again.
            Call(frm, "BtnCancel_Click");
            Assert.False(frm.Visible);
        }
    }
}
