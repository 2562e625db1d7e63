/*
 * Drives the loop builder from ribbon menu items. It fills FrmLoops and its LoopCriteria and
 * LoopAction controls through their fields, then reads either GeneratedCode or the code written
 * into the workbook's modules. Field walks up the base types, Call invokes a handler and then
 * pumps pending window messages, and Insert picks a way out on FrmCustomProc before pressing its
 * Insert button. Tests that change shared TestHost state, such as the OnDialog hook or the
 * language dropdown, put it back in a finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using rbnAutoMacro.Forms;
using rbnAutoMacro.UserCtrl;
using Excel = Microsoft.Office.Interop.Excel;
using Xunit;

namespace xlAutoMacroCodeBuilder.Tests
{
    /// <summary>The loop builder: from a custom menu item, through FrmLoops and FrmCustomProc, to the workbook.</summary>
    public class LoopTests
    {
        /// <summary>
        /// Walks from the runtime type up through its base classes and returns the first field with
        /// that name, public or not. If none matches it throws MissingFieldException naming the
        /// runtime type.
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        internal static void Call(object o, string handler)
        {
            // The handler gets a null sender and EventArgs.Empty.
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(o, new object[] { null, EventArgs.Empty });
            // Processes pending window messages so the handler's effects are handled before the
            // next step looks at them.
            Application.DoEvents();
        }

        /// <summary>Inserts what FrmCustomProc holds, the way its option and name were chosen.</summary>
        internal static void Insert(string option, string macroName = null, string buttonText = null)
        {
            // OpenForm gives null when no such form is open, so a missing dialog fails here.
            var proc = TestHost.OpenForm<FrmCustomProc>();
            Assert.NotNull(proc);
            // option is the name of a radio button field, such as "optButton", "optCodeOnly",
            // "optShape" or "optRunOneTime".
            Field<RadioButton>(proc, option).Checked = true;
            // A null argument leaves the prefilled text, while an empty string clears it, as the
            // refusal test needs.
            if (macroName != null) Field<TextBox>(proc, "txtMacroName").Text = macroName;
            if (buttonText != null) Field<TextBox>(proc, "txtButtonText").Text = buttonText;
            Call(proc, "BtnInsert_Click");
        }

        private static FrmLoops OpenLoops(string id)
        {
            TestHost.Click(id);
            var loops = TestHost.OpenForm<FrmLoops>();
            Assert.NotNull(loops);
            return loops;
        }

        [Fact]
        public void MenuItemOpensTheBuilderAndItsMacroLandsOnANewButton()
        {
            var wb = TestHost.NewWorkbook("Data");
            // Opening from this item preselects the Cells loop, the Highlight action and the Value
            // criterion.
            var loops = OpenLoops("lp-cells-highlight-value");
            Assert.Equal((int)Enum_Loops.Cells, loops.IndexOfLoop);
            Assert.Equal((int)rbnAutoMacro.Utils.Enum_Actions_Cell.Highlight, loops.IndexOfAction);
            Assert.Equal((int)rbnAutoMacro.Utils.Enum_Criteria_Item_Cell.Value, loops.IndexOfCriteria);

            Field<TextBox>(loops, "txtRange").Text = "B2:C10";
            var criteria = Field<LoopCriteria>(loops, "loopCriteria1");
            criteria.CrtValue = "100";
            // The combo index is the enum value; "Large" produces ">" in the If line below.
            Field<ComboBox>(criteria, "cbxComparison").SelectedIndex = (int)rbnAutoMacro.Utils.Enum_Comparison_Value.Large;
            // Rules 2 and 3 stay out until they are ticked.
            Assert.Contains("If Cell.Value > 100 Then", loops.GeneratedCode);
            // Only the start of the typed range "B2:C10" is checked.
            Assert.Contains("\"B2:", loops.GeneratedCode);

            // Insert as macro opens FrmCustomProc; Insert then picks a button named
            // HighlightOver100 with the caption "Highlight".
            Call(loops, "BtnInsertAsMacro_Click");
            Insert("optButton", "HighlightOver100", "Highlight");

            var code = TestHost.Code(wb, "modAutoMacro");
            Assert.Contains("Sub HighlightOver100()", code);
            Assert.Contains("> 100", code);
            var sheet = (Excel.Worksheet)wb.ActiveSheet;
            var button = sheet.Shapes.Cast<Excel.Shape>().Single();
            // Only containment is checked, because OnAction may carry a workbook or module prefix
            // before the macro name.
            Assert.Contains("HighlightOver100", button.OnAction);
            Assert.Equal("Highlight", button.TextFrame.Characters().Text);
        }

        [Fact]
        public void QuickItemGoesStraightToTheInsertDialogAndInsertsCodeOnly()
        {
            var wb = TestHost.NewWorkbook();
            // This quick item skips FrmLoops and opens FrmCustomProc directly.
            TestHost.Click("lp-rows-delete-blank");
            var loops = TestHost.OpenForm<FrmLoops>();
            // FrmLoops may be absent or merely hidden; either way it must not be showing.
            Assert.True(loops == null || !loops.Visible);

            Insert("optCodeOnly");
            var code = TestHost.Code(wb, "modAutoMacro");
            Assert.Contains("For ", code);
            Assert.Contains(".Delete", code);
            // The code-only way out adds no shape to the sheet.
            Assert.Empty(((Excel.Worksheet)wb.ActiveSheet).Shapes.Cast<Excel.Shape>());
        }

        [Fact]
        public void SelectOnceAsksForSheetsAndTheMacroGoesIntoWorkbookOpen()
        {
            var wb = TestHost.NewWorkbook("Jan", "Feb", "Mar");
            // The hook runs for dialogs the add-in shows; here it selects "Feb" in the sheet
            // selector that the select-once item opens.
            TestHost.OnDialog = f =>
            {
                if (f is FrmSelectSheets)
                {
                    Field<ListBox>(f, "lstSheet").SelectedItem = "Feb";
                }
            };
            try
            {
                var loops = OpenLoops("lp-sheets-protect-selectonce");
                // After the sheet is picked, the criterion is SheetByName and the chosen name
                // appears in the code.
                Assert.Equal((int)rbnAutoMacro.Utils.Enum_Criteria_Item_Sheet.SheetByName, loops.IndexOfCriteria);
                Assert.Contains("Feb", loops.GeneratedCode);

                Call(loops, "BtnInsertAsMacro_Click");
                var proc = TestHost.OpenForm<FrmCustomProc>();
                Field<RadioButton>(proc, "optCodeOnly").Checked = true;
                Field<RadioButton>(proc, "optEvent").Checked = true;
                // The event index is the enum value, here Workbook_Open.
                Field<ComboBox>(proc, "cbxEvent").SelectedIndex = (int)rbnAutoMacro.Utils.Enum_Object_Event.Workbook_Open;
                Call(proc, "BtnInsert_Click");
            }
            finally { TestHost.OnDialog = null; }

            // Event code goes into the ThisWorkbook module, not modAutoMacro.
            var code = TestHost.Code(wb, "ThisWorkbook");
            Assert.Contains("Private Sub Workbook_Open()", code);
            Assert.Contains(".Protect", code);
        }

        [Fact]
        public void EventCodeGoesIntoAnExistingShortLastHandler()
        {
            var wb = TestHost.NewWorkbook();
            var module = wb.VBProject.VBComponents.Cast<Microsoft.Vbe.Interop.VBComponent>().First(c => c.Name == "ThisWorkbook").CodeModule;
            // ThisWorkbook already has an Activate handler with a body and an empty Workbook_Open
            // as its last procedure.
            module.AddFromString("Private Sub Workbook_Activate()\r\n    x = 1\r\nEnd Sub\r\nPrivate Sub Workbook_Open()\r\nEnd Sub");
            // The add-in method is called directly with the code, the workbook name, "Open()", an
            // empty string and the event.
            TestHost.Addin.CreateMacroToObject("    Beep", wb.Name, "Open()", "", rbnAutoMacro.Utils.Enum_Object_Event.Workbook_Open);

            var code = TestHost.Code(wb, "ThisWorkbook");
            // Exactly one Workbook_Open header: the code is added to the existing handler, not put
            // in a second one.
            Assert.Single(code.Split('\n'), l => l.Contains("Sub Workbook_Open"));
            Assert.Contains("Beep", code);
        }

        [Fact]
        public void ShapeWayOutSetsTheSelectedShapesOnAction()
        {
            var wb = TestHost.NewWorkbook();
            var sheet = (Excel.Worksheet)wb.ActiveSheet;
            var shape = sheet.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 10, 10, 80, 30);
            ((Excel.ShapeClass)shape).Select();
            OpenLoops("lp-cells-highlight-value");
            Call(TestHost.OpenForm<FrmLoops>(), "BtnInsertAsMacro_Click");
            Insert("optShape", "OnMyShape");

            Assert.Contains("Sub OnMyShape()", TestHost.Code(wb, "modAutoMacro"));
            Assert.Contains("OnMyShape", shape.OnAction);
        }

        [Fact]
        public void RunOneTimeRunsTheMacroFromATemporaryModuleAndRemovesIt()
        {
            var wb = TestHost.NewWorkbook();
            var loops = OpenLoops("lp-cells-highlight-value");
            // The component count is taken before the run, so the temporary module's removal can
            // be checked below.
            int nComponents = wb.VBProject.VBComponents.Count;
            Call(loops, "BtnRunOneTime_Click");

            // The last run-log entry is the workbook name, "!", and MacroOneTime; an equal
            // component count shows the module is gone again.
            Assert.Equal(wb.Name + "!MacroOneTime", TestHost.App.RunLog.Last());
            Assert.Equal(nComponents, wb.VBProject.VBComponents.Count);
        }

        [Fact]
        public void RunOneTimeWithASaveHelperAlsoRemovesTheTemporaryModule()
        {
            var wb = TestHost.NewWorkbook();
            int nComponents = wb.VBProject.VBComponents.Count;
            // This item's code needs a save helper and goes straight to FrmCustomProc.
            TestHost.Click("lp-sheets-saveaspdf-allsheets");
            Insert("optRunOneTime");

            Assert.Equal(wb.Name + "!MacroOneTime", TestHost.App.RunLog.Last());
            Assert.Equal(nComponents, wb.VBProject.VBComponents.Count);
        }

        [Fact]
        public void ShapeWayOutWithNoShapeSelectedInsertsNothing()
        {
            var wb = TestHost.NewWorkbook();
            // Called directly with no shape selected; nothing named NoShape may be written.
            TestHost.Addin.CreateMacroButton("    Beep", "NoShape", "");
            Assert.DoesNotContain("NoShape", TestHost.Code(wb, "modAutoMacro"));
        }

        /// <summary>
        /// The rows and columns cases use nth as the divisor, e.g. 3 gives "iRow.Row Mod 3 = 0".
        /// The Odd cell criterion takes no nth and tests Row Mod 2 = 1.
        /// </summary>
        [Theory]
        [InlineData("lp-rows-highlight-even", (int)rbnAutoMacro.Utils.Enum_Criteria_Item_RowsAndColumns.nth, "3", "iRow.Row Mod 3 = 0")]
        [InlineData("lp-columns-delete-blank", (int)rbnAutoMacro.Utils.Enum_Criteria_Item_RowsAndColumns.nth, "4", "iCol.Column Mod 4 = 0")]
        [InlineData("lp-rows-delete-value", (int)rbnAutoMacro.Utils.Enum_Criteria_Item_RowsAndColumns.Value, "2", "iRow.Cells(1, 2) = ")]
        [InlineData("lp-cells-highlight-value", (int)rbnAutoMacro.Utils.Enum_Criteria_Item_Cell.Odd, "", "Cell.Row Mod 2 = 1")]
        public void CriteriaFollowTheLoopType(string id, int nCriteria, string nth, string expected)
        {
            TestHost.NewWorkbook();
            var loops = OpenLoops(id);
            var criteria = Field<LoopCriteria>(loops, "loopCriteria1");
            // Criteria are switched on so that rule 1 is part of the code.
            loops.EnableCriteria = true;
            criteria.CrtIndex = nCriteria;
            criteria.CrtNth = nth;
            Call(loops, "BtnInsertAsMacro_Click");
            // The insert dialog is hidden without inserting, so nothing reaches the workbook; only
            // GeneratedCode is checked.
            TestHost.OpenForm<FrmCustomProc>().Hide();
            Assert.Contains(expected, loops.GeneratedCode);
        }

        [Fact]
        public void MatchActionsPairsEachActionWithItsOwnRule()
        {
            TestHost.NewWorkbook();
            var loops = OpenLoops("lp-cells-highlight-value");
            // Rule 2 is ticked and paired with Even rows and the ClearContents action.
            Field<CheckBox>(loops, "chkCriteria2").Checked = true;
            Field<LoopCriteria>(loops, "loopCriteria2").CrtIndex = (int)rbnAutoMacro.Utils.Enum_Criteria_Item_Cell.Even;
            Field<LoopAction>(loops, "loopAction2").ActIndex = (int)rbnAutoMacro.Utils.Enum_Actions_Cell.ClearContents;

            // With matching on, each rule gets its own branch, so rule 2 becomes an ElseIf.
            Field<CheckBox>(loops, "chkMatchAction").Checked = true;
            Assert.Contains("ElseIf Cell.Row Mod 2 = 0 Then", loops.GeneratedCode);
            // With matching off, the rules join into one condition with And, and no ElseIf is
            // written.
            Field<CheckBox>(loops, "chkMatchAction").Checked = false;
            Assert.Contains("And Cell.Row Mod 2 = 0", loops.GeneratedCode);
            Assert.DoesNotContain("ElseIf", loops.GeneratedCode);
        }

        [Fact]
        public void SaveHelperIsAppendedOnceHoweverOftenItIsNeeded()
        {
            var wb = TestHost.NewWorkbook();
            // The same helper-needing item is inserted twice into the same workbook.
            for (int i = 0; i < 2; i++)
            {
                TestHost.Click("lp-sheets-saveaspdf-allsheets");
                Insert("optCodeOnly");
            }
            var code = TestHost.Code(wb, "modAutoMacro");
            // Exactly one line declares "Function SaveSheet(", so the helper is not added a second
            // time.
            Assert.Single(code.Split('\n'), l => l.Trim().StartsWith("Function SaveSheet("));
        }

        [Fact]
        public void ExternalLinksFindAndReplaceKeepsTheTypedText()
        {
            TestHost.NewWorkbook();
            var loops = OpenLoops("lp-externallinks");
            var action = Field<LoopAction>(loops, "loopAction1");
            action.ActIndex = (int)rbnAutoMacro.Utils.Enum_Actions_ExternalLinks.FindAndReplace;
            // For FindAndReplace the find text goes into txtRowOffset and the replacement into
            // txtColOffset.
            Field<TextBox>(action, "txtRowOffset").Text = "Old Folder";
            Field<TextBox>(action, "txtColOffset").Text = "New Folder";
            Assert.Contains("Replace(ar(i), \"Old Folder\", \"New Folder\")", loops.GeneratedCode);
        }

        [Theory]
        [InlineData("lp-charts")]
        [InlineData("lp-pivottables")]
        [InlineData("lp-tables")]
        public void ObjectLoopsGiveTheEnglishNameOfTheListedCriterion(string id)
        {
            TestHost.NewWorkbook();
            var loops = OpenLoops(id);
            var criteria = Field<LoopCriteria>(loops, "loopCriteria1");
            // Index 1 picks the first criterion after index 0.
            criteria.CrtIndex = 1;
            // In the default English setting, the shown criterion string and its English name are
            // the same.
            Assert.Equal(criteria.CrtString, loops.CrtString_EN);
        }

        [Theory]
        [InlineData("ActString_EN", "Highlight")]
        [InlineData("CrtString_EN", "Cells with Certain Values")]
        public void EnglishNamesLeaveTheChosenLanguageInPlace(string property, string english)
        {
            TestHost.NewWorkbook();
            // The only ribbon dropdown is the language choice; index 1 is the language in which
            // text 229 reads "Sprache".
            var dropdown = TestHost.Controls().OfType<AddinExpress.MSO.ADXRibbonDropDown>().Single();
            try
            {
                dropdown.RaiseSelect(1);
                var loops = OpenLoops("lp-cells-highlight-value");
                // The property is read by name, so one theory covers both the action and the
                // criterion names.
                Assert.Equal(english, typeof(FrmLoops).GetProperty(property).GetValue(loops));
                // A text shown after the English name is still in the chosen language.
                Assert.Equal("Sprache", rbnAutoMacro.MultiLang.ml.ml_string(229, "Language"));
            }
            finally
            {
                // Index 0 is restored even on failure, so later tests run in the default language.
                dropdown.RaiseSelect(0);
            }
        }

        [Theory]
        [InlineData("", "You must enter 'Button Text' and 'Macro Name'.")]
        [InlineData("Taken", "already used")]
        public void InsertDialogRefusesAMissingOrTakenMacroName(string name, string message)
        {
            var wb = TestHost.NewWorkbook();
            var module = wb.VBProject.VBComponents.Add(Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_StdModule);
            // A standard module already holds a Sub named "Taken", so that name counts as used.
            module.CodeModule.AddFromString("Sub Taken()\r\nEnd Sub");
            // The dialog count is taken first, so the wait below can spot the new message.
            int nDialogs = TestHost.Dialogs.Count;
            OpenLoops("lp-cells-highlight-value");
            Call(TestHost.OpenForm<FrmLoops>(), "BtnInsertAsMacro_Click");
            Insert("optButton", name, "Go");

            // Waits until a new dialog is recorded, as it may appear only after the handler
            // returns.
            TestHost.WaitFor(() => TestHost.Dialogs.Count > nDialogs);
            Assert.Contains(message, TestHost.Dialogs.Last());
            // A refused name inserts no button.
            Assert.Empty(((Excel.Worksheet)wb.ActiveSheet).Shapes.Cast<Excel.Shape>());
            // The refusal leaves FrmCustomProc open, so it is hidden before the next test.
            TestHost.OpenForm<FrmCustomProc>().Hide();
        }

        [Fact]
        public void InsertDialogStripsInvalidCharactersFromTheMacroName()
        {
            var wb = TestHost.NewWorkbook();
            OpenLoops("lp-cells-highlight-value");
            Call(TestHost.OpenForm<FrmLoops>(), "BtnInsertAsMacro_Click");
            // Invalid characters are stripped: the space, the hyphen, the "!" and the leading "1"
            // all go, which leaves "stBadName".
            Insert("optButton", "1st Bad-Name!", "Go");

            Assert.Contains("Sub stBadName()", TestHost.Code(wb, "modAutoMacro"));
        }

        /// <summary>
        /// Excel's Range.Width and Range.Height are read-only, so resizing must go through
        /// ColumnWidth or RowHeight. With criteria the member is written on the loop variable (iCol
        /// or iRow); without criteria only the member itself is checked.
        /// </summary>
        [Theory]
        [InlineData("lp-columns-delete-blank", (int)rbnAutoMacro.Utils.Enum_Actions_Column.Resize, false, "ColumnWidth = 12")]
        [InlineData("lp-columns-delete-blank", (int)rbnAutoMacro.Utils.Enum_Actions_Column.Resize, true, "iCol.ColumnWidth = 12")]
        [InlineData("lp-rows-delete-blank", (int)rbnAutoMacro.Utils.Enum_Actions_Row.Resize, false, "RowHeight = 12")]
        [InlineData("lp-rows-delete-blank", (int)rbnAutoMacro.Utils.Enum_Actions_Row.Resize, true, "iRow.RowHeight = 12")]
        [InlineData("lp-pivottables", (int)rbnAutoMacro.Utils.Enum_Actions_PivotTable.Refresh, false, "pvt.RefreshTable")]
        [InlineData("lp-sheets-unhide-allsheets", (int)rbnAutoMacro.Utils.Enum_Actions_Sheet.FreezePanes, false, "ws.Activate")]
        public void ActionCodeUsesWritableMembersOfTheLoopObject(string id, int nAction, bool bCriteria, string expected)
        {
            TestHost.NewWorkbook();
            var loops = OpenLoops(id);
            loops.EnableCriteria = bCriteria;
            var action = Field<LoopAction>(loops, "loopAction1");
            action.ActIndex = nAction;
            // The value box gives the size, so "12" appears in the expected statements.
            Field<TextBox>(action, "txtValue").Text = "12";
            Call(loops, "BtnInsertAsMacro_Click");
            TestHost.OpenForm<FrmCustomProc>().Hide();
            Assert.Contains(expected, loops.GeneratedCode);
            Assert.DoesNotContain(".Width =", loops.GeneratedCode);
            Assert.DoesNotContain(".Height =", loops.GeneratedCode);
        }

        [Fact]
        public void StyleActionAfterAnotherActionLaysOutItsStyleList()
        {
            TestHost.NewWorkbook();
            var loops = OpenLoops("lp-cells-highlight-value");
            var action = Field<LoopAction>(loops, "loopAction1");
            // Switching from another action to Style must still lay out the style list, which
            // shows as a non-zero combo width.
            action.ActIndex = (int)rbnAutoMacro.Utils.Enum_Actions_Cell.DoNothing;
            action.ActIndex = (int)rbnAutoMacro.Utils.Enum_Actions_Cell.Style;
            Assert.Contains("Cell.Style = \"Normal\"", loops.GeneratedCode);
            Assert.True(Field<ComboBox>(action, "cbxStyle").Width > 0);
        }

        /// <summary>
        /// With DoesNotEqual the names are joined with And so that every listed sheet is excluded;
        /// with Equals they are joined with Or.
        /// </summary>
        [Theory]
        [InlineData((int)rbnAutoMacro.Utils.Enum_Comparison_Name.DoesNotEqual, "(ws.Name <> \"Jan\" And ws.Name <> \"Feb\")")]
        [InlineData((int)rbnAutoMacro.Utils.Enum_Comparison_Name.Equals, "(ws.Name = \"Jan\" Or ws.Name = \"Feb\")")]
        public void SeveralSheetNamesAreJoinedSoThatANegatedRuleExcludesThemAll(int nComparison, string expected)
        {
            TestHost.NewWorkbook("Jan", "Feb", "Mar");
            var loops = OpenLoops("lp-sheets-unhide-allsheets");
            loops.EnableCriteria = true;
            var criteria = Field<LoopCriteria>(loops, "loopCriteria1");
            criteria.CrtIndex = (int)rbnAutoMacro.Utils.Enum_Criteria_Item_Sheet.SheetByName;
            // Several sheet names are entered as one comma-separated value.
            criteria.CrtValue = "Jan,Feb";
            Field<ComboBox>(criteria, "cbxComparison").SelectedIndex = nComparison;
            Assert.Contains(expected, loops.GeneratedCode);
        }

        [Fact]
        public void MatchActionsWithOnlyAnAllSheetsRuleWritesNoEndIf()
        {
            TestHost.NewWorkbook();
            var loops = OpenLoops("lp-sheets-unhide-allsheets");
            loops.EnableCriteria = true;
            // The AllSheets rule needs no If, so even with matching on no End If is written.
            Field<LoopCriteria>(loops, "loopCriteria1").CrtIndex = (int)rbnAutoMacro.Utils.Enum_Criteria_Item_Sheet.AllSheets;
            Field<CheckBox>(loops, "chkMatchAction").Checked = true;
            Assert.Contains("ws.Visible", loops.GeneratedCode);
            Assert.DoesNotContain("End If", loops.GeneratedCode);
        }

        [Theory]
        [InlineData("lp-rows-delete-blank", (int)rbnAutoMacro.Utils.Enum_Actions_Row.CopyPaste)]
        [InlineData("lp-columns-delete-blank", (int)rbnAutoMacro.Utils.Enum_Actions_Column.CopyPaste)]
        public void DeleteWithCopyPasteDeclaresTheIndexOnce(string id, int nCopyPaste)
        {
            TestHost.NewWorkbook();
            var loops = OpenLoops(id);
            loops.EnableCriteria = true;
            // Rule 2 pastes inside a delete loop; both parts need the index i, but it must be
            // declared only once.
            Field<LoopAction>(loops, "loopAction2").ActIndex = nCopyPaste;
            Assert.Contains("Set rngStart", loops.GeneratedCode);
            Assert.Single(loops.GeneratedCode.Split('\n'), l => l.Contains("Dim i As Long"));
        }

        [Fact]
        public void ColumnLoopRunsFromTheSelectedColumnToATwoLetterLastColumn()
        {
            var wb = TestHost.NewWorkbook();
            var sheet = (Excel.Worksheet)wb.ActiveSheet;
            // A value in AA5 makes AA the last used column.
            sheet.get_Range("AA5").set_Value(Type.Missing, 1);
            // The user has selected B1; the stand-in keeps the selection in a field of the sheet.
            typeof(Excel.WorksheetClass).GetField("_selection", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sheet, sheet.get_Range("B1"));
            var loops = OpenLoops("lp-columns-delete-blank");
            // The loop starts at the selected column B, and the end combo shows the two-letter
            // last column AA.
            Assert.Equal("B", Field<TextBox>(loops, "txtRange").Text);
            Assert.Equal("AA", Field<ComboBox>(loops, "cbxEndCell").Text);
        }
    }
}
