/*
 * Turns each loop criterion set up in the form into the text of a VBA condition, with one builder
 * for each kind of loop target. Every builder returns an empty string when the criterion is
 * disabled. Otherwise it reads CrtIndex to pick what is tested and CmpIndex to pick the operator,
 * then writes the condition against a fixed loop variable such as iRow, ws, wb, shp, n or
 * MyArray(x). Text is matched with = and <>, or with the VBA Like operator and * wildcards for
 * begins, ends and contains, with Not in front for the negated forms. When an index matches none
 * of the handled cases, most builders give an empty string. The row and column builder writes
 * default Nth values back into the criterion it reads, so calling it can change that criterion.
 */
using System;
using System.Windows.Forms;
using rbnAutoMacro.Utils;

namespace rbnAutoMacro.Forms
{
    public partial class FrmLoops : Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Builds the condition for a row loop over iRow when bIsRow is true, or for a column loop
        /// over iCol when it is false.
        /// </summary>
        private static string MakeCrtCodeForRowAndColumn(UserCtrl.LoopCriteria criteria, int ns, bool bIsRow)
        {
            if (!criteria.Enabled) return "";
            var crtCode = "";
            var rowCol = bIsRow ? "iRow" : "iCol";
            var value = criteria.CrtValue;
            // Numbers go into the condition bare and anything else in quotes, so 5 gives
            // iRow.Cells(1, 1) = 5 while abc gives a quoted string comparison. The Like patterns
            // below use the raw value instead and quote the whole pattern themselves.
            var actualValue = StringUtils.IsNumeric(value) ? value : StringUtils.PutQuote(value);
            // CrtIndex is read as an Enum_Criteria_Item_RowsAndColumns member; an index outside
            // these cases leaves the condition empty.
            switch ((Enum_Criteria_Item_RowsAndColumns)criteria.CrtIndex)
            {
                case Enum_Criteria_Item_RowsAndColumns.Value:
                    // A blank or non-numeric Nth falls back to "1", and the fallback is stored
                    // into the criterion, so later reads of CrtNth also see 1.
                    if ((criteria.CrtNth.Trim() == "") || !StringUtils.IsNumeric(criteria.CrtNth)) criteria.CrtNth = "1";
                    // The Value test looks at one cell rather than the whole line: for a row, the
                    // cell in column Nth of that row; for a column, the cell in row Nth of that
                    // column. With Nth 3, a row loop tests iRow.Cells(1, 3).
                    if (bIsRow)
                        rowCol = "iRow.Cells(1, " + criteria.CrtNth + ")";
                    else 
                        rowCol = "iCol.Cells(" + criteria.CrtNth + ", 1)";                    
                    // CmpIndex is read as Enum_Comparison_Value here; an index none of these cases
                    // handle leaves the condition empty.
                    switch ((Enum_Comparison_Value)criteria.CmpIndex)
                    {
                        case Enum_Comparison_Value.Equals: crtCode = rowCol + " = " + actualValue; break;
                        case Enum_Comparison_Value.DoesNotEqual: crtCode = rowCol + " <> " + actualValue; break;
                        case Enum_Comparison_Value.Large: crtCode = rowCol + " > " + actualValue; break;
                        case Enum_Comparison_Value.LargeOrEqual: crtCode = rowCol + " >= " + actualValue; break;
                        case Enum_Comparison_Value.Small: crtCode = rowCol + " < " + actualValue; break;
                        case Enum_Comparison_Value.SmallOrEqual:crtCode = rowCol + " <= " + actualValue; break;
                        // IsText ignores the typed value and only checks whether the cell holds
                        // text.
                        case Enum_Comparison_Value.IsText: crtCode = "WorksheetFunction.IsText(" + rowCol + ")"; break;
                        // VBA reads Not x Like y as Not (x Like y), so the negated patterns need
                        // no brackets. With value Sales, BeginsWith gives Like "Sales*", EndsWith
                        // gives Like "*Sales" and Contains gives Like "*Sales*".
                        case Enum_Comparison_Value.BeginsWith: crtCode = rowCol + " Like " + StringUtils.PutQuote(value + "*"); break;
                        case Enum_Comparison_Value.DoesNotBeginWith: crtCode = "Not " + rowCol + " Like " + StringUtils.PutQuote(value + "*"); break;
                        case Enum_Comparison_Value.EndsWith: crtCode = rowCol + " Like " + StringUtils.PutQuote("*" + value); break;
                        case Enum_Comparison_Value.DoesNotEndWith: crtCode = "Not " + rowCol + " Like " + StringUtils.PutQuote("*" + value); break;
                        case Enum_Comparison_Value.Contains: crtCode = rowCol + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                        case Enum_Comparison_Value.DoesNotContain: crtCode = "Not " + rowCol + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                    }
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Blank:                   
                    // Blank checks the whole row or column, not the Nth cell, because rowCol is
                    // still iRow or iCol in this case; the condition holds when CountA counts no
                    // non-empty cells in it.
                    crtCode = "Application.WorksheetFunction.CountA(" + rowCol + ") = 0"; break;
                case Enum_Criteria_Item_RowsAndColumns.Odd:
                    // Odd and Even test the sheet's row or column number, not a count of loop
                    // steps: row 7 gives 7 Mod 2 = 1, so it counts as odd even if it is the first
                    // row visited.
                    if (bIsRow)
                        crtCode = rowCol + ".Row Mod 2 = 1";
                    else
                        crtCode = rowCol + ".Column Mod 2 = 1"; break;
                case Enum_Criteria_Item_RowsAndColumns.Even:
                    if (bIsRow)
                        crtCode = rowCol + ".Row Mod 2 = 0";
                    else
                        crtCode = rowCol + ".Column Mod 2 = 0"; break;
                case Enum_Criteria_Item_RowsAndColumns.nth:
                    value = criteria.CrtNth;
                    // A blank or non-numeric Nth defaults to 3 and is saved into the criterion.
                    // The test keeps rows or columns whose number divides evenly by Nth, so with 3
                    // it keeps rows 3, 6, 9 and so on.
                    if ((value.Trim() == "") || !StringUtils.IsNumeric(value))
                    {
                        value = "3"; criteria.CrtNth = value;
                    }
                    // Nth is written into the code as typed, so an Nth of 4 on a column loop gives
                    // iCol.Column Mod 4 = 0.
                    if (bIsRow)
                        crtCode = "iRow.Row Mod " + value + " = 0";
                    else
                        crtCode = "iCol.Column Mod " + value + " = 0"; break;
                case Enum_Criteria_Item_RowsAndColumns.Hidden:
                    // Hidden rows and columns are picked out by a height or width of 0; Visible
                    // takes anything above 0.
                    if (bIsRow)
                        crtCode = "iRow.RowHeight = 0";
                    else
                        crtCode = "iCol.ColumnWidth = 0"; break;
                case Enum_Criteria_Item_RowsAndColumns.Visible:
                    if (bIsRow)
                        crtCode = "iRow.RowHeight > 0";
                    else
                        crtCode = "iCol.ColumnWidth > 0";  break;
            }
            return crtCode;
        }


