/*
 * A Windows Forms dialog that lets the user build a loop from a loop type, a start and end range
 * or number, a target sheet, up to three actions and up to three criteria, and shows generated
 * code for it. The constructor and FrmLoops_Init fill the loop list and register the form as an
 * application message filter, so mouse presses on the title label drag the window. ShowModeless is
 * called to show the dialog. It rescales the action panels, reapplies localized resources,
 * restores the stored loop and action indexes, fills range and sheet data, sets the macro-need
 * flags and finally calls GenerateCode. The _bEnableEvents and _bEnableCodeGen flags are cleared
 * while controls are filled programmatically and set again afterwards.
 */
using rbnAutoMacro.UserCtrl;
using rbnAutoMacro.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using xlAutoMacroCodeBuilder;

namespace rbnAutoMacro.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        #region Variable
        /// <summary>
        /// Add-in connection. It supplies the culture name, the current range selection and the
        /// last used cell, and is passed on to the action controls. It may be null after
        /// construction; ShowModeless and ShowOnly replace it.
        /// </summary>
        private AddinModule connect;
        /// <summary>
        /// True until the first ShowModeless call finishes. That call also creates the window
        /// off-screen once.
        /// </summary>
        private bool _bIsFirst = true;
        /// <summary>
        /// Cleared while combo boxes are refilled in code, so handlers that check it, such as
        /// CbxSheet_SelectedIndexChanged, don't react to the programmatic changes.
        /// </summary>
        private bool _bEnableEvents = true;
        /// <summary>
        /// Cleared during FrmLoops_Init and at the start of ShowModeless, and set again just before
        /// ShowModeless makes its own GenerateCode call.
        /// </summary>
        private bool _bEnableCodeGen = true;

        /// <summary>
        /// Requested loop index, kept even when the combo box can't take it yet. ShowModeless
        /// applies it later.
        /// </summary>
        private int _nIndexOfLoop;
        /// <summary>
        /// Requested action index for the first action. Zero is treated as not set, so ShowModeless
        /// leaves loopAction1 alone.
        /// </summary>
        private int _nIndexOfAction;
        /// <summary>
        /// Copied back to chkDefineCriteria by FrmLoops_Init.
        /// </summary>
        private bool _bEnableCriteria;
        private bool _bOpenWithOptions = false;

        public bool bInsert;
        /// <summary>
        /// Returned by GeneratedCode.
        /// </summary>
        private string strCode = "";
        /// <summary>
        /// Screen position used whenever ShowModeless shows the dialog visibly.
        /// </summary>
        private int nLeft = 100;
        private int nTop = 100;
        /// <summary>
        /// Sheet entries for cbxSheet, set through Sheets. LoadSheetNames does nothing while this
        /// is null.
        /// </summary>
        private List<string> lstSheet;

        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        public const int WM_LBUTTONDOWN = 0x201;
        /// <summary>
        /// Controls whose left-button presses are turned into window drags by PreFilterMessage.
        /// Only the title label is added.
        /// </summary>
        private HashSet<Control> controlsToMove = new HashSet<Control>();

        private IContainer components;
        private LoopAction loopAction1;
        private LoopAction loopAction2;
        private LoopAction loopAction3;
        private Label lblLoop;
        private ComboBox cbxLoops;
        private Label lblStart;
        private TextBox txtRange;
        private ComboBox cbxSheet;
        private Label lblSheet;
        private CheckBox chkDefineCriteria;
        private Button btnClose1;
        private Button btnInsertAsMacro1;
        private Button btnRunOneTime1;
        private Panel pnlButton;
        private Panel pnlCriteria;
        private CheckBox chkMatchAction;
        private Panel panel3;
        private Button btnRunOneTime2;
        private Button btnClose2;
        private Button btnInsertAsMacro2;
        private GroupBox gbxLoopThrough;
        private GroupBox gbxAction;
        private GroupBox gbxCriteria;
        private LoopCriteria loopCriteria3;
        private LoopCriteria loopCriteria2;
        private LoopCriteria loopCriteria1;
        private Label label1;
        private CheckBox chkCriteria3;
        private CheckBox chkCriteria2;
        private Panel pnlLoopNumber;
        private TextBox txtStep;
        private Label lblStep;
        private TextBox txtEndNumber;
        private Label lblEndNumber;
        private TextBox txtStartNumber;
        private Label lblStartNumber;
        private CodeTextBox txtLoopCode;
        private Label lblBorderExt1;
        private Label Titlebar;
        private Label lblCriteria;
        private Label lblNoCriteria;
        private Label lblBorderCriteria;
        private Label lblBorderNoCriteria;
        private Label label2;
        private Label lblBorderExt2;
        private PictureBox picClose;
        private TextBox textBox3;
        private TextBox textBox2;
        private Button btnHelp;
        private ToolTip toolTip;
        private Label lblEnd;
        private ComboBox cbxEndCell;
        private Label lblWarning;
        private TableLayoutPanel tblActions;
        #endregion Variable

        #region Properties
        public AddinModule Connect
        {
            get { return connect; }
        }

        public string LoopString
        {
            get { return cbxLoops.Text; }
        }

        /// <summary>
        /// The action and criteria properties below read only the first action and criteria
        /// controls. The second and third are not exposed here.
        /// </summary>
        public String ActString
        {
            get { return loopAction1.ActString; }
        }

        public String ActString_EN
        {
            get { return loopAction1.ActString_En; }
        }

        public String CrtString
        {
            get { return loopCriteria1.CrtString; }
        }

        public String CrtString_EN
        {
            get { return loopCriteria1.CrtString_En; }
        }

        public bool IsFirst
        {
            get { return _bIsFirst; }
        }

        public string GeneratedCode
        {
            get { return strCode; }
        }

        /// <summary>
        /// The getter reads the combo box directly, so it can differ from a value set before the
        /// items existed.
        /// </summary>
        public int IndexOfLoop
        {
            get { return cbxLoops.SelectedIndex; }
            set
            {
                // Stored first, so ShowModeless can still select this index if the combo box has
                // too few items now.
                _nIndexOfLoop = value;
                if (cbxLoops.Items.Count > value)
                {
                    cbxLoops.SelectedIndex = value;
                }
            }
        }

        public int IndexOfAction
        {
            get { return loopAction1.ActIndex; }
            set
            {
                _nIndexOfAction = value;
                loopAction1.ActIndex = value;
            }
        }

        /// <summary>
        /// Setting this on its own does not update the sheet list. It only changes the first
        /// criteria control, except in the Shapes case below.
        /// </summary>
        public int IndexOfCriteria
        {
            get { return loopCriteria1.CrtIndex; }
            set
            {
                // For a Shapes loop, the all-in-workbook criterion is turned into the active-sheet
                // criterion, and the second sheet entry is selected instead. cbxSheet must then
                // hold at least two items.
                if (_nIndexOfLoop == (int)Enum_Loops.Shapes && value == (int)Enum_Criteria_Item_Shape.AllInWorkbook)
                {
                    loopCriteria1.CrtIndex = (int)Enum_Criteria_Item_Shape.AllOnActiveSheet;
                    cbxSheet.SelectedIndex = 1;
                }
                else
                {
                    loopCriteria1.CrtIndex = value;
                }
            }
        }

        public string ValueOfCriteria
        {
            get { return loopCriteria1.CrtValue; }
            set { loopCriteria1.CrtValue = value; }
        }

        public bool EnableCriteria
        {
            get { return chkDefineCriteria.Checked; }
            set
            {
                _bEnableCriteria = value;
                chkDefineCriteria.Checked = value;
            }
        }

        /// <summary>
        /// The setter sets both insert buttons to the same localized text whatever value is given.
        /// The value is only stored.
        /// </summary>
        public bool OpenWithOptions
        {
            get { return _bOpenWithOptions; }
            set
            {
                _bOpenWithOptions = value;

                btnInsertAsMacro1.Text = btnInsertAsMacro2.Text = MultiLang.ml.ml_string(460, "Insert as Macro");
            }
        }

        public bool NeedMacroSaveSheet { get; set; }

        public bool NeedMacroSaveWorkbook { get; set; }

        public bool NeedMacroSendEmail { get; set; }
        #endregion Properties

        #region Functions

        /// <summary>
        /// Write-only. The list is read when LoadSheetNames runs, not when it is assigned.
        /// </summary>
        public List<string> Sheets
        {
            set { lstSheet = value; }
        }

        /// <summary>
        /// Maps a loop type to its localized label via MultiLang. Values with no case get an empty
        /// string. FrmLoops_Init builds the loop combo box from this in enum order.
        /// </summary>
        public string GetLoopName(Enum_Loops value)
        {
            String strValue = "";
            switch (value)
            {
                case Enum_Loops.Cells:
                    strValue = MultiLang.ml.ml_string(832, "Cells");
                    break;
                case Enum_Loops.Rows:
                    strValue = MultiLang.ml.ml_string(833, "Rows");
                    break;
                case Enum_Loops.Columns:
                    strValue = MultiLang.ml.ml_string(834, "Columns");
                    break;
                case Enum_Loops.Sheets:
                    strValue = MultiLang.ml.ml_string(835, "Sheets");
                    break;
                case Enum_Loops.Workbooks:
                    strValue = MultiLang.ml.ml_string(837, "Workbooks");
                    break;
                case Enum_Loops.Shapes:
                    strValue = MultiLang.ml.ml_string(836, "Shapes");
                    break;
                case Enum_Loops.Charts:
                    strValue = MultiLang.ml.ml_string(838, "Charts");
                    break;
                case Enum_Loops.PivotTables:
                    strValue = MultiLang.ml.ml_string(839, "PivotTables");
                    break;
                case Enum_Loops.Tables:
                    strValue = MultiLang.ml.ml_string(323, "Tables");
                    break;
                case Enum_Loops.ExternalLinks:
                    strValue = MultiLang.ml.ml_string(840, "External Links");
                    break;
                case Enum_Loops.NamedRanges:
                    strValue = MultiLang.ml.ml_string(841, "Named Ranges");
                    break;
            }
            return strValue;
        }

        /// <summary>
        /// Maps a named-range level to its localized label. LoadSheetLevels fills cbxSheet from it
        /// by casting item positions to the enum, so any value with no case shows as an empty item.
        /// </summary>
        public string GetNamedRangeLevel(Enum_NamedRange_Level value)
        {
            String strValue = "";
            switch (value)
            {
                case Enum_NamedRange_Level.Sheet:
                    strValue = MultiLang.ml.ml_string(842, "Sheet-Level");
                    break;
                case Enum_NamedRange_Level.Workbook:
                    strValue = MultiLang.ml.ml_string(844, "Workbook-Level");
                    break;
                case Enum_NamedRange_Level.All:
                    strValue = MultiLang.ml.ml_string(843, "All Named Ranges");
                    break;
            }
            return strValue;
        }
        #endregion Functions

        #region Constructor
        public FrmLoops(AddinModule connectTemp = null)
        {
            connect = connectTemp;

            // The UI culture must be set before InitializeComponent so the designer resources load
            // in the add-in's language rather than the thread's default. Without a connection the
            // thread's culture stays.
            if (connect != null)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(connect.CultureName);
            }

            // Events stay off through InitializeComponent so designer-set values don't trigger
            // handlers. FrmLoops_Init turns them back on.
            _bEnableEvents = false;
            InitializeComponent();

            // enable the drag-to-move behavior for the main dialog
            Application.AddMessageFilter(this);
            // The filter is added for the whole application message loop, so PreFilterMessage sees
            // messages for every window on this thread. This set limits it to the title label.
            controlsToMove.Add(Titlebar);

            FrmLoops_Init();

            toolTip.SetToolTip(lblLoop, TooltipUtils.Tooltip_LoopBuilder_LoopThrough);
            toolTip.SetToolTip(cbxLoops, TooltipUtils.Tooltip_LoopBuilder_LoopThrough);
            toolTip.SetToolTip(lblSheet, TooltipUtils.Tooltip_LoopBuilder_DefineSheet);
            toolTip.SetToolTip(cbxSheet, TooltipUtils.Tooltip_LoopBuilder_DefineSheet);
            toolTip.SetToolTip(gbxAction, TooltipUtils.Tooltip_LoopBuilder_Actions);
            toolTip.SetToolTip(loopAction1, TooltipUtils.Tooltip_LoopBuilder_Actions);
            toolTip.SetToolTip(loopAction2, TooltipUtils.Tooltip_LoopBuilder_Actions);
            toolTip.SetToolTip(loopAction3, TooltipUtils.Tooltip_LoopBuilder_Actions);
            toolTip.SetToolTip(chkDefineCriteria, TooltipUtils.Tooltip_LoopBuilder_DefineCriteria);
            toolTip.SetToolTip(chkMatchAction, TooltipUtils.Tooltip_LoopBuilder_MatchActionWithCriteria);
            toolTip.SetToolTip(gbxCriteria, TooltipUtils.Tooltip_LoopBuilder_Criteria);
            toolTip.SetToolTip(loopCriteria1, TooltipUtils.Tooltip_LoopBuilder_Criteria);
            toolTip.SetToolTip(loopCriteria2, TooltipUtils.Tooltip_LoopBuilder_Criteria);
            toolTip.SetToolTip(loopCriteria3, TooltipUtils.Tooltip_LoopBuilder_Criteria);
        }
        #endregion Constructor

        #region Main

        /// <summary>
        /// Rebuilds the loop list and resets the selection to the first loop type. It also
        /// reapplies the stored criteria flag and refreshes the criteria controls through
        /// ChkNoCriteria_CheckedChanged.
        /// </summary>
        public void FrmLoops_Init()
        {
            _bEnableCodeGen = false;
            cbxLoops.Items.Clear();
            // Item positions must match enum values 0..n-1 in declaration order. Other code casts
            // cbxLoops.SelectedIndex straight back to Enum_Loops.
            int nLoops = Enum.GetNames(typeof(Enum_Loops)).Length;
            for (int i = 0; i < nLoops; i++)
            {
                cbxLoops.Items.Add(GetLoopName((Enum_Loops)i));
            }
            loopAction2.Width = loopAction3.Width = loopAction1.Width = tblActions.Width;
            // Events are turned on before the index is set, so handlers that check _bEnableEvents
            // respond to this first selection.
            _bEnableEvents = true;

            cbxLoops.SelectedIndex = 0;
            cbxEndCell.DropDownWidth = 140;
            chkDefineCriteria.Checked = _bEnableCriteria;
            // With Rows selected, this reads "Create rules to determine which Rows to perform
            // actions on."
            chkDefineCriteria.Text = String.Format(MultiLang.ml.ml_string(1069, "Create rules to determine which {0} to perform actions on."), cbxLoops.Text);
            ChkNoCriteria_CheckedChanged();
        }

        /// <summary>
        /// To show Loop window
        /// </summary>
        /// <param name="cnt"></param>
        /// <param name="location"></param>
        public void ShowOnly(AddinModule cnt, Point location)
        {
            connect = cnt;
            TopMost = true;
            Show();
            BringToFront();
            // Location is set after Show, so it overrides any position Windows gave the form when
            // it first appeared.
            Location = location;
        }

        /// <summary>
        /// Show non-modal dialog
        /// </summary>
        /// <param name="cnt"></param>
        /// <param name="bVisible"></param>
        /// <param name="bStartFresh"></param>
        public void ShowModeless(AddinModule cnt, bool bVisible = true, bool bStartFresh = false)
        {
            connect = cnt;
            // Code generation stays off until every control below has been restored. One
            // GenerateCode call at the end then builds the code from the final state.
            _bEnableCodeGen = false;

            // Needs connect to be non-null, because ReApplyResources reads its culture name.
            ReApplyResources();

            // The flags are reset here, so they stay false when there is no connection.
            NeedMacroSaveSheet = false;
            NeedMacroSaveWorkbook = false;
            NeedMacroSendEmail = false;

            // calculate action panel releative size to form's size
            int nActGbxHeight = 218;
            // Designer reference sizes of the action group box and of each action panel. Scaling
            // by the current group box size keeps the panels in proportion.
            int nActGbxWidth = 562;
            int nActHeight = 199;
            int nActWidth = 555;
            // calculate the scaling amount
            double dRatioHeight = ((double)gbxAction.Height / (double)nActGbxHeight);
            double dRatioWidth = ((double)gbxAction.Width / (double)nActGbxWidth);

            // If gbxAction is 436 by 1124, both ratios are 2. The table then becomes
            // round(2*199)=398 high and round(2*555)=1110 wide, and each action panel 398 high.
            // Math.Round rounds halves to even.
            tblActions.Height = Convert.ToInt32(Math.Round(dRatioHeight * nActHeight));
            tblActions.Width = Convert.ToInt32(Math.Round(dRatioWidth * nActWidth));
            loopAction1.Height = Convert.ToInt32(Math.Round(dRatioHeight * 199));
            loopAction2.Height = Convert.ToInt32(Math.Round(dRatioHeight * 199));
            loopAction3.Height = Convert.ToInt32(Math.Round(dRatioHeight * 199));

            // Each action control gets the connection and the scaled table size, so it must come
            // after the sizing above.
            loopAction1.SetConnect(cnt, tblActions.Width, tblActions.Height);
            loopAction2.SetConnect(cnt, tblActions.Width, tblActions.Height);
            loopAction3.SetConnect(cnt, tblActions.Width, tblActions.Height);

            // Setting SelectedIndex to its current value raises no SelectedIndexChanged. So when
            // the index is already right, the else branch loads the range and sheet data directly.
            if (cbxLoops.SelectedIndex != _nIndexOfLoop)
            {
                cbxLoops.SelectedIndex = _nIndexOfLoop;
            }
            else
            {
                Enum_Loops loopThrough = (Enum_Loops)cbxLoops.SelectedIndex;
                // Only cell, row and column loops use the start and end range fields.
                if (loopThrough == Enum_Loops.Cells || loopThrough == Enum_Loops.Rows || loopThrough == Enum_Loops.Columns)
                {
                    LoadStartAndEndRange(loopThrough);
                }
                LoadSheetNames();
            }
            chkDefineCriteria.Text = String.Format(MultiLang.ml.ml_string(1069, "Create rules to determine which {0} to perform actions on."), cbxLoops.Text);

            // Zero means no stored action, so the first action keeps whatever it shows.
            if (_nIndexOfAction != 0 && loopAction1.ActIndex != _nIndexOfAction)
            {
                loopAction1.ActIndex = _nIndexOfAction;
            }
            // A fresh start clears the second and third actions and criteria, and the two options.
            // Each control is assigned only when it isn't already in the reset state.
            if (bStartFresh)
            {
                if (loopAction2.ActIndex != 0)
                    loopAction2.ActIndex = 0;
                if (loopAction3.ActIndex != 0)
                    loopAction3.ActIndex = 0;
                if (chkMatchAction.Checked)
                    chkMatchAction.Checked = false;
                if (chkCriteria2.Checked)
                    chkCriteria2.Checked = false;
                if (chkCriteria3.Checked)
                    chkCriteria3.Checked = false;
                loopCriteria2.HideCriteriaContents();
                loopCriteria3.HideCriteriaContents();
            }
            // On first use the form is shown far off-screen, at minus twice its own size, and
            // hidden straight away. The window is created and laid out once without appearing
            // where the user can see it.
            if (_bIsFirst)
            {
                Location = new Point(-this.Width * 2, -this.Height * 2);
                Show();
                Visible = false;
            }
            // A visible show always moves the form back to nLeft/nTop. A hidden call only hides
            // it.
            if (bVisible)
            {
                TopMost = true;
                Show();
                BringToFront();
                Location = new Point(nLeft, nTop);
            }
            else
            {
                Visible = false;
            }
            if (connect != null)
            {

                // A flag is true when any of the listed actions is included. The email flag
                // overlaps the two save flags, so one action such as the sheet
                // save-as-PDF-and-email sets both the sheet flag and the email flag.
                NeedMacroSaveSheet = IncludeAction(Enum_Actions_Sheet.SaveAsPDF)
                    || IncludeAction(Enum_Actions_Sheet.SaveAsOwnXLSX)
                    || IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail)
                    || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail);

                NeedMacroSaveWorkbook = IncludeAction(Enum_Actions_Workbook.SaveAsPDF)
                    || IncludeAction(Enum_Actions_Workbook.SaveAndEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail);

                NeedMacroSendEmail = IncludeAction(Enum_Actions_Sheet.SaveAsPDFandEmail)
                    || IncludeAction(Enum_Actions_Sheet.SaveASOwnXLSXEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAndEmail)
                    || IncludeAction(Enum_Actions_Workbook.SaveAsPDFandEmail);
            }
            _bEnableCodeGen = true;
            GenerateCode();

            // Cleared last, so the off-screen first show above happens only once.
            _bIsFirst = false;
        }

        public void ReApplyResources()
        {
            // Sets the UI culture again before creating the resource manager. The resources below
            // load in the add-in's language even if the thread culture changed since construction.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(connect.CultureName);
            ComponentResourceManager rmg = new ComponentResourceManager(typeof(FrmLoops));

            rmg.ApplyResources(lblLoop, "lblLoop");
            rmg.ApplyResources(cbxLoops, "cbxLoops");
            // Some resource keys differ from the field names: lblStart uses "lblRange" and lblEnd
            // uses "lblEndCell". These keys must match the designer resources, not the fields.
            rmg.ApplyResources(lblStart, "lblRange");
            rmg.ApplyResources(txtRange, "txtRange");
            rmg.ApplyResources(lblEnd, "lblEndCell");
            rmg.ApplyResources(cbxEndCell, "cbxEndCell");
            rmg.ApplyResources(cbxSheet, "cbxSheet");
            rmg.ApplyResources(lblSheet, "lblSheet");
            rmg.ApplyResources(chkDefineCriteria, "chkDefineCriteria");
            rmg.ApplyResources(btnClose1, "btnClose1");
            rmg.ApplyResources(btnInsertAsMacro1, "btnInsertAsMacro1");
            rmg.ApplyResources(btnRunOneTime1, "btnRunOneTime1");
            rmg.ApplyResources(pnlButton, "pnlButton");
            rmg.ApplyResources(pnlCriteria, "pnlCriteria");

            rmg.ApplyResources(gbxCriteria, "gbxCriteria");
            rmg.ApplyResources(textBox3, "textBox3");
            rmg.ApplyResources(chkCriteria3, "chkCriteria3");
            rmg.ApplyResources(textBox2, "textBox2");
            rmg.ApplyResources(chkCriteria2, "chkCriteria2");
            rmg.ApplyResources(loopCriteria3, "loopCriteria3");
            rmg.ApplyResources(loopCriteria2, "loopCriteria2");
            rmg.ApplyResources(loopCriteria1, "loopCriteria1");

            rmg.ApplyResources(chkMatchAction, "chkMatchAction");
            rmg.ApplyResources(panel3, "panel3");
            rmg.ApplyResources(btnRunOneTime2, "btnRunOneTime2");
            rmg.ApplyResources(btnClose2, "btnClose2");
            rmg.ApplyResources(btnInsertAsMacro2, "btnInsertAsMacro2");

            rmg.ApplyResources(gbxLoopThrough, "gbxLoopThrough");
            rmg.ApplyResources(pnlLoopNumber, "pnlLoopNumber");
            rmg.ApplyResources(txtStep, "txtStep");
            rmg.ApplyResources(lblStep, "lblStep");
            rmg.ApplyResources(txtEndNumber, "txtEndNumber");
            rmg.ApplyResources(lblEndNumber, "lblEndNumber");
            rmg.ApplyResources(txtStartNumber, "txtStartNumber");
            rmg.ApplyResources(lblStartNumber, "lblStartNumber");

            rmg.ApplyResources(gbxAction, "gbxAction");
            rmg.ApplyResources(label1, "label1");
            rmg.ApplyResources(loopAction1, "loopAction1");
            rmg.ApplyResources(loopAction2, "loopAction2");
            rmg.ApplyResources(loopAction3, "loopAction3");

            rmg.ApplyResources(lblBorderExt1, "lblBorderExt1");
            rmg.ApplyResources(Titlebar, "Titlebar");
            rmg.ApplyResources(lblCriteria, "lblCriteria");
            rmg.ApplyResources(lblNoCriteria, "lblNoCriteria");
            rmg.ApplyResources(lblBorderCriteria, "lblBorderCriteria");
            rmg.ApplyResources(lblBorderNoCriteria, "lblBorderNoCriteria");
            rmg.ApplyResources(label2, "label2");
            rmg.ApplyResources(lblBorderExt2, "lblBorderExt2");
            rmg.ApplyResources(picClose, "picClose");
            rmg.ApplyResources(btnHelp, "btnHelp");
            rmg.ApplyResources(txtLoopCode, "txtLoopCode");
            // "$this" is the designer's key for the form's own properties.
            rmg.ApplyResources(this, "$this");
        }

        /// <summary>
        /// Setup dragging the main dialog using the title bar as the handle
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public bool PreFilterMessage(ref Message m)
        {
            // Only left-button presses are handled. Every other message returns false and goes on
            // normally.
            if (m.Msg == WM_LBUTTONDOWN)
            {
                if (controlsToMove.Contains(Control.FromHandle(m.HWnd)))
                {
                    // Releasing capture and then sending a non-client press on the caption makes
                    // Windows start its own window-move loop, as if the real title bar had been
                    // grabbed.
                    NativeMethods.ReleaseCapture();
                    NativeMethods.SendMessage(Handle, WM_NCLBUTTONDOWN, (IntPtr)HT_CAPTION, (IntPtr)0);
                    // True swallows the original click, so the title label never gets its own
                    // mouse-down.
                    return true;
                }
            }
            return false;
        }

        #endregion Main

        #region Events
        private void FrmLoops_Load(object sender, EventArgs e)
        {
        }

        private void LoadStartAndEndRange(Enum_Loops loopThrough)
        {
            // Without a connection there is no selection or last used cell, so the fields keep
            // their current contents.
            if (connect == null)
            {
                return;
            }

            String strRange = connect.GetRangeSelection(true);
            string strEndCell = connect.GetLastUsedCell(true);
            // Defaults of column A and row 1 apply when the last used cell isn't a single cell
            // address.
            string strCol = "A";
            string strRow = "1";
            if (StringUtils.IsCell(strEndCell))
            {
                string[] cellarray = StringUtils.SplitCell(strEndCell);
                strCol = cellarray[0];
                strRow = cellarray[1];
            }
            int nEndRow = int.Parse(strRow);

            txtRange.Visible = true;
            lblEnd.Visible = true;
            cbxEndCell.Visible = true;

            string[] strArray;
            // A single cell such as "C5" is split into column and row, {"C","5"}. Anything else is
            // split at the colon, so "B2:D9" gives {"B2","D9"} and "3:7" gives {"3","7"}.
            if (StringUtils.IsCell(strRange))
            {
                strArray = StringUtils.SplitCell(strRange);
            }
            else
            {
                strArray = StringUtils.SplitByColon(strRange);
            }

            // The end combo box offers named "last used" choices, but its text may also be set to
            // a plain address or number below.
            cbxEndCell.Items.Clear();
            switch (loopThrough)
            {
                case Enum_Loops.Cells:
                    cbxEndCell.Items.Add(MultiLang.ml.ml_string(847, "Last Used Cell"));
                    cbxEndCell.Items.Add(MultiLang.ml.ml_string(848, "Last Used Cell in Row"));
                    cbxEndCell.Items.Add(MultiLang.ml.ml_string(849, "Last Used Cell in Column"));

                    // For a rectangle the two corners become start and end, so "B2:D9" gives B2 to
                    // D9.
                    if (StringUtils.IsRange(strRange))
                    {
                        txtRange.Text = strArray[0];
                        cbxEndCell.Text = strArray[1];
                    }
                    else if (StringUtils.IsCell(strRange))
                    {
                        txtRange.Text = strRange;
                        int nSelectedRow = int.Parse(strArray[1]);
                        // The end stays in the selected column and takes the larger of the
                        // selected row and the last used row. Selecting C5 with last used cell F20
                        // gives C5 to C20. Selecting C30 gives C30 to C30.
                        cbxEndCell.Text = strArray[0] + (nEndRow > nSelectedRow ? strRow : strArray[1]);
                    }
                    else if (StringUtils.IsRows(strRange))
                    {
                        // A single whole row, such as "3:3", runs from column A to the last used
                        // cell in that row.
                        if (strArray[0] == strArray[1])
                        {
                            txtRange.Text = "A" + strArray[0];
                            cbxEndCell.Text = MultiLang.ml.ml_string(848, "Last Used Cell in Row");
                        }
                        else
                        {
                            txtRange.Text = "A" + strArray[0];
                            // Several whole rows, such as "3:7", run from A3 to XFD7, the last
                            // column of an Excel sheet.
                            cbxEndCell.Text = "XFD" + strArray[1];
                        }
                    }
                    else if (StringUtils.IsCols(strRange))
                    {
                        // A single whole column, such as "B:B", runs from row 1 to the last used
                        // cell in that column.
                        if (strArray[0] == strArray[1])
                        {
                            txtRange.Text = strArray[0] + "1";
                            cbxEndCell.Text = MultiLang.ml.ml_string(849, "Last Used Cell in Column");
                        }
                        else
                        {
                            txtRange.Text = strArray[0] + "1";
                            // Several whole columns, such as "B:D", run from B1 to D1048576, the
                            // last row of an Excel sheet.
                            cbxEndCell.Text = strArray[1] + "1048576";
                        }
                    }
                    break;
                case Enum_Loops.Rows:
                    cbxEndCell.Items.Add(MultiLang.ml.ml_string(850, "Last Used Row"));

                    // Only the row numbers of the two corners are kept, so "B2:D9" gives 2 to 9.
                    if (StringUtils.IsRange(strRange))
                    {
                        string[] strStartParts = StringUtils.SplitCell(strArray[0]);
                        string[] strEndParts = StringUtils.SplitCell(strArray[1]);
                        txtRange.Text = strStartParts[1];
                        cbxEndCell.Text = strEndParts[1];
                    }
                    else if (StringUtils.IsCell(strRange))
                    {
                        txtRange.Text = strArray[1];
                        int nSelectedRow = int.Parse(strArray[1]);
                        // Selecting C5 with last used row 20 gives 5 to 20. A selection below the
                        // last used row gives that row alone.
                        cbxEndCell.Text = (nEndRow > nSelectedRow ? strRow : strArray[1]);
                    }
                    else if (StringUtils.IsRows(strRange))
                    {
                        txtRange.Text = strArray[0];
                        cbxEndCell.Text = strArray[1];
                    }
                    else if (StringUtils.IsCols(strRange))
                    {
                        // Whole columns selected: the rows run from 1 to the last used row.
                        txtRange.Text = "1";
                        cbxEndCell.Text = strRow;
                    }
                    break;
                case Enum_Loops.Columns:
                    cbxEndCell.Items.Add(MultiLang.ml.ml_string(851, "Last Used Column"));

                    if (StringUtils.IsRange(strRange))
                    {
                        string[] strStartParts = StringUtils.SplitCell(strArray[0]);
                        string[] strEndParts = StringUtils.SplitCell(strArray[1]);
                        // Only the column letters of the two corners are kept, so "B2:D9" gives B
                        // to D.
                        txtRange.Text = strStartParts[0];
                        cbxEndCell.Text = strEndParts[0];
                    }
                    else if (StringUtils.IsCell(strRange))
                    {
                        // For a single cell, the start and end are the selected column and the
                        // last used column, in either order.
                        List<string> alpha = new List<string>();
                        alpha.Add(strArray[0]);     // Start at the Header's column, instead of starting at A
                        alpha.Add(strCol);
                        // Sorting the two column letters by length, then as strings, puts the
                        // lower one first as the start and the other as the end, so Z comes
                        // before AA.
                        alpha.Sort((a, b) => a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.Compare(a, b));
                        // Selecting AB3 with last used cell F20 sorts to F, AB. The start is then
                        // the last used column and the end the selected one.
                        txtRange.Text = alpha[0];
                        cbxEndCell.Text = alpha[1];
                    }
                    else if (StringUtils.IsRows(strRange))
                    {
                        // Whole rows selected: the columns run from A to the last used column.
                        txtRange.Text = "A";
                        cbxEndCell.Text = strCol;
                    }
                    else if (StringUtils.IsCols(strRange))
                    {
                        txtRange.Text = strArray[0];
                        cbxEndCell.Text = strArray[1];
                    }
                    break;
            }
        }

        private void LoadSheetNames(bool bOnlyAllSheets = false)
        {
            // Without a sheet list, cbxSheet keeps its current items and selection.
            if (lstSheet == null)
            {
                return;
            }

            // The combo box is refilled with events off, so clearing and reselecting it doesn't
            // call GenerateCode.
            _bEnableEvents = false;
            cbxSheet.Items.Clear();
            if (bOnlyAllSheets)
            {
                // Adds only the second entry of the list, which must then hold at least two items.
                cbxSheet.Items.Add(lstSheet[1]);
            }
            else
            {
                for (int index = 0; index < lstSheet.Count; index++)
                {
                    cbxSheet.Items.Add(lstSheet[index]);
                }
            }
            // The first item is always selected after a refill. An empty list would make this
            // throw.
            cbxSheet.SelectedIndex = 0;
            _bEnableEvents = true;
        }

        private void LoadSheetLevels()
        {
            _bEnableEvents = false;
            cbxSheet.Items.Clear();

            // Item positions must match enum values 0..n-1, because labels are looked up by
            // casting each position back to Enum_NamedRange_Level.
            int nLevels = Enum.GetNames(typeof(Enum_NamedRange_Level)).Length;
            for (int index = 0; index < nLevels; index++)
            {
                cbxSheet.Items.Add(GetNamedRangeLevel((Enum_NamedRange_Level)index));
            }
            cbxSheet.SelectedIndex = 0;
            _bEnableEvents = true;
        }
        #endregion Events

        #region Functions

        /// <summary>
        /// double.TryParse uses the thread's current culture, not the UI culture set in the
        /// constructor. So whether "1,5" or "1.5" counts as numeric depends on that culture.
        /// </summary>
        private bool IsNumeric(string value)
        {
            double number;

            //Use double.TryParse to determine if the is a valid double
            if (double.TryParse(value, out number))
                return true;

            return false;
        }

        /// <summary>
        /// Sheet Worksheet Changed
        /// </summary>
        private void CbxSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Regenerates code only for user changes. Refills done in code run with _bEnableEvents
            // off.
            if (_bEnableEvents)
            { GenerateCode(); }
        }

        private void CbxLoops_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled blocks typing, so the loop type can only be changed
            // by picking from the list.
            e.Handled = true;
        }
        #endregion Functions
    }
}
