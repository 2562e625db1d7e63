/*
 * Provides one row of loop-filter settings: a rule list, an optional nth box, a comparison list,
 * and a value box with a sheet-picker button. Setting LoopType calls LoadCriteria, which fills the
 * rule list with translated names for that loop kind and picks a default. It then runs
 * RefreshCriteria, which fills the comparison list for the chosen rule and shows, hides and
 * resizes the table columns. The bDisableRefresh flag stops the rule list's change handler from
 * refreshing while LoadCriteria fills it. Every edit ends in CriteriaChanged, and
 * GetEnglishCriteria names the chosen rule in English whatever the UI culture.
 */
using rbnAutoMacro.Forms;
using rbnAutoMacro.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static rbnAutoMacro.MultiLang.ml;


namespace rbnAutoMacro.UserCtrl
{
    /// <summary>
    /// Callers read the user's choices through CrtIndex, CmpIndex, CrtValue, CrtNth and
    /// CrtString_En. Positions in the two lists only mean something relative to the current
    /// LoopType, because each loop kind loads a different rule list.
    /// </summary>
    public class LoopCriteria : UserControl
    {
        /// <summary>
        /// Rule number used in the rule label; starts as "1", but the label text is only rebuilt
        /// when No is assigned.
        /// </summary>
        private string _No = "1";
        /// <summary>
        /// Held true for the whole of LoadCriteria, so that its SelectedIndex assignments don't
        /// each trigger RefreshCriteria through CbxCriteria_SelectedIndexChanged. Being public,
        /// code outside can set it too, which silences that handler until it is cleared.
        /// </summary>
        public bool bDisableRefresh;
        /// <summary>
        /// Backing value for LoopType; starts as the enum's zero value, and the rule list keeps its
        /// resource items until LoopType is assigned.
        /// </summary>
        private Enum_Loops _loopType;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private TextBox txtValue;
        private Label lblValue;
        private ComboBox cbxComparison;
        private Label lblComparison;
        private ComboBox cbxCriteria;
        private Label lblCriteria;
        /// <summary>
        /// Four columns by two rows. Column 0 holds the rule label and list, column 1 the nth label
        /// and box, column 2 the comparison label and list, and column 3 the value label with the
        /// value box and sheet button. Setting a column's width to 0 hides that whole column.
        /// </summary>
        private TableLayoutPanel tblMain;
        private Label lblNth;
        private TextBox txtNth;
        private Panel panel1;
        private Panel panel5;
        private Panel panel6;
        private Panel panel4;
        private Panel panel3;
        private Panel panel2;
        private Panel panel7;
        private Panel panel8;
        /// <summary>
        /// Opens FrmSelectSheets; RefreshCriteria shows it only for the Sheets loop with the
        /// by-name rule.
        /// </summary>
        private Button btnSelectSheets;

        public LoopCriteria()
        {
            InitializeComponent();
            // Lets the open list be wider than the box itself, so longer rule names can show in
            // full.
            cbxCriteria.DropDownWidth = 175;
        }

        /// <summary>
        /// Returns the displayed, translated rule text; CrtString_En gives the culture-independent
        /// name.
        /// </summary>
        public string CrtString => cbxCriteria.Text;

        /// <summary>
        /// The criterion's name in English, whatever the UI culture.
        /// </summary>
        public string CrtString_En => GetEnglishCriteria();

        /// <summary>
        /// A position in the rule list, which for Charts, PivotTables and Tables is not the enum
        /// value. Setting it raises SelectedIndexChanged, which runs RefreshCriteria unless
        /// bDisableRefresh is set. A value outside -1 to Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int CrtIndex
        {
            get { return cbxCriteria.SelectedIndex; }
            set { cbxCriteria.SelectedIndex = value; }
        }

        /// <summary>
        /// Is -1 when nothing is selected, as after RefreshCriteria empties the comparison list for
        /// a rule that takes no comparison.
        /// </summary>
        public int CmpIndex => cbxComparison.SelectedIndex;

        /// <summary>
        /// Setting the text runs TxtValue_TextChanged, which strips the text when rule position 1
        /// is selected and raises CriteriaChanged.
        /// </summary>
        public string CrtValue
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        /// <summary>
        /// Assignments pass through TxtNth_TextChanged, which replaces non-numeric text with the
        /// result of StringUtils.GetNumbers_PosOnly, so a read back may differ from what was set.
        /// </summary>
        public string CrtNth
        {
            get { return txtNth.Text; }
            set { txtNth.Text = value; }
        }

        /// <summary>
        /// Setting it rebuilds the rule label as the translated "Rule " prefix plus the trimmed
        /// number, e.g. " 2 " gives "Rule 2"; a null value throws at Trim.
        /// </summary>
        public string No
        {
            get { return _No; }
            set
            {
                _No = value;
                lblCriteria.Text = ml_string(905, "Rule ") + _No.Trim();
            }
        }

        /// <summary>
        /// True only while the comparison label is both enabled and visible. Control.Visible also
        /// reads false while any parent is hidden, so this is false before the control is shown.
        /// </summary>
        public bool bComp
        {
            get
            {
                if (lblComparison.Enabled && lblComparison.Visible) return true;
                return false;
            }
        }

        /// <summary>
        /// Every assignment reloads through LoadCriteria, even when the value is unchanged. This
        /// resets the rule choice to that loop kind's default and raises CriteriaChanged.
        /// </summary>
        public Enum_Loops LoopType
        {
            get { return _loopType; }
            set
            {
                _loopType = value;
                LoadCriteria();
            }
        }

        /// <summary>
        /// Raised with a null sender and null EventArgs from RefreshCriteria and the three change
        /// handlers, so subscribers can't rely on either argument.
        /// </summary>
        public event EventHandler CriteriaChanged;