        /// <summary>
        /// Only fixes bIsRow, so row loops get the same rules and defaults as column loops.
        /// </summary>
        private static string MakeCrtCodeForRow(UserCtrl.LoopCriteria criteria, int ns)
        {
            return MakeCrtCodeForRowAndColumn(criteria, ns, true);
        }

        /// <summary>
        /// Column counterpart of MakeCrtCodeForRow, passing bIsRow false.
        /// </summary>
        private static string MakeCrtCodeForCol(UserCtrl.LoopCriteria criteria, int ns)
        {
            return MakeCrtCodeForRowAndColumn(criteria, ns, false);
        }

        /// <summary>
        /// Builds the condition for a sheet loop over ws. The first switch either returns a
        /// complete condition at once or picks the property to compare, ws.Name by name or ws.Index
        /// by position. AllSheets returns "*" instead of a condition, which sets it apart from the
        /// empty string that a disabled criterion gives.
        /// </summary>
        private string MakeCrtCodeForSheet(UserCtrl.LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string crtCode = "";            
            var wsName = "ws.Name";
            var value = criteria.CrtValue;
            switch ((Enum_Criteria_Item_Sheet)criteria.CrtIndex) 
            {
                case Enum_Criteria_Item_Sheet.SheetByName:
                    wsName = "ws.Name"; break;
                case Enum_Criteria_Item_Sheet.SheetByPosition:
                    wsName = "ws.Index"; break;
                case Enum_Criteria_Item_Sheet.AllSheets: return "*";
                // These three return at once and ignore CmpIndex and CrtValue; a sheet counts as
                // empty when CountA over all its cells finds nothing.
                case Enum_Criteria_Item_Sheet.AllExceptActive:return "ws.Name <> ActiveSheet.Name";
                case Enum_Criteria_Item_Sheet.EmptySheets:return "Application.WorksheetFunction.CountA(ws.Cells) = 0";
                case Enum_Criteria_Item_Sheet.NonEmptySheets: return "Application.WorksheetFunction.CountA(ws.Cells) > 0"; 
            }            
            // Positions compare ws.Index with the value as typed, unquoted, and read CmpIndex as
            // Enum_Comparison_Value; only the six ordering comparisons are handled, so any other
            // index leaves the condition empty. For example, LargeOrEqual with 2 gives ws.Index >=
            // 2.
            if (criteria.CrtIndex == (int)Enum_Criteria_Item_Sheet.SheetByPosition)
            {
                switch ((Enum_Comparison_Value)criteria.CmpIndex)
                {
                    case Enum_Comparison_Value.Equals:
                        crtCode = wsName + " = " + value; break;
                    case Enum_Comparison_Value.DoesNotEqual:
                        crtCode = wsName + " <> " + value; break;
                    case Enum_Comparison_Value.Large:
                        crtCode = wsName + " > " + value; break;
                    case Enum_Comparison_Value.LargeOrEqual:
                        crtCode = wsName + " >= " + value; break;
                    case Enum_Comparison_Value.Small:
                        crtCode = wsName + " < " + value; break;
                    case Enum_Comparison_Value.SmallOrEqual:
                        crtCode = wsName + " <= " + value; break;
                }
            }
            else
            {
                // A comma-separated value becomes one name comparison per item, joined with Or,
                // or with And for the negated comparisons. For example, "Jan,Feb" with Equals gives
                // (ws.Name = "Jan" Or ws.Name = "Feb"), and with DoesNotEqual
                // (ws.Name <> "Jan" And ws.Name <> "Feb").
                if (value.Contains(","))
                {//multiple sheet names                    
                    // The name branch is taken for SheetByName and for any other CrtIndex that the
                    // first switch did not return on, and here CmpIndex is read as
                    // Enum_Comparison_Name, so the same number can mean a different comparison
                    // than in the position branch.
                    var arValues = StringUtils.SplitByComma(value);
                    crtCode = "";
                    foreach (var arValue in arValues)
                    {
                        // Each split item replaces value, so the quoting and wildcard rules below
                        // apply to every name in turn.
                        value = arValue;
                        // The separator goes in before each item except the first, so the text
                        // neither starts nor ends with it. The negated comparisons are the odd
                        // members of Enum_Comparison_Name.
                        if (crtCode != "") crtCode += criteria.CmpIndex % 2 == 1 ? " And " : " Or ";
                        switch ((Enum_Comparison_Name)criteria.CmpIndex)
                        {
                            case Enum_Comparison_Name.Equals:
                                crtCode = crtCode + wsName + " = " + StringUtils.PutQuote(value); break;
                            case Enum_Comparison_Name.DoesNotEqual:
                                crtCode = crtCode + wsName + " <> " + StringUtils.PutQuote(value); break;
                            case Enum_Comparison_Name.BeginsWith:
                                crtCode = crtCode + wsName + " Like " + StringUtils.PutQuote(value + "*"); break;
                            case Enum_Comparison_Name.DoesNotBeginWith:
                                crtCode = crtCode + "Not " + wsName + " Like " + StringUtils.PutQuote(value + "*"); break;
                            case Enum_Comparison_Name.EndsWith:
                                crtCode = crtCode + wsName + " Like " + StringUtils.PutQuote("*" + value); break;
                            case Enum_Comparison_Name.DoesNotEndWith:
                                crtCode = crtCode + "Not " + wsName + " Like " + StringUtils.PutQuote("*" + value); break;
                            case Enum_Comparison_Name.Contains:
                                crtCode = crtCode + wsName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                            case Enum_Comparison_Name.DoesNotContain:
                                crtCode = crtCode + "Not " + wsName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                        }
                    }
                    // The brackets keep the chain together when this condition is combined with
                    // other conditions.
                    crtCode = string.Format("({0})", crtCode);
                }
                else
                { //single sheet
                    // A single name is always quoted, even one that looks like a number, because
                    // it is compared with ws.Name as text.
                    switch ((Enum_Comparison_Name)criteria.CmpIndex)
                    {
                        case Enum_Comparison_Name.Equals:
                            crtCode = wsName + " = " + StringUtils.PutQuote(value); break;
                        case Enum_Comparison_Name.DoesNotEqual:
                            crtCode = wsName + " <> " + StringUtils.PutQuote(value); break;
                        case Enum_Comparison_Name.BeginsWith:
                            crtCode = wsName + " Like " + StringUtils.PutQuote(value + "*"); break;
                        case Enum_Comparison_Name.DoesNotBeginWith:
                            crtCode = "Not " + wsName + " Like " + StringUtils.PutQuote(value + "*"); break;
                        case Enum_Comparison_Name.EndsWith:
                            crtCode = wsName + " Like " + StringUtils.PutQuote("*" + value); break;
                        case Enum_Comparison_Name.DoesNotEndWith:
                            crtCode = "Not " + wsName + " Like " + StringUtils.PutQuote("*" + value); break;
                        case Enum_Comparison_Name.Contains:
                            crtCode = wsName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                        case Enum_Comparison_Name.DoesNotContain:
                            crtCode = "Not " + wsName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                    }
                }
            }
            // The result is empty when CmpIndex matches none of the name or position cases.
            return crtCode;
        }

