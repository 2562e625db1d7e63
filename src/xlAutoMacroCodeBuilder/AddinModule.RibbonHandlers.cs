/*
 * Ribbon click handlers for the add-in module. The builder and App buttons first call
 * testVBE_ProgAccess_Prompt, and if VBE access is missing they either stop or hand off to a
 * running ribbon checker through registry values under RegEdit paths. CustomMenuButton_OnClick
 * decodes a dash-separated Tag2 into loop, action and criteria indices, fills the shared FrmLoops
 * dialog, and uses IsNeedToPopulate to decide whether to open the custom procedure page straight
 * away. EmailSender_OnClick adds a uniquely named sheet to a saved .xlsm workbook, fills it, and,
 * with VBE access, injects VBA into the sheet's module and rewires its shape macros. Dialogs are
 * kept in fields, created on first use and reused, and COM objects taken through GetExcel_Stuff or
 * GetVBE_Stuff are handed back through the matching Release calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using Excel = Microsoft.Office.Interop.Excel;
using rbnAutoMacro.Forms;
using rbnAutoMacro.Utils;
using xlAutoMacroCodeBuilder.Properties;
using MultiLang = rbnAutoMacro.MultiLang;

namespace xlAutoMacroCodeBuilder {
   
    #region Add-in Express MSO Module

    public partial class AddinModule : AddinExpress.MSO.ADXAddinModule {

        #region ================== EVENT HANDLING METHODS FOR RBN ITEMS ==================
        #region Macro Builder

        /// <summary>
        /// Returns false only for the listed action and criteria pairs inside the chosen loop type,
        /// and true for everything else. The caller passes the result to ShowModeless, and when it
        /// is false it opens the custom procedure page with the dialog's strings. The indices are
        /// cast straight to that loop's enums, so a value that matches no listed member simply
        /// yields true. For example, Rows with Delete and Odd gives false, while Rows with Delete
        /// and any unlisted criterion gives true.
        /// </summary>
        private bool IsNeedToPopulate( Enum_Loops loopThru,int nActionIndex, int nCriteriaIndex)
        {
            // EXCEPTIONS

            if (loopThru == Enum_Loops.Cells)
            {
                // Both casts happen before any check, and casting an int to an enum never throws,
                // even for -1.
                Enum_Actions_Cell eAct = (Enum_Actions_Cell)nActionIndex;
                Enum_Criteria_Item_Cell eCrt = (Enum_Criteria_Item_Cell)nCriteriaIndex;
                if (eAct == Enum_Actions_Cell.ClearContents || eAct == Enum_Actions_Cell.Clear ||
                    eAct == Enum_Actions_Cell.RowInsert || eAct == Enum_Actions_Cell.RowDelete || eAct == Enum_Actions_Cell.RowHide || eAct == Enum_Actions_Cell.RowUnhide ||
                    eAct == Enum_Actions_Cell.ColumnInsert || eAct == Enum_Actions_Cell.ColumnDelete || eAct == Enum_Actions_Cell.ColumnHide || eAct == Enum_Actions_Cell.ColumnUnhide)
                {
                    // For Cells only, -1 (no criterion) also counts as a match. So clearing,
                    // inserting, deleting, hiding or unhiding rows or columns over every cell
                    // skips population.
                    if (nCriteriaIndex == -1 || eCrt == Enum_Criteria_Item_Cell.Odd || eCrt == Enum_Criteria_Item_Cell.Even ||
                        eCrt == Enum_Criteria_Item_Cell.Hidden || eCrt == Enum_Criteria_Item_Cell.Visible || eCrt == Enum_Criteria_Item_Cell.Comment ||
                        eCrt == Enum_Criteria_Item_Cell.Number || eCrt == Enum_Criteria_Item_Cell.Date || eCrt == Enum_Criteria_Item_Cell.Text ||
                        eCrt == Enum_Criteria_Item_Cell.Errors || eCrt == Enum_Criteria_Item_Cell.Dups || eCrt == Enum_Criteria_Item_Cell.PositiveNumber ||
                        eCrt == Enum_Criteria_Item_Cell.NegativeNumber || eCrt == Enum_Criteria_Item_Cell.MisspelledWords)
                    { return false; }
                }
            }
            // Rows and Columns share one criteria enum and the same five criteria (blank, odd,
            // even, hidden, visible), but each uses its own action enum.
            if (loopThru == Enum_Loops.Rows)
            {
                Enum_Actions_Row eAct = (Enum_Actions_Row)nActionIndex;
                Enum_Criteria_Item_RowsAndColumns eCrt = (Enum_Criteria_Item_RowsAndColumns)nCriteriaIndex;
                if (eAct == Enum_Actions_Row.Delete || eAct == Enum_Actions_Row.Insert || eAct == Enum_Actions_Row.Hide || eAct == Enum_Actions_Row.Unhide || eAct == Enum_Actions_Row.Clear || eAct == Enum_Actions_Row.AutoFit)
                {
                    if (eCrt == Enum_Criteria_Item_RowsAndColumns.Blank || eCrt == Enum_Criteria_Item_RowsAndColumns.Odd || eCrt == Enum_Criteria_Item_RowsAndColumns.Even ||
                        eCrt == Enum_Criteria_Item_RowsAndColumns.Hidden || eCrt == Enum_Criteria_Item_RowsAndColumns.Visible)
                    { return false; }
                }
            }
            if (loopThru == Enum_Loops.Columns)
            {
                Enum_Actions_Column eAct = (Enum_Actions_Column)nActionIndex;
                Enum_Criteria_Item_RowsAndColumns eCrt = (Enum_Criteria_Item_RowsAndColumns)nCriteriaIndex;
                if (eAct == Enum_Actions_Column.Delete || eAct == Enum_Actions_Column.Insert || eAct == Enum_Actions_Column.Hide || eAct == Enum_Actions_Column.Unhide || eAct == Enum_Actions_Column.Clear || eAct == Enum_Actions_Column.AutoFit)
                {
                    if (eCrt == Enum_Criteria_Item_RowsAndColumns.Blank || eCrt == Enum_Criteria_Item_RowsAndColumns.Odd || eCrt == Enum_Criteria_Item_RowsAndColumns.Even ||
                        eCrt == Enum_Criteria_Item_RowsAndColumns.Hidden || eCrt == Enum_Criteria_Item_RowsAndColumns.Visible)
                    { return false; }
                }
            }
            if (loopThru == Enum_Loops.Sheets)
            {
                Enum_Actions_Sheet eAct = (Enum_Actions_Sheet)nActionIndex;
                Enum_Criteria_Item_Sheet eCrt = (Enum_Criteria_Item_Sheet)nCriteriaIndex;
                if (eAct == Enum_Actions_Sheet.Delete || eAct == Enum_Actions_Sheet.Unhide || eAct == Enum_Actions_Sheet.Hide || eAct == Enum_Actions_Sheet.VeryHidden ||
                    eAct == Enum_Actions_Sheet.SaveAsPDF || eAct == Enum_Actions_Sheet.SaveAsPDFandEmail || eAct == Enum_Actions_Sheet.SaveAsOwnXLSX || eAct == Enum_Actions_Sheet.SaveASOwnXLSXEmail ||
                    eAct == Enum_Actions_Sheet.FreezePanes || eAct == Enum_Actions_Sheet.UnFreezePanes || eAct == Enum_Actions_Sheet.Activate)
                {
                    // Only the whole-set criteria count here: all sheets, all but the active one,
                    // empty sheets and non-empty sheets. Any other sheet criterion, such as
                    // SheetByName, returns true.
                    if (eCrt == Enum_Criteria_Item_Sheet.AllSheets || eCrt == Enum_Criteria_Item_Sheet.AllExceptActive || eCrt == Enum_Criteria_Item_Sheet.EmptySheets || eCrt == Enum_Criteria_Item_Sheet.NonEmptySheets)
                    { return false; }
                }
            }
            if (loopThru == Enum_Loops.Workbooks)
            {
                Enum_Actions_Workbook eAct = (Enum_Actions_Workbook)nActionIndex;
                Enum_Criteria_Item_WorkBook eCrt = (Enum_Criteria_Item_WorkBook)nCriteriaIndex;
                if (eAct == Enum_Actions_Workbook.Save || eAct == Enum_Actions_Workbook.SaveAndEmail || eAct == Enum_Actions_Workbook.SaveAsPDF ||
                    eAct == Enum_Actions_Workbook.SaveAsPDFandEmail || eAct == Enum_Actions_Workbook.MergeSheetsToThisWorkbook || eAct == Enum_Actions_Workbook.CloseWithSaving || eAct == Enum_Actions_Workbook.CloseWithoutSaving)
                {
                    // For workbooks only the two "all" criteria skip population.
                    if (eCrt == Enum_Criteria_Item_WorkBook.AllWorkbook || eCrt == Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook)
                    { return false; }
                }
            }
            if (loopThru == Enum_Loops.Shapes)
            {
                Enum_Actions_Shape eAct = (Enum_Actions_Shape)nActionIndex;
                Enum_Criteria_Item_Shape eCrt = (Enum_Criteria_Item_Shape)nCriteriaIndex;
                if (eAct == Enum_Actions_Shape.Delete || eAct == Enum_Actions_Shape.Show || eAct == Enum_Actions_Shape.Hide || eAct == Enum_Actions_Shape.Select || eAct == Enum_Actions_Shape.CopyAndPaste)
                {
                    // For shapes, criteria by type or covering the active sheet or whole workbook
                    // skip population.
                    if (eCrt == Enum_Criteria_Item_Shape.Type || eCrt == Enum_Criteria_Item_Shape.AllOnActiveSheet || eCrt == Enum_Criteria_Item_Shape.AllInWorkbook)
                    { return false; }
                }
            }
            // Every other combination needs population, including any loop type not handled above.
            return true;
        }

        /// <summary>
        /// Shared handler for the builder menu buttons. Tag2 is lower-cased and split on '-', and
        /// its first part picks the builder: lp opens the loop dialog, cp the copy and paste
        /// builder, sb the sheet select box; any other prefix does nothing. For example,
        /// lp-a-b-defined gives loop text a, action text b and criteria text defined, and missing
        /// parts leave their index at 0. Any exception is logged and shown in a message box rather
        /// than passed back to the ribbon.
        /// </summary>
        private void CustomMenuButton_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Without a control there is nothing to act on. The cast below also requires the
            // sender to be an ADXRibbonButton.
            if (null == control)
                return;

            try
            {
                ADXRibbonButton btnSender = (ADXRibbonButton)sender;
                // A null Tag2 throws here and ends up in the catch block.
                string strId = btnSender.Tag2.ToString().ToLower();

                bool validate = false;

                // call the VBE_Prog_Access method to warn users they need to reopen excel
                // and check the VBE checkbox.
                validate = testVBE_ProgAccess_Prompt();


                // Without VBE access the click is only handed off. If the ribbon checker is
                // running, the tag, FormType 1 and a timestamp are written under
                // RegPathName_RibtoAM_Cus; otherwise the click is dropped. Unlike the other
                // handlers, it never goes on to open a dialog in this case.
                if (!validate)
                {
                    if (RegEdit.GetRibbonCheckerRunning())
                    {
                        RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strId", strId);
                        RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "FormType", "1");
                        RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "TimeStamp", DateTime.Now.ToString());
                    }
                    return;
                }

                string[] strAry = strId.Split('-');
                if (strAry[0] == "lp") // Loops
                {
                    // The list always starts with two fixed entries, placed ahead of the
                    // workbook's worksheet names.
                    List<string> lstSheetNames = new List<string>();
                    lstSheetNames.Add("ActiveSheet");
                    lstSheetNames.Add("All Sheets In Workbook");

                    // GetExcel_Stuff fills wbAct. Each sheet and the Sheets collection are
                    // released inside this block, and ReleaseExcel_COMs follows once the names are
                    // read.
                    GetExcel_Stuff();
                    Excel.Sheets shts = null;
                    shts = wbAct.Sheets;
                    // The Sheets collection is 1-based, hence i + 1.
                    for (int i = 0; i < shts.Count; i++)
                    {
                        // Chart sheets are left out: only worksheets are listed.
                        Excel.Worksheet sht = shts.get_Item(i + 1) as Excel.Worksheet;
                        if (sht == null) continue;
                        lstSheetNames.Add(sht.Name);
                        if (sht != null) { Marshal.ReleaseComObject(sht); sht = null; }
                    }
                    if (shts != null) { Marshal.ReleaseComObject(shts); shts = null; }
                    ReleaseExcel_COMs();


                    // pass the sheet names to the loop dialog
                    if (dlgLoop == null)
                    {
                        // The loop dialog is created once and reused, so every value set below
                        // overwrites whatever the previous click left.
                        dlgLoop = new FrmLoops(this);
                    }
                    dlgLoop.Sheets = lstSheetNames;

                    // Init Actions & Criteria Selected Values
                    int nLoopIndex = 0, nActIndex = 0, nCrtIndex = 0;
                    // These are the defaults when the tag is short: Cells loop, action 0, criteria
                    // 0.
                    Enum_Loops eLoopThru = Enum_Loops.Cells;
                    if (strAry.Length > 1) eLoopThru = StringUtils.GetEnumLoopFromString(strAry[1]);
                    nLoopIndex = (int)eLoopThru;
                    // Each loop type has its own action and criteria enums, so the same text parts
                    // go to different converters. Rows and Columns share the criteria converter.
                    switch (eLoopThru)
                    {
                        case Enum_Loops.Cells:
                            if (strAry.Length > 2) nActIndex = (int)StringUtils.GetEnumActionCellFromString(strAry[2]);
                            if (strAry.Length > 3) nCrtIndex = (int)StringUtils.GetEnumCriteriaCellFromString(strAry[3]);
                            break;
                        case Enum_Loops.Rows:
                            if (strAry.Length > 2) nActIndex = (int)StringUtils.GetEnumActionRowFromString(strAry[2]);
                            if (strAry.Length > 3) nCrtIndex = (int)StringUtils.GetEnumCriteriaRowAndColumnFromString(strAry[3]);
                            break;
                        case Enum_Loops.Columns:
                            if (strAry.Length > 2) nActIndex = (int)StringUtils.GetEnumActionColumnFromString(strAry[2]);
                            if (strAry.Length > 3) nCrtIndex = (int)StringUtils.GetEnumCriteriaRowAndColumnFromString(strAry[3]);
                            break;
                        case Enum_Loops.Sheets:
                            if (strAry.Length > 2) { nActIndex = (int)StringUtils.GetEnumActionSheetFromString(strAry[2]); }
                            if (strAry.Length > 3) { nCrtIndex = (int)StringUtils.GetEnumCriteriaSheetFromString(strAry[3]); }
                            break;
                        case Enum_Loops.Workbooks:
                            if (strAry.Length > 2) { nActIndex = (int)StringUtils.GetEnumActionWorkbookFromString(strAry[2]); }
                            // For Workbooks and Shapes, an empty fourth part (such as from a
                            // trailing dash) is not parsed and criteria stays 0.
                            if (strAry.Length > 3 && strAry[3] != "") { nCrtIndex = (int)StringUtils.GetEnumCriteriaWorkbookFromString(strAry[3]); }
                            break;

                        case Enum_Loops.Shapes:
                            if (strAry.Length > 2)
                            {
                                nActIndex = (int)StringUtils.GetEnumActionShapeFromString(strAry[2]);
                            }
                            if (strAry.Length > 3 && strAry[3] != "")
                            {
                                nCrtIndex = (int)StringUtils.GetEnumCriteriaShapeFromString(strAry[3]);
                            }
                            break;
                    }

                    // SPECIAL CASES
                    string strValue = "";
                    // selectonce asks for sheets first in a modal FrmSelectSheets. If the user
                    // cancels, strValue stays empty, but the SheetByName criteria is still applied
                    // below.
                    if (strAry.Length > 3 && strAry[3] == "selectonce")
                    {
                        // show sheet selection dialog and obtain selection
                        var frmSelectSheets = new FrmSelectSheets(this);
                        if (frmSelectSheets.ShowDialog() == DialogResult.OK)
                        {
                            strValue = frmSelectSheets.GetSelection();
                        }
                    }

                    // This is computed before the dialog is shown because ShowModeless takes it as
                    // an argument.
                    bool bIsNeedToPopulate = IsNeedToPopulate(eLoopThru, nActIndex, nCrtIndex);

                    // Layout stays suspended until the criteria settings are final, so the dialog
                    // lays itself out once with the final values.
                    dlgLoop.SuspendLayout();

                    dlgLoop.IndexOfLoop = nLoopIndex;
                    dlgLoop.IndexOfAction = nActIndex;
                    // Loop and action are set before ShowModeless and criteria after it.
                    // OpenWithOptions is set again after each stage.
                    dlgLoop.ShowModeless(this, bIsNeedToPopulate, true);
                    dlgLoop.OpenWithOptions = true;

                    // IsFirst is read after the dialog is shown. When it is true, loop, action and
                    // criteria are applied a second time below.
                    bool bLastWinFocus = dlgLoop.IsFirst;

                    dlgLoop.IndexOfCriteria = nCrtIndex;
                    dlgLoop.EnableCriteria = true;
                    if (strAry.Length > 3 && strAry[3] == "defined")
                    {
                        // "defined" fixes the criteria to none (every item) and locks the criteria control.
                        dlgLoop.IndexOfCriteria = -1;
                        dlgLoop.EnableCriteria = false;
                    }
                    else if (strAry.Length > 3 && strAry[3] == "selectonce")
                    {
                        // The criteria is forced to SheetByName with the chosen sheets as its
                        // value, whatever the fourth part parsed to.
                        dlgLoop.IndexOfCriteria = (int)Enum_Criteria_Item_Sheet.SheetByName;
                        dlgLoop.ValueOfCriteria = strValue;
                        dlgLoop.EnableCriteria = true;
                    }
                    else
                    {
                        dlgLoop.IndexOfCriteria = nCrtIndex;
                        // A criteria of -1 disables the criteria control; any other index enables
                        // it.
                        dlgLoop.EnableCriteria = !(nCrtIndex == -1);
                    }

                    dlgLoop.ResumeLayout();
                    dlgLoop.OpenWithOptions = true;

                    if (bLastWinFocus)
                    {
                        // This second pass repeats the indices that were set before ShowModeless.
                        dlgLoop.IndexOfLoop = nLoopIndex;
                        dlgLoop.IndexOfAction = nActIndex;
                        // The "defined" and "selectonce" criteria set above are kept.
                        if (!(strAry.Length > 3 && (strAry[3] == "defined" || strAry[3] == "selectonce")))
                        {
                            dlgLoop.IndexOfCriteria = nCrtIndex;
                            dlgLoop.EnableCriteria = true;
                        }
                        dlgLoop.OpenWithOptions = true;
                    }

                    dlgLoop.LoopCriteria_ShowHideHelp();

                    // Show Custom Procedure page
                    if (!bIsNeedToPopulate)
                    {
                        // When the pair needs no population, the dialog's current loop, action and
                        // criteria strings, its output values and its generated code go straight
                        // to the custom procedure page.
                        string strOptionsName = "";
                        string strMainProc = "";
                        var strLoop = dlgLoop.LoopString;
                        var strAct = dlgLoop.ActString;
                        var strCrt = dlgLoop.CrtString;
                        var strValues = dlgLoop.GetOutput();
                        var strGenCode = dlgLoop.GeneratedCode;

                        var strAct_EN = dlgLoop.ActString_EN;
                        var strCrt_EN = dlgLoop.CrtString_EN;

                        // The options name joins the display strings with " - ", so action X and
                        // criteria Y give "X - Y".
                        strOptionsName = $"{strAct} - {strCrt}";
                        // For Korean and Japanese, the procedure name is built from the _EN
                        // variants of the strings. Other cultures join the display strings with a
                        // space.
                        if (CultureName == "ko" || CultureName == "ja")
                        {
                            strMainProc = $"{strAct_EN} {strCrt_EN}";
                        }
                        else
                        {
                            strMainProc = $"{strAct} {strCrt}";
                        }

                        if (validate)
                        {
                            ShowCustomProc(dlgLoop, strGenCode, Enum_Form_Type.FrmLoops, strOptionsName, strMainProc, strAct, strCrt, strValues);
                        }
                    }
                }
                else if (strAry[0] == "cp") // Copy And Paste Builder
                {
                    // Same reuse-then-Init path as CopyPasteBuilder_OnClick, but reached only
                    // after the VBE check above has passed.
                    if (dlgCopyPaste == null)
                    {
                        dlgCopyPaste = new FrmCopyPasteBuilder(this);
                    }
                    dlgCopyPaste.Init(this);
                    dlgCopyPaste.Show();
                }
                else if (strAry[0] == "sb")
                {
                    int nIndex = 0;
                    // For sb only the third part is parsed and the second is ignored. A tag with
                    // fewer parts opens the box at index 0.
                    if (strAry.Length > 2) nIndex = (int)StringUtils.GetEnumActionSheetSBFromString(strAry[2]);
                    SheetSelectBox(nIndex);
                }

            }
            catch (Exception ex)
            {
                // The message, full exception and stack trace go to the log file. Message and
                // exception also go to Trace before the message box is shown.
                LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                LogFile.WriteLineEx("Stack Trace: " + Environment.NewLine + ex.StackTrace);
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, xlAutoMacroCodeBuilder.Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void CopyPasteBuilder_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // The click goes ahead if VBE access is granted or the ribbon checker is running, and
            // is dropped only when both fail. Nothing is written to the registry here.
            if (!testVBE_ProgAccess_Prompt() && !RegEdit.GetRibbonCheckerRunning())
            {
                return;
            }

            if (dlgCopyPaste == null)
            {
                dlgCopyPaste = new FrmCopyPasteBuilder(this);
            }
            // Init runs on every click, not only on creation, so the reused form is refreshed each
            // time.
            dlgCopyPaste.Init(this);
            dlgCopyPaste.Show();
        }

        #endregion

        #region App
        // Email Sender
        private void EmailSender_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // Same gate as the other App buttons: the click stops only if VBE access fails and no
            // ribbon checker is running.
            if (!testVBE_ProgAccess_Prompt() && !RegEdit.GetRibbonCheckerRunning())
            {
                return;
            }

            // GetExcel_Stuff fills wbAct and ExcelApp, which are used through the rest of this
            // method.
            GetExcel_Stuff();

            // Save as .xlsm
            if (string.IsNullOrWhiteSpace(wbAct.Path))
            {
                MessageBox.Show("Please save this workbook as a macro-enabled file (*.xlsm) before continuing.",
                                "Save as .xlsm", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ReleaseExcel_COMs();
                return;
            }

            // Path.GetExtension keeps the dot and the comparison ignores case, so Book1.XLSM
            // passes while .xlsx or .xlsb stops here with a message. The Excel COM objects are
            // released before returning.
            string ext = Path.GetExtension(wbAct.FullName);
            if (!ext.Equals(".xlsm", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("This workbook is not saved as a macro-enabled file (*.xlsm).\n" +
                                "Use File → Save As, choose 'Excel Macro-Enabled Workbook (*.xlsm)', then try again.",
                                "Save as .xlsm", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ReleaseExcel_COMs();
                return;
            }
            // collect the existing sheet names
            List<string> lstSheetNames = new List<string>();
            
            Excel.Sheets shts = null;
            shts = wbAct.Sheets;
            // Names are lower-cased so the uniqueness check below ignores case. The list is taken
            // before the new sheet is added, so it holds only the existing names.
            for (int i = 1; i <= shts.Count; i++)
            {
                // Chart sheets' names are taken too, as a new sheet's name must differ from them.
                dynamic sht = shts.get_Item(i);
                lstSheetNames.Add(sht.Name.ToLower());
                if (sht != null) Marshal.ReleaseComObject(sht);
            }

            // add new worksheet
            shtEmailSender = (Excel.Worksheet)shts.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            // Sheets.Add with every argument missing adds one worksheet before the active sheet.
            // The Sheets collection is released right after.
            if (shts != null) Marshal.ReleaseComObject(shts);

            // The base name comes from MultiLang, with an English fallback.
            string strShtName = MultiLang.ml.ml_string(665, "Email Sender");
            string strNewSheetName = "";

            // Open-ended counter: try the bare name first, then "Name (2)", "Name (3)" and so on
            // until one is free. For example, with "email sender" and "email sender (2)" already
            // present, i = 3 gives "Email Sender (3)". The loop always ends because the list of
            // names is finite.
            for (int i = 1; ; i++)
            {
                if (i == 1)
                {
                    strNewSheetName = strShtName;
                }
                else
                {
                    strNewSheetName = $"{strShtName} ({i})";
                }

                if (!lstSheetNames.Contains(strNewSheetName.ToLower()))
                {
                    break;
                }
            }

            // The sheet is renamed only after a free name is found. The name list is then cleared
            // because it is no longer needed.
            shtEmailSender.Name = strNewSheetName;
            lstSheetNames.Clear();

            // turn off screen updating. Allows us to turn it back on later.
            bool bScreenUpdateValue = ExcelApp.ScreenUpdating;
            ExcelApp.ScreenUpdating = false;

            // Both loaders run after the sheet has its final name and while screen updating is
            // off.
            LoadTableData();
            LoadControls();

            // hide helper row 17
            Excel.Range rngRowToHide = null;
            // Row 17 is hidden through the string index of the Rows collection.
            rngRowToHide = (Excel.Range)shtEmailSender.Rows["17"];
            rngRowToHide.Rows.Hidden = true;

            Excel.Range rngRowsToHide = null;
            rngRowsToHide = (Excel.Range)shtEmailSender.Rows["20:23"];

            if (rngRowToHide != null) Marshal.ReleaseComObject(rngRowToHide);
            if (rngRowsToHide != null) Marshal.ReleaseComObject(rngRowsToHide);

            // Without VBE access, the sheet gets no code, its shapes are not rewired and it is not
            // protected. Instead, a timestamp, the sheet name and the saved screen-updating
            // setting go under RegPathName_RibtoAM_EmailSender, and ScreenUpdating is not restored
            // on this branch.
            if (!testVBE_ProgAccess())
            {
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_EmailSender, "TimeStamp", DateTime.Now.ToString());
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_EmailSender, "shtName", strNewSheetName);
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_EmailSender, "bScreenUpdating", bScreenUpdateValue.ToString());
            }
            else // Add Stuff to this SHT
            {
                // GetVBE_Stuff fills comps. The VBE releases after this if/else run on both
                // branches.
                GetVBE_Stuff();
                // add code module
                for (int i = 1; i <= comps.Count; i++)
                {
                    // The sheet's VBA component is the one whose Name equals the worksheet's
                    // CodeName. The matching item is fetched again into comp, and its CodeModule
                    // goes into codeMod before the loop's copy is released.
                    Microsoft.Vbe.Interop.VBComponent compT = comps.Item(i);
                    if (compT.Name == shtEmailSender.CodeName)
                    {
                        comp = comps.Item(i);
                        codeMod = comp.CodeModule;
                        if (compT != null) Marshal.ReleaseComObject(compT);
                        break;
                    }
                    if (compT != null) Marshal.ReleaseComObject(compT);
                }
                if (codeMod != null)
                {
                    // The text of the Macro_Email_Sender_Module resource is added to the sheet's
                    // code module.
                    string codeText = Resources.Macro_Email_Sender_Module;
                    codeMod.AddFromString(codeText);
                }

                // Alter Shape.OnAction (The codename must be known)
                shps = shtEmailSender.Shapes;
                // A macro stored in a sheet module is called by prefixing the sheet's code name,
                // so each shape's OnAction gets that prefix. For example, code name Sheet3 and
                // OnAction SendMail become Sheet3.SendMail. Shapes with an empty OnAction are left
                // unchanged.
                string codeNameT = shtEmailSender.CodeName;
                if (codeNameT != "")
                {
                    for (int nCounter = 1; nCounter <= shps.Count; nCounter++)
                    {
                        Excel.Shape shpT = shps.Item(nCounter);
                        string strOld = shpT.OnAction;
                        if (strOld != "")
                        {
                            shpT.OnAction = codeNameT + '.' + strOld;
                        }
                        if (shpT != null) Marshal.ReleaseComObject(shpT);
                    }
                    if (shps != null) Marshal.ReleaseComObject(shps);
                }

                // Protect with no arguments sets sheet protection without a password. It runs
                // after the shapes are rewired.
                shtEmailSender.Protect();

                // restore screen updating
                ExcelApp.ScreenUpdating = bScreenUpdateValue;
            }
            // Both VBE release calls run whichever branch was taken.
            ReleaseVBE_COMs();
            ReleaseVBE_COMs_PaneMod();

            // The new worksheet reference is released last, after its final use in this method.
            if (shtEmailSender != null) Marshal.ReleaseComObject(shtEmailSender);
        }

        private void FileDialogBox_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!testVBE_ProgAccess_Prompt() && !RegEdit.GetRibbonCheckerRunning())
            {
                return;
            }

            // Opens the file dialog builder through MessageBoxClick with the OpenFiles type.
            MessageBoxClick(3, (int)Enum_FileDialogBox_Type.OpenFiles, false);
        }

        private void SelectBox_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!testVBE_ProgAccess_Prompt() && !RegEdit.GetRibbonCheckerRunning())
            {
                return;
            }

            // Same MessageBoxClick entry point as the file dialog button, with -1 passed as the
            // type value.
            MessageBoxClick(2,-1,false);
        }

        private void FileProcessing_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            if (!testVBE_ProgAccess_Prompt() && !RegEdit.GetRibbonCheckerRunning())
            {
                return;
            }

            // Same gate as the other App buttons, then FilesClick handles the rest.
            FilesClick();
        }
        #endregion

        #region Help Menu

        private void About_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // The About dialog is created once and reused, and SetConnect runs again before every
            // show.
            if (dlgAbout == null)
            {
                dlgAbout = new FrmAbout(this);
            }
            dlgAbout.SetConnect(this);
            dlgAbout.ShowDialog();

            // Two collect-and-wait rounds run after the modal dialog closes. The first round runs
            // pending finalizers, including those of COM wrappers, and the second reclaims the
            // objects those finalizers freed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }


        private void Testing_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            // dlgTesting is used without a null check, so it must already exist when this button
            // is clicked.
            dlgTesting.SetConnect(this);
            dlgTesting.Init();
        }

        private void _buttonActivate_OnClick(object sender, IRibbonControl control, bool pressed)
        {
            ActivateAutoMacroClass(false);
        }

        // ======== Drop Down

        private void LanguageDropdown_OnAction(object sender, IRibbonControl control, string selectedId, int selectedIndex)
        {
            string strLanguage = "";

            // The index is the drop-down position: 0 is English through 6 Japanese, each paired
            // with a culture code. Any other index leaves the culture unchanged and passes
            // "Unknown" to ResetStrings.
            switch (selectedIndex)
            {
                case 0:
                    strLanguage = "English";
                    SetCultureName("en-US");
                    break;
                case 1:
                    strLanguage = "German";
                    SetCultureName("de-DE");
                    break;
                case 2:
                    strLanguage = "French";
                    SetCultureName("fr");
                    break;
                case 3:
                    strLanguage = "Spanish";
                    SetCultureName("es");
                    break;
                case 4:
                    strLanguage = "Portuguese";
                    SetCultureName("pt-br");
                    break;
                case 5:
                    strLanguage = "Korean";
                    SetCultureName("ko");
                    break;
                case 6:
                    strLanguage = "Japanese";
                    SetCultureName("ja");
                    break;
                default:
                    strLanguage = "Unknown";
                    break;
            }

            // Both resets run for every selection, after SetCultureName, so the UI strings and
            // ribbon captions are rebuilt afterwards.
            ResetStrings(strLanguage);
            ResetADXStrings();
        }

        #region ADX ELEMENTS
        // ============ ADX Ribbon Items
        private void ResetADXStrings()
        {
            // The tab and Activate group captions are fixed English text. The remaining captions
            // come from MultiLang with English fallbacks.
            adxrtAutoMacro.Caption = "AutoMacro";
            adxrgActivate.Caption = "Activate";
            _buttonActivate.Caption = MultiLang.ml.ml_string(428, "Activate");

            adxrgDeveloperCode.Caption = MultiLang.ml.ml_string(1060, "Code");
            adxrgMacroBuilder.Caption = MultiLang.ml.ml_string(1059, "Macro Builder");
            adxrgDeveloperControls.Caption = MultiLang.ml.ml_string(1058, "Controls");
            adxrgHelp.Caption = MultiLang.ml.ml_string(200, "Help");

            // Description is reset to the same English text whatever language is chosen.
            Description = "AutoMacro Code Generator for Excel";
        }
        #endregion

        #endregion
        #endregion

        
    }

    #endregion
}
