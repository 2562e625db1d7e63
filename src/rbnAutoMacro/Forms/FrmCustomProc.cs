/*
 * Lets the user choose where generated VBA code, held in Code, goes: run once, inserted as plain
 * lines, tied to a new button, tied to a selected shape, or placed in a worksheet or workbook
 * event. ShowModeless prepares the form each time it is shown; it loads the event lists, proposes
 * a unique macro name, presets the setting checkboxes from FormType and lays out the description
 * labels from the strAction, strCriteria and strRangeDesc pieces. OptButton_CheckedChanged keeps
 * one placement option checked and shows the panel that option needs, while
 * CbxEvent_SelectedIndexChanged fills the object list. BtnInsert_Click wraps Code in Application
 * disable and restore lines and hands it to the add-in for the chosen option. Closing only hides
 * the form, so the same instance and its filled lists are reused by the next ShowModeless.
 */
using Microsoft.Office.Interop.Excel;
using rbnAutoMacro.Utils;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using xlAutoMacroCodeBuilder;

namespace rbnAutoMacro.Forms
{
    public partial class FrmCustomProc : Form
    {
        /// <summary>
        /// Add-in object through which every workbook, VBE and COM action goes; it is set in the
        /// constructor and set again by each ShowModeless call.
        /// </summary>
        private AddinModule connect;
        /// <summary>
        /// Range COM object returned by the range picker; each path that fills it releases it and
        /// sets it back to null.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Range rngSelection = null;
        /// <summary>
        /// Event lists are fetched again on every ShowModeless call, and GetEventText searches
        /// them: index 0 uses the worksheet list, any other index the workbook list.
        /// </summary>
        private List<string> lstWorksheetEvents = null;
        private List<string> lstWorkbookEvents = null;
        /// <summary>
        /// Macro name as it was when the text box got focus, so that LostFocus renames the macro
        /// only if the user changed it.
        /// </summary>
        private string strPrevMacroName = "";
        /// <summary>
        /// Tells which object list cbxObject holds: -1 none yet, 0 sheets, 1 workbooks. Because it
        /// starts at -1, the first event selection always fills the list.
        /// </summary>
        private int nOldEventType = -1;
        /// <summary>
        /// Guard for OptButton_CheckedChanged; the handler unchecks the other radio buttons, which
        /// raises the same handler again.
        /// </summary>
        public bool bDisableEvents = false;

        public Enum_Loops LoopType { get; set; }
        public string DefaultButtonName { get; set; }
        public string DefaultMacroName { get; set; }
        /// <summary>
        /// strAction must not be null when ShowModeless runs, because its Length is read; an empty
        /// string skips the whole description layout.
        /// </summary>
        public string strAction { get; set; }
        public string strAction2 { get; set; }
        public string strAction3 { get; set; }
        public string strCriteria { get; set; }
        public string strCriteria2 { get; set; }
        public string strCriteria3 { get; set; }
        public string strRangeDesc { get; set; }
        /// <summary>
        /// Decides which setting checkboxes start checked, whether Run One-Time is offered, which
        /// builder Customize reopens and whether Insert shows a select-box form instead of Code.
        /// </summary>
        public Enum_Form_Type FormType { get; set; }
        /// <summary>
        /// VBA body to insert; BtnInsert_Click puts the disable lines before it and the restore
        /// lines after it.
        /// </summary>
        public string Code { get; set; }

        #region CopyPasteProperties

        /// <summary>
        /// Copy/paste choices are kept only so Customize can reopen the copy/paste builder with the
        /// same values.
        /// </summary>
        public string CopyOrCut { get; set; }
        public string CopyLocation_Workbook { get; set; }
        public string CopyLocation_Worksheet { get; set; }
        public string CopyLocation_Range { get; set; }
        public string PasteLocation_Workbook { get; set; }
        public string PasteLocation_Worksheet { get; set; }
        public string PasteLocation_Range { get; set; }
        public string PasteMode { get; set; }
        public bool IsPasteSpecial { get; set; }
        public string PasteSpecial { get; set; }
        public string PasteOperation { get; set; }
        public bool IsSkipBlanks { get; set; }
        public bool IsTranspose { get; set; }

        #endregion CopyPasteProperties

        #region Macro Save Sheet/Workbook

        public bool NeedMacroSaveSheet { get; set; }
        public bool NeedMacroSaveWorkbook { get; set; }

        #endregion Macro Save Sheet/Workbook

        #region Send Email

        public bool NeedMacroSendEmail { get; set; }

        #endregion Send Email

        /// <summary>
        /// A non-null add-in is needed because its CultureName is read at once. The UI culture is
        /// set before InitializeComponent so that ApplyResources loads the localized texts and
        /// layouts for that culture.
        /// </summary>
        public FrmCustomProc(AddinModule connectTemp = null)
        {
            connect = connectTemp;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(connect.CultureName);
            InitializeComponent();
            toolTip1.SetToolTip(optRunOneTime, TooltipUtils.Tooltip_CustomProc_RunOneTime);
            toolTip1.SetToolTip(optButton, TooltipUtils.Tooltip_CustomProc_Button);
            toolTip1.SetToolTip(optShape, TooltipUtils.Tooltip_CustomProc_Shape);
            toolTip1.SetToolTip(optEvent, TooltipUtils.Tooltip_CustomProc_Event);
            toolTip1.SetToolTip(optShape, TooltipUtils.Tooltip_CustomProc_Shape);
            toolTip1.SetToolTip(chkDisableAlerts, TooltipUtils.Tooltip_ProcedureBuilder_DisableAlerts);
            toolTip1.SetToolTip(chkDisableScreenUpdating, TooltipUtils.Tooltip_ProcedureBuilder_DisableScrUpdating);
            toolTip1.SetToolTip(chkDisableEvents, TooltipUtils.Tooltip_ProcedureBuilder_DisableEvents);
            toolTip1.SetToolTip(chkDisableAutomaticCalculations, TooltipUtils.Tooltip_ProcedureBuilder_DisableAutoCalc);
        }