        /// <summary>
        /// Builds the condition for a workbook loop over wb. Only the Name choice uses CmpIndex and
        /// CrtValue, with the same patterns as the other name builders.
        /// </summary>
        private string MakeCrtCodeForWorkbook(UserCtrl.LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string crtCode = "";
            var wbName = "wb.Name";
            var value = criteria.CrtValue;
            if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.Name)
            {
                switch ((Enum_Comparison_Name)criteria.CmpIndex)
                {
                    case Enum_Comparison_Name.Equals:
                        crtCode = wbName + " = " + StringUtils.PutQuote(value); break;
                    case Enum_Comparison_Name.DoesNotEqual:
                        crtCode = wbName + " <> " + StringUtils.PutQuote(value); break;
                    case Enum_Comparison_Name.BeginsWith:
                        crtCode = wbName + " Like " + StringUtils.PutQuote(value + "*"); break;
                    case Enum_Comparison_Name.DoesNotBeginWith:
                        crtCode = "Not " + wbName + " Like " + StringUtils.PutQuote(value + "*"); break;
                    case Enum_Comparison_Name.EndsWith:
                        crtCode = wbName + " Like " + StringUtils.PutQuote("*" + value); break;
                    case Enum_Comparison_Name.DoesNotEndWith:
                        crtCode = "Not " + wbName + " Like " + StringUtils.PutQuote("*" + value); break;
                    case Enum_Comparison_Name.Contains:
                        crtCode = wbName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                    case Enum_Comparison_Name.DoesNotContain:
                        crtCode = "Not " + wbName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                }
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook)
            {
                // ThisWorkbook is the workbook that holds the running VBA code, so this condition
                // leaves that workbook out.
                crtCode = wbName + " <> ThisWorkbook.Name";
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_WorkBook.AllWorkbook)
            {
                // Looping over all workbooks needs no condition, so the result is empty, as it
                // also is for any CrtIndex not handled here.
                crtCode = "";
            }

