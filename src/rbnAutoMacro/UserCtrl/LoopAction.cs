/*
 * A WinForms editor for one action inside a loop macro. Setting LoopType fills the action list
 * from the matching action enum and selects the first entry. The selection handler then shows or
 * hides the value and offset boxes, and AdjustActionControls reshapes tblMain's column percentages
 * so only the columns the action needs have width. The public Act* properties read the editors
 * back, some converted: offsets get defaults, paste types become Excel constant names, and the
 * color becomes an Excel RGB integer. SetConnect supplies the AddinModule that the Excel lookups
 * use, and the Excel COM objects obtained along the way are released with
 * Marshal.ReleaseComObject. Most editor handlers raise ActionChanged so the owner can refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using rbnAutoMacro.Forms;
using rbnAutoMacro.Utils;
using xlAutoMacroCodeBuilder;

namespace rbnAutoMacro.UserCtrl
{
    public partial class LoopAction : UserControl
    {
        /// <summary>
        /// The add-in's link to Excel, null until SetConnect runs. Some paths check it for null.
        /// LoadSubsAndFuncs, LoadSheetsForMoveOrCopy, CheckRange and BtnSelectRange_Click use it
        /// directly, so SetConnect must come first.
        /// </summary>
        private AddinModule connect;
        /// <summary>
        /// Holds a COM range only for the duration of one operation. AdjustActionControls,
        /// BtnSelectRange_Click and CheckRange each release it and set it back to null before they
        /// return.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Range rngSelection;
        /// <summary>
        /// Raised with this control as sender and null event args by the selection, text and color
        /// handlers, so the host can rebuild whatever it derives from the action.
        /// </summary>
        public event EventHandler ActionChanged;

        /// <summary>
        /// The displayed text of the chosen action, in whatever language the list was filled in.
        /// </summary>
        public string ActString
        {
            get
            {
                return this.cbxActions.Text;
            }
        }

        /// <summary>
        /// The same action named in English, worked out from the selected index by
        /// GetEnglishAction, so it does not depend on the UI language.
        /// </summary>
        public string ActString_En
        {
            get
            {
                return GetEnglishAction();
            }
        }

        /// <summary>
        /// A value equal to or above the item count is ignored. Setting it before LoopType has
        /// filled the list therefore does nothing. A valid new index raises
        /// CbxActions_SelectedIndexChanged, which lays the editor out again.
        /// </summary>
        public int ActIndex
        {
            get
            {
                return this.cbxActions.SelectedIndex;
            }
            set
            {
                if (cbxActions.Items.Count > value)
                {
                    this.cbxActions.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// Returns cbxStyle's text. That text is a workbook style name for the cell Style action
        /// and a paste type label for the copy and paste actions.
        /// </summary>
        public string ActStyle
        {
            get
            {
                return this.cbxStyle.Text;
            }
            set
            {
            }
        }

        /// <summary>
        /// The raw, untrimmed value box text. Its meaning depends on the action: value, formula,
        /// height, width, new name, password, comment, scale or start range.
        /// </summary>
        public string ActValue
        {
            get
            {
                return this.txtValue.Text;
            }
        }

        /// <summary>
        /// The chosen or typed procedure name with surrounding spaces trimmed.
        /// </summary>
        public string Macro
        {
            get
            {
                return this.cbxSubAndFunc.Text.Trim();
            }

        }

        /// <summary>
        /// Text that does not parse as an integer gives 0. For example "-3" gives -3, while "", "-"
        /// and "abc" all give 0.
        /// </summary>
        public int ActRowOffset
        {
            get
            {
                int nRowOffset;
                if (!int.TryParse(this.txtRowOffset.Text.Trim(), out nRowOffset))
                    return 0;
                return nRowOffset;
            }
        }

        /// <summary>
        /// Text that does not parse as an integer gives 1, the same default AdjustActionControls
        /// writes into the box. For example "2" gives 2 and "" gives 1.
        /// </summary>
        public int ActColOffset
        {
            get
            {
                int nColOffset;
                if (!int.TryParse(this.txtColOffset.Text.Trim(), out nColOffset))
                    return 1;
                return nColOffset;
            }
        }

        /// <summary>
        /// The row offset box doubles as the Find field for the external links Find and Replace
        /// action, so this returns its text exactly as typed.
        /// </summary>
        public string ActFindString
        {
            get
            {
                return this.txtRowOffset.Text;
            }
        }

        /// <summary>
        /// The column offset box doubles as the Replace field for the same action, and its text is
        /// returned untrimmed.
        /// </summary>
        public string ActReplaceString
        {
            get
            {
                return this.txtColOffset.Text;
            }
        }

        /// <summary>
        /// The displayed text of the before or after list, whose two items come from the control's
        /// resources.
        /// </summary>
        public string ActBeforeOrAfter
        {
            get
            {
                return this.cbxBeforeOrAfter.Text;
            }
        }

        /// <summary>
        /// True only when the first entry of cbxByWhat is selected. CbxBy_SelectedIndexChanged
        /// treats that entry as naming the target sheet. Index 1, and no selection (-1), give
        /// false.
        /// </summary>
        public bool ActByWhat
        {
            get
            {
                return this.cbxByWhat.SelectedIndex == 0;
            }
        }

        /// <summary>
        /// The target picked in cbxByWhich: a sheet name, a 1-based position such as "3", or the
        /// Last Sheet entry, trimmed.
        /// </summary>
        public string ActByWhichsheet
        {
            get
            {
                return this.cbxByWhich.Text.Trim();
            }
        }

        /// <summary>
        /// The sheet chosen in cbxSheet, trimmed. It is empty only if SetConnect has not filled it.
        /// </summary>
        public string ActSheet
        {
            get
            {
                return this.cbxSheet.Text.Trim();
            }
        }

        /// <summary>
        /// Maps cbxStyle's position to the name of an Excel paste constant as text. The list order
        /// is set by AdjustActionControls from Enum_PasteType. Any index not matched below,
        /// including -1, falls back to "xlPasteAll".
        /// </summary>
        public string ActPasteType
        {
            get
            {
                switch ((Enum_PasteType)cbxStyle.SelectedIndex)
                {
                    case Enum_PasteType.Values:
                        return "xlPasteValues";
                    case Enum_PasteType.ValuesAndNumberFormats:
                        return "xlPasteValuesAndNumberFormats";
                    case Enum_PasteType.Formulas:
                        return "xlPasteFormulas";
                    case Enum_PasteType.FormulasAndNumberFormats:
                        return "xlPasteFormulasAndNumberFormats";
                    default:
                        return "xlPasteAll";
                }
            }
        }

        public string ActColor
        {
            get
            {
                // Excel stores colors as blue*65536 + green*256 + red. Yellow (R255, G255, B0)
                // gives 0*65536 + 255*256 + 255 = 65535.
                Color rgbColor = this.cpColor.Color;
                // convert to rgb value
                var rgbValue = rgbColor.B * 65536L + rgbColor.G * 256L + rgbColor.R;
                // Returned as a decimal string, so yellow yields "65535".
                return rgbValue.ToString();
            }
        }

        /// <summary>
        /// Stores the add-in link and fills cbxSheet with the active workbook's sheets. It then
        /// sizes the control to the given width and a third of the given height. It must run before
        /// any action that reaches into Excel.
        /// </summary>
        public void SetConnect(AddinModule cnt, int tblWidth, int tblHeight)
        {
            this.connect = cnt;
            // wbAct is read on the next lines, so it is expected to be set by this call.
            this.connect.GetActiveWorkbook();

            List<string> sheets = this.connect.GetSheets(this.connect.wbAct.Name, false);

            // The current text is saved first because clearing the items drops the selection.
            string sheetText = this.cbxSheet.Text;
            this.cbxSheet.Items.Clear();
            this.cbxSheet.Items.AddRange(sheets.ToArray());
            // Empty text means no sheet has been chosen yet, so the active sheet is the default.
            // Setting the text selects the matching item, which can raise
            // cbxSheet_SelectedIndexChanged.
            if (sheetText == "")
            {
                Microsoft.Office.Interop.Excel.Worksheet wsAct = null;
                wsAct = this.connect.wbAct.ActiveSheet;
                this.cbxSheet.Text = wsAct.Name;

                // Only the worksheet wrapper is released here; its name was already copied into
                // the combo box.
                if (wsAct != null)
                    Marshal.ReleaseComObject(wsAct);
            }
            else
                this.cbxSheet.Text = sheetText;

            // Each action row takes a third of the height it is given. For example, tblHeight 300
            // gives a row 100 pixels high.
            this.Width = tblWidth;
            this.Height = tblHeight / 3;
            this.tblMain.Width = tblWidth;
            this.tblMain.Height = tblHeight / 3;

            // The workbook wrapper is released here, so later Excel work calls GetActiveWorkbook
            // again, as CheckRange does.
            if (this.connect.wbAct != null)
                Marshal.ReleaseComObject(this.connect.wbAct);
        }

        /// <summary>
        /// The sheet names that cbxByWhich is built from. LoadSheetsForMoveOrCopy replaces this
        /// list, and the host can rebuild it through ClearSheet and AddSheet.
        /// </summary>
        private List<string> lstSheet = new List<string>();
        public void ClearSheet()
        {
            this.lstSheet.Clear();
        }

        public void AddSheet(string sht)
        {
            this.lstSheet.Add(sht);
        }

        /// <summary>
        /// The number shown in the action label, kept as text.
        /// </summary>
        private string _No = "1";
        public LoopAction()
        {
            // The action list stays empty here; nothing fills it until LoopType is assigned.
            this.InitializeComponent();

            this.cbxActions.DropDownWidth = 228;
        }

        /// <summary>
        /// Setting the number rewrites the label. The label is MultiLang's text for the prefix
        /// followed by the trimmed number, so " 2 " is shown as the prefix then "2".
        /// </summary>
        public string No
        {
            get { return this._No; }
            set 
            {
                this._No = value;
                this.lblAction.Text = MultiLang.ml.ml_string(891, "Action ") + this._No.Trim();
            }
        }

        /// <summary>
        /// Each assignment rebuilds the action list, even when the type is unchanged, and that
        /// reselects the first action.
        /// </summary>
        public Enum_Loops LoopType
        {
            set
            {
                this._loopType = value;

                this.LoadActions();
            }
            get
            {
                return this._loopType;
            }
        }

        /// <summary>
        /// The names are looked up in English; the thread's UI culture is set back afterwards.
        /// </summary>
        private string GetEnglishAction()
        {
            // The current UI culture is saved so the finally block can put it back.
            System.Globalization.CultureInfo ciPrev = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en");
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            try
            {
                // The index is cast to the action enum of the current loop type. The meaning of a
                // position therefore depends on LoadActions having filled the list from that same
                // enum.
                int index = this.cbxActions.SelectedIndex;
                switch (this._loopType)
                {
                    case Enum_Loops.Cells:
                        return Enum_Definition.GetActionName((Enum_Actions_Cell)index);
                    case Enum_Loops.Rows:
                        return Enum_Definition.GetActionName((Enum_Actions_Row)index);
                    case Enum_Loops.Columns:
                        return Enum_Definition.GetActionName((Enum_Actions_Column)index);
                    case Enum_Loops.Sheets:
                        return Enum_Definition.GetActionName((Enum_Actions_Sheet)index);
                    case Enum_Loops.Workbooks:
                        return Enum_Definition.GetActionName((Enum_Actions_Workbook)index);
                    case Enum_Loops.Shapes:
                        return Enum_Definition.GetActionName((Enum_Actions_Shape)index);
                    // Charts and Tables share one action enum, both here and in LoadActions.
                    case Enum_Loops.Charts:
                    case Enum_Loops.Tables:
                        return Enum_Definition.GetActionName((Enum_Actions_Object)index);
                    case Enum_Loops.PivotTables:
                        return Enum_Definition.GetActionName((Enum_Actions_PivotTable)index);
                    case Enum_Loops.ExternalLinks:
                        return Enum_Definition.GetActionName((Enum_Actions_ExternalLinks)index);
                    case Enum_Loops.NamedRanges:
                        return Enum_Definition.GetActionName((Enum_Actions_NamedRanges)index);
                    default:
                        return "";
                }
            }
            finally
            {
                // This runs even when GetActionName throws, so the thread never keeps the English
                // culture.
                System.Threading.Thread.CurrentThread.CurrentUICulture = ciPrev;
            }
        }

        /// <summary>
        /// Rebuilds the action list by casting each position from 0 up to the enum's member count.
        /// The list therefore relies on each action enum's values running from 0 without gaps.
        /// Unknown loop types leave the list empty.
        /// </summary>
        private void LoadActions()
        {
            this.cbxActions.Items.Clear();

            int i;
            int nCount;
            switch (this._loopType)
            {
                case Enum_Loops.Cells:
                    nCount = Enum.GetNames(typeof(Enum_Actions_Cell)).Length;
                    for (i = 0; i < nCount; i++)
                        this.cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Cell)i));
                    break;
                case Enum_Loops.Rows:
                    nCount = Enum.GetNames(typeof(Enum_Actions_Row)).Length;
                    for (i = 0; i < nCount; i++)
                        this.cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Row)i));
                    break;
                case Enum_Loops.Columns:
                    nCount = Enum.GetNames(typeof(Enum_Actions_Column)).Length;
                    for (i = 0; i < nCount; i++)
                        this.cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Column)i));
                    break;
                case Enum_Loops.Sheets:
                    nCount = Enum.GetNames(typeof(Enum_Actions_Sheet)).Length;
                    for (i = 0; i < nCount; i++)
                        this.cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Sheet)i));
                    break;
                case Enum_Loops.Workbooks:
                    nCount = Enum.GetNames(typeof(Enum_Actions_Workbook)).Length;
                    for (i = 0; i < nCount; i++)
                        this.cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Workbook)i));
                    break;
                case Enum_Loops.Shapes:
                    nCount = Enum.GetNames(typeof(Enum_Actions_Shape)).Length;
                    for (i = 0; i < nCount; i++)
                        this.cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Shape)i));
                    break;
                case Enum_Loops.Charts:
                case Enum_Loops.Tables:
                    nCount = Enum.GetNames(typeof(Enum_Actions_Object)).Length;
                    for (i = 0; i < nCount; i++)
                        this.cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_Object)i));
                    break;
                case Enum_Loops.PivotTables:
                    nCount = Enum.GetNames(typeof(Enum_Actions_PivotTable)).Length;
                    for (i = 0; i < nCount; i++)
                        this.cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_PivotTable)i));
                    break;
                case Enum_Loops.ExternalLinks:
                    nCount = Enum.GetNames(typeof(Enum_Actions_ExternalLinks)).Length;
                    for (i = 0; i < nCount; i++)
                        this.cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_ExternalLinks)i));
                    break;
                case Enum_Loops.NamedRanges:
                    nCount = Enum.GetNames(typeof(Enum_Actions_NamedRanges)).Length;
                    for (i = 0; i < nCount; i++)
                        this.cbxActions.Items.Add(Enum_Definition.GetActionName((Enum_Actions_NamedRanges)i));
                    break;
                default:
                    break;
            }

            // Items.Clear leaves no selection, so this normally fires
            // CbxActions_SelectedIndexChanged, which lays the editor out for the first action.
            if (this.cbxActions.Items.Count > 0)
            {
                if (this.cbxActions.SelectedIndex != 0)
                    this.cbxActions.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Starts as Cells, but the list is filled only when LoopType is set.
        /// </summary>
        private Enum_Loops _loopType = Enum_Loops.Cells;
        /// <summary>
        /// Lays the editor out in two passes. This switch sets the value label and the visibility
        /// of the value and offset boxes for the loop type and action. AdjustActionControls then
        /// sets column widths and handles the special actions. Finally ActionChanged is raised.
        /// </summary>
        private void CbxActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strAct = this.cbxActions.Text.Trim();
            // Clears the red marking that CheckRange leaves on a start range that is not a cell
            // reference.
            this.txtValue.ForeColor = Color.Black;
            switch (this._loopType)
            {
                case Enum_Loops.Cells:
                    switch ((Enum_Actions_Cell)cbxActions.SelectedIndex)
                    {
                        case Enum_Actions_Cell.Value:
                            this.lblValue.Text = MultiLang.ml.ml_string(694, "Value");
                            this.lblValue.Visible = true;
                            this.txtValue.Visible = true;
                            this.lblRowOffset.Visible = false;
                            this.txtRowOffset.Visible = false;
                            this.lblColOffset.Visible = false;
                            this.txtColOffset.Visible = false;
                            break;
                        case Enum_Actions_Cell.ValueOffset:
                            this.lblValue.Text = MultiLang.ml.ml_string(694, "Value");
                            this.lblValue.Visible = true;
                            this.txtValue.Visible = true;
                            this.lblRowOffset.Visible = true;
                            this.txtRowOffset.Visible = true;
                            this.lblColOffset.Visible = true;
                            this.txtColOffset.Visible = true;
                            break;
                        case Enum_Actions_Cell.Formula:
                            this.lblValue.Text = MultiLang.ml.ml_string(892, "Formula");
                            this.lblValue.Visible = true;
                            this.txtValue.Visible = true;
                            this.lblRowOffset.Visible = false;
                            this.txtRowOffset.Visible = false;
                            this.lblColOffset.Visible = false;
                            this.txtColOffset.Visible = false;
                            break;
                        case Enum_Actions_Cell.FormulaOffset:
                            this.lblValue.Text = MultiLang.ml.ml_string(892, "Formula");
                            this.lblValue.Visible = true;
                            this.txtValue.Visible = true;
                            this.lblRowOffset.Visible = true;
                            this.txtRowOffset.Visible = true;
                            this.lblColOffset.Visible = true;
                            this.txtColOffset.Visible = true;
                            break;
                        case Enum_Actions_Cell.FormulaR1C1:
                            this.lblValue.Text = MultiLang.ml.ml_string(893, "FormulaR1C1");
                            this.lblValue.Visible = true;
                            this.txtValue.Visible = true;
                            this.lblRowOffset.Visible = false;
                            this.txtRowOffset.Visible = false;
                            this.lblColOffset.Visible = false;
                            this.txtColOffset.Visible = false;
                            break;
                        case Enum_Actions_Cell.FormulaR1C1Offset:
                            this.lblValue.Text = MultiLang.ml.ml_string(893, "FormulaR1C1");
                            this.lblValue.Visible = true;
                            this.txtValue.Visible = true;
                            this.lblRowOffset.Visible = true;
                            this.txtRowOffset.Visible = true;
                            this.lblColOffset.Visible = true;
                            this.txtColOffset.Visible = true;
                            break;
                        // Visibility is not changed for this action. The workbook's style list is
                        // loaded and "Normal" preselected, and AdjustActionControls gives the
                        // style column its width. Without a connection the list stays as it was.
                        case Enum_Actions_Cell.Style:
                            if (this.connect != null)
                            {
                                List<string> styles = this.connect.GetListOfStyle();
                                this.cbxStyle.Items.Clear();
                                this.cbxStyle.Items.AddRange(styles.ToArray());
                                this.cbxStyle.Text = MultiLang.ml.ml_string(894, "Normal");
                                // The drop-down is made as wide as the box, but only once the box
                                // has a width.
                                if (this.cbxStyle.Width > 0) this.cbxStyle.DropDownWidth = this.cbxStyle.Width;
                            }
                            break;
                        default:
                            this.lblValue.Visible = false;
                            this.txtValue.Visible = false;
                            this.lblRowOffset.Visible = false;
                            this.txtRowOffset.Visible = false;
                            this.lblColOffset.Visible = false;
                            this.txtColOffset.Visible = false;
                            break;
                    }
                    break;
                case Enum_Loops.Rows:
                    Enum_Actions_Row actionR = (Enum_Actions_Row)cbxActions.SelectedIndex;
                    if (actionR == Enum_Actions_Row.Resize)
                    {
                        this.lblValue.Text = MultiLang.ml.ml_string(896, "Height");
                        this.lblValue.Visible = true;
                        this.txtValue.Visible = true;
                        this.lblRowOffset.Visible = false;
                        this.txtRowOffset.Visible = false;
                        this.lblColOffset.Visible = false;
                        this.txtColOffset.Visible = false;
                    }
                    else
                    {
                        this.lblValue.Visible = false;
                        this.txtValue.Visible = false;
                        this.lblRowOffset.Visible = false;
                        this.txtRowOffset.Visible = false;
                        this.lblColOffset.Visible = false;
                        this.txtColOffset.Visible = false;
                    }
                    break;
                case Enum_Loops.Columns:
                    Enum_Actions_Column actionC = (Enum_Actions_Column)cbxActions.SelectedIndex;
                    if (actionC == Enum_Actions_Column.Resize)
                    {
                        this.lblValue.Text = MultiLang.ml.ml_string(895, "Width");
                        this.lblValue.Visible = true;
                        this.txtValue.Visible = true;
                        this.lblRowOffset.Visible = false;
                        this.txtRowOffset.Visible = false;
                        this.lblColOffset.Visible = false;
                        this.txtColOffset.Visible = false;
                    }
                    else
                    {
                        this.lblValue.Visible = false;
                        this.txtValue.Visible = false;
                        this.lblRowOffset.Visible = false;
                        this.txtRowOffset.Visible = false;
                        this.lblColOffset.Visible = false;
                        this.txtColOffset.Visible = false;
                    }
                    break;
                case Enum_Loops.Sheets:
                    switch ((Enum_Actions_Sheet)cbxActions.SelectedIndex)
                    {
                        case Enum_Actions_Sheet.Rename:
                            this.lblValue.Text = MultiLang.ml.ml_string(897, "New Name");
                            this.lblValue.Visible = true;
                            this.txtValue.Visible = true;
                            this.lblRowOffset.Visible = false;
                            this.txtRowOffset.Visible = false;
                            this.lblColOffset.Visible = false;
                            this.txtColOffset.Visible = false;
                            break;
                        // The box is emptied so text left from an earlier action is not reused as
                        // the password.
                        case Enum_Actions_Sheet.Protect:
                            this.lblValue.Text = MultiLang.ml.ml_string(647, "Password");
                            this.txtValue.Text = "";
                            this.lblValue.Visible = true;
                            this.txtValue.Visible = true;
                            this.lblRowOffset.Visible = false;
                            this.txtRowOffset.Visible = false;
                            this.lblColOffset.Visible = false;
                            this.txtColOffset.Visible = false;
                            break;
                        case Enum_Actions_Sheet.Unprotect:
                            this.lblValue.Text = MultiLang.ml.ml_string(647, "Password");
                            this.txtValue.Text = "";
                            this.lblValue.Visible = true;
                            this.txtValue.Visible = true;
                            this.lblRowOffset.Visible = false;
                            this.txtRowOffset.Visible = false;
                            this.lblColOffset.Visible = false;
                            this.txtColOffset.Visible = false;
                            break;
                        // Only the target sheet list is reloaded. The value and offset boxes are
                        // effectively hidden by AdjustActionControls, which gives their columns
                        // zero width for these actions.
                        case Enum_Actions_Sheet.Move:
                        case Enum_Actions_Sheet.Copy:
                            this.LoadSheetsForMoveOrCopy();
                            break;
                        default:
                            this.lblValue.Visible = false;
                            this.txtValue.Visible = false;
                            this.lblRowOffset.Visible = false;
                            this.txtRowOffset.Visible = false;
                            this.lblColOffset.Visible = false;
                            this.txtColOffset.Visible = false;
                            break;
                    }
                    break;
                case Enum_Loops.Shapes:
                case Enum_Loops.Charts:
                case Enum_Loops.PivotTables:
                case Enum_Loops.Tables:
                    // All four loop types read the index through the shared object action enum in
                    // this handler.
                    Enum_Actions_Object actionS = (Enum_Actions_Object)cbxActions.SelectedIndex;
                    if (actionS == Enum_Actions_Object.Rename)
                    {
                        this.lblValue.Text = MultiLang.ml.ml_string(897, "New Name");
                        this.lblValue.Visible = true;
                        this.txtValue.Visible = true;
                        this.lblRowOffset.Visible = false;
                        this.txtRowOffset.Visible = false;
                        this.lblColOffset.Visible = false;
                        this.txtColOffset.Visible = false;
                    }
                    else
                    {
                        this.lblValue.Visible = false;
                        this.txtValue.Visible = false;
                        this.lblRowOffset.Visible = false;
                        this.txtRowOffset.Visible = false;
                        this.lblColOffset.Visible = false;
                        this.txtColOffset.Visible = false;
                    }
                    break;
                case Enum_Loops.Workbooks:
                    this.lblValue.Visible = false;
                    this.txtValue.Visible = false;
                    this.lblRowOffset.Visible = false;
                    this.txtRowOffset.Visible = false;
                    this.lblColOffset.Visible = false;
                    this.txtColOffset.Visible = false;
                    break;
                case Enum_Loops.NamedRanges:
                    Enum_Actions_NamedRanges actionN = (Enum_Actions_NamedRanges)cbxActions.SelectedIndex;
                    if (actionN == Enum_Actions_NamedRanges.SetCellValue)
                    {
                        this.lblValue.Text = MultiLang.ml.ml_string(694, "Value");
                        this.lblValue.Visible = true;
                        this.txtValue.Visible = true;
                        this.lblRowOffset.Visible = false;
                        this.txtRowOffset.Visible = false;
                        this.lblColOffset.Visible = false;
                        this.txtColOffset.Visible = false;
                    }
                    else
                    {
                        this.lblValue.Visible = false;
                        this.txtValue.Visible = false;
                        this.lblRowOffset.Visible = false;
                        this.txtRowOffset.Visible = false;
                        this.lblColOffset.Visible = false;
                        this.txtColOffset.Visible = false;
                    }
                    break;
                // Find and Replace reuses the two offset boxes as Find and Replace fields.
                // AdjustActionControls relabels and clears them.
                case Enum_Loops.ExternalLinks:
                    Enum_Actions_ExternalLinks actionE = (Enum_Actions_ExternalLinks)cbxActions.SelectedIndex;
                    if (actionE == Enum_Actions_ExternalLinks.FindAndReplace)
                    {
                        this.lblValue.Visible = false;
                        this.txtValue.Visible = false;
                        this.lblRowOffset.Visible = true;
                        this.txtRowOffset.Visible = true;
                        this.lblColOffset.Visible = true;
                        this.txtColOffset.Visible = true;
                    }
                    else
                    {
                        this.lblValue.Visible = false;
                        this.txtValue.Visible = false;
                        this.lblRowOffset.Visible = false;
                        this.txtRowOffset.Visible = false;
                        this.lblColOffset.Visible = false;
                        this.txtColOffset.Visible = false;
                    }
                    break;
            }

            // This must run after the visibility above, because its last two branches choose
            // widths from which boxes are visible.
            this.AdjustActionControls(this._loopType, this.cbxActions.SelectedIndex);

            if(ActionChanged != null)
                ActionChanged(this, null);
        }
        /// <summary>
        /// Replaces the procedure list with the one connect returns. The combo box's typed text is
        /// kept as it was.
        /// </summary>
        private void LoadSubsAndFuncs()
        {
            List<string> entries = this.connect.GetListProcedures();

            this.cbxSubAndFunc.Items.Clear();
            this.cbxSubAndFunc.Items.AddRange(entries.ToArray());
        }
        
        /// <summary>
        /// Replaces lstSheet with the active workbook's sheets, then rebuilds cbxByWhich by calling
        /// its handler directly. That call also raises ActionChanged.
        /// </summary>
        private void LoadSheetsForMoveOrCopy()
        {
            this.lstSheet = this.connect.GetSheetsOnActive();
            this.CbxBy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// First sets every column except the action column to 0 percent. It then widens only the
        /// columns the chosen action needs, and sizes the value box and range button inside the
        /// value column. Some actions also get their label text, default text or list contents set
        /// here.
        /// </summary>
        private void AdjustActionControls(Enum_Loops loopType, int idx)
        {
            // Layout is suspended so the many column style changes cause a single layout pass at
            // the end.
            this.SuspendLayout();
            this.tblMain.SuspendLayout();

            // Starts at 1 because column 0 is CI_Action, which is set to 40 percent just below.
            for (int i = 1; i <= this.tblMain.ColumnCount - 1; i++)
            {
                this.tblMain.ColumnStyles[i].SizeType = SizeType.Percent;
                this.tblMain.ColumnStyles[i].Width = 0;
            }

            this.tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
            this.tblMain.ColumnStyles[CI_Action].Width = 40;

            // The first pass hides the value box for the cell Comment action, so it is shown and
            // labelled here and gets 60 percent next to the action's 40.
            if (loopType == Enum_Loops.Cells && idx == (int)Enum_Actions_Cell.Comment)
            {
                this.lblValue.Text = MultiLang.ml.ml_string(898, "Comment");
                this.lblValue.Visible = true;
                this.txtValue.Visible = true;
                this.tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                this.tblMain.ColumnStyles[CI_Value].Width = 60;
            }
            else if (loopType == Enum_Loops.Shapes && idx == (int)Enum_Actions_Shape.Scale)
            {
                this.lblValue.Text = MultiLang.ml.ml_string(899, "Scale");
                this.txtValue.Text = "1.75";
                this.lblValue.Visible = true;
                this.txtValue.Visible = true;
            }

            // Hidden by default; only the copy and paste branch shows the button.
            this.btnSelectRange.Visible = false;
            // Move or Copy shows four columns: 35 + 15 + 15 + 35 percent. The three target lists
            // default to their first entries when nothing is selected.
            if (loopType == Enum_Loops.Sheets && (idx == (int)Enum_Actions_Sheet.Move || idx == (int)Enum_Actions_Sheet.Copy))
            {
                this.tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                this.tblMain.ColumnStyles[CI_Action].Width = 35;
                this.tblMain.ColumnStyles[CI_BeforeAfter].SizeType = SizeType.Percent;
                this.tblMain.ColumnStyles[CI_BeforeAfter].Width = 15;
                this.tblMain.ColumnStyles[CI_By].SizeType = SizeType.Percent;
                this.tblMain.ColumnStyles[CI_By].Width = 15;
                this.tblMain.ColumnStyles[CI_BySheet].SizeType = SizeType.Percent;
                this.tblMain.ColumnStyles[CI_BySheet].Width = 35;

                if (this.cbxBeforeOrAfter.SelectedIndex == -1)
                    this.cbxBeforeOrAfter.SelectedIndex = 0;
                if (this.cbxByWhat.SelectedIndex == -1)
                    this.cbxByWhat.SelectedIndex = 0;
                if (this.cbxByWhich.SelectedIndex == -1)
                    if (this.cbxByWhich.Items.Count > 0)
                        this.cbxByWhich.SelectedIndex = 0;
            }
            else if (this.LoopType == Enum_Loops.Cells && (Enum_Actions_Cell)idx == Enum_Actions_Cell.CopyPaste
                || this.LoopType == Enum_Loops.Rows && (Enum_Actions_Row)idx == Enum_Actions_Row.CopyPaste
                || this.LoopType == Enum_Loops.Columns && (Enum_Actions_Column)idx == Enum_Actions_Column.CopyPaste)
            {
                if (this.rngSelection == null && this.connect != null && this.connect.IsRangeSelection())
                {
                    this.rngSelection = this.connect.ExcelApp.Selection as Microsoft.Office.Interop.Excel.Range;
                }

                if (this.rngSelection != null)
                {
                    Microsoft.Office.Interop.Excel.Worksheet wsSelection = null;
                    wsSelection = (Microsoft.Office.Interop.Excel.Worksheet)rngSelection.Parent;
                    // Setting the sheet text can raise cbxSheet_SelectedIndexChanged, which runs
                    // CheckRange on the current value text.
                    this.cbxSheet.Text = wsSelection.Name;
                    if (wsSelection != null)
                        Marshal.ReleaseComObject(wsSelection);

                    // The local A1 address has its "$" signs removed, so "$B$3" becomes "B3".
                    string strAdd = rngSelection.get_AddressLocal(
                        Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing
                        ).Replace("$", "");
                    this.txtValue.Text = strAdd;
                    if (this.rngSelection != null)
                        Marshal.ReleaseComObject(this.rngSelection);
                    this.rngSelection = null;
                }


                if (this.connect != null)
                {
                    // The paste type list follows Enum_PasteType order, so each position matches
                    // the switch in ActPasteType.
                    int nCount = Enum.GetNames(typeof(Enum_PasteType)).Length;

                    this.cbxStyle.Items.Clear();
                    for (int i = 0; i < nCount; i++)
                    {
                        string strPasteType = Enum_Definition.GetPasteType((Enum_PasteType)i);
                        this.cbxStyle.Items.Add(strPasteType);
                    }
                    this.cbxStyle.SelectedIndex = 0;
                    // The drop-down is made 50 pixels wider than the box.
                    this.cbxStyle.DropDownWidth = this.cbxStyle.Width + 50;
                }
                // The copy and paste action reuses the value box as Start Range and the style box
                // as Paste Type.
                this.lblValue.Text = MultiLang.ml.ml_string(900, "Start Range");
                this.lblStyle.Text = MultiLang.ml.ml_string(901, "Paste Type");
                this.lblValue.Visible = true;
                this.txtValue.Visible = true;
                this.lblRowOffset.Visible = false;
                this.txtRowOffset.Visible = false;
                this.lblColOffset.Visible = false;
                this.txtColOffset.Visible = false;
                this.btnSelectRange.Visible = true;

                this.tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                this.tblMain.ColumnStyles[CI_Action].Width = 25;
                this.tblMain.ColumnStyles[CI_Sheet].SizeType = SizeType.Percent;
                this.tblMain.ColumnStyles[CI_Sheet].Width = 25;
                this.tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                this.tblMain.ColumnStyles[CI_Value].Width = 25;
                this.tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                this.tblMain.ColumnStyles[CI_Style].Width = 35;
            }
            else
            {
                // The style label is set back to Style because the copy and paste branch renames
                // it.
                this.lblStyle.Text = MultiLang.ml.ml_string(707, "Style");
                // The value column gets only 1 percent, and Find and Replace share the rest. Both
                // boxes are cleared. OffsetControl_TextChanged skips its numeric filtering while
                // this action is selected, so the clearing keeps the boxes empty.
                if (loopType == Enum_Loops.ExternalLinks && idx == (int)Enum_Actions_ExternalLinks.FindAndReplace)
                {
                    this.tblMain.ColumnStyles[CI_Action].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_Action].Width = 35;
                    this.tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_Value].Width = 1;
                    this.tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_RowOffset].Width = 32;
                    this.tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_ColOffset].Width = 32;
                    this.lblRowOffset.Text = MultiLang.ml.ml_string(902, "Find");
                    this.lblColOffset.Text = MultiLang.ml.ml_string(903, "Replace");
                    this.txtRowOffset.Text = "";
                    this.txtColOffset.Text = "";
                }
                else if (loopType == Enum_Loops.Cells && idx == (int)Enum_Actions_Cell.RunMacro ||
                        loopType == Enum_Loops.Rows && idx == (int)Enum_Actions_Row.RunMacro ||
                        loopType == Enum_Loops.Columns && idx == (int)Enum_Actions_Column.RunMacro ||
                        loopType == Enum_Loops.Sheets && idx == (int)Enum_Actions_Sheet.RunMacro ||
                        loopType == Enum_Loops.Workbooks && idx == (int)Enum_Actions_Workbook.RunMacro ||
                        loopType == Enum_Loops.PivotTables && idx == (int)Enum_Actions_PivotTable.RunMacro ||
                        loopType == Enum_Loops.Shapes && idx == (int)Enum_Actions_Shape.RunMacro ||
                        loopType == Enum_Loops.Charts && idx == (int)Enum_Actions_Object.RunMacro ||
                        loopType == Enum_Loops.Tables && idx == (int)Enum_Actions_Object.RunMacro ||
                        loopType == Enum_Loops.ExternalLinks && idx == (int)Enum_Actions_ExternalLinks.RunMacro ||
                        loopType == Enum_Loops.NamedRanges && idx == (int)Enum_Actions_NamedRanges.RunMacro)
                {
                    // LoadSubsAndFuncs calls into connect without a null check. SetConnect must
                    // have run before a RunMacro action is laid out.
                    this.tblMain.ColumnStyles[CI_SubFunc].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_SubFunc].Width = 60;
                    // The list is refilled each time a RunMacro action is laid out, so procedures
                    // added since the last time appear.
                    this.LoadSubsAndFuncs();
                }
                else if ((loopType == Enum_Loops.Cells && idx == (int)Enum_Actions_Cell.Highlight) ||
                        (loopType == Enum_Loops.Rows && idx == (int)Enum_Actions_Row.Highlight) ||
                        (loopType == Enum_Loops.Columns && idx == (int)Enum_Actions_Column.Highlight))
                {
                    // The color picker is sized to the action combo's height so the row stays
                    // even.
                    this.tblMain.ColumnStyles[CI_Color].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_Color].Width = 60;
                    this.cpColor.Height = this.cbxActions.Height;
                }
                else if (loopType == Enum_Loops.Cells && idx == (int)Enum_Actions_Cell.Style)
                {
                    this.tblMain.ColumnStyles[CI_Style].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_Style].Width = 60;
                }
                else if (loopType == Enum_Loops.Shapes && idx == (int)Enum_Actions_Shape.Scale)
                {
                    this.tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_Value].Width = 35;
                }
                else if (!this.txtRowOffset.Visible && !this.txtColOffset.Visible && this.txtValue.Visible)
                {
                    this.tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_Value].Width = 50;
                    this.tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_RowOffset].Width = 5;
                    this.tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_ColOffset].Width = 5;
                }
                else
                {
                    this.tblMain.ColumnStyles[CI_Value].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_Value].Width = 30;
                    this.tblMain.ColumnStyles[CI_RowOffset].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_RowOffset].Width = 15;
                    this.tblMain.ColumnStyles[CI_ColOffset].SizeType = SizeType.Percent;
                    this.tblMain.ColumnStyles[CI_ColOffset].Width = 15;
                    this.lblRowOffset.Text = MultiLang.ml.ml_string(695, "Row Offset");
                    this.lblColOffset.Text = MultiLang.ml.ml_string(697, "Col Offset");
                    this.txtRowOffset.Text = "0";
                    this.txtColOffset.Text = "1";
                }
            }

            // The range button is made square with the action combo's height as its side. The
            // value box gets the rest of the value column's width.
            if (this.btnSelectRange.Visible)
            {
                this.btnSelectRange.Height = this.btnSelectRange.Width = this.cbxActions.Height;
                this.tblValue.ColumnStyles[1].Width = this.btnSelectRange.Width;
                // tblMain.Width / 100 is integer division. A width of 850 with the value column at
                // 25 gives 8 * 25 = 200. With a 21 pixel button, the box column gets 179.
                int nWidth = Convert.ToInt32(this.tblMain.Width / 100 * this.tblMain.ColumnStyles[CI_Value].Width);
                this.tblValue.ColumnStyles[0].Width = nWidth - this.tblValue.ColumnStyles[1].Width;
            }
            else
            {
                int nWidth = Convert.ToInt32(this.tblMain.Width / 100 * this.tblMain.ColumnStyles[CI_Value].Width);
                this.tblValue.ColumnStyles[0].Width = nWidth;
            }

            // Layout is resumed so the column changes are applied together.
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void LoopAction_Load(object sender, EventArgs e)
        {
        }

        private void CbxActions_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// A lone "-" is allowed so a negative offset can be typed. Any other non-numeric text is
        /// reduced to its digits and the caret moved to the end. Setting Text here raises
        /// TextChanged again. The external links Find and Replace action uses these boxes for its
        /// find and replace text, which is kept as typed.
        /// </summary>
        private void OffsetControl_TextChanged(object sender, EventArgs e)
        {
            // In Find and Replace mode both boxes hold free text, so the numeric filtering below
            // is skipped.
            bool bFindAndReplace = this._loopType == Enum_Loops.ExternalLinks
                && this.cbxActions.SelectedIndex == (int)Enum_Actions_ExternalLinks.FindAndReplace;
            if (!bFindAndReplace && !StringUtils.IsNumeric(this.txtRowOffset.Text) && this.txtRowOffset.Text != "-")
            {
                this.txtRowOffset.Text = StringUtils.GetNumbers(this.txtRowOffset.Text);
                this.txtRowOffset.SelectionStart = this.txtRowOffset.Text.Length + 1;
            }

            if (!bFindAndReplace && !StringUtils.IsNumeric(this.txtColOffset.Text) && this.txtColOffset.Text != "-")
            {
                this.txtColOffset.Text = StringUtils.GetNumbers(this.txtColOffset.Text);
                this.txtColOffset.SelectionStart = this.txtColOffset.Text.Length + 1;
            }

            // Raised after any clean-up, so the host reads the filtered text.
            if (this.ActionChanged != null)
            {
                ActionChanged(this, null);
            }
        }
        /// <summary>
        /// Wired to cbxStyle's TextChanged event. For the three copy and paste actions it checks
        /// the start range again, then raises ActionChanged.
        /// </summary>
        private void TxtControl_TextChanged(object sender, EventArgs e)
        {
            int index = this.cbxActions.SelectedIndex;
            if (this._loopType == Enum_Loops.Cells && index == (int)Enum_Actions_Cell.CopyPaste
                || this._loopType == Enum_Loops.Rows && index == (int)Enum_Actions_Row.CopyPaste
                || this._loopType == Enum_Loops.Columns && index == (int)Enum_Actions_Column.CopyPaste)
            {
                this.CheckRange();
            }

            if (this.ActionChanged != null)
            {
                ActionChanged(this, null);
            }
        }

        /// <summary>
        /// Hovering over any child control raises this control's own MouseHover event, so the host
        /// needs only one handler.
        /// </summary>
        private void AllCtrl_MouseHover(object sender, EventArgs e)
        {
            this.OnMouseHover(e);
        }

        private void CbxSubAndFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ActionChanged != null)
            {
                ActionChanged(this, null);
            }
        }
        private void CbxSubAndFunc_TextChanged(object sender, EventArgs e)
        {
            if (this.ActionChanged != null)
            {
                ActionChanged(this, null);
            }
        }
        /// <summary>
        /// Rebuilds the target list from lstSheet. The first By entry lists sheet names; any other
        /// selection lists positions "1".."n". The second entry also adds a Last Sheet item. It
        /// keeps the previous position when still in range. For example, with three sheets and
        /// position 2 selected, switching to positions gives "1", "2", "3", Last Sheet, and
        /// position 2 now shows "3".
        /// </summary>
        private void CbxBy_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The old position is read before Clear, which drops the selection. No selection is
            // treated as position 0.
            int nPrevIndex = this.cbxByWhich.SelectedIndex;
            if (nPrevIndex == -1) nPrevIndex = 0;

            this.cbxByWhich.Items.Clear();
            for (int i = 0; i < this.lstSheet.Count; i++)
            {
                if (this.cbxByWhat.SelectedIndex == 0)
                    this.cbxByWhich.Items.Add(this.lstSheet[i]);
                else
                    this.cbxByWhich.Items.Add((i + 1).ToString());
            }

            if (this.cbxByWhat.SelectedIndex == 1)
                this.cbxByWhich.Items.Add(MultiLang.ml.ml_string(904, "Last Sheet"));

            // If the old position falls outside the new list, the first item is used. An empty
            // list keeps no selection.
            if (nPrevIndex < this.cbxByWhich.Items.Count)
            {
                this.cbxByWhich.SelectedIndex = nPrevIndex;
            }
            else
            {
                if (this.cbxByWhich.Items.Count > 0)
                    this.cbxByWhich.SelectedIndex = 0;
            }

            if (this.ActionChanged != null)
            {
                ActionChanged(this, null);
            }
        }

        private void CbxBeforeOrAfter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ActionChanged != null)
            {
                ActionChanged(this, null);
            }
        }

        /// <summary>
        /// Wired to cbxByWhich, not cbxByWhat, so typed target text is reported to the host.
        /// </summary>
        private void CbxByWhat_TextChanged(object sender, EventArgs e)
        {
            if (this.ActionChanged != null)
            {
                ActionChanged(this, null);
            }
        }

        /// <summary>
        /// Also wired to cbxByWhich; picking a target from the list raises ActionChanged.
        /// </summary>
        private void CbxByWhat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ActionChanged != null)
            {
                ActionChanged(this, null);
            }
        }
        #region Column Indexes
        /// <summary>
        /// These indexes match the column each label and editor panel pair occupies in tblMain:
        /// action 0, sheet 1, value 2, row offset 3, column offset 4, style 5, procedure 6, before
        /// or after 7, by 8, target sheet 9, color 10.
        /// </summary>
        private const int CI_Action = 0;
        private const int CI_Sheet = 1;
        private const int CI_Value = 2;
        private const int CI_RowOffset = 3;
        private const int CI_ColOffset = 4;
        private const int CI_Style = 5;
        private const int CI_SubFunc = 6;
        private const int CI_BeforeAfter = 7;
        private const int CI_By = 8;
        private const int CI_BySheet = 9;
        private const int CI_Color = 10;
        #endregion

        private void CpColor_ColorChanged(object sender, EventArgs e)
        {
            if (this.ActionChanged != null)
            {
                ActionChanged(this, null);
            }
        }

        /// <summary>
        /// Walks up the Parent chain and returns the topmost control. This is the control itself
        /// when it has no parent.
        /// </summary>
        private Control GetParentForm(Control ctl)
        {
            while (true)
            {
                if (ctl.Parent == null)
                    return ctl;
                ctl = ctl.Parent;
            }
        }

        /// <summary>
        /// Hides the host form while the user picks a range in Excel, then writes the picked sheet
        /// and start address into the editors. The cast to Form requires the topmost parent to be a
        /// Form.
        /// </summary>
        private void BtnSelectRange_Click(object sender, EventArgs e)
        {
            Form parentForm = (Form)this.GetParentForm(this);
            parentForm.Visible = false;

            this.rngSelection = this.connect.SelectRange(null, "", this.rngSelection);

            if (this.rngSelection != null)
            {
                // Only the top-left cell of the picked range is kept.
                this.rngSelection = this.rngSelection.Cells[1, 1];

                // For row loops, the start moves to column A of the same row. Picking C5 gives
                // Offset[0, 1 - 3] = A5. For column loops, the start moves to row 1 of the same
                // column, so C5 gives Offset[1 - 5, 0] = C1.
                if (this._loopType == Enum_Loops.Rows)
                {
                    this.rngSelection = this.rngSelection.Offset[0, 1 - this.rngSelection.Column];
                }
                else if (this._loopType == Enum_Loops.Columns)
                {
                    this.rngSelection = this.rngSelection.Offset[1 - this.rngSelection.Row, 0];
                }
                // The address is read before the sheet box changes. Setting cbxSheet.Text can
                // raise cbxSheet_SelectedIndexChanged, and for copy actions CheckRange there
                // replaces rngSelection.
                string strAdd = rngSelection.get_Address(Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                Microsoft.Office.Interop.Excel.Worksheet selSheet = null;
                selSheet = (Microsoft.Office.Interop.Excel.Worksheet)this.rngSelection.Parent;
                this.cbxSheet.Text = selSheet.Name;

                // "$A$5" is written as "A5".
                this.txtValue.Text = strAdd.Replace("$", "");
                if (selSheet != null)
                    Marshal.ReleaseComObject(selSheet);
            }
            // The range is released, and the form is shown again, whether or not anything was
            // picked.
            if (this.rngSelection != null)
                Marshal.ReleaseComObject(this.rngSelection);
            this.rngSelection = null;
            parentForm.Visible = true;
        }

        /// <summary>
        /// A new sheet changes where the copy action's start address resolves, so the range is
        /// checked again.
        /// </summary>
        private void cbxSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the three copy and paste actions have a start range to check; the other actions
            // just raise ActionChanged.
            int index = this.cbxActions.SelectedIndex;
            if (this._loopType == Enum_Loops.Cells && index == (int)Enum_Actions_Cell.CopyPaste
                || this._loopType == Enum_Loops.Rows && index == (int)Enum_Actions_Row.CopyPaste
                || this._loopType == Enum_Loops.Columns && index == (int)Enum_Actions_Column.CopyPaste)
            {
                this.CheckRange();
            }

            if (this.ActionChanged != null)
            {
                ActionChanged(this, null);
            }
        }

        /// <summary>
        /// If the value box holds a cell reference, it is resolved on the chosen sheet, or on the
        /// active sheet when the sheet box is empty. The result is aligned like
        /// BtnSelectRange_Click and written back without "$" signs. Any other text turns the box
        /// red. For example, "D7" in a row loop becomes "A7".
        /// </summary>
        private void CheckRange()
        {
            string strSheet = cbxSheet.Text;
            string strAddress = this.txtValue.Text.Trim();
            if (StringUtils.IsCell(strAddress))
            {
                Microsoft.Office.Interop.Excel.Worksheet wsAct = null;
                Microsoft.Office.Interop.Excel.Sheets shts = null;
                Microsoft.Office.Interop.Excel.Worksheet ws = null;

                // SetConnect released wbAct, so the active workbook is fetched again before use.
                this.connect.GetActiveWorkbook();
                wsAct = this.connect.wbAct.ActiveSheet;
                shts = this.connect.wbAct.Sheets;
                // A non-empty sheet name is looked up by name in the workbook's Sheets collection.
                ws = (strSheet == "" ? wsAct : shts[strSheet]);

                this.rngSelection = ws.get_Range(strAddress);

                // rngSelection is a separate COM reference and is used after the sheet and
                // workbook wrappers are released here.
                if (wsAct != null)
                    Marshal.ReleaseComObject(wsAct);
                if (shts != null)
                    Marshal.ReleaseComObject(shts);
                if (ws != null)
                    Marshal.ReleaseComObject(ws);
                if (this.connect.wbAct != null)
                    Marshal.ReleaseComObject(this.connect.wbAct);

                if (this._loopType == Enum_Loops.Rows)
                {
                    this.rngSelection = this.rngSelection.Offset[0, 1 - this.rngSelection.Column];
                }
                else if (this._loopType == Enum_Loops.Columns)
                {
                    this.rngSelection = this.rngSelection.Offset[1 - this.rngSelection.Row, 0];
                }
                string strAdd = this.rngSelection.get_Address(Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

                // txtValue has no TextChanged handler, so writing the normalised address back does
                // not run this check again.
                this.txtValue.Text = strAdd.Replace("$", "");

                if (this.rngSelection != null)
                    Marshal.ReleaseComObject(this.rngSelection);
                this.rngSelection = null;
                txtValue.ForeColor = Color.Black;
            }
            else
            {
                // Red marks text that is not a cell reference. CbxActions_SelectedIndexChanged and
                // a later successful check set it back to black.
                this.txtValue.ForeColor = Color.Red;
            }
        }
    }
}