        /// <summary>
        /// Turns a loop kind into display text, e.g. Enum_Loops.ExternalLinks gives "External
        /// Links"; a value no case covers gives "".
        /// </summary>
        public string GetLoopName(Enum_Loops value)
        {
            string strLoopName = "";
            switch (value)
            {
                case Enum_Loops.Cells:
                    strLoopName = "Cells";
                    break;

                case Enum_Loops.Rows:
                    strLoopName = "Rows";
                    break;

                case Enum_Loops.Columns:
                    strLoopName = "Columns";
                    break;

                case Enum_Loops.Sheets:
                    strLoopName = "Sheets";
                    break;

                case Enum_Loops.Workbooks:
                    strLoopName = "Workbooks";
                    break;

                case Enum_Loops.Shapes:
                    strLoopName = "Shapes";
                    break;

                case Enum_Loops.Charts:
                    strLoopName = "Charts";
                    break;

                case Enum_Loops.PivotTables:
                    strLoopName = "PivotTables";
                    break;

                case Enum_Loops.Tables:
                    strLoopName = "Tables";
                    break;

                case Enum_Loops.ExternalLinks:
                    strLoopName = "External Links";
                    break;

                case Enum_Loops.NamedRanges:
                    strLoopName = "Named Ranges";
                    break;
            }

            return strLoopName;
        }

        /// <summary>
        /// Prepares and shows the reused form without blocking. Each call resets the setting
        /// checkboxes, the description labels and the proposed names, but keeps the event list and
        /// the chosen placement option.
        /// </summary>
        public void ShowModeless(AddinModule cnt)
        {
            connect = cnt;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cnt.CultureName);
            // Keeps the form above the Excel window while it is open.
            TopMost = true;
            AdjustSize();

            lstWorksheetEvents = connect.GetWorksheetEvents();
            lstWorkbookEvents = connect.GetWorkbookEvents();

            // The event list is filled only once because the instance is reused. Item positions
            // follow the enum values, e.g. item 0 is (Enum_Object_Event)0, and BtnInsert_Click and
            // CheckRangeVisible rely on that match when they read SelectedIndex.
            if (cbxEvent.Items.Count == 0)
            {
                int nLength = Enum.GetNames(typeof(Enum_Object_Event)).Length;
                for (int nIndex = 0; nIndex < nLength; nIndex++)
                {
                    string strName = Enum_Definition.GetEventName((Enum_Object_Event)nIndex);
                    cbxEvent.Items.Add(strName);
                }
            }

            txtButtonText.Text = DefaultButtonName;
            // Proposes a name with a free numeric suffix, e.g. "Copy_1" if no procedure already
            // has that name.
            txtMacroName.Text = GetNewMacroName(DefaultMacroName);

            Show();
            this.BringToFront();
            // These defaults are set after Show, so each showing starts with screen updating and
            // automatic calculation turned off, whatever the user chose last time.
            chkDisableScreenUpdating.Checked = true;
            chkDisableAutomaticCalculations.Checked = true;
            if (FormType == Enum_Form_Type.FrmFileProcessWizard)
            {
                chkDisableAlerts.Checked = true;
                chkDisableEvents.Checked = true;
            }
            // Run One-Time is offered only for the loop builder.
            if (FormType == Enum_Form_Type.FrmLoops)
            {
                optRunOneTime.Visible = true;
            }
            else
            {
                optRunOneTime.Visible = false;
            }
            #region AdjustDescWidth

            // Labels are cleared first so no text from an earlier showing remains when fewer
            // pieces are given now.
            lblAction1.Text = "";
            lblAction2.Text = "";
            lblAction3.Text = "";
            lblCriteria1.Text = "";
            lblCriteria2.Text = "";
            lblCriteria3.Text = "";
            lblRangeDesc.Text = "";

