/*
 * Turns each user-configured loop action into lines of VBA macro text and adds them to the shared
 * strCode field. Cell criteria become a VBA boolean expression instead. Each Add method checks the
 * action's Enabled flag. It reads ActIndex as the enum for one kind of object and emits the fixed
 * or parameterised VBA lines for the matching case. The emitted lines name the current item by a
 * fixed variable (ws, wb, shp, cht, pvt, tbl, nm, ar(i), MyArray(x)), so they only fit a loop that
 * uses that name. Lines appear in strCode in the order these methods are called.
 * MakeCrtCodeForCell is static and leaves strCode alone: it returns its expression to the caller.
 */
using System.IO;
using System.Windows.Forms;

namespace rbnAutoMacro.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        /// <summary>
        /// Reads ActIndex as Enum_Actions_Sheet and passes ns through to AddCode for every emitted
        /// line; an index that matches no case leaves strCode unchanged.
        /// </summary>
        private void AddCodeForSheetAction(UserCtrl.LoopAction action, int ns)
        {
            // A disabled action returns before anything is emitted, so it adds no lines at all,
            // not even blank ones.
            if (!action.Enabled) return;
            switch ((Utils.Enum_Actions_Sheet)action.ActIndex)
            {
                case Utils.Enum_Actions_Sheet.Delete:
                    // ws.Delete sits between switching DisplayAlerts off and on because Excel
                    // otherwise asks for confirmation before deleting a sheet and the macro stops
                    // there. The third line must stay, or alerts remain off for the rest of the
                    // macro.
                    strCode =
                        Utils
                        .StringUtils.AddCode(strCode, "Application.DisplayAlerts = False", ns)
                        .AddCode("ws.Delete", ns)
                        .AddCode("Application.DisplayAlerts = True", ns);
                    break;
                case Utils.Enum_Actions_Sheet.Move:
                case Utils.Enum_Actions_Sheet.Copy:
                    // ActBeforeOrAfter is inserted verbatim as the VBA named-argument name before
                    // ":=", so it has to be text that Move and Copy accept, such as Before or
                    // After.
                    string strBeforeOrAfter = action.ActBeforeOrAfter;
                    bool bByWhat = action.ActByWhat;
                    string strByWhichsheet = action.ActByWhichsheet;
                    // Copy is recognised only by Enum_Actions_Sheet.Copy; every other value reaching
                    // this branch emits Move.
                    string strMoveOrCopy = action.ActIndex == (int)Utils.Enum_Actions_Sheet.Copy ? "Copy" : "Move";
                    // When bByWhat is true, the target is treated as a sheet name and quoted.
                    // Otherwise numeric text is kept as an index, "last sheet" becomes
                    // Sheets.Count and any other text becomes 0. Example: After, " Last Sheet ",
                    // bByWhat false, Copy gives "ws.Copy After:=Sheets(Sheets.Count)", since
                    // ToLower().Trim() yields "last sheet".
                    if (bByWhat)
                    {
                        strByWhichsheet = strByWhichsheet.PutQuote();
                    }
                    else if (!strByWhichsheet.IsNumeric())
                    {
                        // The comparison ignores case and leading or trailing spaces, so "LAST
                        // SHEET " also matches.
                        if (strByWhichsheet.ToLower().Trim() == "last sheet")
                        {
                            strByWhichsheet = "Sheets.Count";
                        }
                        else
                        {
                            strByWhichsheet = "0";
                        }
                    }
                    // Example: Move, Before, bByWhat true, sheet Summary gives "ws.Move
                    // Before:=Sheets(" plus the quoted name from PutQuote plus ")".
                    strCode = strCode.AddCode("ws." + strMoveOrCopy + " " + strBeforeOrAfter + ":=Sheets(" + strByWhichsheet + ")", ns);
                    break;
                case Utils.Enum_Actions_Sheet.Hide:
                    strCode = strCode.AddCode("ws.Visible = False", ns);
                    break;
                case Utils.Enum_Actions_Sheet.Unhide:
                    strCode = strCode.AddCode("ws.Visible = True", ns);
                    break;
                case Utils.Enum_Actions_Sheet.VeryHidden:
                    strCode = strCode.AddCode("ws.Visible = xlVeryHidden", ns);
                    break;
                case Utils.Enum_Actions_Sheet.Rename:
                    // Rename, Protect and Unprotect pass ActValue through PutQuote, so it is
                    // always emitted as a VBA string literal. For Protect and Unprotect it is the
                    // first positional argument, which is the password.
                    strCode = strCode.AddCode("ws.Name = " + action.ActValue.PutQuote(), ns);
                    break;
                case Utils.Enum_Actions_Sheet.Protect:
                    strCode = strCode.AddCode("ws.Protect " + action.ActValue.PutQuote(), ns);
                    break;
                case Utils.Enum_Actions_Sheet.Unprotect:
                    strCode = strCode.AddCode("ws.Unprotect " + action.ActValue.PutQuote(), ns);
                    break;
                case Utils.Enum_Actions_Sheet.SaveAsPDF:
                    // SaveSheet is a VBA procedure called by name from the generated code with the
                    // sheet, the active workbook's folder and the extension.
                    strCode = strCode.AddCode(@"Call SaveSheet(ws, ActiveWorkbook.Path, "".pdf"")", ns);
                    break;
                case Utils.Enum_Actions_Sheet.SaveAsPDFandEmail:
                    // These three AddCode calls form one VBA statement joined by the trailing " _"
                    // continuations, so they must stay adjacent and in this order. The SaveSheet
                    // result is the last Send_Email argument, and the closing parentheses come on
                    // the third line.
                    strCode = strCode.AddCode(@"Call Send_Email(""ToRecipient@test.com"", ""CCRecipient@test.com"", ""BCCRecipient@test.com"", _", ns);
                    strCode = strCode.AddCode("    \"Subject\", \"Body\", _", ns);
                    strCode = strCode.AddCode(@"    SaveSheet(ws, ActiveWorkbook.Path,  "".pdf""))", ns);
                    break;
                case Utils.Enum_Actions_Sheet.SaveAsOwnXLSX:
                    strCode = strCode.AddCode(@"Call SaveSheet(ws, ActiveWorkbook.Path, "".xlsx"")", ns);
                    break;
                case Utils.Enum_Actions_Sheet.SaveASOwnXLSXEmail:
                    // Same three-line continued Send_Email statement as the PDF case, with ".xlsx"
                    // passed to SaveSheet.
                    strCode = strCode.AddCode(@"Call Send_Email(""ToRecipient@test.com"", ""CCRecipient@test.com"", ""BCCRecipient@test.com"", _", ns);
                    strCode = strCode.AddCode("    \"Subject\", \"Body\", _", ns);
                    strCode = strCode.AddCode(@"    SaveSheet(ws, ActiveWorkbook.Path,  "".xlsx""))", ns);
                    break;
                case Utils.Enum_Actions_Sheet.FreezePanes:
                    // As for UnFreezePanes, ws is activated first so that ActiveWindow shows it.
                    strCode = strCode.AddCode("ws.Activate", ns);
                    // Any existing freeze is turned off before SplitColumn and SplitRow are set,
                    // so the new split replaces it. Example: ActColOffset 2 and ActRowOffset 1
                    // freeze columns A and B and the top row.
                    strCode = strCode.AddCode("With ActiveWindow", ns);
                    strCode = strCode.AddCode("    If .FreezePanes Then .FreezePanes = False", ns);
                    strCode = strCode.AddCode("    .SplitColumn = " + action.ActColOffset.ToString(), ns);
                    strCode = strCode.AddCode("    .SplitRow = " + action.ActRowOffset.ToString(), ns);
                    strCode = strCode.AddCode("    .FreezePanes = True", ns);
                    strCode = strCode.AddCode("End With", ns);
                    break;
                case Utils.Enum_Actions_Sheet.UnFreezePanes:
                    strCode = strCode.AddCode("ws.Activate", ns);
                    strCode = strCode.AddCode("ActiveWindow.FreezePanes = False", ns);
                    break;
                case Utils.Enum_Actions_Sheet.Activate:
                    strCode = strCode.AddCode("ws.Activate", ns);
                    break;
                case Utils.Enum_Actions_Sheet.RunMacro:
                    // The user's macro text is emitted as a single line through AddCode, unchanged
                    // and unquoted; the same holds for every RunMacro case in this file.
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Same pattern as the sheet method, with ActIndex read as Enum_Actions_Workbook and the
        /// current workbook named wb.
        /// </summary>
        private void AddCodeForWorkbookAction(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Utils.Enum_Actions_Workbook)action.ActIndex)
            {
                case Utils.Enum_Actions_Workbook.Save:
                    strCode = strCode.AddCode("wb.Save", ns);
                    break;
                case Utils.Enum_Actions_Workbook.SaveAsPDF:
                    // SaveWorkbookasPDF is called by name with the workbook and its own folder.
                    strCode = strCode.AddCode(@"Call SaveWorkbookasPDF(wb, wb.Path)", ns);
                    break;
                case Utils.Enum_Actions_Workbook.SaveAsPDFandEmail:
                    strCode = strCode.AddCode(@"Call Send_Email(""ToRecipient@test.com"", ""CCRecipient@test.com"", ""BCCRecipient@test.com"", _", ns);
                    strCode = strCode.AddCode("    \"Subject\", \"Body\", _", ns);
                    strCode = strCode.AddCode(@"    SaveWorkbookasPDF(wb, wb.Path))", ns);
                    break;
                // The workbook is saved before Send_Email so that the file at wb.Path & "\" &
                // wb.Name, passed as the last argument, holds the current contents.
                case Utils.Enum_Actions_Workbook.SaveAndEmail:
                    strCode = strCode.AddCode("wb.Save", ns);
                    strCode = strCode.AddCode(@"Call Send_Email(""ToRecipient@test.com"", ""CCRecipient@test.com"", ""BCCRecipient@test.com"", _", ns);
                    strCode = strCode.AddCode("    \"Subject\", \"Body\", _", ns);
                    // The C# escapes produce the VBA text wb.Path & "\" & wb.Name), which closes
                    // the Send_Email call opened two lines earlier.
                    strCode = strCode.AddCode("    wb.Path & \"\\\" & wb.Name)", ns);
                    break;
                case Utils.Enum_Actions_Workbook.MergeSheetsToThisWorkbook:
                    // The Copy line inside the For Each gets ns + 4, and the For and Next lines
                    // get ns. Each worksheet of wb is copied after the last sheet of ThisWorkbook.
                    // Worksheets.Count is read again on each pass, so the sheets land in their
                    // original order.
                    strCode = strCode.AddCode("Dim sht As Worksheet", ns);
                    strCode = strCode.AddCode("For Each sht In wb.Worksheets", ns);
                    strCode = strCode.AddCode("sht.Copy After:= ThisWorkbook.Worksheets(ThisWorkbook.Worksheets.Count)", ns + 4);
                    strCode = strCode.AddCode("Next sht", ns);
                    break;
                case Utils.Enum_Actions_Workbook.CloseWithSaving:
                    // CloseWithSaving and CloseWithoutSaving differ only in the SaveChanges value.
                    // After either one, wb no longer refers to an open workbook, so later actions
                    // on wb would act on a closed file.
                    strCode = strCode.AddCode("wb.Close SaveChanges:=True", ns);
                    break;
                case Utils.Enum_Actions_Workbook.CloseWithoutSaving:
                    strCode = strCode.AddCode("wb.Close SaveChanges:=False", ns);
                    break;
                case Utils.Enum_Actions_Workbook.RunMacro:
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Emits shape actions on shp, with ActIndex read as Enum_Actions_Shape.
        /// </summary>
        private void AddCodeForShapeAction(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Utils.Enum_Actions_Shape)action.ActIndex)
            {
                case Utils.Enum_Actions_Shape.Delete:
                    strCode = strCode.AddCode("shp.Delete", ns);
                    break;
                case Utils.Enum_Actions_Shape.Rename:
                    strCode = strCode.AddCode("shp.Name = " + action.ActValue.PutQuote(), ns);
                    break;
                case Utils.Enum_Actions_Shape.Show:
                    // Shape visibility uses the Office constants msoTrue and msoFalse rather than
                    // the VBA Boolean values the sheet and chart cases use.
                    strCode = strCode.AddCode("shp.Visible = msoTrue", ns);
                    break;
                case Utils.Enum_Actions_Shape.Hide:
                    strCode = strCode.AddCode("shp.Visible = msoFalse", ns);
                    break;
                case Utils.Enum_Actions_Shape.Select:
                    strCode = strCode.AddCode("shp.Select", ns);
                    break;
                case Utils.Enum_Actions_Shape.CopyAndPaste:
                    strCode = strCode.AddCode("shp.Copy", ns);
                    // The pasted copy goes onto shp.Parent, the object that holds the shape, so
                    // the duplicate lands on the same sheet.
                    strCode = strCode.AddCode("shp.Parent.Paste", ns);
                    break;
                case Utils.Enum_Actions_Shape.Scale:
                    // ActValue is inserted unquoted as the scale factor, so it must be numeric VBA
                    // text. Example: "1.5" gives "shp.ScaleHeight 1.5, msoTrue", and msoTrue makes
                    // the scale relative to the shape's original size.
                    strCode = strCode.AddCode("shp.ScaleHeight " + action.ActValue + ", msoTrue", ns);
                    strCode = strCode.AddCode("shp.ScaleWidth " + action.ActValue + ", msoTrue", ns);
                    break;
                case Utils.Enum_Actions_Shape.RunMacro:
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;

            }
        }
        /// <summary>
        /// Charts read ActIndex through Enum_Actions_Object, the same enum the table method uses,
        /// so one index means the same choice, such as Rename, for both.
        /// </summary>
        private void AddCodeForChartAction(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Utils.Enum_Actions_Object)action.ActIndex)
            {
                case Utils.Enum_Actions_Object.Delete:
                    strCode = strCode.AddCode("cht.Delete", ns);
                    break;
                case Utils.Enum_Actions_Object.Rename:
                    strCode = strCode.AddCode("cht.Name = " + action.ActValue.PutQuote(), ns);
                    break;
                case Utils.Enum_Actions_Object.Show:
                    strCode = strCode.AddCode("cht.Visible = True", ns);
                    break;
                case Utils.Enum_Actions_Object.Hide:
                    strCode = strCode.AddCode("cht.Visible = False", ns);
                    break;
                case Utils.Enum_Actions_Object.Select:
                    strCode = strCode.AddCode("cht.Select", ns);
                    break;
                case Utils.Enum_Actions_Object.RunMacro:
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Emits pivot table actions on pvt, with ActIndex read as Enum_Actions_PivotTable.
        /// </summary>
        private void AddCodeForPivotTableAction(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Utils.Enum_Actions_PivotTable)action.ActIndex)
            {
                case Utils.Enum_Actions_PivotTable.Delete:
                    // Delete is carried out with pvt.ClearTable, and Select selects
                    // pvt.TableRange1, the range that holds the table body.
                    strCode = strCode.AddCode("pvt.ClearTable", ns);
                    break;
                case Utils.Enum_Actions_PivotTable.Rename:
                    strCode = strCode.AddCode("pvt.Name = " + action.ActValue.PutQuote(), ns);
                    break;
                case Utils.Enum_Actions_PivotTable.Show:
                    strCode = strCode.AddCode("pvt.Hidden = False", ns);
                    break;
                case Utils.Enum_Actions_PivotTable.Hide:
                    strCode = strCode.AddCode("pvt.Hidden = True", ns);
                    break;
                case Utils.Enum_Actions_PivotTable.Select:
                    strCode = strCode.AddCode("pvt.TableRange1.Select", ns);
                    break;
                case Utils.Enum_Actions_PivotTable.Refresh:
                    strCode = strCode.AddCode("pvt.RefreshTable", ns);
                    break;
                case Utils.Enum_Actions_PivotTable.RunMacro:
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Emits table actions on tbl through the shared Enum_Actions_Object.
        /// </summary>
        private void AddCodeForTableAction(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Utils.Enum_Actions_Object)action.ActIndex)
            {
                case Utils.Enum_Actions_Object.Delete:
                    strCode = strCode.AddCode("tbl.Delete", ns);
                    break;
                case Utils.Enum_Actions_Object.Rename:
                    strCode = strCode.AddCode("tbl.Name = " + action.ActValue.PutQuote(), ns);
                    break;
                case Utils.Enum_Actions_Object.Show:
                    // For tables, Show and Hide switch the totals row through ShowTotals; they do
                    // not change whether the table itself is visible.
                    strCode = strCode.AddCode("tbl.ShowTotals = True", ns);
                    break;
                case Utils.Enum_Actions_Object.Hide:
                    strCode = strCode.AddCode("tbl.ShowTotals = False", ns);
                    break;
                case Utils.Enum_Actions_Object.Select:
                    strCode = strCode.AddCode("tbl.Range.Select", ns);
                    break;
                case Utils.Enum_Actions_Object.RunMacro:
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Emits counter actions, with ActIndex read as Enum_Actions_Number.
        /// </summary>
        private void AddCodeForNumberAction(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Utils.Enum_Actions_Number)action.ActIndex)
            {
                case Utils.Enum_Actions_Number.Count:
                    // The counter variable's name is "m" followed by action.No. Example: No 3
                    // gives "m3 = m3 + 1".
                    strCode = strCode.AddCode("m" + action.No + " = m" + action.No + " + 1", ns);
                    break;
                case Utils.Enum_Actions_Number.RunMacro:
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }
        private void AddCodeForArrayItemAction(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            // Numeric text is emitted bare and anything else as a string literal from PutQuote.
            // Example: "42" gives "MyArray(x) = 42", while "abc" is quoted.
            string strActValueForMyArray = IsNumeric(action.ActValue) ? action.ActValue : action.ActValue.PutQuote();
            switch ((Utils.Enum_Actions_ArrayItem)action.ActIndex)
            {
                case Utils.Enum_Actions_ArrayItem.SetValue:
                    strCode = strCode.AddCode("MyArray(x) = " + strActValueForMyArray, ns);
                    break;
                case Utils.Enum_Actions_ArrayItem.RunMacro:
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Emits named-range actions on nm, with ActIndex read as Enum_Actions_NamedRanges.
        /// </summary>
        private void AddCodeForNamedRangesAction(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Utils.Enum_Actions_NamedRanges)action.ActIndex)
            {
                case Utils.Enum_Actions_NamedRanges.Delete:
                    strCode = strCode.AddCode("nm.Delete", ns);
                    break;
                case Utils.Enum_Actions_NamedRanges.DeleteError:
                    // DeleteError wraps nm.Delete, emitted at ns + 4, in an If block. A name is
                    // removed only when its Value text contains "#REF!", so names with valid
                    // references are kept.
                    strCode = strCode.AddCode("If InStr(nm.Value, " + "#REF!".PutQuote() + ") > 0 Then", ns);
                    strCode = strCode.AddCode("nm.Delete", ns + 4);
                    strCode = strCode.AddCode("End If", ns);
                    break;
                case Utils.Enum_Actions_NamedRanges.SetCellValue:
                    // ActValue is always quoted here, unlike the array case, so a number such as 5
                    // is written to the cell as the string literal "5".
                    strCode = strCode.AddCode("nm.RefersToRange.Value = " + action.ActValue.PutQuote(), ns);
                    break;
                case Utils.Enum_Actions_NamedRanges.RunMacro:
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Emits external-link actions on the link at ar(i), always applied to ActiveWorkbook, with
        /// ActIndex read as Enum_Actions_ExternalLinks.
        /// </summary>
        private void AddCodeForExternalLinks(UserCtrl.LoopAction action, int ns)
        {
            if (!action.Enabled) return;
            switch ((Utils.Enum_Actions_ExternalLinks)action.ActIndex)
            {
                case Utils.Enum_Actions_ExternalLinks.BreakLink:
                    strCode = strCode.AddCode("ActiveWorkbook.BreakLink ar(i), xlLinkTypeExcelLinks", ns);
                    break;
                case Utils.Enum_Actions_ExternalLinks.FindAndReplace:
                    // The new link is VBA Replace applied to the old link text. Example: find
                    // "Old" and replace "New" turn a link to Old.xlsx into New.xlsx. If the find
                    // text is absent, ChangeLink gets the same link back.
                    strCode = strCode.AddCode("ActiveWorkbook.ChangeLink ar(i), Replace(ar(i), " + action.ActFindString.PutQuote() + ", " + action.ActReplaceString.PutQuote() + ")", ns);
                    break;
                case Utils.Enum_Actions_ExternalLinks.RunMacro:
                    strCode = strCode.AddCode(action.Macro, ns);
                    break;
            }
        }
        /// <summary>
        /// Builds a VBA boolean expression that tests Cell. It returns "" when the criterion is
        /// disabled or when CrtIndex or CmpIndex matches no case.
        /// </summary>
        private static string MakeCrtCodeForCell(UserCtrl.LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string strCrt = "";
            string strOpt = "";
            string crtValue = criteria.CrtValue;
            // strValue, bare if numeric and quoted otherwise, is used only by the operator
            // comparisons. The Like patterns are built from the raw crtValue and then quoted.
            // Example: "10" with Large gives "Cell.Value > 10", while BeginsWith "ab" gives
            // Cell.Value Like with the quoted pattern "ab*".
            string strValue = crtValue.IsNumeric() ? crtValue : crtValue.PutQuote();
            switch (criteria.CrtIndex)
            {
                case (int)Utils.Enum_Criteria_Item_Cell.Value:
                    {
                        strOpt = "Cell.Value";
                        // Under Value, CmpIndex is read through Enum_Comparison_Value; under Style
                        // it is read through Enum_Comparison_Name. The same number can therefore
                        // choose different comparisons depending on CrtIndex.
                        switch (criteria.CmpIndex)
                        {
                            case (int)Utils.Enum_Comparison_Value.Equals:
                                strCrt = strOpt + " = " + strValue;
                                break;
                            case (int)Utils.Enum_Comparison_Value.DoesNotEqual:
                                strCrt = strOpt + " <> " + strValue;
                                break;
                            case (int)Utils.Enum_Comparison_Value.Large:
                                strCrt = strOpt + " > " + strValue;
                                break;
                            case (int)Utils.Enum_Comparison_Value.LargeOrEqual:
                                strCrt = strOpt + " >= " + strValue;
                                break;
                            case (int)Utils.Enum_Comparison_Value.Small:
                                strCrt = strOpt + " < " + strValue;
                                break;
                            case (int)Utils.Enum_Comparison_Value.SmallOrEqual:
                                strCrt = strOpt + " <= " + strValue;
                                break;
                            case (int)Utils.Enum_Comparison_Value.IsText:
                                // IsText ignores crtValue entirely and only checks the cell's
                                // type.
                                strCrt = "WorksheetFunction.IsText(" + strOpt + ")";
                                break;
                            case (int)Utils.Enum_Comparison_Value.BeginsWith:
                                strCrt = strOpt + " Like " + (crtValue + "*").PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Value.DoesNotBeginWith:
                                // In VBA, Not binds more loosely than Like, so it negates the
                                // whole Like test. The leading or trailing "*" wildcard gives the
                                // begins, ends and contains matching.
                                strCrt = "Not " + strOpt + " Like " + (crtValue + "*").PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Value.EndsWith:
                                strCrt = strOpt + " Like " + ("*" + crtValue).PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Value.DoesNotEndWith:
                                strCrt = "Not " + strOpt + " Like " + ("*" + crtValue).PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Value.Contains:
                                strCrt = strOpt + " Like " + ("*" + crtValue + "*").PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Value.DoesNotContain:
                                strCrt = "Not " + strOpt + " Like " + ("*" + crtValue + "*").PutQuote();
                                break;
                        }
                        break;
                    }
                case (int)Utils.Enum_Criteria_Item_Cell.Style:
                    {
                        strOpt = "Cell.Style";
                        switch (criteria.CmpIndex)
                        {
                            case (int)Utils.Enum_Comparison_Name.Equals:
                                // Style names are always quoted, even when they look numeric,
                                // because Cell.Style is compared as text.
                                strCrt = strOpt + " = " + crtValue.PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Name.DoesNotEqual:
                                strCrt = strOpt + " <> " + crtValue.PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Name.BeginsWith:
                                strCrt = strOpt + " Like " + (crtValue + "*").PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Name.DoesNotBeginWith:
                                strCrt = "Not " + strOpt + " Like " + (crtValue + "*").PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Name.EndsWith:
                                strCrt = strOpt + " Like " + ("*" + crtValue).PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Name.DoesNotEndWith:
                                strCrt = "Not " + strOpt + " Like " + ("*" + crtValue).PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Name.Contains:
                                strCrt = strOpt + " Like " + ("*" + crtValue + "*").PutQuote();
                                break;
                            case (int)Utils.Enum_Comparison_Name.DoesNotContain:
                                strCrt = "Not " + strOpt + " Like " + ("*" + crtValue + "*").PutQuote();
                                break;
                        }
                        break;
                    }
                case (int)Utils.Enum_Criteria_Item_Cell.Odd:
                    // Odd and Even test the row number, not the cell's value.
                    strCrt = "Cell.Row Mod 2 = 1";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.Even:
                    strCrt = "Cell.Row Mod 2 = 0";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.nth:
                    // Example: CrtNth 3 gives "Cell.Row Mod 3 = 0", which matches rows 3, 6, 9 and
                    // so on.
                    strCrt = "Cell.Row Mod " + criteria.CrtNth + " = 0";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.Hidden:
                    // A cell counts as hidden when its column width or its row height is zero;
                    // Visible needs both to be greater than zero.
                    strCrt = "Cell.ColumnWidth = 0 Or Cell.RowHeight = 0";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.Visible:
                    strCrt = "Cell.ColumnWidth > 0 And Cell.RowHeight > 0";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.Comment:
                    strCrt = "Not Cell.Comment Is Nothing";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.Number:
                    strCrt = "IsNumeric(Cell.Value) = True";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.Date:
                    strCrt = "IsDate(Cell.Value) = True";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.Text:
                    strCrt = "WorksheetFunction.IsText(Cell.Value)";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.Errors:
                    strCrt = "WorksheetFunction.IsError(Cell.Value)";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.Dups:
                    // The expression counts how often the value occurs in rngLoop, the variable it
                    // expects for the looped range. A count above 1 marks every copy, the first
                    // one included.
                    strCrt = "WorksheetFunction.CountIf(rngLoop, Cell.Value) > 1";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.PositiveNumber:
                    strCrt = "IsNumeric(Cell.Value) And Cell.Value > 0";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.NegativeNumber:
                    strCrt = "IsNumeric(Cell.Value) And Cell.Value < 0";
                    break;
                case (int)Utils.Enum_Criteria_Item_Cell.MisspelledWords:
                    // Application.CheckSpelling returns True when the word is found in the
                    // dictionary, so Not selects cells whose text is not found.
                    strCrt = "Not Application.CheckSpelling(Word:=Cell.Text)";
                    break;
            }
            // This is "" whenever no case set strCrt, including an unknown CmpIndex under Value or
            // Style.
            return strCrt;
        }
    }
}
