/*
 * Handles the events of the loop-builder form. The loop-type combo box decides which range, sheet
 * and scope inputs are shown, and it passes the loop type to the three LoopAction and three
 * LoopCriteria rows. The criteria, match and per-row check boxes decide which secondary and
 * tertiary actions are enabled. Most handlers end by calling GenerateCode, so strCode follows each
 * change. The run and insert buttons regenerate the code and work out which save and email helper
 * macros the chosen actions need. They then run the macro through connect, pass a built
 * description to connect.ShowCustomProcForLoop, or copy strCode to the clipboard. Closing the form
 * only hides it and keeps its position.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using rbnAutoMacro.UserCtrl;
using rbnAutoMacro.Utils;
using xlAutoMacroCodeBuilder;

namespace rbnAutoMacro.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        //-------------------------------
        // COMBOBOX EVENTS
        //-------------------------------
        private void CbxLoops_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _nIndexOfLoop is refreshed before the early return below, so it follows the
            // selection even while _bEnableEvents is false during setup.
            _nIndexOfLoop = IndexOfLoop;

            // -- Help Text Auto Generation
            chkDefineCriteria.Text = string.Format(MultiLang.ml.ml_string(1069, "Create rules to determine which {0} to perform actions on."), cbxLoops.Text);

            // -- Doesn't allow event to happen when the form is initializing.
            //    This is used for when you use the options dialog box to edit an existing macro
            if (!_bEnableEvents)
            {
                return;
            }

            bool bRegenerateAgain = true;
            // -- This is to Hold whether to regenerate code or not - we do not want to regenerate code when
            //    we make a change to the chk box as portion of resetting the checks before assigning a new code
            //    Example: if the previous cbo selection had all checks selected and we change the cboselection
            //             we want to run this code twice - otherwise when the code runs we would add all four loops from
            //             previous checks to the new selection checks
            if (_bEnableCodeGen)
            {
                // The flag stays false through all the LoopType, label and list changes below. It
                // is set back to true, followed by a single GenerateCode call, only at the end of
                // this handler.
                _bEnableCodeGen = false;
            }
            else //-- Don't regenerate if we just assigned the current code
            {
                // The flag was already false on entry, so it is left false and this call does not
                // generate code at the end. Whoever cleared the flag decides when code is
                // generated next.
                bRegenerateAgain = false;
            }

            // The combo box index is cast straight to Enum_Loops, so the order of the items in
            // cbxLoops must match the enum's values. For example, index 0 becomes whichever member
            // has value 0.
            var enumLoops = (Enum_Loops) cbxLoops.SelectedIndex;
            // All six action and criteria rows get the same loop type, so every row is set for the
            // same kind of loop as the combo box.
            loopAction1.LoopType = enumLoops;
            loopAction2.LoopType = enumLoops;
            loopAction3.LoopType = enumLoops;
            loopCriteria1.LoopType = enumLoops;
            loopCriteria2.LoopType = enumLoops;
            loopCriteria3.LoopType = enumLoops;

            Enum_Loops selection = (Enum_Loops)cbxLoops.SelectedIndex;
            // Every case sets the same seven visibility flags. Only Cells, Rows and Columns show
            // the start and end inputs, and pnlLoopNumber is hidden in every case.
            switch (selection)
            {
                // Cells, Rows and Columns show the same controls and differ only in the label
                // texts. All three fill the start and end lists and the sheet list.
                case Enum_Loops.Cells:
                    lblStart.Visible = true;
                    txtRange.Visible = true;
                    lblEnd.Visible = true;
                    cbxEndCell.Visible = true;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;

                    lblStart.Text = MultiLang.ml.ml_string(550, "Start Cell"); // -- "Start Cell";
                    lblEnd.Text = MultiLang.ml.ml_string(556, "End Cell"); // -- "End Cell";

                    LoadStartAndEndRange(selection);
                    LoadSheetNames(false);

                    break;
                case Enum_Loops.Rows:
                    lblStart.Visible = true;
                    txtRange.Visible = true;
                    lblEnd.Visible = true;
                    cbxEndCell.Visible = true;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;

                    lblStart.Text = MultiLang.ml.ml_string(852, "Start Row"); // -- "Start Row";
                    lblEnd.Text = MultiLang.ml.ml_string(853, "End Row"); // -- "End Row";

                    LoadStartAndEndRange(selection);
                    LoadSheetNames(false);

                    break;
                case Enum_Loops.Columns:
                    lblStart.Visible = true;
                    txtRange.Visible = true;
                    lblEnd.Visible = true;
                    cbxEndCell.Visible = true;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;

                    lblStart.Text = MultiLang.ml.ml_string(854, "Start Column"); // -- "Start Column";
                    lblEnd.Text = MultiLang.ml.ml_string(855, "End Column"); // -- "End Column";

                    LoadStartAndEndRange(selection);
                    LoadSheetNames(false);

                    break;
                case Enum_Loops.Sheets:
                    lblStart.Visible = false;
                    txtRange.Visible = false;
                    lblEnd.Visible = false;
                    cbxEndCell.Visible = false;
                    lblSheet.Visible = false;
                    cbxSheet.Visible = false;
                    pnlLoopNumber.Visible = false;

                    // Sheets is the only case that calls LoadSheetNames with true, and it hides
                    // the sheet picker it fills.
                    LoadSheetNames(true);

                    break;
                // Workbooks hides every input and loads no list.
                case Enum_Loops.Workbooks:
                    lblStart.Visible = false;
                    txtRange.Visible = false;
                    lblEnd.Visible = false;
                    cbxEndCell.Visible = false;
                    lblSheet.Visible = false;
                    cbxSheet.Visible = false;
                    pnlLoopNumber.Visible = false;

                    break;
                // These four sheet-object loops need only a sheet, so just the sheet label and
                // picker are shown.
                case Enum_Loops.Shapes:
                case Enum_Loops.Charts:
                case Enum_Loops.PivotTables:
                case Enum_Loops.Tables:
                    lblStart.Visible = false;
                    txtRange.Visible = false;
                    lblEnd.Visible = false;
                    cbxEndCell.Visible = false;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;

                    LoadSheetNames(false);

                    break;
                case Enum_Loops.NamedRanges:
                    lblStart.Visible = false;
                    txtRange.Visible = false;
                    lblEnd.Visible = false;
                    cbxEndCell.Visible = false;
                    lblSheet.Visible = true;
                    cbxSheet.Visible = true;
                    pnlLoopNumber.Visible = false;

                    // For named ranges, cbxSheet holds the named-range scopes instead of sheet
                    // names. InsertAsMacro reads its index 0 to 2 as sheet-level, workbook-level
                    // or all.
                    LoadSheetLevels();

                    break;
                // Any loop type without its own case, ExternalLinks among them, hides every input
                // here.
                default:
                    lblStart.Visible = false;
                    txtRange.Visible = false;
                    lblEnd.Visible = false;
                    cbxEndCell.Visible = false;
                    lblSheet.Visible = false;
                    cbxSheet.Visible = false;
                    pnlLoopNumber.Visible = false;

                    break;
            }

            // ExternalLinks is the only loop type that unchecks and locks the criteria and match
            // boxes. Every other type re-enables them but keeps whatever checked state they had.
            if (selection == Enum_Loops.ExternalLinks)
            {
                chkDefineCriteria.Checked = false;
                chkMatchAction.Checked = false;
                chkDefineCriteria.Enabled = false;
                chkMatchAction.Enabled = false;
            }
            else
            {
                chkDefineCriteria.Enabled = true;
                chkMatchAction.Enabled = true;
            }

            // lblSheet is relabelled for every loop type, because named ranges reuse cbxSheet for
            // scopes rather than sheets.
            if (selection == Enum_Loops.NamedRanges)
            {
                lblSheet.Text = MultiLang.ml.ml_string(856, "Type of Named Ranges"); // -- "Type of Named Ranges";
            }
            else
            {
                lblSheet.Text = MultiLang.ml.ml_string(857, "Define-Sheet(s)"); // -- "Define-Sheet(s)";
            }

            // Only the call that cleared _bEnableCodeGen at the top restores it and regenerates
            // the code.
            if (bRegenerateAgain)
            {
                _bEnableCodeGen = true;
                GenerateCode();
            }

            // The help boxes are refreshed on every selection change, even when code generation
            // was skipped.
            LoopCriteria_ShowHideHelp();
        }

        //-------------------------------
        // ACTION BUTTONS
        //-------------------------------
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The event forwards to a parameterless overload, so the same visibility and enabling
        /// logic can run without a sender.
        /// </summary>
        private void ChkNoCriteria_CheckedChanged(object sender, EventArgs e)
        {
            ChkNoCriteria_CheckedChanged();
        }

        private void ChkNoCriteria_CheckedChanged()
        {
            // -- Controls the display of the criteria
            if (chkDefineCriteria.Checked)
            {
                // pnlButton and the criteria panel are shown alternately, so exactly one of them
                // is visible.
                pnlButton.Visible = false;
                pnlCriteria.Visible = true;
                lblCriteria.Visible = true;
                lblBorderCriteria.Visible = true;
            }
            else
            {
                pnlButton.Visible = true;
                pnlCriteria.Visible = false;
                lblCriteria.Visible = false;
                lblBorderCriteria.Visible = false;
            }

            // -- Determines whether to force the secondary/tertiary loops to be enabled or if match
            //    rules will control which secondary and tertiary loops are enabled
            if (!IsDeleteAction(1) && !IsDeleteAction(2))
            {
                // chkMatchAction is disabled only by the loop-type handler for ExternalLinks. In
                // that case actions 2 and 3 are left as they were.
                if (chkMatchAction.Enabled)
                {
                    // There are three outcomes. With no criteria, both actions are on. With
                    // criteria and match, each action follows its criterion box. With criteria but
                    // no match, both are on. For example, with criteria and match checked,
                    // chkCriteria2 checked and chkCriteria3 unchecked, action 2 is enabled and
                    // action 3 is disabled.
                    if (!chkDefineCriteria.Checked)
                    {
                        loopAction2.Enabled = true;
                        loopAction3.Enabled = true;
                    }
                    else if (chkMatchAction.Checked)
                    {
                        loopAction2.Enabled = chkCriteria2.Checked;
                        loopAction3.Enabled = chkCriteria3.Checked;
                    }
                    else
                    {
                        loopAction2.Enabled = true;
                        loopAction3.Enabled = true;
                    }
                }
            }

            // The code is regenerated after the enabling changes, so the disabled actions are
            // already set when it is built.
            GenerateCode();
        }

        private void ChkMatchAction_CheckedChanged(object sender, EventArgs e)
        {
            // The rule is the same as with criteria and match checked. This handler does not look
            // at chkDefineCriteria or at delete actions before changing the actions' enabled
            // state.
            if (chkMatchAction.Enabled)
            {
                if (chkMatchAction.Checked)
                {
                    loopAction2.Enabled = chkCriteria2.Checked;
                    loopAction3.Enabled = chkCriteria3.Checked;
                }
                else
                {
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }

            GenerateCode();
        }

        private void ChkCriteria2_CheckedChanged(object sender, EventArgs e)
        {
            // The criteria row is enabled exactly when its check box is checked.
            loopCriteria2.Enabled = chkCriteria2.Checked;

            // As in ChkCriteria3, a delete in action 1 or 2 keeps the later actions as they are.
            if (!IsDeleteAction(1) && !IsDeleteAction(2))
            {
                // Unlike the no-criteria handler, this does not test chkMatchAction.Enabled. Only
                // the match box's checked state decides whether the actions follow the criterion
                // boxes.
                if (chkMatchAction.Checked)
                {
                    loopAction2.Enabled = chkCriteria2.Checked;
                    loopAction3.Enabled = chkCriteria3.Checked;
                }
                else
                {
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }

            // The row's contents are hidden only after it has been disabled, so a re-checked row
            // keeps them until it is shown again.
            if (loopCriteria2.Enabled == false)
            {
                loopCriteria2.HideCriteriaContents();
            }

            GenerateCode();
        }

        private void ChkCriteria3_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the handler for criterion 2. The action-enabling block below sets both
            // actions 2 and 3, not just the row for this criterion.
            loopCriteria3.Enabled = chkCriteria3.Checked;

            if (!IsDeleteAction(1) && !IsDeleteAction(2))
            {
                if (chkMatchAction.Checked)
                {
                    loopAction2.Enabled = chkCriteria2.Checked;
                    loopAction3.Enabled = chkCriteria3.Checked;
                }
                else
                {
                    loopAction2.Enabled = true;
                    loopAction3.Enabled = true;
                }
            }

            // The row is emptied only when the box has just been unchecked.
            if (loopCriteria3.Enabled == false)
            {
                loopCriteria3.HideCriteriaContents();
            }

            GenerateCode();
        }

        private void PicClose_MouseHover(object sender, EventArgs e)
        {
            // The hover and normal close images are swapped as the mouse enters and leaves.
            picClose.BackgroundImage = xlAutoMacroCodeBuilder.Properties.Resources.close_h;
        }

        private void PicClose_MouseLeave(object sender, EventArgs e)
        {
            picClose.BackgroundImage = xlAutoMacroCodeBuilder.Properties.Resources.close;
        }

        //-------------------------------
        // OTHER CONTROL EVENTS
        //-------------------------------
        private void TxtControl_TextChanged(object sender, EventArgs e)
        {
            // One handler serves several text controls, so the sender's Name decides whether
            // validation runs. Any other sender only triggers code generation.
            var ctrl = (Control) sender;

            // -- Check - make sure each entry is an appropriate cell, etc
            if (ctrl.Name == "txtRange" | ctrl.Name == "cbxEndCell")
            {
                // The validation type comes from IndexOfLoop, the same source _nIndexOfLoop is
                // cached from.
                var loopThrough = (Enum_Loops) IndexOfLoop;
                var strText = ctrl.Text;
                // The entry starts out marked wrong so that txtRange always goes through the
                // format check below.
                var bIsWrongFormat = true;

                if (ctrl.Name == "cbxEndCell")
                {
                    // An end-cell entry equal to one of the list items, ignoring case, skips the
                    // format check. For example, an item typed in lower case still matches.
                    foreach (string strItem in ((ComboBox) ctrl).Items)
                    {
                        if (strItem.ToLower() == strText.ToLower())
                        {
                            bIsWrongFormat = false;
                            break;
                        }
                    }
                }

                if (bIsWrongFormat)
                {
                    switch (loopThrough)
                    {
                        case Enum_Loops.Cells:

                            // The warning text is set whatever the result, but it is shown only
                            // when the check fails.
                            bIsWrongFormat = !StringUtils.IsCell(strText);
                            lblWarning.Text = MultiLang.ml.ml_string(858, "Entry must be a cell"); // -- "Entry must be a cell";

                            break;
                        case Enum_Loops.Rows:
                            bIsWrongFormat = !StringUtils.IsRow(strText);
                            lblWarning.Text = MultiLang.ml.ml_string(859, "Entry must be a row"); // -- "Entry must be a row";

                            break;
                        case Enum_Loops.Columns:
                            bIsWrongFormat = !StringUtils.IsCol(strText);
                            lblWarning.Text = MultiLang.ml.ml_string(860, "Entry must be a column"); // -- "Entry must be a column";

                            break;
                    }
                }

                // The warning and the red text come from the same result, so both clear as soon as
                // the entry is valid again.
                lblWarning.Visible = bIsWrongFormat;
                ctrl.ForeColor = bIsWrongFormat ? Color.Red : Color.Black;
            }

            // Code is regenerated even when the entry is flagged as wrong.
            GenerateCode();
        }

        //-------------------------------
        // ACTION CONTROL EVENTS
        //-------------------------------
        private bool IsDeleteAction(int nIndex)
        {
            // Returns true only for RowDelete or ColumnDelete on a cell, row or column loop, or
            // for Delete or DeleteError on a named-range loop. Any nIndex
            // other than 1 or 2 returns false.
            var bIsDeleteAction = false;

            if (nIndex == 1)
            {
                if (cbxLoops.SelectedIndex == (int) Enum_Loops.Cells || cbxLoops.SelectedIndex == (int) Enum_Loops.Rows ||
                    cbxLoops.SelectedIndex == (int) Enum_Loops.Columns)
                {
                    // For cell, row and column loops ActIndex is read as an Enum_Actions_Cell
                    // value. For named ranges it is read as an Enum_Actions_NamedRanges value.
                    if (loopAction1.ActIndex == (int) Enum_Actions_Cell.RowDelete ||
                        loopAction1.ActIndex == (int) Enum_Actions_Cell.ColumnDelete)
                    {
                        bIsDeleteAction = true;
                    }
                }
                else if (cbxLoops.SelectedIndex == (int) Enum_Loops.NamedRanges && (loopAction1.ActIndex == (int) Enum_Actions_NamedRanges.Delete || loopAction1.ActIndex == (int) Enum_Actions_NamedRanges.DeleteError))
                {
                        bIsDeleteAction = true;
                }
            }
            else if (nIndex == 2)
            {
                if (cbxLoops.SelectedIndex == (int) Enum_Loops.Cells || cbxLoops.SelectedIndex == (int) Enum_Loops.Rows ||
                    cbxLoops.SelectedIndex == (int) Enum_Loops.Columns)
                {
                    if (loopAction2.ActIndex == (int) Enum_Actions_Cell.RowDelete ||
                        loopAction2.ActIndex == (int) Enum_Actions_Cell.ColumnDelete)
                    {
                        bIsDeleteAction = true;
                    }
                }
                else if (cbxLoops.SelectedIndex == (int) Enum_Loops.NamedRanges)
                {
                    if (loopAction2.ActIndex == (int) Enum_Actions_NamedRanges.Delete || loopAction2.ActIndex == (int) Enum_Actions_NamedRanges.DeleteError)
                    {
                        bIsDeleteAction = true;
                    }
                }
            }

            return bIsDeleteAction;
        }

        private void LoopAction_ActionChanged(object sender, EventArgs e)
        {
            var action = (LoopAction)sender;
            if (action != null)
            {
                var bIsDeleteAction = false;
                if (action.Name == "loopAction1")
                {
                    bIsDeleteAction = IsDeleteAction(1);
                }
                else if (action.Name == "loopAction2")
                {
                    bIsDeleteAction = IsDeleteAction(2);
                }
            }
            // Every action change regenerates the code, whichever action control raised it.
            GenerateCode();
        }

        private void LoopCriteria_CriteriaChanged(object sender, EventArgs e)
        {
            // A row whose action is Highlight cannot keep the criterion IsHighlighted, so that
            // criterion is switched to IsNotHighlighted. For example, action 1 set to Highlight
            // with criterion 1 set to IsHighlighted ends with criterion 1 as IsNotHighlighted.
            // Each of the three rows is checked on its own.
            if (loopAction1.ActIndex == (int)Enum_Actions_Cell.Highlight && loopCriteria1.CrtIndex == (int)Enum_Criteria_Cell.IsHighlighted)
            {
                loopCriteria1.CrtIndex = (int)Enum_Criteria_Cell.IsNotHighlighted;
            }
            if (loopAction2.ActIndex == (int)Enum_Actions_Cell.Highlight && loopCriteria2.CrtIndex == (int)Enum_Criteria_Cell.IsHighlighted)
            {
                loopCriteria2.CrtIndex = (int)Enum_Criteria_Cell.IsNotHighlighted;
            }
            if (loopAction3.ActIndex == (int)Enum_Actions_Cell.Highlight && loopCriteria3.CrtIndex == (int)Enum_Criteria_Cell.IsHighlighted)
            {
                loopCriteria3.CrtIndex = (int)Enum_Criteria_Cell.IsNotHighlighted;
            }

            // Help visibility is refreshed after any criterion change, using the rows' bComp
            // values.
            LoopCriteria_ShowHideHelp();

            GenerateCode();
        }

        //-------------------------------
        // CRITERIA CONTROL EVENTS
        //-------------------------------

        /// <summary>
        ///     Shows or hides the help text boxes depending on whether any criteria uses a comparison
        /// </summary>                 
        public void LoopCriteria_ShowHideHelp()
        {
            // This is public and is called by both the loop-type and the criteria handlers. The
            // two help boxes always share one visibility.
            if (loopCriteria1.bComp  || loopCriteria2.bComp || loopCriteria3.bComp)
            {
                textBox2.Visible = true;
                textBox3.Visible = true;
            }
            else
            {
                textBox2.Visible = false;
                textBox3.Visible = false;
            }
        }

        //-------------------------------
        // RUN AND GENERATE BUTTONS
        //-------------------------------

        private void BtnRunOneTime_Click(object sender, EventArgs e)
        {
            RunOneTime();
        }

        public void RunOneTime()
        {
            // Running sets bInsert to true before generating the code, while the insert button
            // sets it to false. The flag is set before GenerateCode is called.
            bInsert = true;
            GenerateCode();
            if (connect != null)
            {
                // The save-sheet helper is needed by four sheet actions and the save-workbook
                // helper by two workbook actions. The email helper is needed by two sheet actions
                // and two workbook actions. IncludeAction is asked about each enum value
                // separately.
                NeedMacroSaveSheet = IncludeAction(Enum_Actions_Sheet.SaveAsPDF) || IncludeAction(Enum_Actions_Sheet.SaveAsOwnXLSX) || IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail) || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail);
                NeedMacroSaveWorkbook = IncludeAction(Enum_Actions_Workbook.SaveAsPDF) || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail);
                NeedMacroSendEmail = IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail) || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAndEmail) || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail);

                // A needed save helper stops the run with a message before connect.RunOneTime. An
                // email-only need does not. For example, a workbook SaveAndEmail action on its own
                // sets only NeedMacroSendEmail, and the run goes ahead.
                if (NeedMacroSaveSheet || NeedMacroSaveWorkbook)
                {
                    MessageBox.Show(MultiLang.ml.ml_string(861, "You must save this workbook first."));
                    return;
                }
                else if (!connect.RunOneTime())
                {
                    // A false result from connect.RunOneTime returns before the hide step, so the
                    // form stays visible.
                    return;
                }
            }
            // With connect null the code is only generated, and then the form may be hidden.
            if (_bOpenWithOptions == true)
            {
                Visible = false;
            }
        }

        public string GetOutput()
        {
            // The extra output text next to the code textbox
            string sLoopType = "";

            // These three raw texts are read once and reused in the description below.
            var sRange = txtRange.Text;
            var sEndRange = cbxEndCell.Text;
            var sSheet = cbxSheet.Text;

            string extraWhatLoops = "";

            // The result is empty for every loop type outside cells, rows and columns and the four
            // sheet-object types.
            if (cbxLoops.SelectedIndex == (int)Enum_Loops.Cells
                  || cbxLoops.SelectedIndex == (int)Enum_Loops.Rows
                  || cbxLoops.SelectedIndex == (int)Enum_Loops.Columns)
            {
                if (cbxLoops.SelectedIndex == (int)Enum_Loops.Cells)
                {
                    sLoopType = MultiLang.ml.ml_string(457, "Range");
                }
                else if (cbxLoops.SelectedIndex == (int)Enum_Loops.Rows)
                {
                    sLoopType = MultiLang.ml.ml_string(833, "Rows");
                }
                else if (cbxLoops.SelectedIndex == (int)Enum_Loops.Columns)
                {
                    sLoopType = MultiLang.ml.ml_string(834, "Columns");
                }

                // -- Determines what text to display in extra output text box
                if (sEndRange.Contains(MultiLang.ml.ml_string(862, "Last")))
                {
                    extraWhatLoops = "in " + sLoopType + " " + sRange + " to " + sEndRange + " on " + sSheet;
                }
                else
                {
                    extraWhatLoops = "in " + sLoopType + " " + sRange + ":" + sEndRange + " on " + sSheet;
                }
            }
            else if (cbxLoops.SelectedIndex == (int)Enum_Loops.Shapes
                  || cbxLoops.SelectedIndex == (int)Enum_Loops.Charts
                  || cbxLoops.SelectedIndex == (int)Enum_Loops.PivotTables
                  || cbxLoops.SelectedIndex == (int)Enum_Loops.Tables)
            {
                // Sheet-object loops report only the sheet, because they have no start or end.
                extraWhatLoops = "on " + sSheet;
            }

            return extraWhatLoops;
        }

        private void BtnInsertAsMacro_Click(object sender, EventArgs e)
        {
            // Insert builds the code with bInsert false, unlike the run path. The helper flags are
            // then computed the same way, but nothing here blocks on them.
            bInsert = false;
            GenerateCode();
            if (connect != null)
            {
                NeedMacroSaveSheet = IncludeAction(Enum_Actions_Sheet.SaveAsPDF) || IncludeAction(Enum_Actions_Sheet.SaveAsOwnXLSX) || IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail) || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail);
                NeedMacroSaveWorkbook = IncludeAction(Enum_Actions_Workbook.SaveAsPDF) || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail);
                NeedMacroSendEmail = IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail) || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAndEmail) || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail);
            }
            // When the form was opened from the options dialog, the descriptive strings are built
            // and handed to connect. Otherwise the generated code goes to the clipboard.
            if (_bOpenWithOptions == true)
            {
                // Create Loop indices...these used to be chk & cbx selections, but, that could change at any time.

                var sSheets = "";
                var sLoops = "";
                var sAction1 = loopAction1.ActString;
                var sCriteria1 = loopCriteria1.CrtString;
                var sAction2 = loopAction2.ActString;
                var sCriteria2 = loopCriteria2.CrtString;
                var sAction3 = loopAction3.ActString;
                var sCriteria3 = loopCriteria3.CrtString;

                var sEng = loopAction1.ActString_En; // -- The UI may not be English, but we need to keep the data in English
                var sCriteria1_En = loopCriteria1.CrtString;
                var sEng2 = loopAction2.ActString_En;
                var sCriteria2_En = loopCriteria2.CrtString;
                var sEng3 = loopAction3.ActString_En;
                var sCriteria3_En = loopCriteria3.CrtString;

                // An action index of 0 means no action, so that slot's text is blanked in both
                // languages.
                if (loopAction2.ActIndex == 0) { sAction2 = ""; sEng2 = ""; }
                if (loopAction3.ActIndex == 0) { sAction3 = ""; sEng3 = ""; }

                // Get Action 1 to be non-blank if either Action 2 or Action 3 have actions selected
                //----------------------------------------------------------------------------------
                if (loopAction1.ActIndex == 0)
                {
                    // Blank action slots are moved up. For example, actions (none, A, B) become
                    // (A, "", B) here, and the step below makes them (A, B, ""). Actions (none,
                    // none, B) become (B, "", "").
                    if (loopAction2.ActIndex != 0)
                    {
                        sAction1 = sAction2;
                        sAction2 = "";

                        sEng = sEng2;
                        sEng2 = "";
                    }
                    else if (loopAction3.ActIndex != 0)
                    {
                        sAction1 = sAction3;
                        sAction3 = "";

                        sEng = sEng3;
                        sEng3 = "";
                    }
                }

                // Get Action 2 to be non-blank if Action 3 has an action selected
                //----------------------------------------------------------------
                if (sAction2 == "" && sAction3 != "")
                {
                    sAction2 = sAction3;
                    sAction3 = "";
                    sEng2 = sEng3;
                    sEng3 = "";
                }

                // Make sure nothing is populated for the Criteria if no loops were selected
                if (chkDefineCriteria.Checked == false)
                {
                    // Without criteria all three criterion texts are cleared. Only slots 1 and 3
                    // of the second set are cleared as well.
                    sCriteria1 = "";
                    sCriteria2 = "";
                    sCriteria3 = "";

                    sCriteria1_En = "";
                    sCriteria3_En = "";
                }
                // Each criterion box that is unchecked blanks its own slot.
                if (chkCriteria2.Checked == false)
                {
                    sCriteria2 = "";
                }
                if (chkCriteria3.Checked == false)
                {
                    sCriteria3 = "";
                    sCriteria3_En = "";
                }

                // Get Criteria 2 to be non-blank if Criteria 3 is
                //------------------------------------------------
                if (sCriteria3 != "" && sCriteria2 == "")
                {
                    // Criteria are moved up the same way as actions. For example, criterion 1 set,
                    // criterion 2 unchecked and criterion 3 set puts criterion 3's text in slot 2
                    // and leaves slot 3 blank.
                    sCriteria2 = sCriteria3;
                    sCriteria3 = "";
                    sCriteria3_En = "";
                }

                // ExternalLinks replaces criterion 1 with a fixed label, localized and English,
                // and drops the other two criteria.
                if (cbxLoops.SelectedIndex == (int)Enum_Loops.ExternalLinks)
                {
                    sCriteria1 = MultiLang.ml.ml_string(840, "External Links");
                    sCriteria2 = "";
                    sCriteria3 = "";

                    sCriteria1_En = "External Links";
                }
                else if (cbxLoops.SelectedIndex == (int)Enum_Loops.NamedRanges)
                {
                    // The scope index follows Enum_NamedRange_Level: sheet, workbook, all.
                    switch (cbxSheet.SelectedIndex)
                    {
                        case (int)Enum_NamedRange_Level.Sheet:
                            sCriteria1 = MultiLang.ml.ml_string(864, "Sheet-Level Named Ranges");
                            sCriteria1_En = "Sheet-Level Named Ranges";
                            break;
                        case (int)Enum_NamedRange_Level.Workbook:
                            sCriteria1 = MultiLang.ml.ml_string(863, "Workbook-Level Named Ranges");
                            sCriteria1_En = "Workbook-Level Named Ranges";
                            break;
                        case (int)Enum_NamedRange_Level.All:
                            sCriteria1 = MultiLang.ml.ml_string(843, "All Named Ranges");
                            sCriteria1_En = "All Named Ranges";
                            break;
                    }

                    // Named-range loops keep only the scope label as their criterion.
                    sCriteria2 = "";
                    sCriteria3 = "";
                    sCriteria3_En = "";
                }

                // Get Loop Row Descriptor
                //------------------------
                var sOutput = GetOutput();
                // sLoops joins the first action and criterion with " - ", giving for example "Hide
                // Row - All Named Ranges".
                sLoops = string.Format("{0} - {1}", sAction1, sCriteria1);
                // For the ko and ja culture names, sSheets uses the English action text
                // ActString_En with sCriteria1_En. Other cultures join the displayed strings with
                // a space.
                if (connect.CultureName == "ko" || connect.CultureName == "ja")
                {
                    sSheets = string.Format("{0} {1}", sEng, sCriteria1_En);
                }
                else
                {
                    sSheets = string.Format("{0} {1}", sAction1, sCriteria1);
                }

                // Show Custom Procedure Form
                //---------------------------
                connect.ShowCustomProcForLoop(strCode, (Enum_Loops)cbxLoops.SelectedIndex, sLoops, sSheets, NeedMacroSaveSheet, NeedMacroSaveWorkbook, NeedMacroSendEmail, sAction1, sAction2, sAction3, sCriteria1, sCriteria2, sCriteria3, sOutput);

                // Hide the Form
                this.Visible = false;
            }
            else
            {
                // Generated code is in text box - send it to the clipboard
                Clipboard.SetText(strCode);
            }
        }

        //-------------------------------
        // CODE GENERATOR
        //-------------------------------
        private void FrmLoops_FormClosing(object sender, FormClosingEventArgs e)
        {
            // nLeft and nTop keep the position before the form is hidden. Cancelling the close
            // keeps this form instance and its settings, so it can be shown again.
            nLeft = this.Left;
            nTop = this.Top;

            this.Hide();
            e.Cancel = true; // this cancels the close event.     
        }

        /// <summary>
        ///     Special code that adds code to layer between no loop and a loop - used in the sheet loop
        ///     generator
        /// </summary>
        // Code to add before Act1 or Acct2 if loop is none but other action is selected
        private void AddCodeForCellActionNoLoop(LoopAction action, string rng, int ns)
        {
            // A disabled action adds nothing, not even the blank line that comes next.
            if (!action.Enabled)
            {
                return;
            }

            // A blank line separates this action's lines from what strCode already holds. Every
            // line is added with the same ns and 1.
            strCode = StringUtils.AddCode(strCode, "", ns, 1);

            // ActIndex is cast to Enum_Actions_Cell. An index with no case leaves only the blank
            // line. Each case writes VBA against the text in rng, so rng "Range(\"A1\")" with
            // Clear gives Range("A1").Clear.
            switch ((Enum_Actions_Cell)action.ActIndex)
            {
                case Enum_Actions_Cell.Clear: // -- Clear
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Clear", ns, 1);
                    break;
                case Enum_Actions_Cell.ClearContents: // -- Clear Contents
                    strCode = StringUtils.AddCode(strCode, $"{rng}.ClearContents", ns, 1);
                    break;
                case Enum_Actions_Cell.CopyPaste:// -- Copy and Paste
                    // The copy is pasted into the range named by ActValue on sheet ActSheet,
                    // held in rngStart. That variable must be declared elsewhere in the generated
                    // code.
                    strCode = StringUtils.AddCode(strCode, "Set rngStart = Worksheets(" + StringUtils.PutQuote(action.ActSheet) + ").Range(" + StringUtils.PutQuote(action.ActValue) + ")", ns, 1);
                    if (action.ActIndex == (int)Enum_Actions_Cell.CopyPaste)
                    {
                        strCode = StringUtils.AddCode(strCode, $"{rng}.Copy", ns, 1);
                    }
                    else
                    {
                        strCode = StringUtils.AddCode(strCode, $"{rng}.Cut", ns, 1);
                    }
                    // ActPasteType is appended unquoted as the PasteSpecial argument.
                    strCode = StringUtils.AddCode(strCode, "rngStart.PasteSpecial " + action.ActPasteType, ns, 1);
                    break;
                case Enum_Actions_Cell.Highlight: // -- Apply Highlight
                    // The lines inside With begin with four spaces, so they sit indented under
                    // With in addition to the ns indent.
                    strCode = StringUtils.AddCode(strCode, $"With {rng}.Interior", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .Pattern = xlSolid", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .PatternColorIndex = xlAutomatic", ns, 1);
                    // ActColor is inserted unquoted, unlike the text values, so it must already be
                    // valid as a VBA value.
                    strCode = StringUtils.AddCode(strCode, "    .Color = " + action.ActColor, ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .TintAndShade = 0", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "    .PatternTintAndShade = 0", ns, 1);
                    strCode = StringUtils.AddCode(strCode, "End With", ns, 1);
                    break;
                case Enum_Actions_Cell.Style: // -- Apply Cell Style
                    // Style, Value, Formula and Comment text go through PutQuote, while offsets
                    // and colors are written as they are.
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Style = " + StringUtils.PutQuote(action.ActStyle), ns, 1);
                    break;
                case Enum_Actions_Cell.Value: // -- Apply Value
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Value = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Cell.ValueOffset: // -- Apply Offset Value
                    // The row and column offsets come first, in that order. For example, row
                    // offset 1 and column offset 0 give rng.Offset(1, 0).Value = followed by the
                    // quoted ActValue.
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Offset(" + action.ActRowOffset + ", " + action.ActColOffset + ").Value = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Cell.Formula: // -- Apply Formula
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Formula = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Cell.FormulaOffset: // -- Apply Offset Formula
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Offset(" + action.ActRowOffset + ", " + action.ActColOffset + ").Formula = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Cell.FormulaR1C1: // -- Apply R1C1 Formula
                    strCode = StringUtils.AddCode(strCode, $"{rng}.FormulaR1C1 = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Cell.FormulaR1C1Offset: // -- Apply Offset R1C1 Formula
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Offset(" + action.ActRowOffset + ", " + action.ActColOffset + ").FormulaR1C1 = " + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Cell.Comment: // -- Apply Comment
                    // The comment is added, hidden and then given its text, all on the same rng.
                    strCode = StringUtils.AddCode(strCode, $"{rng}.AddComment", ns, 1);
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Comment.Visible = False", ns, 1);
                    strCode = StringUtils.AddCode(strCode, $"{rng}.Comment.Text Text:=" + StringUtils.PutQuote(action.ActValue), ns, 1);
                    break;
                case Enum_Actions_Cell.RowInsert: // -- Insert Row
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireRow.Insert", ns, 1);
                    break;
                case Enum_Actions_Cell.RowDelete: // -- Delete Row
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireRow.Delete", ns, 1);
                    break;
                case Enum_Actions_Cell.RowHide: // -- Hide Row
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireRow.Hidden = True", ns, 1);
                    break;
                case Enum_Actions_Cell.RowUnhide: // -- Unhide Row
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireRow.Hidden = False", ns, 1);
                    break;
                case Enum_Actions_Cell.ColumnInsert: // -- Insert Column
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireColumn.Insert", ns, 1);
                    break;
                case Enum_Actions_Cell.ColumnDelete: // -- Delete Column
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireColumn.Delete", ns, 1);
                    break;
                case Enum_Actions_Cell.ColumnHide: // -- Hide Column
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireColumn.Hidden = True", ns, 1);
                    break;
                case Enum_Actions_Cell.ColumnUnhide: // -- Unhide Column
                    strCode = StringUtils.AddCode(strCode, $"{rng}.EntireColumn.Hidden = False", ns, 1);
                    break;
                case Enum_Actions_Cell.RunMacro: // -- Run Another Macro
                    // The Macro text is written as its own line exactly as given, without quoting
                    // or a Call prefix.
                    strCode = StringUtils.AddCode(strCode, action.Macro, ns, 1);
                    break;
                default:
                    break;
            }
        }
    }
}