            if (strAction != "")
            {
                int nActionLength = 0;
                int nAction2Length = 0;
                int nAction3Length = 0;
                int nRangeDescLength = 0;

                nActionLength = strAction.Length;
                if (strAction2 != null)
                {
                    nAction2Length = strAction2.Length;
                }

                if (strAction3 != null)
                {
                    nAction3Length = strAction3.Length;
                }

                if (strRangeDesc != null)
                {
                    nRangeDescLength = strRangeDesc.Length;
                }

                // Action pieces are packed into at most three labels on a budget of about 56
                // characters per line. Example: lengths 20, 30 and 10 give 50 < 56 but 60 >= 56,
                // so lblAction1 gets "A, B, " and lblAction2 gets the third piece.
                if (nAction2Length > 0)
                {
                    if (nActionLength + nAction2Length < 56)
                    {
                        if (nAction3Length > 0)
                        {
                            if (nActionLength + nAction2Length + nAction3Length < 56)
                            {
                                lblAction1.Text = strAction + ", " + strAction2 + ", " + strAction3;
                            }
                            else
                            {
                                lblAction1.Text = strAction + ", " + strAction2 + ", ";
                                lblAction2.Text = strAction3;
                            }
                        }
                        else
                        {
                            lblAction1.Text = strAction + ", " + strAction2;
                        }
                    }
                    else
                    {
                        // When the first two pieces exceed the budget, the first stays alone and
                        // the last two share the second line if together they are under 58.
                        if (nAction3Length > 0)
                        {
                            if (nAction2Length + nAction3Length < 58)
                            {
                                lblAction1.Text = strAction + ", ";
                                lblAction2.Text = strAction2 + ", " + strAction3;
                            }
                            else
                            {
                                lblAction1.Text = strAction + ", ";
                                lblAction2.Text = strAction2 + ", ";
                                lblAction3.Text = strAction3;
                            }
                        }
                        else
                        {
                            lblAction1.Text = strAction + ", ";
                            lblAction2.Text = strAction2;
                        }
                    }
                }
                else
                {
                    lblAction1.Text = strAction;
                }

                // A second or third action line is shown only when it received text; its panel is
                // hidden with it so the flow layout closes the gap.
                if (lblAction2.Text != "" && lblAction2.Text != "label3")
                {
                    lblAction2.Visible = true;
                    pnlAction2.Visible = true;
                }
                else
                {
                    lblAction2.Visible = false;
                    pnlAction2.Visible = false;
                }

                if (lblAction3.Text != "" && lblAction3.Text != "label3")
                {
                    lblAction3.Visible = true;
                    pnlAction3.Visible = true;
                }
                else
                {
                    lblAction3.Visible = false;
                    pnlAction3.Visible = false;
                }

                // The same length variables are reused here for the three criteria pieces.
                nActionLength = 0;
                nAction2Length = 0;
                nAction3Length = 0;

                if (strCriteria != null)
                {
                    nActionLength = strCriteria.Length;
                }

                if (strCriteria2 != null)
                {
                    nAction2Length = strCriteria2.Length;
                }

                if (strCriteria3 != null)
                {
                    nAction3Length = strCriteria3.Length;
                }

                if (nActionLength > 0)
                {
                    if (nAction2Length > 0)
                    {
                        if (nActionLength + nAction2Length < 56)
                        {
                            if (nAction3Length > 0)
                            {
                                if (nActionLength + nAction2Length + nAction3Length < 56)
                                {
                                    // Criteria go onto the first action line only when that line
                                    // is the only one shown and everything fits. The limits 49, 51
                                    // and 53 are 56 minus the " - " and ", " separators still to
                                    // be added (7, 5 and 3 characters). Example: "Copy" plus three
                                    // 10-character criteria gives 4 + 30 = 34 < 49, so the line
                                    // becomes "Copy - a, b, c".
                                    if (pnlAction2.Visible == false && pnlAction3.Visible == false && lblAction1.Text.Length + nActionLength + nAction2Length + nAction3Length < 49)
                                    {
                                        lblAction1.Text = lblAction1.Text + " - " + strCriteria + ", " + strCriteria2 + ", " + strCriteria3;
                                    }
                                    else
                                    {
                                        // Criteria lines start with a space so they line up under
                                        // the action text.
                                        lblCriteria1.Text = " " + strCriteria + ", " + strCriteria2 + ", " + strCriteria3;
                                    }
                                }
                                else
                                {
                                    lblCriteria1.Text = " " + strCriteria + ", " + strCriteria2 + ", ";
                                    lblCriteria2.Text = strCriteria3;
                                }
                            }
                            else
                            {
                                if (pnlAction2.Visible == false && pnlAction3.Visible == false && lblAction1.Text.Length + nActionLength + nAction2Length < 51)
                                {
                                    lblAction1.Text = lblAction1.Text + " - " + strCriteria + ", " + strCriteria2;
                                }
                                else
                                {
                                    lblCriteria1.Text = " " + strCriteria + ", " + strCriteria2;
                                }
                            }
                        }
                        else
                        {
                            if (nAction3Length > 0)
                            {
                                if (nAction2Length + nAction3Length < 58)
                                {
                                    lblCriteria1.Text = " " + strCriteria + ", ";
                                    lblCriteria2.Text = strCriteria2 + ", " + strCriteria3;
                                }
                                else
                                {
                                    lblCriteria1.Text = " " + strCriteria + ", ";
                                    lblCriteria2.Text = strCriteria2 + ", ";
                                    lblCriteria3.Text = strCriteria3;
                                }
                            }
                            else
                            {
                                lblCriteria1.Text = " " + strCriteria + ", ";
                                lblCriteria2.Text = strCriteria2;
                            }
                        }
                    }
                    else
                    {
                        if (pnlAction2.Visible == false && pnlAction3.Visible == false && lblAction1.Text.Length + nActionLength < 53)
                        {
                            lblAction1.Text = lblAction1.Text + " - " + strCriteria;
                        }
                        else
                        {
                            lblCriteria1.Text = " " + strCriteria;
                        }
                    }
                }

                //Range Desc
                if (nRangeDescLength > 0)
                {
                    if (lblCriteria2.Text.Length > 0)
                    {
                        lblRangeDesc.Text = strRangeDesc;
                    }
                    else if (lblCriteria1.Text.Length > 0)
                    {
                        if (lblCriteria1.Text.Length + strRangeDesc.Length < 58)
                        {
                            lblCriteria1.Text = lblCriteria1.Text + " " + strRangeDesc;
                        }
                        else
                        {
                            lblRangeDesc.Text = " " + strRangeDesc;
                        }
                    }
                    else
                    {
                        if (lblAction1.Text.Length + strRangeDesc.Length < 58)
                        {
                            lblAction1.Text = lblAction1.Text + " " + strRangeDesc;
                        }
                        else
                        {
                            lblRangeDesc.Text = " " + strRangeDesc;
                        }
                    }
                }
                // Range, criteria and action panels are shown or hidden with the same rule:
                // visible only when they hold text.
                if (lblRangeDesc.Text == "")
                {
                    lblRangeDesc.Visible = false;
                    pnlRange.Visible = false;
                }
                else
                {
                    lblRangeDesc.Visible = true;
                    pnlRange.Visible = true;
                }
                if (lblCriteria1.Text != "" && lblCriteria1.Text != "label3")
                {
                    lblCriteria1.Visible = true;
                    pnlCrit1.Visible = true;
                }
                else
                {
                    lblCriteria1.Visible = false;
                    pnlCrit1.Visible = false;
                }
                if (lblCriteria2.Text != "" && lblCriteria2.Text != "label3")
                {
                    lblCriteria2.Visible = true;
                    pnlCrit2.Visible = true;
                }
                else
                {
                    lblCriteria2.Visible = false;
                    pnlCrit2.Visible = false;
                }
                if (lblCriteria3.Text != "" && lblCriteria3.Text != "label3")
                {
                    lblCriteria3.Visible = true;
                    pnlCrit3.Visible = true;
                }
                else
                {
                    lblCriteria3.Visible = false;
                    pnlCrit3.Visible = false;
                }
                // Keeps the button-text box 10 pixels right of its label, whatever width the
                // localized label ended with.
                txtButtonText.Left = lblButtonText.Right + 10;

                // Layout runs after the visibility changes so the description flow panel
                // rearranges the panels that are still shown.
                lblAction1.ResumeLayout(false);
                lblAction2.ResumeLayout(false);
                lblAction3.ResumeLayout(false);
                lblCriteria1.ResumeLayout(false);
                lblCriteria2.ResumeLayout(false);
                lblCriteria3.ResumeLayout(false);
                lblAction2.PerformLayout();
                lblAction3.PerformLayout();
                lblAction1.PerformLayout();
                lblCriteria1.PerformLayout();
                lblCriteria2.PerformLayout();
                lblCriteria3.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            #endregion AdjustDescWidth
            // A Run One-Time choice left checked from a loop-builder showing is changed to Button
            // when the option is hidden, so Insert cannot take the run-once path for other
            // builders.
            if (!optRunOneTime.Visible && optRunOneTime.Checked == true)
            {
                optButton.Checked = true;
            }
        }