        /// <summary>
        /// Any value not named in a case returns "". LoadCriteria and GetEnglishCriteria call it
        /// only with Name and Link, for named ranges and external links.
        /// </summary>
        public string GetCriteriaName(Enum_Criteria_Item value)
        {
            var retval = "";
            switch (value)
            {
                case Enum_Criteria_Item.Value:
                    retval = ml_string(694, "Value");
                    break;
                case Enum_Criteria_Item.ValueOffsetCol:
                    retval = ml_string(718, "Value (Offset 1 col)");
                    break;
                case Enum_Criteria_Item.Name:
                    retval = ml_string(703, "Name");
                    break;
                case Enum_Criteria_Item.Type:
                    retval = ml_string(623, "Type");
                    break;
                case Enum_Criteria_Item.Link:
                    retval = ml_string(906, "Link");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Maps ten of the cell rules. Style, Errors, Dups, PositiveNumber, NegativeNumber and
        /// MisspelledWords fall through to "", unlike GetCriteriaNameForCell, which is the one
        /// LoadCriteria uses.
        /// </summary>
        public string GetCriteriaName_Cell(Enum_Criteria_Item_Cell value)
        {
            var retval = "";
            switch (value)
            {
                case Enum_Criteria_Item_Cell.Value:
                    retval = ml_string(907, "Cells with Certain Values");
                    break;
                case Enum_Criteria_Item_Cell.Odd:
                    retval = ml_string(910, "Cells in Odd Rows");
                    break;
                case Enum_Criteria_Item_Cell.Even:
                    retval = ml_string(908, "Cells in Even Rows");
                    break;
                case Enum_Criteria_Item_Cell.nth:
                    retval = ml_string(909, "Every nth Cell");
                    break;
                case Enum_Criteria_Item_Cell.Hidden:
                    retval = ml_string(911, "Hidden Cells");
                    break;
                case Enum_Criteria_Item_Cell.Visible:
                    retval = ml_string(912, "Visible Cells");
                    break;
                case Enum_Criteria_Item_Cell.Comment:
                    retval = ml_string(913, "Cells with Comments");
                    break;
                case Enum_Criteria_Item_Cell.Number:
                    retval = ml_string(914, "Cells with Numbers");
                    break;
                case Enum_Criteria_Item_Cell.Date:
                    retval = ml_string(915, "Cells with Dates");
                    break;
                case Enum_Criteria_Item_Cell.Text:
                    retval = ml_string(916, "Cells with Text");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// The six relational operators come back as fixed symbols in every culture, and the rest
        /// go through ml_string. RefreshCriteria adds items by casting 0..count-1, so the list
        /// order follows the enum's numbering. The IsText text uses the same key as
        /// CbxComparison_SelectedIndexChanged, which recognises that choice by its text.
        /// </summary>
        public string GetComparisonName(Enum_Comparison_Value value)
        {
            var retval = "";
            switch (value)
            {
                case Enum_Comparison_Value.Equals:
                    retval = "=";
                    break;
                case Enum_Comparison_Value.DoesNotEqual:
                    retval = "<>";
                    break;
                case Enum_Comparison_Value.Large:
                    retval = ">";
                    break;
                case Enum_Comparison_Value.LargeOrEqual:
                    retval = ">=";
                    break;
                case Enum_Comparison_Value.Small:
                    retval = "<";
                    break;
                case Enum_Comparison_Value.SmallOrEqual:
                    retval = "<=";
                    break;
                case Enum_Comparison_Value.IsText:
                    retval = ml_string(715, "IsText");
                    break;
                case Enum_Comparison_Value.BeginsWith:
                    retval = ml_string(501, "Begins With");
                    break;
                case Enum_Comparison_Value.DoesNotBeginWith:
                    retval = ml_string(502, "Does Not Begin With");
                    break;
                case Enum_Comparison_Value.EndsWith:
                    retval = ml_string(503, "Ends With");
                    break;
                case Enum_Comparison_Value.DoesNotEndWith:
                    retval = ml_string(504, "Does Not End With");
                    break;
                case Enum_Comparison_Value.Contains:
                    retval = ml_string(505, "Contains");
                    break;
                case Enum_Comparison_Value.DoesNotContain:
                    retval = ml_string(506, "Does Not Contain");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Uses the same keys as the matching value comparisons, so the same wording appears in
        /// both lists.
        /// </summary>
        public string GetComparisonName(Enum_Comparison_Name value)
        {
            var retval = "";
            switch (value)
            {
                case Enum_Comparison_Name.Equals:
                    retval = ml_string(499, "Equals");
                    break;
                case Enum_Comparison_Name.DoesNotEqual:
                    retval = ml_string(500, "Does Not Equal");
                    break;
                case Enum_Comparison_Name.BeginsWith:
                    retval = ml_string(501, "Begins With");
                    break;
                case Enum_Comparison_Name.DoesNotBeginWith:
                    retval = ml_string(502, "Does Not Begin With");
                    break;
                case Enum_Comparison_Name.EndsWith:
                    retval = ml_string(503, "Ends With");
                    break;
                case Enum_Comparison_Name.DoesNotEndWith:
                    retval = ml_string(504, "Does Not End With");
                    break;
                case Enum_Comparison_Name.Contains:
                    retval = ml_string(505, "Contains");
                    break;
                case Enum_Comparison_Name.DoesNotContain:
                    retval = ml_string(506, "Does Not Contain");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Marking every key press handled stops typed characters from reaching the box, so its
        /// text can't be typed over. Arrow keys raise no KeyPress and still change the selection.
        /// </summary>
        private void CbxComparison_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Used only for the Shapes by-type rule, where this list stands in for the value box and
        /// the comparison label reads "Type".
        /// </summary>
        public string GetComparisonName(Enum_Comparison_Type value)
        {
            var retval = "";
            switch (value)
            {
                case Enum_Comparison_Type.AutoShape:
                    retval = ml_string(917, "AutoShape");
                    break;
                case Enum_Comparison_Type.Callout:
                    retval = ml_string(918, "Callout");
                    break;
                case Enum_Comparison_Type.Canvas:
                    retval = ml_string(919, "Canvas");
                    break;
                case Enum_Comparison_Type.Chart:
                    retval = ml_string(920, "Chart");
                    break;
                case Enum_Comparison_Type.Comment:
                    retval = ml_string(898, "Comment");
                    break;
                case Enum_Comparison_Type.ContentOfficeAddin:
                    retval = ml_string(921, "Content Office Add-in");
                    break;
                case Enum_Comparison_Type.Diagram:
                    retval = ml_string(922, "Diagram");
                    break;
                case Enum_Comparison_Type.EmbeddedOLEobject:
                    retval = ml_string(923, "Embedded OLE object");
                    break;
                case Enum_Comparison_Type.FormControl:
                    retval = ml_string(924, "Form Control");
                    break;
                case Enum_Comparison_Type.Freeform:
                    retval = ml_string(925, "Freeform");
                    break;
                case Enum_Comparison_Type.Graphic:
                    retval = ml_string(926, "Graphic");
                    break;
                case Enum_Comparison_Type.Group:
                    retval = ml_string(927, "Group");
                    break;
                case Enum_Comparison_Type.SmartArtGraphic:
                    retval = ml_string(928, "SmartArt Graphic");
                    break;
                case Enum_Comparison_Type.Ink:
                    retval = ml_string(929, "lnk");
                    break;
                case Enum_Comparison_Type.InkComment:
                    retval = ml_string(930, "lnk Comment");
                    break;
                case Enum_Comparison_Type.Line:
                    retval = ml_string(931, "Line");
                    break;
                case Enum_Comparison_Type.LinkedGraphic:
                    retval = ml_string(932, "Linked Graphic");
                    break;
                case Enum_Comparison_Type.LinkedOLEobject:
                    retval = ml_string(933, "Linked OLE object");
                    break;
                case Enum_Comparison_Type.LinkedPicture:
                    retval = ml_string(934, "Linked Picture");
                    break;
                case Enum_Comparison_Type.Media:
                    retval = ml_string(935, "Media");
                    break;
                case Enum_Comparison_Type.OLEControlObject:
                    retval = ml_string(936, "OLE Control Object");
                    break;
                case Enum_Comparison_Type.Picture:
                    retval = ml_string(937, "Picture");
                    break;
                case Enum_Comparison_Type.Placeholder:
                    retval = ml_string(938, "Placeholder");
                    break;
                case Enum_Comparison_Type.ScriptAnchor:
                    retval = ml_string(939, "Script Anchor");
                    break;
                case Enum_Comparison_Type.MixedShapeType:
                    retval = ml_string(940, "Mixed Shape Type");
                    break;
                case Enum_Comparison_Type.Table:
                    retval = ml_string(941, "Table");
                    break;
                case Enum_Comparison_Type.TextBox:
                    retval = ml_string(942, "Text Box");
                    break;
                case Enum_Comparison_Type.TextEffect:
                    retval = ml_string(943, "Text Effect");
                    break;
                case Enum_Comparison_Type.WebVideo:
                    retval = ml_string(944, "Web Video");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Listed in full for Sheets loops. Positions match enum values as long as the enum runs
        /// from 0 without gaps, which IsCriteriaNumber and IsCriteriaString rely on.
        /// </summary>
        public string GetCriteriaNameForSheet(Enum_Criteria_Item_Sheet item)
        {
            var retval = "";
            switch (item)
            {
                case Enum_Criteria_Item_Sheet.SheetByName:
                    retval = ml_string(945, "Sheet(s) by Name");
                    break;
                case Enum_Criteria_Item_Sheet.SheetByPosition:
                    retval = ml_string(946, "Sheet(s) by Position");
                    break;
                case Enum_Criteria_Item_Sheet.AllSheets:
                    retval = ml_string(947, "All Sheets");
                    break;
                case Enum_Criteria_Item_Sheet.AllExceptActive:
                    retval = ml_string(948, "All Sheets Except Active");
                    break;
                case Enum_Criteria_Item_Sheet.EmptySheets:
                    retval = ml_string(949, "Empty Sheets");
                    break;
                case Enum_Criteria_Item_Sheet.NonEmptySheets:
                    retval = ml_string(950, "Non-Empty Sheets");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// For Workbooks, the last visibility pass in RefreshCriteria hides every extra box once a
        /// rule past position 0 is chosen.
        /// </summary>
        public string GetCriteriaNameForWorkbook(Enum_Criteria_Item_WorkBook item)
        {
            var retval = "";
            switch (item)
            {
                case Enum_Criteria_Item_WorkBook.Name:
                    retval = ml_string(951, "Workbook(s) by Name");
                    break;
                case Enum_Criteria_Item_WorkBook.AllWorkbook:
                    retval = ml_string(952, "All Workbooks");
                    break;
                case Enum_Criteria_Item_WorkBook.AllExceptThisWorkbook:
                    retval = ml_string(953, "All Workbooks Except This Workbook");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Shared by Shapes, Charts, PivotTables and Tables. The last three list only the entries
        /// for values 0 and 2.
        /// </summary>
        public string GetCriteriaNameForShape(Enum_Criteria_Item_Shape item)
        {
            var retval = "";
            switch (item)
            {
                case Enum_Criteria_Item_Shape.Name:
                    retval = ml_string(954, "Shape(s) by Name");
                    break;
                case Enum_Criteria_Item_Shape.Type:
                    retval = ml_string(955, "Shape(s) by Type");
                    break;
                case Enum_Criteria_Item_Shape.AllOnActiveSheet:
                    retval = ml_string(956, "All Shapes on Sheet");
                    break;
                case Enum_Criteria_Item_Shape.AllInWorkbook:
                    retval = ml_string(957, "All Shapes in Workbook");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// The full cell rule list, used by LoadCriteria and GetEnglishCriteria; it maps six more
        /// values than GetCriteriaName_Cell.
        /// </summary>
        public string GetCriteriaNameForCell(Enum_Criteria_Item_Cell item)
        {
            var retval = "";
            switch (item)
            {
                case Enum_Criteria_Item_Cell.Value:
                    retval = ml_string(907, "Cells with Certain Values");
                    break;
                case Enum_Criteria_Item_Cell.Odd:
                    retval = ml_string(910, "Cells in Odd Rows");
                    break;
                case Enum_Criteria_Item_Cell.Even:
                    retval = ml_string(908, "Cells in Even Rows");
                    break;
                case Enum_Criteria_Item_Cell.nth:
                    retval = ml_string(909, "Every nth Cell");
                    break;
                case Enum_Criteria_Item_Cell.Hidden:
                    retval = ml_string(911, "Hidden Cells");
                    break;
                case Enum_Criteria_Item_Cell.Visible:
                    retval = ml_string(912, "Visible Cells");
                    break;
                case Enum_Criteria_Item_Cell.Comment:
                    retval = ml_string(913, "Cells with Comments");
                    break;
                case Enum_Criteria_Item_Cell.Number:
                    retval = ml_string(914, "Cells with Numbers");
                    break;
                case Enum_Criteria_Item_Cell.Date:
                    retval = ml_string(915, "Cells with Dates");
                    break;
                case Enum_Criteria_Item_Cell.Text:
                    retval = ml_string(916, "Cells with Text");
                    break;
                case Enum_Criteria_Item_Cell.Style:
                    retval = ml_string(958, "Cells with Certain Style");
                    break;
                case Enum_Criteria_Item_Cell.Errors:
                    retval = ml_string(959, "Cells with Errors");
                    break;
                case Enum_Criteria_Item_Cell.Dups:
                    retval = ml_string(960, "Duplicate Values");
                    break;
                case Enum_Criteria_Item_Cell.PositiveNumber:
                    retval = ml_string(961, "Cells with Positive Numbers");
                    break;
                case Enum_Criteria_Item_Cell.NegativeNumber:
                    retval = ml_string(962, "Cells with Negative Numbers");
                    break;
                case Enum_Criteria_Item_Cell.MisspelledWords:
                    retval = ml_string(963, "Cells with Misspelled Words");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Rows and columns share one enum, and only the wording differs from
        /// GetCriteriaNameForCol, so a list position means the same rule in both.
        /// </summary>
        public string GetCriteriaNameForRow(Enum_Criteria_Item_RowsAndColumns item)
        {
            var retval = "";
            switch (item)
            {
                case Enum_Criteria_Item_RowsAndColumns.Value:
                    retval = ml_string(964, "Rows with Certain Cell Values");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Blank:
                    retval = ml_string(965, "Blank Rows");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Odd:
                    retval = ml_string(966, "Odd Rows");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Even:
                    retval = ml_string(967, "Even Rows");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.nth:
                    retval = ml_string(968, "Every nth Row");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Hidden:
                    retval = ml_string(969, "Hidden Rows");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Visible:
                    retval = ml_string(970, "Visible Rows");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Same positions as GetCriteriaNameForRow, with column wording; any unlisted value returns
        /// "".
        /// </summary>
        public string GetCriteriaNameForCol(Enum_Criteria_Item_RowsAndColumns item)
        {
            var retval = "";
            switch (item)
            {
                case Enum_Criteria_Item_RowsAndColumns.Value:
                    retval = ml_string(971, "Columns with Certain Cell Values");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Blank:
                    retval = ml_string(972, "Blank Columns");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Odd:
                    retval = ml_string(973, "Odd Columns");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Even:
                    retval = ml_string(974, "Even Columns");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.nth:
                    retval = ml_string(975, "Every nth Column");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Hidden:
                    retval = ml_string(976, "Hidden Columns");
                    break;
                case Enum_Criteria_Item_RowsAndColumns.Visible:
                    retval = ml_string(977, "Visible Columns");
                    break;
            }

            return retval;
        }

        /// <summary>
        /// The thread's UI culture is switched to "en" while the names are looked up and set back
        /// before this returns. Each case casts the list position to an enum value, which matches
        /// while the list was filled in enum order starting at 0; charts, pivot tables and tables
        /// list only values 0 and 2, so their position 1 is value 2. A SelectedIndex of -1 becomes
        /// a value no case names, so "" comes back.
        /// </summary>
        private string GetEnglishCriteria()
        {
            // Captured before the switch, so the finally block can put the caller's culture back
            // even if a lookup throws.
            var ciPrev = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new System.Globalization.CultureInfo("en");
            try
            {
                var idx = cbxCriteria.SelectedIndex;

                switch (_loopType)
                {
                    case Enum_Loops.Cells:
                        return GetCriteriaNameForCell((Enum_Criteria_Item_Cell) idx);
                    case Enum_Loops.Rows:
                        return GetCriteriaNameForRow((Enum_Criteria_Item_RowsAndColumns) idx);
                    case Enum_Loops.Columns:
                        return GetCriteriaNameForCol((Enum_Criteria_Item_RowsAndColumns) idx);
                    case Enum_Loops.Sheets:
                        return GetCriteriaNameForSheet((Enum_Criteria_Item_Sheet) idx);
                    case Enum_Loops.Workbooks:
                        return GetCriteriaNameForWorkbook((Enum_Criteria_Item_WorkBook) idx);
                    case Enum_Loops.Charts:
                        return GetCriteriaNameForShape((Enum_Criteria_Item_Shape) (idx == 1 ? 2 : idx));
                    case Enum_Loops.PivotTables:
                        return GetCriteriaNameForShape((Enum_Criteria_Item_Shape) (idx == 1 ? 2 : idx));
                    case Enum_Loops.Tables:
                        return GetCriteriaNameForShape((Enum_Criteria_Item_Shape) (idx == 1 ? 2 : idx));
                    case Enum_Loops.NamedRanges:
                        // Named ranges and external links load a single entry, so the index is not
                        // consulted.
                        return GetCriteriaName(Enum_Criteria_Item.Name);
                    case Enum_Loops.Shapes:
                        return GetCriteriaNameForShape((Enum_Criteria_Item_Shape) idx);
                    case Enum_Loops.ExternalLinks:
                        return GetCriteriaName(Enum_Criteria_Item.Link);
                }

                // Reached for any LoopType that no case lists.
                return "";
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = ciPrev;
            }
        }

        /// <summary>
        /// Clears and refills the rule list for the current _loopType, picks that kind's default
        /// position, then runs RefreshCriteria once. bDisableRefresh stays true through the refill,
        /// so the SelectedIndex assignments in the switch don't each trigger a refresh.
        /// </summary>
        public void LoadCriteria()
        {
            bDisableRefresh = true;

            cbxCriteria.Items.Clear();
            // Starting widths: the nth column is collapsed and the comparison and value columns
            // are open. RefreshCriteria sets them again for the chosen rule.
            tblMain.ColumnStyles[0].Width = 156;
            tblMain.ColumnStyles[1].Width = 0;
            tblMain.ColumnStyles[2].Width = 156;
            tblMain.ColumnStyles[3].Width = 208;

            switch (_loopType)
            {
                case Enum_Loops.Cells:
                    // Enum.GetValues returns values sorted by value, so list position n holds the
                    // nth smallest value. The Is* checks and GetEnglishCriteria compare positions
                    // to enum values, and these agree only while the values run 0, 1, 2 and so on.
                    foreach (var value in Enum.GetValues(typeof(Enum_Criteria_Item_Cell)))
                        cbxCriteria.Items.Add(GetCriteriaNameForCell((Enum_Criteria_Item_Cell) value));
                    // Default position 1 is the second listed cell rule; it is also the position
                    // that makes the value box digits-only in RefreshCriteria.
                    cbxCriteria.SelectedIndex = 1;
                    break;
                case Enum_Loops.Rows:
                    foreach (var value in Enum.GetValues(typeof(Enum_Criteria_Item_RowsAndColumns)))
                        cbxCriteria.Items.Add(GetCriteriaNameForRow((Enum_Criteria_Item_RowsAndColumns) value));
                    cbxCriteria.SelectedIndex = 2;
                    break;
                case Enum_Loops.Columns:
                    foreach (var value in Enum.GetValues(typeof(Enum_Criteria_Item_RowsAndColumns)))
                        cbxCriteria.Items.Add(GetCriteriaNameForCol((Enum_Criteria_Item_RowsAndColumns) value));
                    cbxCriteria.SelectedIndex = 2;
                    break;
                case Enum_Loops.Sheets:
                    foreach (var value in Enum.GetValues(typeof(Enum_Criteria_Item_Sheet)))
                        cbxCriteria.Items.Add(GetCriteriaNameForSheet((Enum_Criteria_Item_Sheet) value));
                    cbxCriteria.SelectedIndex = 2;
                    break;
                case Enum_Loops.Workbooks:
                    foreach (var value in Enum.GetValues(typeof(Enum_Criteria_Item_WorkBook)))
                        cbxCriteria.Items.Add(GetCriteriaNameForWorkbook((Enum_Criteria_Item_WorkBook) value));
                    cbxCriteria.SelectedIndex = 1;
                    break;
                case Enum_Loops.Charts:
                    // Counts names minus one, so with four shape names i runs from 0 to 2 and only
                    // 0 and 2 are added. The chart list then has two entries, and default position
                    // 1 is the value-2 rule.
                    var nChartCriteria = Enum.GetNames(typeof(Enum_Criteria_Item_Shape)).Length - 1;
                    for (var i = 0; i < nChartCriteria; i++)
                        if (i == 0 || i == 2)
                            cbxCriteria.Items.Add(GetCriteriaNameForShape((Enum_Criteria_Item_Shape) i));
                    cbxCriteria.SelectedIndex = 1;
                    break;
                case Enum_Loops.PivotTables:
                    var nPivotTableCriteria = Enum.GetNames(typeof(Enum_Criteria_Item_Shape)).Length - 1;
                    for (var i = 0; i < nPivotTableCriteria; i++)
                        if (i == 0 || i == 2)
                            cbxCriteria.Items.Add(GetCriteriaNameForShape((Enum_Criteria_Item_Shape) i));
                    cbxCriteria.SelectedIndex = 1;
                    break;
                case Enum_Loops.Tables:
                    var nTableCriteria = Enum.GetNames(typeof(Enum_Criteria_Item_Shape)).Length - 1;
                    for (var i = 0; i < nTableCriteria; i++)
                        if (i == 0 || i == 2)
                            cbxCriteria.Items.Add(GetCriteriaNameForShape((Enum_Criteria_Item_Shape) i));
                    cbxCriteria.SelectedIndex = 1;
                    break;
                case Enum_Loops.NamedRanges:
                    // One fixed entry; IsCriteriaString treats every NamedRanges position as a
                    // string rule.
                    cbxCriteria.Items.Add(GetCriteriaName(Enum_Criteria_Item.Name));
                    cbxCriteria.SelectedIndex = 0;
                    break;
                case Enum_Loops.Shapes:
                    var nShapeCriteria = Enum.GetNames(typeof(Enum_Criteria_Item_Shape)).Length - 1;
                    // Adds values 0 up to names minus two, e.g. four names give values 0, 1 and 2.
                    // The default position 2 is then value 2.
                    for (var i = 0; i < nShapeCriteria; i++)
                        cbxCriteria.Items.Add(GetCriteriaNameForShape((Enum_Criteria_Item_Shape) i));
                    cbxCriteria.SelectedIndex = 2;
                    break;
                case Enum_Loops.ExternalLinks:
                    cbxCriteria.Items.Add(GetCriteriaName(Enum_Criteria_Item.Link));
                    cbxCriteria.SelectedIndex = 0;
                    break;
            }

            // Runs while bDisableRefresh is still true; RefreshCriteria itself never checks the
            // flag.
            RefreshCriteria();
            bDisableRefresh = false;
        }


        /// <summary>
        /// Hides the nth, comparison and value controls and the sheet button, but leaves the rule
        /// list. Any later RefreshCriteria or comparison change can show them again.
        /// </summary>
        public void HideCriteriaContents()
        {
            lblNth.Visible = lblComparison.Visible = lblValue.Visible = false;
            txtNth.Visible = cbxComparison.Visible = txtValue.Visible = btnSelectSheets.Visible = false;
        }

        private void CbxCriteria_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so each line is one pair of loop kind and position. It
        /// compares a list position to an enum value, which holds because Cells, Rows and Columns
        /// list every enum value.
        /// </summary>
        private bool IsCriteriaValue()
        {
            var idx = cbxCriteria.SelectedIndex;
            if (_loopType == Enum_Loops.Cells && idx == (int)Enum_Criteria_Item_Cell.Value ||
                _loopType == Enum_Loops.Rows && idx == (int)Enum_Criteria_Item_RowsAndColumns.Value ||
                _loopType == Enum_Loops.Columns && idx == (int)Enum_Criteria_Item_RowsAndColumns.Value)
                return true;
            return false;
        }

        /// <summary>
        /// Only the Sheets by-position rule counts as numeric; RefreshCriteria gives it just the
        /// first six value comparisons.
        /// </summary>
        private bool IsCriteriaNumber()
        {
            var idx = cbxCriteria.SelectedIndex;
            if (_loopType == Enum_Loops.Sheets && idx == (int)Enum_Criteria_Item_Sheet.SheetByPosition)
                return true;
            return false;
        }

        /// <summary>
        /// The Charts, PivotTables and Tables checks use literal position 0, because their lists
        /// skip value 1. NamedRanges is a string rule at any position.
        /// </summary>
        private bool IsCriteriaString()
        {
            var idx = cbxCriteria.SelectedIndex;
            if (_loopType == Enum_Loops.Cells && idx == (int)Enum_Criteria_Item_Cell.Style ||
                _loopType == Enum_Loops.Workbooks && idx == (int)Enum_Criteria_Item_WorkBook.Name ||
                _loopType == Enum_Loops.Sheets && idx == (int)Enum_Criteria_Item_Sheet.SheetByName ||
                _loopType == Enum_Loops.Shapes && idx == (int)Enum_Criteria_Item_Shape.Name ||
                _loopType == Enum_Loops.Charts && idx == 0 ||
                _loopType == Enum_Loops.PivotTables && idx == 0 ||
                _loopType == Enum_Loops.NamedRanges ||
                _loopType == Enum_Loops.Tables && idx == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Only the Shapes by-type rule counts; it gets the shape-type list instead of a value box.
        /// </summary>
        private bool IsCriteriaType()
        {
            var idx = cbxCriteria.SelectedIndex;
            if (_loopType == Enum_Loops.Shapes && idx == (int)Enum_Criteria_Item_Shape.Type)
                return true;
            return false;
        }

        /// <summary>
        /// Rebuilds the comparison list and sets the visibility and widths of the row's controls in
        /// stages, where later stages override earlier ones. It fills the comparisons, sets columns
        /// and visibility per loop kind, enables and preselects a comparison, and applies a final
        /// visibility pass. It then cleans numeric input and raises CriteriaChanged.
        /// </summary>
        public void RefreshCriteria()
        {
            cbxComparison.Items.Clear();
            int i, nCount = 0;

            btnSelectSheets.Visible = false;
            var bIsValue = IsCriteriaValue();
            var bIsNumber = IsCriteriaNumber();
            var bIsString = IsCriteriaString();
            var bIsType = IsCriteriaType();

            // Puts the comparison label back to its usual wording when leaving the by-type rule.
            // The test uses the same translated string that the bIsType branch assigns.
            if (lblComparison.Text == ml_string(623, "Type"))
                if (!bIsType)
                    lblComparison.Text = ml_string(717, "Comparison");
            // The nth label reads "Cell #" at position 0 and "nth" elsewhere, whatever the loop
            // kind.
            if (cbxCriteria.SelectedIndex == 0)
            {
                if (lblNth.Text != ml_string(978, "Cell #"))
                    lblNth.Text = ml_string(978, "Cell #");
            }
            else
            {
                if (lblNth.Text != ml_string(720, "nth"))
                    lblNth.Text = ml_string(720, "nth");
            }

            // Set here and again in the final Sheets block, which is the assignment that decides.
            if (LoopType == Enum_Loops.Sheets && cbxCriteria.SelectedIndex == (int)Enum_Criteria_Item_Sheet.SheetByName)
                btnSelectSheets.Visible = true;
            else
                btnSelectSheets.Visible = false;

            // At most one branch runs. If none matches, the comparison list stays empty and is
            // disabled further down.
            if (bIsValue)
            {
                lblValue.Visible = true;
                txtValue.Visible = true;
                // Adds each value by casting 0..count-1, so every name maps only while the enum is
                // numbered from 0 without gaps.
                nCount = Enum.GetNames(typeof(Enum_Comparison_Value)).Length;
                for (i = 0; i < nCount; i++) cbxComparison.Items.Add(GetComparisonName((Enum_Comparison_Value) i));
                // Tag holds the translated name of the kind of input the value box expects.
                txtValue.Tag = ml_string(694, "Value");
            }
            else if (bIsNumber)
            {
                lblValue.Visible = true;
                txtValue.Visible = true;
                // Only the first six comparison values are offered for a sheet position.
                nCount = 6;
                for (i = 0; i < nCount; i++) cbxComparison.Items.Add(GetComparisonName((Enum_Comparison_Value) i));
                txtValue.Tag = ml_string(979, "Number");
            }
            else if (bIsString)
            {
                lblValue.Visible = true;
                txtValue.Visible = true;
                nCount = Enum.GetNames(typeof(Enum_Comparison_Name)).Length;
                for (i = 0; i < nCount; i++) cbxComparison.Items.Add(GetComparisonName((Enum_Comparison_Name) i));
                txtValue.Tag = ml_string(703, "Name");
                // Sheets default to position 0 and other kinds to Contains. The later reset to
                // position 0 skips string rules, so this choice stands.
                if (_loopType == Enum_Loops.Sheets)
                    cbxComparison.SelectedIndex = 0;
                else
                    cbxComparison.SelectedIndex = (int)Enum_Comparison_Name.Contains;
            }
            else if (bIsType)
            {
                lblValue.Visible = false;
                txtValue.Visible = false;
                nCount = Enum.GetNames(typeof(Enum_Comparison_Type)).Length;
                for (i = 0; i < nCount; i++) cbxComparison.Items.Add(GetComparisonName((Enum_Comparison_Type) i));
                lblComparison.Text = ml_string(623, "Type");
            }

            // Reset on each refresh; the Sheets string case widens it to 150 further down.
            txtValue.Width = 103;
            if (_loopType == Enum_Loops.Cells)
            {
                // First closes the comparison and value columns and hides every extra box, then
                // reopens only what the rule needs.
                tblMain.ColumnStyles[0].Width = 156;
                tblMain.ColumnStyles[1].Width = 156;
                tblMain.ColumnStyles[2].Width = 0;
                tblMain.ColumnStyles[3].Width = 0;

                lblComparison.Visible = false;
                lblValue.Visible = false;
                cbxComparison.Visible = false;
                txtValue.Visible = false;
                lblNth.Visible = false;
                txtNth.Visible = false;

                // Any comparison rule swaps the layout: the nth column closes and the comparison
                // and value columns open.
                if (bIsValue | bIsNumber | bIsString | bIsType)
                {
                    tblMain.ColumnStyles[0].Width = 156;
                    tblMain.ColumnStyles[1].Width = 0;
                    tblMain.ColumnStyles[2].Width = 156;
                    tblMain.ColumnStyles[3].Width = 208;

                    lblComparison.Visible = true;
                    lblValue.Visible = true;
                    cbxComparison.Visible = true;
                    txtValue.Visible = true;
                    cbxComparison.Enabled = true;
                }
                else if (cbxCriteria.SelectedIndex == (int)Enum_Criteria_Item_Cell.nth)
                {
                    lblNth.Visible = true;
                    txtNth.Visible = true;
                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;
                    // An empty or non-numeric nth box becomes "3". This assignment runs
                    // TxtNth_TextChanged, which raises CriteriaChanged.
                    if (txtNth.Text.Trim() == "" || !StringUtils.IsNumeric(txtNth.Text.Trim())) txtNth.Text = "3";
                }
                else
                {
                    lblNth.Visible = false;
                    txtNth.Visible = false;
                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;
                }
            }
            else if (_loopType == Enum_Loops.Rows || _loopType == Enum_Loops.Columns)
            {
                // Rows and columns show all four columns, with the nth column open and a narrower
                // value column.
                tblMain.ColumnStyles[0].Width = 156;
                tblMain.ColumnStyles[1].Width = 100;
                tblMain.ColumnStyles[2].Width = 156;
                tblMain.ColumnStyles[3].Width = 108;

                if (bIsValue | bIsNumber | bIsString | bIsType)
                {
                    // For a value rule the nth box shows alongside the comparison and value boxes.
                    lblNth.Visible = true;
                    txtNth.Visible = true;
                    lblComparison.Visible = true;
                    lblValue.Visible = true;
                    cbxComparison.Visible = true;
                    txtValue.Visible = true;
                }
                else if (cbxCriteria.SelectedIndex == (int)Enum_Criteria_Item_RowsAndColumns.nth)
                {
                    lblNth.Visible = true;
                    txtNth.Visible = true;
                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;
                }
                else
                {
                    lblNth.Visible = false;
                    txtNth.Visible = false;
                    lblComparison.Visible = false;
                    lblValue.Visible = false;
                    cbxComparison.Visible = false;
                    txtValue.Visible = false;
                }
            }
            else
            {
                // Other loop kinds hide everything here; the final pass below re-shows what
                // string, number and type rules need.
                tblMain.ColumnStyles[0].Width = 156;
                tblMain.ColumnStyles[1].Width = 0;
                tblMain.ColumnStyles[2].Width = 156;
                tblMain.ColumnStyles[3].Width = 208;
                lblComparison.Visible = false;
                lblValue.Visible = false;
                cbxComparison.Visible = false;
                txtValue.Visible = false;
                lblNth.Visible = false;
                txtNth.Visible = false;
            }

            // Setting SelectedIndex raises CbxComparison_SelectedIndexChanged, which sets value
            // visibility and raises CriteriaChanged. The blocks after this override that
            // visibility.
            if (cbxComparison.Items.Count == 0)
            {
                cbxComparison.Enabled = false;
                cbxComparison.Text = "";
            }
            else
            {
                cbxComparison.Enabled = true;
                if (!IsCriteriaString()) cbxComparison.SelectedIndex = 0;
            }

            // This pass decides the final visibility for every loop kind. For example, Sheets by
            // name shows the button and widens the value box to 150.
            if (bIsValue | bIsNumber | bIsString)
            {
                if (_loopType == Enum_Loops.Sheets)
                {
                    btnSelectSheets.Visible = bIsString;
                    if (bIsString) txtValue.Width = 150;
                }

                lblComparison.Visible = true;
                lblValue.Visible = true;
                cbxComparison.Visible = true;
                txtValue.Visible = true;
            }
            else if (bIsType)
            {
                lblComparison.Visible = true;
                lblValue.Visible = false;
                cbxComparison.Visible = true;
                txtValue.Visible = false;
            }
            else if (_loopType == Enum_Loops.Workbooks && cbxCriteria.SelectedIndex > 0)
            {
                lblNth.Visible = false;
                txtNth.Visible = false;
                lblComparison.Visible = false;
                lblValue.Visible = false;
                cbxComparison.Visible = false;
                txtValue.Visible = false;
            }

            // Position 1 in any list makes the value box digits-only and leaves the nth box alone;
            // at every other position the nth box is cleaned instead. Assigning Text runs the
            // matching TextChanged handler, which raises CriteriaChanged again.
            if (cbxCriteria.SelectedIndex == 1)
            {
                if (!StringUtils.IsNumeric(txtValue.Text))
                {
                    txtValue.Text = StringUtils.GetNumbers_PosOnly(txtValue.Text);
                    txtValue.SelectionStart = txtValue.Text.Length + 1;
                }
            }
            else
            {
                if (!StringUtils.IsNumeric(txtNth.Text))
                {
                    txtNth.Text = StringUtils.GetNumbers_PosOnly(txtNth.Text);
                    txtNth.SelectionStart = txtNth.Text.Length + 1;
                }
            }

            // Placed one pixel right of the value box after its width is final, e.g. Left + 150 +
            // 1 in the Sheets by-name case.
            btnSelectSheets.Left = txtValue.Left + txtValue.Width + 1;
            if (CriteriaChanged != null)
                CriteriaChanged.Invoke(null, null);
        }

        /// <summary>
        /// Skipped while bDisableRefresh is true, so LoadCriteria's default selection doesn't
        /// refresh against a half-filled list.
        /// </summary>
        private void CbxCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bDisableRefresh)
                RefreshCriteria();
        }

        /// <summary>
        /// Hides the value box for the IsText comparison, matched by its translated text, and for
        /// rule position 1. When RefreshCriteria made the selection, its later visibility blocks
        /// override this.
        /// </summary>
        private void CbxComparison_SelectedIndexChanged(object sender, EventArgs e)
        {
            var bShowValue = cbxComparison.Text != ml_string(715, "IsText") && cbxCriteria.SelectedIndex != 1;
            lblValue.Visible = bShowValue;
            txtValue.Visible = bShowValue;

            if (CriteriaChanged != null)
                CriteriaChanged.Invoke(null, null);
        }

        /// <summary>
        /// Non-numeric text is replaced through StringUtils.GetNumbers_PosOnly. That assignment
        /// raises this handler again, so one edit can raise CriteriaChanged more than once.
        /// </summary>
        private void TxtNth_TextChanged(object sender, EventArgs e)
        {
            if (!StringUtils.IsNumeric(txtNth.Text))
            {
                txtNth.Text = StringUtils.GetNumbers_PosOnly(txtNth.Text);
                txtNth.SelectionStart = txtNth.Text.Length + 1;
            }

            if (CriteriaChanged != null)
                CriteriaChanged.Invoke(null, null);
        }

        /// <summary>
        /// Only rule position 1 limits the value box; at other positions any text is kept.
        /// </summary>
        private void TxtValue_TextChanged(object sender, EventArgs e)
        {
            if (cbxCriteria.SelectedIndex == 1)
                if (!StringUtils.IsNumeric(txtValue.Text))
                {
                    txtValue.Text = StringUtils.GetNumbers_PosOnly(txtValue.Text);
                    txtValue.SelectionStart = txtValue.Text.Length + 1;
                }

            if (CriteriaChanged != null)
                CriteriaChanged.Invoke(null, null);
        }

        /// <summary>
        /// Walks Parent links to the top and returns the outermost ancestor, or ctl itself when it
        /// has no parent.
        /// </summary>
        private Control GetParentForm(Control ctl)
        {
            while (true)
            {
                if (ctl.Parent == null) return ctl;

                ctl = ctl.Parent;
            }
        }

        /// <summary>
        /// The top ancestor is cast to FrmLoops, so the cast throws InvalidCastException if the
        /// control sits in any other form. The value box is replaced only when the dialog returns
        /// OK; the dialog is disposed after it closes.
        /// </summary>
        private void BtnSelectSheets_Click(object sender, EventArgs e)
        {
            var frmLoops = (FrmLoops) GetParentForm(this);
            // The sheet dialog is built from the owning loop form's Connect value and shown
            // modally over that form.
            var frm = new FrmSelectSheets(frmLoops.Connect);
            if (frm.ShowDialog(frmLoops) == DialogResult.OK) txtValue.Text = frm.GetSelection();
            frm.Dispose();
        }

        /// <summary>
        /// Releases components when disposing is true and it was set, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies their resource values, places eight panels in the 4×2 table
        /// and wires the handlers. The list items loaded from resources here are cleared once
        /// LoadCriteria and RefreshCriteria run.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LoopCriteria));
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.cbxComparison = new System.Windows.Forms.ComboBox();
            this.lblComparison = new System.Windows.Forms.Label();
            this.cbxCriteria = new System.Windows.Forms.ComboBox();
            this.lblCriteria = new System.Windows.Forms.Label();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnSelectSheets = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtNth = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblNth = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tblMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // txtValue
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.TextChanged += new System.EventHandler(this.TxtValue_TextChanged);
            // lblValue
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Name = "lblValue";
            // cbxComparison
            resources.ApplyResources(this.cbxComparison, "cbxComparison");
            this.cbxComparison.FormattingEnabled = true;
            this.cbxComparison.Items.AddRange(new object[] {
            resources.GetString("cbxComparison.Items"),
            resources.GetString("cbxComparison.Items1"),
            resources.GetString("cbxComparison.Items2"),
            resources.GetString("cbxComparison.Items3"),
            resources.GetString("cbxComparison.Items4"),
            resources.GetString("cbxComparison.Items5"),
            resources.GetString("cbxComparison.Items6"),
            resources.GetString("cbxComparison.Items7"),
            resources.GetString("cbxComparison.Items8")});
            this.cbxComparison.Name = "cbxComparison";
            this.cbxComparison.SelectedIndexChanged += new System.EventHandler(this.CbxComparison_SelectedIndexChanged);
            this.cbxComparison.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxComparison_KeyPress);
            // lblComparison
            resources.ApplyResources(this.lblComparison, "lblComparison");
            this.lblComparison.Name = "lblComparison";
            // cbxCriteria
            resources.ApplyResources(this.cbxCriteria, "cbxCriteria");
            this.cbxCriteria.FormattingEnabled = true;
            this.cbxCriteria.Items.AddRange(new object[] {
            resources.GetString("cbxCriteria.Items"),
            resources.GetString("cbxCriteria.Items1")});
            this.cbxCriteria.Name = "cbxCriteria";
            this.cbxCriteria.SelectedIndexChanged += new System.EventHandler(this.CbxCriteria_SelectedIndexChanged);
            this.cbxCriteria.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbxCriteria_KeyPress);
            // lblCriteria
            resources.ApplyResources(this.lblCriteria, "lblCriteria");
            this.lblCriteria.Name = "lblCriteria";
            // tblMain
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.panel1, 0, 0);
            this.tblMain.Controls.Add(this.panel8, 3, 1);
            this.tblMain.Controls.Add(this.panel5, 2, 0);
            this.tblMain.Controls.Add(this.panel7, 3, 0);
            this.tblMain.Controls.Add(this.panel6, 2, 1);
            this.tblMain.Controls.Add(this.panel4, 1, 1);
            this.tblMain.Controls.Add(this.panel3, 1, 0);
            this.tblMain.Controls.Add(this.panel2, 0, 1);
            this.tblMain.Name = "tblMain";
            // panel1
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblCriteria);
            this.panel1.Name = "panel1";
            // panel8
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Controls.Add(this.btnSelectSheets);
            this.panel8.Controls.Add(this.txtValue);
            this.panel8.Name = "panel8";
            // btnSelectSheets
            resources.ApplyResources(this.btnSelectSheets, "btnSelectSheets");
            this.btnSelectSheets.Name = "btnSelectSheets";
            this.btnSelectSheets.UseVisualStyleBackColor = true;
            this.btnSelectSheets.Click += new System.EventHandler(this.BtnSelectSheets_Click);
            // panel5
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.lblComparison);
            this.panel5.Name = "panel5";
            // panel7
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.lblValue);
            this.panel7.Name = "panel7";
            // panel6
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.cbxComparison);
            this.panel6.Name = "panel6";
            // panel4
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.txtNth);
            this.panel4.Name = "panel4";
            // txtNth
            resources.ApplyResources(this.txtNth, "txtNth");
            this.txtNth.Name = "txtNth";
            this.txtNth.TextChanged += new System.EventHandler(this.TxtNth_TextChanged);
            // panel3
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.lblNth);
            this.panel3.Name = "panel3";
            // lblNth
            resources.ApplyResources(this.lblNth, "lblNth");
            this.lblNth.Name = "lblNth";
            // panel2
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.cbxCriteria);
            this.panel2.Name = "panel2";
            // LoopCriteria
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tblMain);
            this.Name = "LoopCriteria";
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
