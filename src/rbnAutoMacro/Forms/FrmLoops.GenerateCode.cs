/*
 * Builds VBA macro source text for the loop form from its current control values and shows it in
 * txtLoopCode; it also predicts a text box's value after a key press, opens the help link and
 * disposes the form. GenerateCode reads the loop kind from cbxLoops and, in one switch branch per
 * kind, appends Dim lines, a sheet choice or For Each ws loop, a range expression and the loop
 * headers to the shared strCode field. Criteria text for the three criteria slots comes from the
 * MakeCrtCodeFor helpers and goes, with an action callback, to GenerateCrtCode. Closing Next lines
 * are emitted in reverse order of their headers, and a local indent counter rises by four per
 * opened block and falls by four per closed one.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using rbnAutoMacro.Utils;
using rbnAutoMacro.UserCtrl;

namespace rbnAutoMacro.Forms
{
    public partial class FrmLoops : Form
    {
        /// <summary>
        /// Rebuilds the whole macro from scratch on each call, so it can be run after any control
        /// change; the result replaces txtLoopCode.Text rather than adding to it.
        /// </summary>
        private void GenerateCode()
        {
            // While code generation is switched off the method returns at once, leaving both
            // strCode and the text box as they were.
            if (!_bEnableCodeGen) return;

            // strCode is a field, so it is cleared here before the rebuild; every AddCode call
            // below reassigns it with the text it appends.
            strCode = "";

            // The counter starts at 2, and every loop or If header raises it by 4. Each closing
            // line lowers it inside its own argument, as in iIndentLevel = iIndentLevel - 4, so a
            // balanced branch ends back at 2.
            int iIndentLevel = 2;
            int iActionIndex = -1;

            // A result of -1 is what the branches below test for "no index"; any other value is
            // compared with the RowDelete, RowInsert, ColumnDelete and ColumnInsert members to
            // choose an index-driven loop.
            iActionIndex = CheckActionIndex();

            // The combo box order must match the Enum_Loops order, since the selected index is
            // cast straight to the enum. A value with no matching case leaves strCode empty.
            Enum_Loops loopType = (Enum_Loops)cbxLoops.SelectedIndex;
            switch (loopType)
            {
                case Enum_Loops.Cells:
                    {
                        // Defaults used when the range box is empty: column "A", row "1", and end
                        // column "A".
                        string strLoopRange = "";
                        string strRange = txtRange.Text.Trim();
                        string strRangeCol = "A";
                        string strRangeRow = "1";
                        string strEndCell = cbxEndCell.Text.Trim();
                        string strEndCellCol = "A";
                        int index;

                        if (strRange.Length > 0)
                        {
                            // Only the text before the first colon is kept, so "B5:D9" becomes
                            // "B5".
                            if (strRange.Contains(":"))
                            {
                                index = strRange.IndexOf(":", 0);
                                strRange = strRange.Substring(0, index);
                            }

                            // strRangeCol receives every character that is not a digit or '-', and
                            // strRangeRow what is left. For example, "B5" gives "B" and "5". With
                            // an empty txtRange the defaults "A" and "1" are kept.
                            strRangeCol = new string(strRange.Where(c => (c < '0' || c > '9') && c != '-').ToArray());
                            // When the text holds only digits, as in "5", the column part is empty
                            // and strRangeRow keeps its default "1"; for "B5" the row becomes "5".
                            if (strRangeCol != "")
                            {
                                strRangeRow = strRange.Replace(strRangeCol, "");
                            }
                            
                        }
                        // The end cell text is cut at its first colon in the same way as the start
                        // range. The comparisons with cbxEndCell items further down use this
                        // shortened text.
                        if (strEndCell.Length > 0)
                        {
                            if (strEndCell.Contains(":"))
                            {
                                index = strEndCell.IndexOf(":", 0);
                                strEndCell = strEndCell.Substring(0, index);
                            }

                            strEndCellCol = new string(strEndCell.Where(c => (c < '0' || c > '9') && c != '-').ToArray());
                            if (strEndCellCol != "")
                            {
                                strEndCell.Replace(strEndCellCol, "");
                            }
                        }

                        // With criteria defined, the loop variable Cell and the range variable
                        // rngLoop are declared alongside ws; without criteria only ws is needed,
                        // because the actions work on the whole range at once.
                        if (chkDefineCriteria.Checked == true)
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim Cell As Range, ws As Worksheet, rngLoop As Range", iIndentLevel, 1);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim ws As Worksheet", iIndentLevel, 1);
                        }

                        // This branch covers no criteria, or criteria without an action index. The
                        // else branch declares the row and column bounds that the index-driven
                        // loops need instead.
                        if ((chkDefineCriteria.Checked == false) || (iActionIndex == -1))
                        {

                            // The end cell choice is matched against fixed item positions,
                            // compared case-insensitively: Items[2] means last row, Items[1] last
                            // column and Items[0] last cell. Each Count check keeps the index
                            // inside the list.
                            if ((cbxEndCell.Items.Count > 2) && (strEndCell.ToLower() == cbxEndCell.Items[2].ToString().ToLower()))//Last Row
                            {
                                strCode = StringUtils.AddCode(strCode, "Dim nLastRow As Long", iIndentLevel, 1);
                            }
                            else if ((cbxEndCell.Items.Count > 1) && (strEndCell.ToLower() == cbxEndCell.Items[1].ToString().ToLower()))//Last Col
                            {
                                strCode = StringUtils.AddCode(strCode, "Dim nLastCol As Long", iIndentLevel, 1);
                            }

                            

                            // bIsOneDim is read right after CheckDimension(strRange, strEndCell),
                            // so that call has to stay ahead of the test that picks between a
                            // single counter and a row/column offset pair.
                            if (IncludeAction(Enum_Actions_Cell.CopyPaste))
                            {
                                CheckDimension(strRange, strEndCell);

                                strCode = StringUtils.AddCode(strCode, "Dim rngStart As Range", iIndentLevel, 1);
                                if (chkDefineCriteria.Checked == true)
                                {
                                    if (bIsOneDim)
                                    {
                                        strCode = StringUtils.AddCode(strCode, "Dim i As Long", iIndentLevel, 1);
                                    }
                                    else
                                    {
                                        strCode = StringUtils.AddCode(strCode, "Dim nRowOffset As Long, nColOffset As Long", iIndentLevel, 1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With criteria and an action index, the loops below walk explicit row
                            // and column numbers. These six Long variables hold the counters and
                            // the bounds taken from rngLoop.
                            strCode = StringUtils.AddCode(strCode, "Dim i As Long, j As Long", iIndentLevel, 1);
                            strCode = StringUtils.AddCode(strCode, "Dim nStartRow As Long, nLastRow As Long", iIndentLevel, 1);
                            strCode = StringUtils.AddCode(strCode, "Dim nStartCol As Long, nLastCol As Long", iIndentLevel, 1);
                            
                        }

                        // Sheet index 1 wraps everything in a For Each ws loop over all worksheets
                        // and raises the indent for its body. Index 0 targets the active sheet,
                        // and any other entry names a sheet by its text. The matching Next ws is
                        // emitted at the end of this case.
                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", iIndentLevel, 1);
                            iIndentLevel += 4;
                        }
                        else if (cbxSheet.SelectedIndex == 0)
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", iIndentLevel, 1);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", iIndentLevel, 1);
                        }

                        // The same three tests as the declarations above, in the same order, so
                        // that nLastRow or nLastCol is assigned only when it was also declared.
                        if ((cbxEndCell.Items.Count > 2) && (strEndCell.ToLower() == cbxEndCell.Items[2].ToString().ToLower()))//Last Row
                        {
                            strCode = StringUtils.AddCode(strCode, "nLastRow = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Row", iIndentLevel, 1);
                            // For "B5" the range text is "B5:B" joined with nLastRow, which gives
                            // column B from row 5 down to the last used row.
                            strLoopRange = StringUtils.PutQuote(strRange +":"+ strRangeCol) + " & nLastRow";
                        }
                        else if ((cbxEndCell.Items.Count > 1) && (strEndCell.ToLower() == cbxEndCell.Items[1].ToString().ToLower()))//Last Col
                        {
                            strCode = StringUtils.AddCode(strCode, "nLastCol = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Column", iIndentLevel, 1);
                            strCode = StringUtils.AddCode(strCode, "Dim colLetter as String", iIndentLevel, 1);
                            // Cells(1, n).Address returns text like "$D$1"; splitting on "$" gives
                            // "", "D" and "1", so element 1 is the column letter.
                            strCode = StringUtils.AddCode(strCode, "colLetter = Split(Cells(1, nLastCol).Address, " + StringUtils.PutQuote("$") + ")(1)", iIndentLevel, 1);
                            // For "B5" the range text is "B5:" joined with colLetter and then "5",
                            // which gives row 5 from column B across to the last used column.
                            strLoopRange = StringUtils.PutQuote(strRange +":") + " & colLetter & " + StringUtils.PutQuote(strRangeRow);
                        }
                        else if ((cbxEndCell.Items.Count > 0) && (strEndCell.ToLower() == cbxEndCell.Items[0].ToString().ToLower()))//Last Cell
                        {
                            // The last-cell form builds a two-argument Range from the full trimmed
                            // txtRange text to the sheet's last used cell, instead of a single
                            // address string.
                            strLoopRange = StringUtils.PutQuote(txtRange.Text.Trim()) + ", ws.UsedRange.SpecialCells(xlCellTypeLastCell)";
                           
                        }
                        else
                        {
                            // Any other end cell text is used as a literal address: start "B5" and
                            // end "D9" give "B5:D9".
                            strLoopRange = StringUtils.PutQuote(strRange +":"+ strEndCell);

                        }
                        
                        string strRngLoop = "ws.Range(" + strLoopRange + ")";

                        // Without criteria, each of the three action slots is applied once to the
                        // whole range, with no loop emitted.
                        if (chkDefineCriteria.Checked == false)
                        {
                            AddCodeForCellActionNoLoop(loopAction1, strRngLoop, iIndentLevel);
                            AddCodeForCellActionNoLoop(loopAction2, strRngLoop, iIndentLevel);
                            AddCodeForCellActionNoLoop(loopAction3, strRngLoop, iIndentLevel);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set rngLoop = " + strRngLoop, iIndentLevel, 2);
                            if (iActionIndex != -1)
                            {
                                // The bounds come from the range itself. For rngLoop = B5:D9,
                                // nStartRow is 5, nLastRow is 5 + 5 - 1 = 9, nStartCol is 2 and
                                // nLastCol is 2 + 3 - 1 = 4.
                                strCode = StringUtils.AddCode(strCode, "nStartRow = rngLoop.Row", iIndentLevel, 1);
                                strCode = StringUtils.AddCode(strCode, "nLastRow = nStartRow + rngLoop.Rows.Count - 1", iIndentLevel, 1);
                                strCode = StringUtils.AddCode(strCode, "nStartCol = rngLoop.Column", iIndentLevel, 1);
                                strCode = StringUtils.AddCode(strCode, "nLastCol = nStartCol + rngLoop.Columns.Count - 1", iIndentLevel, 2);
                            }
                            // Deleting or inserting rows shifts everything below, so rows are
                            // walked from the bottom up and only rows already visited move. The
                            // column loop runs inside each row.
                            if ((iActionIndex == (int)Enum_Actions_Cell.RowDelete) || (iActionIndex == (int)Enum_Actions_Cell.RowInsert))
                            {
                                strCode = StringUtils.AddCode(strCode, "For i = nLastRow To nStartRow Step -1", iIndentLevel, 1);
                                iIndentLevel += 4;
                                strCode = StringUtils.AddCode(strCode, "For j = nStartCol To nLastCol", iIndentLevel, 1);
                                iIndentLevel += 4;
                                strCode = StringUtils.AddCode(strCode, "Set Cell = ws.Cells(i, j)", iIndentLevel, 1);
                            }
                            else if ((iActionIndex == (int)Enum_Actions_Cell.ColumnDelete) || (iActionIndex == (int)Enum_Actions_Cell.ColumnInsert))
                            {
                                strCode = StringUtils.AddCode(strCode, "For j = nLastCol To nStartCol Step -1", iIndentLevel, 1);
                                iIndentLevel += 4;
                                strCode = StringUtils.AddCode(strCode, "For i = nStartRow To nLastRow", iIndentLevel, 1);
                                iIndentLevel += 4;
                                strCode = StringUtils.AddCode(strCode, "Set Cell = ws.Cells(i, j)", iIndentLevel, 1);
                            }
                            else
                            {
                                // Actions that do not change the sheet's structure can use a plain
                                // For Each over rngLoop.
                                strCode = StringUtils.AddCode(strCode, "For Each Cell In rngLoop", iIndentLevel, 1);
                                iIndentLevel += 4;
                            }
                            // Criteria text is built at the current indent, inside the loop body
                            // that was just opened.
                            string strCrtCellC1 = MakeCrtCodeForCell(loopCriteria1, iIndentLevel);
                            string strCrtCellC2 = MakeCrtCodeForCell(loopCriteria2, iIndentLevel);
                            string strCrtCellC3 = MakeCrtCodeForCell(loopCriteria3, iIndentLevel);

                            GenerateCrtCode(strCrtCellC1, strCrtCellC2, strCrtCellC3, iIndentLevel, this.AddCodeForCellAction);

                            // Closing lines must mirror the headers opened above; each one lowers
                            // the indent before AddCode receives it, so Next j lands at the inner
                            // header's level and Next i at the outer one's.
                            if ((iActionIndex == (int)Enum_Actions_Cell.RowDelete) || (iActionIndex == (int)Enum_Actions_Cell.RowInsert))
                            {
                                strCode = StringUtils.AddCode(strCode, "Next j", iIndentLevel = iIndentLevel - 4, 1);
                                strCode = StringUtils.AddCode(strCode, "Next i", iIndentLevel = iIndentLevel - 4, 1);
                            }
                            else if ((iActionIndex == (int)Enum_Actions_Cell.ColumnDelete) || (iActionIndex == (int)Enum_Actions_Cell.ColumnInsert))
                            {
                                strCode = StringUtils.AddCode(strCode, "Next i", iIndentLevel = iIndentLevel - 4, 1);
                                strCode = StringUtils.AddCode(strCode, "Next j", iIndentLevel = iIndentLevel - 4, 1);
                            }
                            else
                            {
                                strCode = StringUtils.AddCode(strCode, "Next Cell", iIndentLevel = iIndentLevel - 4, 1);
                            }
                        }
                        // Closes the worksheet loop opened for sheet index 1, at the indent it was
                        // opened with.
                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = StringUtils.AddCode(strCode, "Next ws", iIndentLevel = iIndentLevel - 4, 1);
                        }
                    }
                    break;
                case Enum_Loops.Rows:
                    {
                        string strLoopRange = "";
                        string strRngLoop;
                        // Unlike the Cells case, the start text is used whole and not cut at a
                        // colon.
                        string strStartCell = txtRange.Text.Trim();
                        string strEndCell = cbxEndCell.Text.Trim();

                        if (chkDefineCriteria.Checked == true)
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim iRow As Range, ws As Worksheet, rngLoop As Range", iIndentLevel, 1);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim ws As Worksheet", iIndentLevel, 1);
                        }

                        // Items[0] is read here without a count check, so in Rows mode the combo
                        // box must hold at least one item. In this mode Items[0] means last row.
                        if (strEndCell.ToLower() == cbxEndCell.Items[0].ToString().ToLower())//Last Row
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim nLastRow As Long", iIndentLevel, 1);
                        }

                        // The counter i and nRowCount are needed only by the backwards index loop
                        // used when an action index is set.
                        if ((chkDefineCriteria.Checked == true) && (iActionIndex != -1))
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim i As Long, nRowCount As Long", iIndentLevel, 1);
                        }

                        // With criteria, copy/paste needs a row offset. If no action index is set,
                        // i has not been declared yet, so it is declared here.
                        if (IncludeAction(Enum_Actions_Row.CopyPaste))
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim rngStart As Range", iIndentLevel, 1);
                            if (chkDefineCriteria.Checked == true)
                            {
                                strCode = StringUtils.AddCode(strCode, "Dim nRowOffset As Long", iIndentLevel, 1);
                                // With an action index, i is already declared above.
                                if (iActionIndex == -1)
                                {
                                    strCode = StringUtils.AddCode(strCode, "Dim i As Long", iIndentLevel, 1);
                                }
                            }
                        }

                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", iIndentLevel, 1);
                            iIndentLevel += 4;
                        }
                        else if (cbxSheet.SelectedIndex == 0)
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", iIndentLevel, 1);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", iIndentLevel, 1);
                        }

                        //Check RangeEnd
                        if (strEndCell.ToLower() == cbxEndCell.Items[0].ToString().ToLower())//Last Row
                        {
                            strCode = StringUtils.AddCode(strCode, "nLastRow = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Row", iIndentLevel, 1);
                            // For "A2" the range text is "A2:" joined with the value of nLastRow.
                            strLoopRange = StringUtils.PutQuote(strStartCell + ":") + " & nLastRow";
                        }
                        else
                        {
                            strLoopRange = StringUtils.PutQuote(strStartCell + ":"+ strEndCell);
                        }

                        // .Rows makes each item of the range a whole row of it, which is what iRow
                        // takes in the loops below.
                        strRngLoop = "ws.Range(" + strLoopRange + ").Rows";

                        if (chkDefineCriteria.Checked == false)
                        {
                            AddCodeForRowActionNoLoop(loopAction1, strRngLoop, iIndentLevel);
                            AddCodeForRowActionNoLoop(loopAction2, strRngLoop, iIndentLevel);
                            AddCodeForRowActionNoLoop(loopAction3, strRngLoop, iIndentLevel);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set rngLoop = " + strRngLoop, iIndentLevel, 2);
                            // Without an action index each row is visited in order with For Each.
                            if (iActionIndex == -1)
                            {
                                strCode = StringUtils.AddCode(strCode, "For Each iRow In rngLoop", iIndentLevel, 1);
                                iIndentLevel += 4;
                            }
                            else
                            {
                                // With an action index the rows are counted and visited by
                                // position from last to first, so inserting or deleting a row does
                                // not disturb rows still to come. Five rows give i = 5, 4, 3, 2,
                                // 1.
                                strCode = StringUtils.AddCode(strCode, "nRowCount = rngLoop.Count", iIndentLevel, 1);
                                strCode = StringUtils.AddCode(strCode, "For i = nRowCount To 1 Step -1", iIndentLevel, 1);
                                iIndentLevel += 4;
                                strCode = StringUtils.AddCode(strCode, "Set iRow = rngLoop.Item(i)", iIndentLevel, 1);
                            }

                            string strCrtRowC1 = MakeCrtCodeForRow(loopCriteria1, iIndentLevel);
                            string strCrtRowC2 = MakeCrtCodeForRow(loopCriteria2, iIndentLevel);
                            string strCrtRowC3 = MakeCrtCodeForRow(loopCriteria3, iIndentLevel);

                            GenerateCrtCode(strCrtRowC1, strCrtRowC2, strCrtRowC3, iIndentLevel, this.AddCodeForRowAction); 

                            // Closes whichever row loop was opened, matching the For Each or index
                            // choice made above.
                            if (iActionIndex == -1)
                            {
                                strCode = StringUtils.AddCode(strCode, "Next iRow", iIndentLevel = iIndentLevel - 4, 1);
                            }
                            else
                            {
                                strCode = StringUtils.AddCode(strCode, "Next i", iIndentLevel = iIndentLevel - 4, 1);
                            }
                        }

                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = StringUtils.AddCode(strCode, "Next ws", iIndentLevel = iIndentLevel - 4, 1);
                        }
                    }
                    break;
                case Enum_Loops.Columns:
                    {
                        string strLoopRange = "";
                        string strRngLoop;
                        // As in Rows, the start text is used whole.
                        string strStartCell = txtRange.Text.Trim();
                        string strEndCell = cbxEndCell.Text.Trim();


                        if (chkDefineCriteria.Checked == true)
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim iCol As Range, ws As Worksheet, rngLoop As Range", iIndentLevel, 1);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim ws As Worksheet", iIndentLevel, 1);
                        }


                        // In Columns mode Items[0] means last column; the Count check guards an
                        // empty list.
                        if ((cbxEndCell.Items.Count > 0) && (strEndCell.ToLower() == cbxEndCell.Items[0].ToString().ToLower()))//Last Col
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim nLastCol As Long", iIndentLevel, 1);
                        }

                        // i and nColCount are needed only by the backwards index loop over
                        // columns.
                        if ((chkDefineCriteria.Checked == true) && (iActionIndex != -1))
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim i As Long, nColCount As Long", iIndentLevel, 1);
                        }

                        // With criteria, copy/paste needs a column offset, and i is declared only
                        // if the index loop has not already declared it.
                        if (IncludeAction(Enum_Actions_Column.CopyPaste))
                        {
                            strCode = StringUtils.AddCode(strCode, "Dim rngStart As Range", iIndentLevel, 1);
                            if (chkDefineCriteria.Checked == true)
                            {
                                strCode = StringUtils.AddCode(strCode, "Dim nColOffset As Long", iIndentLevel, 1);
                                // With an action index, i is already declared above.
                                if (iActionIndex == -1)
                                {
                                    strCode = StringUtils.AddCode(strCode, "Dim i As Long", iIndentLevel, 1);
                                }
                            }
                        }



                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", iIndentLevel, 1);
                            iIndentLevel += 4;
                        }
                        else if (cbxSheet.SelectedIndex == 0)
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", iIndentLevel, 1);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", iIndentLevel, 1);
                        }

                        //Check RangeEnd
                        if ((cbxEndCell.Items.Count > 0) && (strEndCell.ToLower() == cbxEndCell.Items[0].ToString().ToLower()))//Last Col
                        {
                            strCode = StringUtils.AddCode(strCode, "nLastCol = ws.UsedRange.SpecialCells(xlCellTypeLastCell).Column", iIndentLevel, 1);
                            strCode = StringUtils.AddCode(strCode, "Dim colLetter as String", iIndentLevel, 1);
                            strCode = StringUtils.AddCode(strCode, "colLetter = Split(Cells(1, nLastCol).Address, " + StringUtils.PutQuote("$") + ")(1)", iIndentLevel, 1);
                            // For "A1" the range text is "A1:" joined with the column letter, so
                            // it ends at a bare column letter with no row number.
                            strLoopRange = StringUtils.PutQuote(strStartCell + ":") + " & colLetter";
                        }
                        else
                        {
                            strLoopRange = StringUtils.PutQuote(strStartCell + ":" + strEndCell);
                        }


                        // .Columns makes each item a whole column of the range, which is what iCol
                        // takes below.
                        strRngLoop = "ws.Range(" + strLoopRange + ").Columns";

                        if (chkDefineCriteria.Checked == false)
                        {
                            AddCodeForColActionNoLoop(loopAction1, strRngLoop, iIndentLevel);
                            AddCodeForColActionNoLoop(loopAction2, strRngLoop, iIndentLevel);
                            AddCodeForColActionNoLoop(loopAction3, strRngLoop, iIndentLevel);
                        }
                        else
                        {
                            strCode = StringUtils.AddCode(strCode, "Set rngLoop = " + strRngLoop, iIndentLevel, 2);
                            if (iActionIndex == -1)
                            {
                                strCode = StringUtils.AddCode(strCode, "For Each iCol In rngLoop", iIndentLevel, 1);
                                iIndentLevel += 4;
                            }
                            else
                            {
                                // Columns are visited from last to first by position for the same
                                // reason as rows: inserts and deletes shift only columns already
                                // passed.
                                strCode = StringUtils.AddCode(strCode, "nColCount = rngLoop.Count", iIndentLevel, 1);
                                strCode = StringUtils.AddCode(strCode, "For i = nColCount To 1 Step -1", iIndentLevel, 1);
                                iIndentLevel += 4;
                                strCode = StringUtils.AddCode(strCode, "Set iCol = rngLoop.Item(i)", iIndentLevel, 1);
                            }
                            string strCrtColC1 = MakeCrtCodeForCol(loopCriteria1, iIndentLevel);
                            string strCrtColC2 = MakeCrtCodeForCol(loopCriteria2, iIndentLevel);
                            string strCrtColC3 = MakeCrtCodeForCol(loopCriteria3, iIndentLevel);
                            
                            GenerateCrtCode(strCrtColC1, strCrtColC2, strCrtColC3, iIndentLevel, this.AddCodeForColAction);

                            // Closes whichever column loop was opened above.
                            if (iActionIndex == -1)
                            {
                                strCode = StringUtils.AddCode(strCode, "Next iCol", iIndentLevel = iIndentLevel - 4, 1);
                            }
                            else
                            {
                                strCode = StringUtils.AddCode(strCode, "Next i", iIndentLevel = iIndentLevel - 4, 1);
                            }

                        }

                        if (cbxSheet.SelectedIndex == 1)
                        {
                            strCode = StringUtils.AddCode(strCode, "Next ws", iIndentLevel = iIndentLevel - 4, 1);
                        }
                    }
                    break;
                case Enum_Loops.Sheets:
                    // The sheet loop takes no range or sheet choice and always walks every
                    // worksheet.
                    strCode = StringUtils.AddCode(strCode, "Dim ws As Worksheet", iIndentLevel, 2);
                    strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", iIndentLevel, 1);

                    // Criteria text here is built at the outer indent, before the indent is raised
                    // for the body passed to GenerateCrtCode.
                    string strCrtSheetC1 = MakeCrtCodeForSheet(loopCriteria1, iIndentLevel);
                    string strCrtSheetC2 = MakeCrtCodeForSheet(loopCriteria2, iIndentLevel);
                    string strCrtSheetC3 = MakeCrtCodeForSheet(loopCriteria3, iIndentLevel);

                    iIndentLevel += 4;
                    GenerateCrtCode(strCrtSheetC1, strCrtSheetC2, strCrtSheetC3, iIndentLevel, this.AddCodeForSheetAction);

                    strCode = StringUtils.AddCode(strCode, "Next ws", iIndentLevel = iIndentLevel - 4, 1);
                    break;
                case Enum_Loops.Workbooks:
                    // Walks every workbook in the Workbooks collection, with the same criteria and
                    // action pattern as the sheet loop.
                    strCode = StringUtils.AddCode(strCode, "Dim wb As Workbook", iIndentLevel, 2);
                    strCode = StringUtils.AddCode(strCode, "For Each wb In Workbooks", iIndentLevel, 1);

                    string strCrtWorkbookC1 = MakeCrtCodeForWorkbook(loopCriteria1, iIndentLevel);
                    string strCrtWorkbookC2 = MakeCrtCodeForWorkbook(loopCriteria2, iIndentLevel);
                    string strCrtWorkbookC3 = MakeCrtCodeForWorkbook(loopCriteria3, iIndentLevel);

                    iIndentLevel += 4;
                    GenerateCrtCode(strCrtWorkbookC1, strCrtWorkbookC2, strCrtWorkbookC3, iIndentLevel, this.AddCodeForWorkbookAction);
                    
                    strCode = StringUtils.AddCode(strCode, "Next wb", iIndentLevel = iIndentLevel - 4, 1);
                    break;
                case Enum_Loops.Shapes:
                    // Shapes, Charts, PivotTables and Tables share one pattern: choose ws by sheet
                    // index, loop the sheet's collection, then close the inner loop before any
                    // outer Next ws.
                    strCode = StringUtils.AddCode(strCode, "Dim shp As Shape, ws As Worksheet", iIndentLevel, 2);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", iIndentLevel, 1);
                        iIndentLevel += 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", iIndentLevel, 2);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", iIndentLevel, 2);
                    }
                    // The collection loop header goes out at the current indent, which is already
                    // raised when the worksheet loop is open.
                    strCode = StringUtils.AddCode(strCode, "For Each shp In ws.Shapes", iIndentLevel, 1);

                    string strCrtShapeC1 = MakeCrtCodeForShape(loopCriteria1, iIndentLevel);
                    string strCrtShapeC2 = MakeCrtCodeForShape(loopCriteria2, iIndentLevel);
                    string strCrtShapeC3 = MakeCrtCodeForShape(loopCriteria3, iIndentLevel);

                    iIndentLevel += 4;
                    GenerateCrtCode(strCrtShapeC1, strCrtShapeC2, strCrtShapeC3, iIndentLevel, this.AddCodeForShapeAction);

                    // Inner Next comes before Next ws so the blocks nest correctly.
                    strCode = StringUtils.AddCode(strCode, "Next shp", iIndentLevel = iIndentLevel - 4, 1);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "Next ws", iIndentLevel = iIndentLevel - 4, 1);
                    }
                    break;
                case Enum_Loops.Charts:
                    // Uses the ChartObjects collection of each chosen sheet.
                    strCode = StringUtils.AddCode(strCode, "Dim cht As ChartObject, ws As Worksheet", iIndentLevel, 2);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", iIndentLevel, 1);
                        iIndentLevel += 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", iIndentLevel, 2);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", iIndentLevel, 2);
                    }
                    strCode = StringUtils.AddCode(strCode, "For Each cht In ws.ChartObjects", iIndentLevel, 1);

                    string strCrtChartC1 = MakeCrtCodeForChart(loopCriteria1, iIndentLevel);
                    string strCrtChartC2 = MakeCrtCodeForChart(loopCriteria2, iIndentLevel);
                    string strCrtChartC3 = MakeCrtCodeForChart(loopCriteria3, iIndentLevel);

                    iIndentLevel += 4;
                    GenerateCrtCode(strCrtChartC1, strCrtChartC2, strCrtChartC3, iIndentLevel, this.AddCodeForChartAction);
                    
                    strCode = StringUtils.AddCode(strCode, "Next cht", iIndentLevel = iIndentLevel - 4, 1);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "Next ws", iIndentLevel = iIndentLevel - 4, 1);
                    }
                    break;
                case Enum_Loops.PivotTables:
                    // Uses the PivotTables collection of each chosen sheet.
                    strCode = StringUtils.AddCode(strCode, "Dim pvt As PivotTable, ws As Worksheet", iIndentLevel, 2);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", iIndentLevel, 1);
                        iIndentLevel += 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", iIndentLevel, 2);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", iIndentLevel, 2);
                    }
                    strCode = StringUtils.AddCode(strCode, "For Each pvt In ws.PivotTables", iIndentLevel, 1);

                    string strCrtPivotTableC1 = MakeCrtCodeForPivotTable(loopCriteria1, iIndentLevel);
                    string strCrtPivotTableC2 = MakeCrtCodeForPivotTable(loopCriteria2, iIndentLevel);
                    string strCrtPivotTableC3 = MakeCrtCodeForPivotTable(loopCriteria3, iIndentLevel);

                    iIndentLevel += 4;
                    GenerateCrtCode(strCrtPivotTableC1, strCrtPivotTableC2, strCrtPivotTableC3, iIndentLevel, this.AddCodeForPivotTableAction);
                    
                    strCode = StringUtils.AddCode(strCode, "Next pvt", iIndentLevel = iIndentLevel - 4, 1);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "Next ws", iIndentLevel = iIndentLevel - 4, 1);
                    }
                    break;
                case Enum_Loops.Tables:
                    // Tables are ListObject items from the ListObjects collection of each chosen
                    // sheet.
                    strCode = StringUtils.AddCode(strCode, "Dim tbl As ListObject, ws As Worksheet", iIndentLevel, 2);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "For Each ws In Worksheets", iIndentLevel, 1);
                        iIndentLevel += 4;
                    }
                    else if (cbxSheet.SelectedIndex == 0)
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = ActiveSheet", iIndentLevel, 2);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, "Set ws = Sheets(" + StringUtils.PutQuote(cbxSheet.Text.Trim()) + ")", iIndentLevel, 2);
                    }
                    strCode = StringUtils.AddCode(strCode, "For Each tbl In ws.ListObjects", iIndentLevel, 1);

                    string strCrtTableObjectC1 = MakeCrtCodeForTable(loopCriteria1, iIndentLevel);
                    string strCrtTableObjectC2 = MakeCrtCodeForTable(loopCriteria2, iIndentLevel);
                    string strCrtTableObjectC3 = MakeCrtCodeForTable(loopCriteria3, iIndentLevel);

                    iIndentLevel += 4;
                    GenerateCrtCode(strCrtTableObjectC1, strCrtTableObjectC2, strCrtTableObjectC3, iIndentLevel, this.AddCodeForTableAction);
                    
                    strCode = StringUtils.AddCode(strCode, "Next tbl", iIndentLevel = iIndentLevel - 4, 1);
                    if (cbxSheet.SelectedIndex == 1)
                    {
                        strCode = StringUtils.AddCode(strCode, "Next ws", iIndentLevel = iIndentLevel - 4, 1);
                    }
                    break;
                case Enum_Loops.ExternalLinks:
                    // The link names come from ActiveWorkbook.LinkSources as a Variant array, and
                    // the loop runs by index up to UBound(ar).
                    strCode = StringUtils.AddCode(strCode, "Dim ar As Variant", iIndentLevel, 1);
                    strCode = StringUtils.AddCode(strCode, "Dim i As Integer", iIndentLevel, 2);
                    strCode = StringUtils.AddCode(strCode, "ar = ActiveWorkbook.LinkSources(Type:=xlLinkTypeExcelLinks)", iIndentLevel, 2);
                    // On Error Resume Next is written before the loop, so runtime errors inside
                    // the generated loop do not stop the macro.
                    strCode = StringUtils.AddCode(strCode, "On Error Resume Next", iIndentLevel, 2);

                    // The indent is raised inside the argument, so the For line sits four deeper
                    // than the setup lines. The body is raised a further four below, and Next i
                    // returns to the For line's level.
                    strCode = StringUtils.AddCode(strCode, "For i = 1 to UBound(ar)", iIndentLevel+=4, 1);

                    string strCrtExternalLinkC1 = MakeCrtCodeForExternalLink(loopCriteria1, iIndentLevel);
                    string strCrtExternalLinkC2 = MakeCrtCodeForExternalLink(loopCriteria2, iIndentLevel);
                    string strCrtExternalLinkC3 = MakeCrtCodeForExternalLink(loopCriteria3, iIndentLevel);

                    iIndentLevel += 4;
                    GenerateCrtCode(strCrtExternalLinkC1, strCrtExternalLinkC2, strCrtExternalLinkC3, iIndentLevel, this.AddCodeForExternalLinks);

                    strCode = StringUtils.AddCode(strCode, "Next i", iIndentLevel = iIndentLevel - 4, 1);
                    break;
                case Enum_Loops.NamedRanges:
                    // For Each nm is emitted already one level deeper than the Dim line.
                    strCode = StringUtils.AddCode(strCode, "Dim nm As Name", iIndentLevel, 2);
                    strCode = StringUtils.AddCode(strCode, "For Each nm In Names", iIndentLevel += 4, 1);
                    // For the Sheet and Workbook levels an If on nm.Parent keeps only names scoped
                    // to a worksheet or to the workbook, and it adds another indent level. The All
                    // level emits no If.
                    if (cbxSheet.SelectedIndex == (int)Enum_NamedRange_Level.Sheet)
                    {
                        strCode = StringUtils.AddCode(strCode, "If TypeOf nm.Parent Is Worksheet Then", iIndentLevel += 4, 1);
                    }
                    else if (cbxSheet.SelectedIndex == (int)Enum_NamedRange_Level.Workbook)
                    {
                        strCode = StringUtils.AddCode(strCode, "If TypeOf nm.Parent Is Workbook Then", iIndentLevel += 4, 1);
                    }
                        
                    string strCrtNamedRangesC1 = MakeCrtCodeForNamedRange(loopCriteria1, iIndentLevel);
                    string strCrtNamedRangesC2 = MakeCrtCodeForNamedRange(loopCriteria2, iIndentLevel);
                    string strCrtNamedRangesC3 = MakeCrtCodeForNamedRange(loopCriteria3, iIndentLevel);

                    iIndentLevel += 4;
                    GenerateCrtCode(strCrtNamedRangesC1, strCrtNamedRangesC2, strCrtNamedRangesC3, iIndentLevel, this.AddCodeForNamedRangesAction);

                    // The End If is written whenever the level is not All, matching the If emitted
                    // above for the Sheet and Workbook levels.
                    if (cbxSheet.SelectedIndex != (int)Enum_NamedRange_Level.All)
                    {
                        strCode = StringUtils.AddCode(strCode, "End If", iIndentLevel = iIndentLevel - 4, 1);
                    }
                    strCode = StringUtils.AddCode(strCode, "Next nm", iIndentLevel = iIndentLevel - 4, 1);
                    break;
            }

            // Trailing empty lines are removed, then the text is re-indented by
            // StringUtils.IndentCode with arguments 1 and 4 before display.
            strCode = StringUtils.RemoveLastEmptyLines(strCode);
            txtLoopCode.Text = StringUtils.IndentCode(strCode, 1, 4);
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            // Passes the loops help link, with two empty strings, to Helper.GotoURL.
            Helper.GotoURL(Helper.Link_Loops_Rib, "", "");
        }

        /// <summary>
        /// Returns the text a control would hold after a key press, from the current value, caret
        /// position, selection length and typed key, without changing the control. Character 8 is
        /// backspace.
        /// </summary>
        public string NextControlValue(string originalValue, int selectStart, int selectLength, string keyChar)
        {
            // A caret at or before the end is handled in place. A caret past the end appends the
            // key, or leaves the text unchanged on backspace.
            if (originalValue.Length >= selectStart)
            {

                if (selectLength > 0)
                {
                    // A selection is removed first. Backspace stops there; any other key is then
                    // inserted at the caret by a recursive call with zero length. For "abc" with
                    // caret 1, length 1 and key "x", the result is "ac" and then "axc".
                    originalValue = originalValue.Remove(selectStart, selectLength);
                    if (keyChar == ((char)8).ToString())
                    {
                        return originalValue;
                    }

                    return NextControlValue(originalValue, selectStart, 0, keyChar);

                }
                else
                {
                    if (keyChar == ((char)8).ToString())
                    {
                        // Backspace with no selection removes the character before the caret, so
                        // "abc" with caret 2 gives "ac"; at caret 0 nothing is removed.
                        if (selectStart == 0)
                        {
                            return originalValue;
                        }

                        return originalValue.Remove(selectStart - 1, 1);
                    }
                    // With no selection the key is inserted at the caret; a caret equal to the
                    // length appends it.
                    return originalValue.Insert(selectStart, keyChar);
                }

            }
            else
            {
                if (keyChar == ((char)8).ToString())
                {
                    return originalValue;
                }

                return originalValue + keyChar;
            }

        }

        private void TxtCtrl_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit dispose, not from a finalizer, and
            // base disposal always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