            return crtCode;
        }

        /// <summary>
        /// Builds the condition for a shape loop over shp, either on its name or on its type.
        /// </summary>
        private string MakeCrtCodeForShape(UserCtrl.LoopCriteria criteria, int ns)
        {
            if (!criteria.Enabled) return "";
            string crtCode = "";
            string propName = "";
            string value = criteria.CrtValue;            
            if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.Name)
            {
                propName = "shp.Name";
                value = criteria.CrtValue;

                // Name comparisons follow the same quoting and wildcard rules as the sheet and
                // workbook builders.
                switch ((Enum_Comparison_Name)criteria.CmpIndex)
                {
                    case Enum_Comparison_Name.Equals:
                        crtCode = propName + " = " + StringUtils.PutQuote(value); break;
                    case Enum_Comparison_Name.DoesNotEqual:
                        crtCode = propName + " <> " + StringUtils.PutQuote(value); break;
                    case Enum_Comparison_Name.BeginsWith:
                        crtCode = propName + " Like " + StringUtils.PutQuote(value + "*"); break;
                    case Enum_Comparison_Name.DoesNotBeginWith:
                        crtCode = "Not " + propName + " Like " + StringUtils.PutQuote(value + "*"); break;
                    case Enum_Comparison_Name.EndsWith:
                        crtCode = propName + " Like " + StringUtils.PutQuote("*" + value); break;
                    case Enum_Comparison_Name.DoesNotEndWith:
                        crtCode = "Not " + propName + " Like " + StringUtils.PutQuote("*" + value); break;
                    case Enum_Comparison_Name.Contains:
                        crtCode = propName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                    case Enum_Comparison_Name.DoesNotContain:
                        crtCode = "Not " + propName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                }
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.Type)
            {
                propName = "shp.Type";
                
                // For Type, CmpIndex is read as Enum_Comparison_Type and mapped to the name of the
                // matching Office msoShapeType constant, which goes into the VBA unquoted; Chart
                // gives shp.Type = msoChart. The typed value plays no part unless the index
                // matches none of these cases, and then CrtValue is written bare.
                switch ((Enum_Comparison_Type)criteria.CmpIndex)
                {
                    case Enum_Comparison_Type.AutoShape: value = "msoAutoShape"; break;
                    case Enum_Comparison_Type.Callout: value = "msoCallout"; break;
                    case Enum_Comparison_Type.Canvas: value = "msoCanvas"; break;
                    case Enum_Comparison_Type.Chart: value = "msoChart"; break;
                    case Enum_Comparison_Type.Comment: value = "msoComment"; break;
                    case Enum_Comparison_Type.ContentOfficeAddin: value = "msoContentApp"; break;
                    case Enum_Comparison_Type.Diagram: value = "msoDiagram"; break;
                    case Enum_Comparison_Type.EmbeddedOLEobject: value = "msoEmbeddedOLEObject"; break;
                    case Enum_Comparison_Type.FormControl: value = "msoFormControl"; break;
                    case Enum_Comparison_Type.Freeform: value = "msoFreeform"; break;
                    case Enum_Comparison_Type.Graphic: value = "msoGraphic"; break;
                    case Enum_Comparison_Type.Group: value = "msoGroup"; break;
                    case Enum_Comparison_Type.SmartArtGraphic: value = "msoIgxGraphic"; break;
                    case Enum_Comparison_Type.Ink: value = "msoInk"; break;
                    case Enum_Comparison_Type.InkComment: value = "msoInkComment"; break;
                    case Enum_Comparison_Type.Line: value = "msoLine"; break;
                    case Enum_Comparison_Type.LinkedGraphic: value = "msoLinkedGraphic"; break;
                    case Enum_Comparison_Type.LinkedOLEobject: value = "msoLinkedOLEObject"; break;
                    case Enum_Comparison_Type.LinkedPicture: value = "msoLinkedPicture"; break;
                    case Enum_Comparison_Type.Media: value = "msoMedia"; break;
                    case Enum_Comparison_Type.OLEControlObject: value = "msoOLEControlObject"; break;
                    case Enum_Comparison_Type.Picture: value = "msoPicture"; break;
                    case Enum_Comparison_Type.Placeholder: value = "msoPlaceholder"; break;
                    case Enum_Comparison_Type.ScriptAnchor: value = "msoScriptAnchor"; break;
                    case Enum_Comparison_Type.MixedShapeType: value = "msoShapeTypeMixed"; break;
                    case Enum_Comparison_Type.Table: value = "msoTable"; break;
                    case Enum_Comparison_Type.TextBox: value = "msoTextBox"; break;
                    case Enum_Comparison_Type.TextEffect: value = "msoTextEffect"; break;
                    case Enum_Comparison_Type.WebVideo: value = "msoWebVideo"; break;
                }

                crtCode = propName + " = " + value;
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.AllOnActiveSheet)
            {
                // Both all-shapes choices give no condition; the difference between the active
                // sheet and the whole workbook is not expressed in the text built here.
                crtCode = "";
            }
            else if (criteria.CrtIndex == (int)Enum_Criteria_Item_Shape.AllInWorkbook)
            {
                crtCode = "";
            }

            return crtCode;
        }        
    

        /// <summary>
        /// Chart, pivot table and table loops ignore CrtIndex and always compare the object's name,
        /// cht.Name here, with the same patterns as the other name builders; an unhandled CmpIndex
        /// gives an empty string.
        /// </summary>
        private string MakeCrtCodeForChart(UserCtrl.LoopCriteria criteria, int ns)
        {
            if(!criteria.Enabled) return "";
            string crtCode = "";            
            var value = criteria.CrtValue;
            var propName = "cht.Name";
            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    crtCode = propName + " = " + StringUtils.PutQuote(value); break;
                case Enum_Comparison_Name.DoesNotEqual:
                    crtCode = propName + " <> " + StringUtils.PutQuote(value); break;
                case Enum_Comparison_Name.BeginsWith:
                    crtCode = propName + " Like " + StringUtils.PutQuote(value + "*"); break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    crtCode = "Not " + propName + " Like " + StringUtils.PutQuote(value + "*"); break;
                case Enum_Comparison_Name.EndsWith:
                    crtCode = propName + " Like " + StringUtils.PutQuote("*" + value); break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    crtCode = "Not " + propName + " Like " + StringUtils.PutQuote("*" + value); break;
                case Enum_Comparison_Name.Contains:
                    crtCode = propName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                case Enum_Comparison_Name.DoesNotContain:
                    crtCode = "Not " + propName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;            
            }
            return crtCode;

        }
        /// <summary>
        /// Same name test as the chart builder, applied to pvt.Name.
        /// </summary>
        private string MakeCrtCodeForPivotTable(UserCtrl.LoopCriteria criteria, int ns)
        {            
            if(!criteria.Enabled) return "";
            string crtCode = "";            
            var value = criteria.CrtValue;
            var propName = "pvt.Name";
            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    crtCode = propName + " = " + StringUtils.PutQuote(value); break;
                case Enum_Comparison_Name.DoesNotEqual:
                    crtCode = propName + " <> " + StringUtils.PutQuote(value); break;
                case Enum_Comparison_Name.BeginsWith:
                    crtCode = propName + " Like " + StringUtils.PutQuote(value + "*"); break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    crtCode = "Not " + propName + " Like " + StringUtils.PutQuote(value + "*"); break;
                case Enum_Comparison_Name.EndsWith:
                    crtCode = propName + " Like " + StringUtils.PutQuote("*" + value); break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    crtCode = "Not " + propName + " Like " + StringUtils.PutQuote("*" + value); break;
                case Enum_Comparison_Name.Contains:
                    crtCode = propName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                case Enum_Comparison_Name.DoesNotContain:
                    crtCode = "Not " + propName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;            
            }
            return crtCode;
        }

        /// <summary>
        /// Same name test as the chart builder, applied to tbl.Name.
        /// </summary>
        private string MakeCrtCodeForTable(UserCtrl.LoopCriteria criteria, int ns)
        {
            if(!criteria.Enabled) return "";
            string crtCode = "";            
            var value = criteria.CrtValue;
            var propName = "tbl.Name";
            switch ((Enum_Comparison_Name)criteria.CmpIndex)
            {
                case Enum_Comparison_Name.Equals:
                    crtCode = propName + " = " + StringUtils.PutQuote(value); break;
                case Enum_Comparison_Name.DoesNotEqual:
                    crtCode = propName + " <> " + StringUtils.PutQuote(value); break;
                case Enum_Comparison_Name.BeginsWith:
                    crtCode = propName + " Like " + StringUtils.PutQuote(value + "*"); break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    crtCode = "Not " + propName + " Like " + StringUtils.PutQuote(value + "*"); break;
                case Enum_Comparison_Name.EndsWith:
                    crtCode = propName + " Like " + StringUtils.PutQuote("*" + value); break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    crtCode = "Not " + propName + " Like " + StringUtils.PutQuote("*" + value); break;
                case Enum_Comparison_Name.Contains:
                    crtCode = propName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                case Enum_Comparison_Name.DoesNotContain:
                    crtCode = "Not " + propName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;            
            }
            return crtCode;
        }
        
        /// <summary>
        /// Builds an ordering test on the loop counter n. The value is written as typed and never
        /// quoted, so it has to be valid VBA on its own; 10 with Small gives n &lt; 10. Text
        /// comparisons are not handled and give an empty string.
        /// </summary>
        private string MakeCrtCodeForNumber(UserCtrl.LoopCriteria criteria, int ns)
        {
            if(!criteria.Enabled) return "";
            string crtCode = "";
            var propName = "n";
            var value = criteria.CrtValue;
            switch ((Enum_Comparison_Value)criteria.CmpIndex)
            {
                case Enum_Comparison_Value.Equals: crtCode = propName + " = " + value; break;
                case Enum_Comparison_Value.DoesNotEqual: crtCode = propName + " <> " + value; break;
                case Enum_Comparison_Value.Large: crtCode = propName + " > " + value; break;
                case Enum_Comparison_Value.LargeOrEqual: crtCode = propName + " >= " + value; break;
                case Enum_Comparison_Value.Small: crtCode = propName + " < " + value; break;
                case Enum_Comparison_Value.SmallOrEqual: crtCode = propName + " <= " + value; break;
            }
            return crtCode;
        }
        
        /// <summary>
        /// Builds the test on the current element MyArray(x) with the same comparisons and patterns
        /// as the Value test of the row and column builder.
        /// </summary>
        private string MakeCrtCodeForArrayItem(UserCtrl.LoopCriteria criteria, int ns)
        {
            if(!criteria.Enabled) return "";
            string crtCode = "";
            var propName = "MyArray(x)";
            var value = criteria.CrtValue;
            // Numbers go in bare and other text quoted, so 5 gives MyArray(x) = 5 while Apple
            // gives MyArray(x) = "Apple"; the Like cases quote their own pattern from the raw
            // value.
            string actualValue = IsNumeric(value) ? value : StringUtils.PutQuote(value);
            switch ((Enum_Comparison_Value)criteria.CmpIndex)
            {
                case Enum_Comparison_Value.Equals: crtCode = propName + " = " + actualValue; break;
                case Enum_Comparison_Value.DoesNotEqual: crtCode = propName + " <> " + actualValue; break;
                case Enum_Comparison_Value.Large: crtCode = propName + " > " + actualValue; break;
                case Enum_Comparison_Value.LargeOrEqual: crtCode = propName + " >= " + actualValue; break;
                case Enum_Comparison_Value.Small: crtCode = propName + " < " + actualValue; break;
                case Enum_Comparison_Value.SmallOrEqual:crtCode = propName + " <= " + actualValue; break;
                case Enum_Comparison_Value.IsText: crtCode = "WorksheetFunction.IsText(" + propName + ")"; break;
                case Enum_Comparison_Value.BeginsWith: crtCode = propName + " Like " + StringUtils.PutQuote(value + "*"); break;
                case Enum_Comparison_Value.DoesNotBeginWith: crtCode = "Not " + propName + " Like " + StringUtils.PutQuote(value + "*"); break;
                case Enum_Comparison_Value.EndsWith: crtCode = propName + " Like " + StringUtils.PutQuote("*" + value); break;
                case Enum_Comparison_Value.DoesNotEndWith: crtCode = "Not " + propName + " Like " + StringUtils.PutQuote("*" + value); break;
                case Enum_Comparison_Value.Contains: crtCode = propName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
                case Enum_Comparison_Value.DoesNotContain: crtCode = "Not " + propName + " Like " + StringUtils.PutQuote("*" + value + "*"); break;
            }
            return crtCode;            
        }
    }
}
