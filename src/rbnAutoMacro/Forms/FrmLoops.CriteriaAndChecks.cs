/*
 * Turns the loop form's three criteria and three action slots into VBA source text, which is added
 * to the shared strCode field. The two MakeCrtCode methods each turn one enabled criterion into a
 * boolean VBA expression. GenerateCrtCode then places the actions under If/ElseIf/End If or under
 * a single And-joined If, and calls the supplied delegate to write each action. IncludeAction and
 * CheckActionIndex check which actions are chosen for the loop kind selected in cbxLoops.
 * CheckDimension records in two fields whether a start/end cell pair lies along one line of cells.
 */
namespace rbnAutoMacro.Forms {
    using Microsoft.Office.Interop.Excel;
    using rbnAutoMacro.UserCtrl;
    using rbnAutoMacro.Utils;
    using System.Runtime.Versioning;
    using System.Windows.Forms;

    public partial class FrmLoops : Form, IMessageFilter {
        /// <summary>
        /// Builds a VBA comparison on nm.Name in the generated loop. Contains, begins-with and
        /// ends-with become Like patterns with a "*" wildcard on the needed side or sides, and the
        /// negative variants put "Not" before the whole Like. For example, DoesNotBeginWith with
        /// the value "Print" gives Not nm.Name Like, followed by the pattern Print* passed through
        /// StringUtils.PutQuote.
        /// </summary>
        private string MakeCrtCodeForNamedRange(LoopCriteria criteria, int ns) {
            // A disabled criterion gives the empty string, which GenerateCrtCode reads as "this
            // slot has no criterion".
            if (!criteria.Enabled) {
                return "";
            }
            string strCrtCode = "";
            string strOperand = "nm.Name";
            string cmpVal = criteria.CrtValue;
            // CmpIndex is cast directly to the enum, so the comparison choices must be in the same
            // order as Enum_Comparison_Name. An index with no case here reaches default and gives
            // "".
            switch (((Enum_Comparison_Name) criteria.CmpIndex)) {
                case Enum_Comparison_Name.Contains:
                    strCrtCode = strOperand + " Like " + StringUtils.PutQuote("*" + cmpVal + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCrtCode = "Not " + strOperand + " Like " + StringUtils.PutQuote("*" + cmpVal + "*");
                    break;
                case Enum_Comparison_Name.Equals:
                    strCrtCode = strOperand + " = " + StringUtils.PutQuote(cmpVal);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCrtCode = strOperand + " <> " + StringUtils.PutQuote(cmpVal);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCrtCode = strOperand + " Like " + StringUtils.PutQuote(cmpVal + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCrtCode = "Not " + strOperand + " Like " + StringUtils.PutQuote(cmpVal + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCrtCode = strOperand + " Like " + StringUtils.PutQuote("*" + cmpVal);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCrtCode = "Not " + strOperand + " Like " + StringUtils.PutQuote("*" + cmpVal);
                    break;
                default:
                    return strCrtCode;
            }
            return strCrtCode;
        }

        /// <summary>
        /// Uses the same mapping as the named-range version, but the operand is ar(i), the element
        /// at index i of the array that the generated VBA loops over.
        /// </summary>
        private string MakeCrtCodeForExternalLink(LoopCriteria criteria, int ns) {
            if (!criteria.Enabled) {
                return "";
            }
            string strCrtCode = "";
            string strOperand = "ar(i)";
            string cmpVal = criteria.CrtValue;
            switch (((Enum_Comparison_Name) criteria.CmpIndex)) {
                case Enum_Comparison_Name.Contains:
                    strCrtCode = strOperand + " Like " + StringUtils.PutQuote("*" + cmpVal + "*");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    strCrtCode = "Not " + strOperand + " Like " + StringUtils.PutQuote("*" + cmpVal + "*");
                    break;
                case Enum_Comparison_Name.Equals:
                    strCrtCode = strOperand + " = " + StringUtils.PutQuote(cmpVal);
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    strCrtCode = strOperand + " <> " + StringUtils.PutQuote(cmpVal);
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    strCrtCode = strOperand + " Like " + StringUtils.PutQuote(cmpVal + "*");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    strCrtCode = "Not " + strOperand + " Like " + StringUtils.PutQuote(cmpVal + "*");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    strCrtCode = strOperand + " Like " + StringUtils.PutQuote("*" + cmpVal);
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    strCrtCode = "Not " + strOperand + " Like " + StringUtils.PutQuote("*" + cmpVal);
                    break;
                default:
                    return strCrtCode;
            }
            return strCrtCode;
        }

        /// <summary>
        /// Each criterion argument is either "" (slot has no criterion), "*" (slot matches
        /// everything) or a VBA expression. The result is true when strCode differs from its value
        /// on entry. String comparison is by value, so the result shows whether any text was
        /// written.
        /// </summary>
        private bool GenerateCrtCode(string strCrtCode1, string strCrtCode2, string strCrtCode3, int ns, DelegateAddCodeForAction AddCodeForAction) {
            string strOldCode = this.strCode;
            string strCrtCode = "";
            bool bNeedEndIf;
            // With criteria switched off, all three actions are written with no condition, at the
            // loop's own indent.
            if (!chkDefineCriteria.Checked) {
                AddCodeForAction(loopAction1, ns);
                AddCodeForAction(loopAction2, ns);
                AddCodeForAction(loopAction3, ns);
            } else if (chkMatchAction.Checked) {
                // A "*" criterion writes no condition, so End If follows only an If that was written.
                bNeedEndIf = strCrtCode1 != "*";
                // In match mode, each condition guards only its own action. The first condition
                // written opens an If and later ones become ElseIf branches, so at most one
                // guarded branch runs on each pass. For example, "A", "B", "" gives If A Then,
                // action1, ElseIf B Then, action2, End If.
                if (strCrtCode1 == "*") {
                    AddCodeForAction(loopAction1, ns + 4);
                } else {
                    this.strCode = StringUtils.AddCode(this.strCode, "If " + strCrtCode1 + " Then", ns, 1);
                    AddCodeForAction(loopAction1, ns + 4);
                }
                if (strCrtCode2 != "") {
                    if (strCrtCode2 == "*") {
                        AddCodeForAction(loopAction2, ns + 4);
                    } else if (!bNeedEndIf) {
                        bNeedEndIf = true;
                        this.strCode = StringUtils.AddCode(this.strCode, "If " + strCrtCode2 + " Then", ns, 1);
                        AddCodeForAction(loopAction2, ns + 4);
                    } else {
                        this.strCode = StringUtils.AddCode(this.strCode, "ElseIf " + strCrtCode2 + " Then", ns, 1);
                        AddCodeForAction(loopAction2, ns + 4);
                    }
                }
                if (strCrtCode3 != "") {
                    if (strCrtCode3 == "*") {
                        AddCodeForAction(loopAction3, ns + 4);
                    } else if (!bNeedEndIf) {
                        bNeedEndIf = true;
                        this.strCode = StringUtils.AddCode(this.strCode, "If " + strCrtCode3 + " Then", ns, 1);
                        AddCodeForAction(loopAction3, ns + 4);
                    } else {
                        this.strCode = StringUtils.AddCode(this.strCode, "ElseIf " + strCrtCode3 + " Then", ns, 1);
                        AddCodeForAction(loopAction3, ns + 4);
                    }
                }
                if (bNeedEndIf) {
                    this.strCode = StringUtils.AddCode(this.strCode, "End If", ns, 1);
                }
            } else {
                // In combined mode, "*" adds nothing to an And chain, so it is reduced to "" and
                // left out of the condition.
                if (strCrtCode1 == "*") {
                    strCrtCode1 = "";
                }
                if (strCrtCode2 == "*") {
                    strCrtCode2 = "";
                }
                if (strCrtCode3 == "*") {
                    strCrtCode3 = "";
                }
                bNeedEndIf = false;
                // Non-empty conditions are joined by And across continuation lines ending in " _".
                // The first gets "If" in front and the last gets " Then" at the end. With all
                // three set this gives "If A _", "And B _", "And C Then". With only A and C it
                // gives "If A _", "And C Then".
                if (strCrtCode1 != "") {
                    bNeedEndIf = true;
                    strCrtCode1 = "If " + strCrtCode1;
                    if (strCrtCode2 != "") {
                        strCrtCode = StringUtils.AddCode(strCrtCode, strCrtCode1 + " _", ns, 1);
                        strCrtCode2 = "And " + strCrtCode2;
                    }
                    if (strCrtCode3 != "") {
                        if (strCrtCode2 != "") {
                            strCrtCode = StringUtils.AddCode(strCrtCode, strCrtCode2 + " _", ns, 1);
                        } else {
                            strCrtCode = StringUtils.AddCode(strCrtCode, strCrtCode1 + " _", ns, 1);
                        }
                        strCrtCode3 = "And " + strCrtCode3;
                        strCrtCode = StringUtils.AddCode(strCrtCode, strCrtCode3 + " Then", ns, 1);
                    } else if (strCrtCode2 != "") {
                        strCrtCode = StringUtils.AddCode(strCrtCode, strCrtCode2 + " Then", ns, 1);
                    } else {
                        strCrtCode = StringUtils.AddCode(strCrtCode, strCrtCode1 + " Then", ns, 1);
                    }
                } else if (strCrtCode2 != "") {
                    bNeedEndIf = true;
                    if (strCrtCode3 != "") {
                        strCrtCode2 = "If " + strCrtCode2;
                        strCrtCode = StringUtils.AddCode(strCrtCode, strCrtCode2 + " _", ns, 1);
                        strCrtCode3 = "And " + strCrtCode3;
                        strCrtCode = StringUtils.AddCode(strCrtCode, strCrtCode3 + " Then", ns, 1);
                    } else {
                        strCrtCode2 = "If " + strCrtCode2 + " Then";
                        strCrtCode = StringUtils.AddCode(strCrtCode, strCrtCode2, ns, 1);
                    }
                } else if (strCrtCode3 != "") {
                    bNeedEndIf = true;
                    strCrtCode3 = "If " + strCrtCode3 + " Then";
                    strCrtCode = StringUtils.AddCode(strCrtCode, strCrtCode3, ns, 1);
                }
                // The lines in strCrtCode already carry the ns indent, so the block is added with
                // zero for both numeric arguments.
                this.strCode = StringUtils.AddCode(this.strCode, strCrtCode, 0, 0);
                // ns is raised by four so that all three actions sit inside the If body. The End
                // If below lowers ns by four again, back to the loop's indent.
                AddCodeForAction(loopAction1, ns += 4);
                AddCodeForAction(loopAction2, ns);
                AddCodeForAction(loopAction3, ns);
                if (bNeedEndIf) {
                    this.strCode = StringUtils.AddCode(this.strCode, "End If", ns -= 4, 1);
                }
            }
            return (this.strCode != strOldCode);
        }

        /// <summary>
        /// Returns true only when Cells is the selected loop kind and at least one of the three
        /// action slots holds the given action. The loop-kind test matters because ActIndex is a
        /// bare integer and each Enum_Actions type numbers its actions separately. The same index
        /// can therefore stand for a different action under another loop kind.
        /// </summary>
        private bool IncludeAction(Enum_Actions_Cell value) {
            if ((cbxLoops.SelectedIndex == (int) Enum_Loops.Cells) && ((loopAction1.ActIndex == ((int) value)) || (loopAction2.ActIndex == ((int) value)) || (loopAction3.ActIndex == ((int) value)))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The overloads from here on repeat the same check for rows, columns, sheets and
        /// workbooks, each paired with its own Enum_Loops value.
        /// </summary>
        private bool IncludeAction(Enum_Actions_Row value) {
            if ((cbxLoops.SelectedIndex == (int) Enum_Loops.Rows) && ((loopAction1.ActIndex == ((int) value)) || (loopAction2.ActIndex == ((int) value)) || (loopAction3.ActIndex == ((int) value)))) {
                return true;
            }
            return false;
        }

        private bool IncludeAction(Enum_Actions_Column value) {
            if ((cbxLoops.SelectedIndex == (int) Enum_Loops.Columns) && ((loopAction1.ActIndex == ((int) value)) || (loopAction2.ActIndex == ((int) value)) || (loopAction3.ActIndex == ((int) value)))) {
                return true;
            }
            return false;
        }

        private bool IncludeAction(Enum_Actions_Sheet value) {
            if ((cbxLoops.SelectedIndex == (int) Enum_Loops.Sheets) && ((loopAction1.ActIndex == ((int) value)) || (loopAction2.ActIndex == ((int) value)) || (loopAction3.ActIndex == ((int) value)))) {
                return true;
            }
            return false;
        }

        private bool IncludeAction(Enum_Actions_Workbook value) {
            if ((cbxLoops.SelectedIndex == (int) Enum_Loops.Workbooks) && ((loopAction1.ActIndex == ((int) value)) || (loopAction2.ActIndex == ((int) value)) || (loopAction3.ActIndex == ((int) value)))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the ActIndex of the first slot, checked in the order 1, 2, 3, that holds a row
        /// or column insert or delete for the selected loop kind. For Cells there are four such
        /// actions; for Rows and Columns they are Delete and Insert. The returned number must be
        /// read with the action enum of the current loop kind.
        /// </summary>
        private int CheckActionIndex() {
            if (cbxLoops.SelectedIndex == (int) Enum_Loops.Cells) {
                if ((loopAction1.ActIndex == (int) Enum_Actions_Cell.RowDelete) || (loopAction1.ActIndex == (int) Enum_Actions_Cell.RowInsert) || (loopAction1.ActIndex == (int) Enum_Actions_Cell.ColumnDelete) || (loopAction1.ActIndex == (int) Enum_Actions_Cell.ColumnInsert)) {
                    return loopAction1.ActIndex;
                }
                if ((loopAction2.ActIndex == (int) Enum_Actions_Cell.RowDelete) || (loopAction2.ActIndex == (int) Enum_Actions_Cell.RowInsert) || (loopAction2.ActIndex == (int) Enum_Actions_Cell.ColumnDelete) || (loopAction2.ActIndex == (int) Enum_Actions_Cell.ColumnInsert)) {
                    return loopAction2.ActIndex;
                }
                if ((loopAction3.ActIndex == (int) Enum_Actions_Cell.RowDelete) || (loopAction3.ActIndex == (int) Enum_Actions_Cell.RowInsert) || (loopAction3.ActIndex == (int) Enum_Actions_Cell.ColumnDelete) || (loopAction3.ActIndex == (int) Enum_Actions_Cell.ColumnInsert)) {
                    return loopAction3.ActIndex;
                }
            } else if (cbxLoops.SelectedIndex == (int) Enum_Loops.Rows) {
                if ((loopAction1.ActIndex == (int) Enum_Actions_Row.Delete) || (loopAction1.ActIndex == (int) Enum_Actions_Row.Insert)) {
                    return loopAction1.ActIndex;
                }
                if ((loopAction2.ActIndex == (int) Enum_Actions_Row.Delete) || (loopAction2.ActIndex == (int) Enum_Actions_Row.Insert)) {
                    return loopAction2.ActIndex;
                }
                if ((loopAction3.ActIndex == (int) Enum_Actions_Row.Delete) || (loopAction3.ActIndex == (int) Enum_Actions_Row.Insert)) {
                    return loopAction3.ActIndex;
                }
            } else if (cbxLoops.SelectedIndex == (int) Enum_Loops.Columns) {
                if ((loopAction1.ActIndex == (int) Enum_Actions_Column.Delete) || (loopAction1.ActIndex == (int) Enum_Actions_Column.Insert)) {
                    return loopAction1.ActIndex;
                }
                if ((loopAction2.ActIndex == (int) Enum_Actions_Column.Delete) || (loopAction2.ActIndex == (int) Enum_Actions_Column.Insert)) {
                    return loopAction2.ActIndex;
                }
                if ((loopAction3.ActIndex == (int) Enum_Actions_Column.Delete) || (loopAction3.ActIndex == (int) Enum_Actions_Column.Insert)) {
                    return loopAction3.ActIndex;
                }
            }
            // Returned when no slot holds one of these actions, and always for Sheets, Workbooks
            // or any other loop kind.
            return -1;
        }

        /// <summary>
        /// Sets bIsOneDim from the two references, and sets bIsOneDimRow as well whenever bIsOneDim
        /// becomes true. Both values are left in fields rather than returned.
        /// </summary>
        private void CheckDimension(string startCell, string endCell) {
            // Both references are split before they are checked, but their parts are compared only
            // after IsCell accepts both.
            string[] startParts = StringUtils.SplitCell(startCell);
            string[] endParts = StringUtils.SplitCell(endCell);
            if (!StringUtils.IsCell(startCell) || !StringUtils.IsCell(endCell)) {
                bIsOneDim = false;
            } else if (startParts[0] == endParts[0]) {
                bIsOneDim = true;
                bIsOneDimRow = true;
            } else if (startParts[1] == endParts[1]) {
                bIsOneDim = true;
                bIsOneDimRow = false;
            } else {
                // When neither part matches, bIsOneDimRow keeps its earlier value, so it is
                // meaningful only while bIsOneDim is true.
                bIsOneDim = false;
            }
        }
    }
}