        /// <summary>
        /// Shows or hides the advanced settings panel; because it sits in flow1_Main, the panels
        /// below move up or down with it.
        /// </summary>
        private void AdjustSize()
        {
            if (chkAdvanced.Checked == true)
            {
                this.SuspendLayout();
                flow1_Main.SuspendLayout();
                pnlMain_4adv.SuspendLayout();
                pnlMain_5btns.SuspendLayout();

                pnlMain_4adv.Visible = true;

                flow1_Main.ResumeLayout(false);
                pnlMain_4adv.ResumeLayout(false);
                pnlMain_5btns.ResumeLayout(false);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
            else
            {
                pnlMain_4adv.Visible = false;
            }
        }

        private void ChkAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            AdjustSize();
        }

        /// <summary>
        /// Hides this form and reopens the builder that produced the code, chosen by FormType. The
        /// copy/paste builder gets back the values stored on this form, and a FormType no branch
        /// covers only hides the form.
        /// </summary>
        private void BtnCustomize_Click(object sender, EventArgs e)
        {
            Visible = false;

            if (FormType == Enum_Form_Type.FrmLoops)
            {
                connect.ShowLoopBuilder(this.Location);
            }
            else if (FormType == Enum_Form_Type.FrmCopyPasteBuilder)
            {
                connect.ShowCopyPasteBuilder(CopyOrCut, CopyLocation_Workbook, CopyLocation_Worksheet,
                    CopyLocation_Range, PasteLocation_Workbook, PasteLocation_Worksheet,
                    PasteLocation_Range, PasteMode, IsPasteSpecial, PasteSpecial, PasteOperation,
                    IsSkipBlanks, IsTranspose);
            }
            else if (FormType == Enum_Form_Type.FrmFileDialogBoxBuilder || FormType == Enum_Form_Type.FrmSelectBoxBuilder)
            {
                connect.ShowDialogBox();
            }
            else if (FormType == Enum_Form_Type.FrmFileProcessWizard)
            {
                connect.ShowFileProcessingWizard();
            }
        }

        /// <summary>
        /// Only hides the form; the instance is kept for the next ShowModeless.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Visible = false;
        }

        /// <summary>
        /// Shared handler for all five placement radio buttons. Calls for a button being unchecked
        /// return early, so only the newly checked button drives the update.
        /// </summary>
        private void OptButton_CheckedChanged(object sender, EventArgs e)
        {
            if (bDisableEvents)
                return;
            RadioButton rb = sender as RadioButton;
            if (rb.Checked == false)
                return;

            // The buttons sit in different panels (pnlOptions1_Top, pnlOptions3_Shape,
            // pnlOptions5_Event). WinForms unchecks radio buttons only within one container, so
            // the others are cleared by hand while the guard stops the handler from running again.
            bDisableEvents = true;
            CheckRangeVisible();
            // optCodeOnly is not cleared in the first two branches because it shares
            // pnlOptions1_Top with optRunOneTime and optButton, where WinForms unchecks it on its
            // own.
            if (rb.Name == "optRunOneTime")
            {
                optButton.Checked = false;
                optShape.Checked = false;
                optEvent.Checked = false;
                btnInsert.Text = MultiLang.ml.ml_string(801, "Run One-Time");
            }
            else if (rb.Name == "optButton")
            {
                optRunOneTime.Checked = false;
                optShape.Checked = false;
                optEvent.Checked = false;
                btnInsert.Text = MultiLang.ml.ml_string(528, "Insert Macro");
            }
            else if (rb.Name == "optShape")
            {
                optRunOneTime.Checked = false;
                optCodeOnly.Checked = false;
                optButton.Checked = false;
                optEvent.Checked = false;
                btnInsert.Text = MultiLang.ml.ml_string(528, "Insert Macro");
            }
            else if (rb.Name == "optEvent")
            {
                optRunOneTime.Checked = false;
                optCodeOnly.Checked = false;
                optShape.Checked = false;
                optButton.Checked = false;
                btnInsert.Text = MultiLang.ml.ml_string(528, "Insert Macro");
            }

            this.SuspendLayout();

            pnlOptions2_btnText.SuspendLayout();
            pnlOptions4_SelectShape.SuspendLayout();
            pnlOptions6Event_Opts.SuspendLayout();
            pnlMain_5btns.SuspendLayout();
            gbxMain.SuspendLayout();
            pnlMain_2opt.SuspendLayout();
            flowOptions.SuspendLayout();

            // Each placement option shows only the panel it needs: button text, the selected shape
            // name, or the event and object pickers.
            pnlOptions2_btnText.Visible = optButton.Checked;
            pnlOptions4_SelectShape.Visible = (optShape.Checked);
            pnlOptions6Event_Opts.Visible = optEvent.Checked;

            // A macro name is needed only for button and shape placement; for the other options
            // the name box is disabled.
            lblMacroName.Enabled = txtMacroName.Enabled = (optButton.Checked || optShape.Checked);

            cbxEvent.Enabled = cbxObject.Enabled = lblObject.Enabled = optEvent.Checked;
            lblObject.Visible = optEvent.Checked;
            // The Disable Events setting follows the event option, so event macros start with
            // events turned off.
            chkDisableEvents.Checked = optEvent.Checked;

            if (optEvent.Checked == true)
            {
                // An event must be selected, because BtnInsert_Click casts SelectedIndex to
                // Enum_Object_Event.
                if (cbxEvent.SelectedIndex == -1)
                {
                    cbxEvent.SelectedIndex = 0;
                }
                cbxObject.Items.Clear();
                List<string> lstSheets = connect.GetSheetsOnActive();

                string strActiveSheet = connect.GetActiveSheetName();
                cbxObject.Items.AddRange(lstSheets.ToArray());

                // The active sheet is chosen when it is in the list; otherwise the first sheet is
                // chosen, and an empty list leaves nothing selected.
                if (lstSheets.Contains(strActiveSheet))
                {
                    cbxObject.Text = strActiveSheet;
                }
                else if (lstSheets.Count > 0)
                {
                    cbxObject.SelectedIndex = 0;
                }
            }
            else if (optButton.Checked == false && optShape.Checked == true)
            {
                // Shows the name of the shape selected in Excel, or a prompt when the selection is
                // not a shape.
                if (connect.IsSelectionShape() == true)
                {
                    lblShapeName.Text = connect.strSelectedShapeName;
                }
                else
                {
                    lblShapeName.Text = MultiLang.ml.ml_string(802, "(Select a Shape)");
                }
            }

            pnlOptions2_btnText.ResumeLayout(false);
            pnlOptions4_SelectShape.ResumeLayout(false);
            pnlOptions6Event_Opts.ResumeLayout(false);
            pnlMain_5btns.ResumeLayout(false);
            gbxMain.ResumeLayout(false);

            flowOptions.ResumeLayout(false);
            pnlMain_2opt.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            // Lowers the guard only after all Checked changes are done; the add-in then releases
            // its shape COM objects used by the selection check.
            bDisableEvents = false;
            connect.ReleaseCOMs_Shapes();
        }

        /// <summary>
        /// Validates the button placement fields and returns false after showing a message for the
        /// first rule broken. Both fields must be non-blank once trimmed.
        /// </summary>
        private bool CheckInput()
        {
            bool bInvalid = false;
            int nLength = 0;
            //check button text
            string strButtonText = txtButtonText.Text.Trim();

            string strMacroName = txtMacroName.Text.Trim();
            if (strButtonText == "" || strMacroName == "")
            {
                MessageBox.Show(MultiLang.ml.ml_string(803, "You must enter 'Button Text' and 'Macro Name'."), MultiLang.ml.ml_string(24, "Error"));
                return false;
            }

            // Checks run on the lowercased name, so its first character must be a-z in either
            // case. Later characters may be digits or underscores but not the listed symbols; e.g.
            // "my macro" fails because of the space, and "1abc" fails on its first character.
            strMacroName = strMacroName.ToLower();
            foreach (char digit in strMacroName)
            {
                nLength = nLength + 1;
                if (nLength == 1)
                {
                    if (digit < 'a' || digit > 'z')
                    {
                        MessageBox.Show(MultiLang.ml.ml_string(804, "'Macro Name' must start with a letter."), MultiLang.ml.ml_string(24, "Error"));
                        return false;
                    }
                }
                else
                {
                    if (digit == ' ' || digit == '.' || digit == '!' || digit == '@' || digit == '#'
                     || digit == '$' || digit == '%' || digit == '^' || digit == '&' || digit == '*'
                     || digit == '(' || digit == ')' || digit == '-' || digit == '=' || digit == '+')
                    {
                        bInvalid = true;
                    }
                }
            }
            if (bInvalid)
            {
                MessageBox.Show(
                   MultiLang.ml.ml_string(805, "You can't use a space, period (.), exclamation mark (!), or the special characters @, &, $, #, %... in the Macro Name."),
                   MultiLang.ml.ml_string(24, "Error"));
                return false;
            }

            // The name must differ from every existing procedure, ignoring case; e.g. "Report_1"
            // clashes with "report_1".
            bool bExist = false;
            List<string> arrAllMacros = connect.GetListProcedures();
            for (int nIndex = 0; nIndex < arrAllMacros.Count; nIndex++)
            {
                if (arrAllMacros[nIndex].ToLower() == strMacroName)
                {
                    bExist = true;
                    break;
                }
            }
            if (bExist == true)
            {
                MessageBox.Show("The 'Macro Name' is already used. Please enter a unique name.", MultiLang.ml.ml_string(24, "Error"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Makes a procedure name from a label and adds the smallest free numeric suffix. Example:
        /// "Copy &amp; Paste (Values)" becomes "Copy_and_Paste_Values"; if "..._1" exists the
        /// result is "Copy_and_Paste_Values_2". A suffix is always added, even when the bare name
        /// is free.
        /// </summary>
        private string GetNewMacroName(string strMyMacro)
        {
            int nIndex = 1;
            string strNewMacroName = "";
            string strName = "";
            strMyMacro = strMyMacro.Replace("(", "");
            strMyMacro = strMyMacro.Replace(")", "");
            strMyMacro = strMyMacro.Replace("-", "_");
            strMyMacro = strMyMacro.Replace(" ", "_");
            // One Replace pass handles pairs only, so three underscores in a row become two, not
            // one.
            strMyMacro = strMyMacro.Replace("__", "_");
            strMyMacro = strMyMacro.Replace("&", "and");
            strMyMacro = strMyMacro.Replace("_-", "");
            strMyMacro = strMyMacro.Replace("_+", "");

            List<string> arrAllMacros = connect.GetListProcedures();

            // Tries suffixes 1, 2, 3, ... and compares each, ignoring case, with every procedure
            // listed once before the loop.
            while (true)
            {
                strNewMacroName = strMyMacro + "_" + nIndex;
                bool bMacroFound = false;
                for (int i = 0; i < arrAllMacros.Count; i++)
                {
                    strName = arrAllMacros[i];
                    strName = strName.ToLower();
                    string strMacroName = strNewMacroName.ToLower();
                    if (strName == strMacroName)
                    {
                        bMacroFound = true;
                        break;
                    }
                }
                if (!bMacroFound)
                {
                    break;
                }

                nIndex = nIndex + 1;
            }
            return strNewMacroName;
        }

        /// <summary>
        /// Returns the first event entry whose lowercased text contains the lowercased search text,
        /// keeping its original casing; it returns "" when nothing matches. Because "change(" also
        /// occurs inside "selectionchange(" and "activate(" inside "deactivate(", which entry is
        /// found depends on the order of the add-in's list.
        /// </summary>
        private string GetEventText(int nObjectIndex, string strFinder)
        {
            List<string> lstMyEvents = null;
            if (nObjectIndex == 0)
            {
                lstMyEvents = lstWorksheetEvents;
            }
            else
            {
                lstMyEvents = lstWorkbookEvents;
            }
            strFinder = strFinder.ToLower();
            for (int i = 0; i < lstMyEvents.Count - 1; i++)
            {
                string strText = lstMyEvents[i];
                string strEvent = strText.ToLower();
                if (strEvent.IndexOf(strFinder) != -1)
                {
                    return strText;
                }
            }

            return "";
        }

        /// <summary>
        /// Maps the chosen event to its entry in the worksheet list (first four cases) or in the
        /// workbook list (last three); any other value gives "".
        /// </summary>
        private string GetEventText(Enum_Object_Event value)
        {
            switch (value)
            {
                case Enum_Object_Event.Cells_ValueChange:
                    return GetEventText(0, "Change(");

                case Enum_Object_Event.Cells_SelectionChange:
                    return GetEventText(0, "SelectionChange(");

                case Enum_Object_Event.Worksheet_Activate:
                    return GetEventText(0, "Activate(");

                case Enum_Object_Event.Worksheet_Decativate:
                    return GetEventText(0, "Deactivate(");

                case Enum_Object_Event.Workbook_Open:
                    return GetEventText(1, "Open(");

                case Enum_Object_Event.Workbook_BeforeClose:
                    return GetEventText(1, "BeforeClose(");

                case Enum_Object_Event.Workbook_BeforeSave:
                    return GetEventText(1, "BeforeSave(");
            }

            return "";
        }

        /// <summary>
        /// Builds the final code and hands it to the add-in for the checked placement option. When
        /// a check fails, the method returns with the form left open, and the COM cleanup at the
        /// end is skipped.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            String strDisableVal = "";
            String strEnableVal = "";
            Boolean bHasSetting = false;
            String strMyCode;
            // Passed to StringUtils.AddCode for some restore lines. It starts at 1 and drops to 0
            // for the last restore line; e.g. with only Alerts and Screen Updating checked, the
            // Alerts line gets 1 and the Screen Updating line gets 0.
            int nBlankLines = 1;

            if (chkDisableAlerts.Checked)
            {
                strDisableVal = StringUtils.AddCode(strDisableVal, "Application.DisplayAlerts = " + "False", 4);
                if (!chkDisableEvents.Checked && !chkDisableScreenUpdating.Checked && !chkDisableAutomaticCalculations.Checked)
                {
                    nBlankLines = 0;
                }
                strEnableVal = StringUtils.AddCode(strEnableVal, "Application.DisplayAlerts = " + "True", 4, nBlankLines);
                bHasSetting = true;
            }
            if (chkDisableEvents.Checked)
            {
                strDisableVal = StringUtils.AddCode(strDisableVal, "Application.EnableEvents = " + "False", 4);
                strEnableVal = StringUtils.AddCode(strEnableVal, "Application.EnableEvents = " + "True", 4);
                bHasSetting = true;
            }
            if (chkDisableScreenUpdating.Checked)
            {
                strDisableVal = StringUtils.AddCode(strDisableVal, "Application.ScreenUpdating = " + "False", 4);
                if (!chkDisableAutomaticCalculations.Checked)
                {
                    nBlankLines = 0;
                }
                strEnableVal = StringUtils.AddCode(strEnableVal, "Application.ScreenUpdating = " + "True", 4, nBlankLines);
                bHasSetting = true;
            }
            if (chkDisableAutomaticCalculations.Checked)
            {
                strDisableVal = StringUtils.AddCode(strDisableVal, "Application.Calculation = " + "xlManual", 4);
                // The calculation restore is always last when present, so it always passes 0.
                strEnableVal = StringUtils.AddCode(strEnableVal, "Application.Calculation = " + "xlAutomatic", 4, 0);
                bHasSetting = true;
            }

            // With settings on, the code is the disable block, a line break and then Code; with
            // none it is Code alone.
            strMyCode = bHasSetting ? strDisableVal + Environment.NewLine + Code : Code;
            // For the select-box builder, Code is replaced by a line that shows the user form the
            // add-in has just created.
            if (FormType == Enum_Form_Type.FrmSelectBoxBuilder)
            {
                string strFormName = connect.CreateUserFormForSelectBox();
                strMyCode = (bHasSetting ? strDisableVal + Environment.NewLine : "") + "    " + strFormName + ".Show";
            }

            // The restore block follows after one blank line, so the settings are turned back on
            // at the end of the macro.
            strMyCode = bHasSetting ? strMyCode + Environment.NewLine + Environment.NewLine + strEnableVal : strMyCode;

            if (optRunOneTime.Checked == true)
            {
                // The form hides only when the run succeeds; on failure it stays open and nothing
                // else happens.
                if (connect.RunOneTime())
                {
                    Visible = false;
                }
                else
                {
                    return;
                }
            }
            else if (optCodeOnly.Checked == true)
            {
                Visible = false;
                connect.InsertLine(strMyCode);
            }
            else if (optEvent.Checked == true)
            {
                string strRange = txtRange.Text.Trim();
                Enum_Object_Event eEvent = (Enum_Object_Event)cbxEvent.SelectedIndex;
                // The first two events (index 0 and 1, the cell events) need a range; the other
                // events work without one.
                if ((int)eEvent <= 1 && strRange == "")
                {
                    MessageBox.Show(MultiLang.ml.ml_string(807, "You must enter a Range to create an Event Macro."));
                    return;
                }
                Visible = false;
                string strObject = cbxObject.Text;
                string strEvent = GetEventText(eEvent);

                // Passes whether the range box is shown, which CheckRangeVisible sets from the
                // same event index.
                connect.CreateMacroToObject(strMyCode, strObject, strEvent, strRange, eEvent, txtRange.Visible);
            }
            else if (optButton.Checked == true)
            {
                // A button is created only after CheckInput passes; the form is hidden only after
                // it is created.
                if (CheckInput())
                {
                    string strButtonText = txtButtonText.Text.Trim();

                    string strMacroName = txtMacroName.Text.Trim();
                    connect.CreateMacroButton(strMyCode, strMacroName, strButtonText);
                    Visible = false;
                }
                else
                {
                    return;
                }
            }
            else if (optShape.Checked == true)
            {
                // The form is hidden before the shape check and shown again if the selection is
                // not a shape.
                Visible = false;
                if (connect.IsSelectionShape())
                {
                    string strMacroName;
                    // A typed name is used when the box is enabled and not blank; otherwise a
                    // fresh unique name is made from DefaultMacroName. The empty button text shows
                    // that no button caption is set for a shape.
                    if (txtMacroName.Enabled == true && txtMacroName.Text.Trim() != "")
                    {
                        strMacroName = txtMacroName.Text.Trim();
                    }
                    else
                    {
                        strMacroName = GetNewMacroName(DefaultMacroName);
                    }
                    connect.CreateMacroButton(strMyCode, strMacroName, "");
                }
                else
                {
                    Visible = true;
                    MessageBox.Show(MultiLang.ml.ml_string(808, "Please select a shape."), MultiLang.ml.ml_string(24, "Error"));
                    return;
                }
            }

            // Supporting code is added for every placement except Run One-Time.
            if (optRunOneTime.Checked == false)
            {
                connect.InsertSupportingFx(true, false, false, false, null);
            }
            connect.ReleaseVBE_COMs_PaneMod();
            connect.ReleaseVBE_COMs();
            if (rngSelection != null) Marshal.ReleaseComObject(rngSelection);
            rngSelection = null;
        }

        /// <summary>
        /// Cancels the close and hides instead, so the instance and its filled lists survive for
        /// the next ShowModeless. Any range COM object still held is released first.
        /// </summary>
        private void FrmCustomProc_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (rngSelection != null) Marshal.ReleaseComObject(rngSelection);
            rngSelection = null;
            e.Cancel = true;
            Visible = false;
        }

        /// <summary>
        /// Range inputs show only for the event option with one of the first two events, the same
        /// rule BtnInsert_Click uses to require a range.
        /// </summary>
        private void CheckRangeVisible()
        {
            if (optEvent.Checked == true && cbxEvent.SelectedIndex <= 1)
            {
                lblRange.Visible = true;
                txtRange.Visible = true;
                btnRange.Visible = true;
            }
            else
            {
                lblRange.Visible = false;
                txtRange.Visible = false;
                btnRange.Visible = false;
            }
        }

        /// <summary>
        /// Indices 0 to 3 are worksheet events and 4 or more are workbook events. The object list
        /// is rebuilt only when the kind changes, e.g. moving from index 0 to 2 keeps the sheet
        /// list, while moving from 2 to 4 loads workbooks.
        /// </summary>
        private void CbxEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nIndex = cbxEvent.SelectedIndex;

            CheckRangeVisible();
            //Worksheet
            if (nIndex < 4)
            {
                if (nOldEventType != 0)
                {
                    lblObject.Text = MultiLang.ml.ml_string(705, "Sheet");
                    cbxObject.Items.Clear();

                    List<string> lstSheets = connect.GetSheetsOnActive();
                    string strActiveSheet = connect.GetActiveSheetName();
                    cbxObject.Items.AddRange(lstSheets.ToArray());

                    if (lstSheets.Contains(strActiveSheet))
                    {
                        cbxObject.Text = strActiveSheet;
                    }
                    else if (lstSheets.Count > 0)
                    {
                        cbxObject.SelectedIndex = 0;
                    }
                    nOldEventType = 0;
                }
            }
            //Workbook
            else
            {
                if (nOldEventType != 1)
                {
                    lblObject.Text = MultiLang.ml.ml_string(455, "Workbook");
                    cbxObject.Items.Clear();

                    List<string> lstWorkbooks = connect.GetListOfWorkbooks();
                    // GetActiveWorkbook sets connect.wbAct; its name is read and the COM object
                    // released before the list is filled.
                    connect.GetActiveWorkbook();
                    string strActive = connect.wbAct.Name;
                    if (connect.wbAct != null) Marshal.ReleaseComObject(connect.wbAct);
                    cbxObject.Items.AddRange(lstWorkbooks.ToArray());

                    if (lstWorkbooks.Contains(strActive))
                    {
                        cbxObject.Text = strActive;
                    }
                    else if (lstWorkbooks.Count > 0)
                    {
                        cbxObject.SelectedIndex = 0;
                    }
                    nOldEventType = 1;
                }
            }
        }

        /// <summary>
        /// Hides the form while the user picks a range in Excel, then shows it again. The local A1
        /// address is stored without "$", e.g. "$A$1:$B$5" becomes "A1:B5", and the range object is
        /// released right away.
        /// </summary>
        private void BtnRange_Click(object sender, EventArgs e)
        {
            Visible = false;
            // This opens a window to let the users select their range
            string strObject = cbxObject.Text;
            string strRange = txtRange.Text.Trim();
            rngSelection = connect.SelectRange(null, strObject, rngSelection);
            if (rngSelection != null)
            {
                string strAddress = rngSelection.get_AddressLocal(Type.Missing, Type.Missing, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
                txtRange.Text = strAddress.Replace("$", "");
            }
            Visible = true;
            if (rngSelection != null) Marshal.ReleaseComObject(rngSelection);
            rngSelection = null;
        }

        /// <summary>
        /// Strips characters StringUtils rejects as the user types and moves the caret to the end.
        /// Setting Text raises this handler again, but the cleaned text passes the check, so it
        /// stops there.
        /// </summary>
        private void Name_TextChanged(object sender, EventArgs e)
        {
            if (!StringUtils.IsValidName(txtMacroName.Text))
            {
                txtMacroName.Text = StringUtils.RemoveInvalidChars(txtMacroName.Text);
                txtMacroName.SelectionStart = txtMacroName.Text.Length + 1;
            }
        }

        private void txtMacroName_GotFocus(object sender, EventArgs e)
        {
            strPrevMacroName = txtMacroName.Text;
        }

        /// <summary>
        /// An edited name gets a free numeric suffix when focus leaves, e.g. typed "Report" becomes
        /// "Report_1" or the next free number; an unchanged name is left as it is.
        /// </summary>
        private void txtMacroName_LostFocus(object sender, EventArgs e)
        {
            if (txtMacroName.Text != strPrevMacroName)
            {
                txtMacroName.Text = GetNewMacroName(txtMacroName.Text);
            }
        }

        /// <summary>
        /// Opens the help page for macro insertion when the title-bar help button is clicked.
        /// </summary>
        private void frm_CustomProc_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Helper.GotoURL(Helper.Link_InsertMacro_Rib, "", "");
        }
    }
}
