/*
 * Maps enum values for macro actions, paste types, file dialog kinds and object events to strings,
 * and counts the names of any enum type. The compiler picks a GetActionName overload from the enum
 * type of its argument. Each switch pairs a listed member with a call to MultiLang.ml.ml_string,
 * passing a numeric key and an English text, and returns that call's result. A value with no
 * matching case gets an empty string. The methods keep no state and never call each other, so they
 * can be called in any order.
 */
using System;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// Internal, so only this assembly can use these lookups; every member is static and reads no
    /// fields, so no instance is needed.
    /// </summary>
    internal class Enum_Definition
    {
        /// <summary>
        /// Counts names, not distinct values: an enum declared as A = 0, B = 1, C = 1 gives 3,
        /// because Enum.GetNames returns one entry per declared name.
        /// </summary>
        public static int GetCountOfEnumType(Type type)
        {
            // Enum.GetNames throws for a null type or for a type that is not an enum, and nothing
            // here catches it, so the exception reaches the caller.
            return Enum.GetNames(type).Length;
        }

        /// <summary>
        /// Cell-level actions. The switch covers DoNothing through RunMacro; any other value, such
        /// as an integer cast to Enum_Actions_Cell outside its named members, returns the empty
        /// string set up below.
        /// </summary>
        public static string GetActionName(Enum_Actions_Cell value)
        {
            // Starts empty because the default branch assigns nothing, so this is what an
            // unmatched value returns.
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_Cell.DoNothing:
                    // The pair 982 / "Do Nothing" also appears in the sheet, sheet select box,
                    // workbook, shape, object, pivot table, number, array item, external link,
                    // named range and select-named-range overloads, so editing it here alone
                    // leaves them out of step.
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_Cell.ClearContents:
                    action_name = MultiLang.ml.ml_string(983, "Clear Contents");
                    break;
                case Enum_Actions_Cell.Clear:
                    action_name = MultiLang.ml.ml_string(984, "Clear Everything");
                    break;
                case Enum_Actions_Cell.CopyPaste:
                    action_name = MultiLang.ml.ml_string(985, "Copy + Paste");
                    break;
                case Enum_Actions_Cell.Highlight:
                    action_name = MultiLang.ml.ml_string(986, "Highlight");
                    break;
                case Enum_Actions_Cell.Style:
                    action_name = MultiLang.ml.ml_string(707, "Style");
                    break;
                case Enum_Actions_Cell.Value:
                    action_name = MultiLang.ml.ml_string(987, "Set Value");
                    break;
                case Enum_Actions_Cell.ValueOffset:
                    action_name = MultiLang.ml.ml_string(988, "Set Value Offset by a Cell");
                    break;
                case Enum_Actions_Cell.Formula:
                    action_name = MultiLang.ml.ml_string(989, "Set Formula");
                    break;
                case Enum_Actions_Cell.FormulaR1C1:
                    action_name = MultiLang.ml.ml_string(990, "Set Formula - Relative References");
                    break;
                case Enum_Actions_Cell.FormulaOffset:
                    action_name = MultiLang.ml.ml_string(991, "Set Formula - Offset");
                    break;
                case Enum_Actions_Cell.FormulaR1C1Offset:
                    action_name = MultiLang.ml.ml_string(992, "Set Formula - Relative References - Offset");
                    break;
                case Enum_Actions_Cell.Comment:
                    action_name = MultiLang.ml.ml_string(898, "Comment");
                    break;
                // Row and column operations chosen as cell actions use their own keys 993 to 1000
                // with texts such as "Row - Delete", not the shorter "Delete" / "Hide" pairs that
                // the row and column overloads use.
                case Enum_Actions_Cell.RowInsert:
                    action_name = MultiLang.ml.ml_string(993, "Row - Insert");
                    break;
                case Enum_Actions_Cell.RowDelete:
                    action_name = MultiLang.ml.ml_string(994, "Row - Delete");
                    break;
                case Enum_Actions_Cell.RowHide:
                    action_name = MultiLang.ml.ml_string(995, "Row - Hide");
                    break;
                case Enum_Actions_Cell.RowUnhide:
                    action_name = MultiLang.ml.ml_string(996, "Row - Unhide");
                    break;
                case Enum_Actions_Cell.ColumnInsert:
                    action_name = MultiLang.ml.ml_string(997, "Column - Insert");
                    break;
                case Enum_Actions_Cell.ColumnDelete:
                    action_name = MultiLang.ml.ml_string(998, "Column - Delete");
                    break;
                case Enum_Actions_Cell.ColumnHide:
                    action_name = MultiLang.ml.ml_string(999, "Column - Hide");
                    break;
                case Enum_Actions_Cell.ColumnUnhide:
                    action_name = MultiLang.ml.ml_string(1000, "Column - Unhide");
                    break;
                // RunMacro uses key 1001 with "Call Another Macro" here and in the row and column
                // overloads; the sheet, workbook, shape, object, pivot table, number, array item,
                // external link and named range overloads use 1020 with "Run Macro".
                case Enum_Actions_Cell.RunMacro:
                    action_name = MultiLang.ml.ml_string(1001, "Call Another Macro");
                    break;
                // Reached for any value not listed above; action_name keeps its empty start.
                default:
                    break;
            }

            return action_name;
        }
        /// <summary>
        /// Row-level actions. DoNothing uses key 1002 with the unspaced text "DoNothing", not the
        /// 982 / "Do Nothing" pair of the cell overload; an unmatched value returns the empty
        /// start.
        /// </summary>
        public static string GetActionName(Enum_Actions_Row value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_Row.DoNothing:
                    action_name = MultiLang.ml.ml_string(1002, "DoNothing");
                    break;
                case Enum_Actions_Row.Delete:
                    action_name = MultiLang.ml.ml_string(1003, "Delete");
                    break;
                case Enum_Actions_Row.Insert:
                    action_name = MultiLang.ml.ml_string(217, "Insert");
                    break;
                case Enum_Actions_Row.Hide:
                    action_name = MultiLang.ml.ml_string(1004, "Hide");
                    break;
                case Enum_Actions_Row.Unhide:
                    action_name = MultiLang.ml.ml_string(1005, "Unhide");
                    break;
                case Enum_Actions_Row.Clear:
                    action_name = MultiLang.ml.ml_string(1006, "Clear");
                    break;
                case Enum_Actions_Row.Highlight:
                    // Highlight and Copy + Paste reuse the cell overload's keys 986 and 985, so
                    // cell, row and column actions share those pairs.
                    action_name = MultiLang.ml.ml_string(986, "Highlight");
                    break;
                case Enum_Actions_Row.AutoFit:
                    action_name = MultiLang.ml.ml_string(1007, "AutoFit");
                    break;
                case Enum_Actions_Row.Resize:
                    action_name = MultiLang.ml.ml_string(1008, "Resize");
                    break;
                case Enum_Actions_Row.CopyPaste:
                    action_name = MultiLang.ml.ml_string(985, "Copy + Paste");
                    break;
                case Enum_Actions_Row.RunMacro:
                    action_name = MultiLang.ml.ml_string(1001, "Call Another Macro");
                    break;
                default:
                    break;
            }

            return action_name;
        }

        /// <summary>
        /// Matches the row overload case for case, with the same keys and texts. It has no default
        /// branch, but an unmatched value still falls out of the switch and returns the empty
        /// start.
        /// </summary>
        public static string GetActionName(Enum_Actions_Column value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_Column.DoNothing:
                    action_name = MultiLang.ml.ml_string(1002, "DoNothing");
                    break;
                case Enum_Actions_Column.Delete:
                    action_name = MultiLang.ml.ml_string(1003, "Delete");
                    break;
                case Enum_Actions_Column.Insert:
                    action_name = MultiLang.ml.ml_string(217, "Insert");
                    break;
                case Enum_Actions_Column.Hide:
                    action_name = MultiLang.ml.ml_string(1004, "Hide");
                    break;
                case Enum_Actions_Column.Unhide:
                    action_name = MultiLang.ml.ml_string(1005, "Unhide");
                    break;
                case Enum_Actions_Column.Clear:
                    action_name = MultiLang.ml.ml_string(1006, "Clear");
                    break;
                case Enum_Actions_Column.Highlight:
                    action_name = MultiLang.ml.ml_string(986, "Highlight");
                    break;
                case Enum_Actions_Column.AutoFit:
                    action_name = MultiLang.ml.ml_string(1007, "AutoFit");
                    break;
                case Enum_Actions_Column.Resize:
                    action_name = MultiLang.ml.ml_string(1008, "Resize");
                    break;
                case Enum_Actions_Column.CopyPaste:
                    action_name = MultiLang.ml.ml_string(985, "Copy + Paste");
                    break;
                case Enum_Actions_Column.RunMacro:
                    action_name = MultiLang.ml.ml_string(1001, "Call Another Macro");
                    break;
            }

            return action_name;
        }

        /// <summary>
        /// Sheet-level actions, including visibility (Unhide, Hide, VeryHidden), PDF and XLSX
        /// export with or without email, freezing panes, Activate and RunMacro; an unmatched value
        /// returns the empty start.
        /// </summary>
        public static string GetActionName(Enum_Actions_Sheet value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_Sheet.DoNothing:
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_Sheet.Delete:
                    action_name = MultiLang.ml.ml_string(1003, "Delete");
                    break;
                case Enum_Actions_Sheet.Protect:
                    action_name = MultiLang.ml.ml_string(1009, "Protect");
                    break;
                case Enum_Actions_Sheet.Unprotect:
                    action_name = MultiLang.ml.ml_string(1010, "Unprotect");
                    break;
                case Enum_Actions_Sheet.Unhide:
                    action_name = MultiLang.ml.ml_string(1005, "Unhide");
                    break;
                case Enum_Actions_Sheet.Hide:
                    action_name = MultiLang.ml.ml_string(1004, "Hide");
                    break;
                case Enum_Actions_Sheet.VeryHidden:
                    action_name = MultiLang.ml.ml_string(1011, "Very Hidden");
                    break;
                case Enum_Actions_Sheet.Rename:
                    action_name = MultiLang.ml.ml_string(1012, "Rename");
                    break;
                case Enum_Actions_Sheet.Move:
                    action_name = MultiLang.ml.ml_string(1013, "Move");
                    break;
                case Enum_Actions_Sheet.Copy:
                    // Copy has its own pair 452 / "Copy", separate from the 985 / "Copy + Paste"
                    // pair of the cell, row and column overloads.
                    action_name = MultiLang.ml.ml_string(452, "Copy");
                    break;
                case Enum_Actions_Sheet.SaveAsPDF:
                    action_name = MultiLang.ml.ml_string(1014, "Save as PDF");
                    break;
                case Enum_Actions_Sheet.SaveAsPDFandEmail:
                    action_name = MultiLang.ml.ml_string(1015, "Save as PDF & Email");
                    break;
                case Enum_Actions_Sheet.SaveAsOwnXLSX:
                    action_name = MultiLang.ml.ml_string(1016, "Save as XLSX");
                    break;
                case Enum_Actions_Sheet.SaveASOwnXLSXEmail:
                    action_name = MultiLang.ml.ml_string(1017, "Save as XLSX & Email");
                    break;
                case Enum_Actions_Sheet.FreezePanes:
                    action_name = MultiLang.ml.ml_string(1018, "Freeze Panes");
                    break;
                case Enum_Actions_Sheet.UnFreezePanes:
                    action_name = MultiLang.ml.ml_string(1019, "UnFreeze Panes");
                    break;
                case Enum_Actions_Sheet.Activate:
                    action_name = MultiLang.ml.ml_string(428, "Activate");
                    break;
                case Enum_Actions_Sheet.RunMacro:
                    action_name = MultiLang.ml.ml_string(1020, "Run Macro");
                    break;
            }

            return action_name;
        }

        /// <summary>
        /// Uses the same keys as the sheet overload for every case the two share, and adds Open
        /// (890). Its switch has no case for Rename, Move, Copy, Activate or RunMacro, so a change
        /// to a shared sheet text has to be made in both overloads.
        /// </summary>
        public static string GetActionName(Enum_Actions_Sheet_ForSelectBox value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_Sheet_ForSelectBox.DoNothing:
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Open:
                    action_name = MultiLang.ml.ml_string(890, "Open");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Delete:
                    action_name = MultiLang.ml.ml_string(1003, "Delete");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Protect:
                    action_name = MultiLang.ml.ml_string(1009, "Protect");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Unprotect:
                    action_name = MultiLang.ml.ml_string(1010, "Unprotect");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Unhide:
                    action_name = MultiLang.ml.ml_string(1005, "Unhide");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.Hide:
                    action_name = MultiLang.ml.ml_string(1004, "Hide");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.VeryHidden:
                    action_name = MultiLang.ml.ml_string(1011, "Very Hidden");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDF:
                    action_name = MultiLang.ml.ml_string(1014, "Save as PDF");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDFandEmail:
                    action_name = MultiLang.ml.ml_string(1015, "Save as PDF & Email");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsOwnXLSX:
                    action_name = MultiLang.ml.ml_string(1016, "Save as XLSX");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveASOwnXLSXEmail:
                    action_name = MultiLang.ml.ml_string(1017, "Save as XLSX & Email");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.FreezePanes:
                    action_name = MultiLang.ml.ml_string(1018, "Freeze Panes");
                    break;
                case Enum_Actions_Sheet_ForSelectBox.UnFreezePanes:
                    action_name = MultiLang.ml.ml_string(1019, "UnFreeze Panes");
                    break;
            }

            return action_name;
        }


        /// <summary>
        /// Workbook-level actions. The PDF cases use keys 1022 and 1023 with "Save As" capitalised,
        /// separate from the sheet overload's 1014 and 1015 pairs, so a change to one set does not
        /// carry over to the other.
        /// </summary>
        public static string GetActionName(Enum_Actions_Workbook value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_Workbook.DoNothing:
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_Workbook.Save:
                    action_name = MultiLang.ml.ml_string(1021, "Save");
                    break;
                case Enum_Actions_Workbook.SaveAsPDF:
                    action_name = MultiLang.ml.ml_string(1022, "Save As PDF");
                    break;
                case Enum_Actions_Workbook.SaveAsPDFandEmail:
                    action_name = MultiLang.ml.ml_string(1023, "Save As PDF & Email");
                    break;
                case Enum_Actions_Workbook.SaveAndEmail:
                    action_name = MultiLang.ml.ml_string(1024, "Save & Email");
                    break;
                case Enum_Actions_Workbook.MergeSheetsToThisWorkbook:
                    action_name = MultiLang.ml.ml_string(1025, "Merge Sheets to This Workbook");
                    break;
                case Enum_Actions_Workbook.CloseWithSaving:
                    action_name = MultiLang.ml.ml_string(1026, "Close - Save");
                    break;
                case Enum_Actions_Workbook.CloseWithoutSaving:
                    action_name = MultiLang.ml.ml_string(1027, "Close - Without Saving");
                    break;
                case Enum_Actions_Workbook.RunMacro:
                    action_name = MultiLang.ml.ml_string(1020, "Run Macro");
                    break;
            }

            return action_name;
        }

        /// <summary>
        /// Shape actions. Show (1028), Hide (1004) and Select (1029) are shared with the object and
        /// pivot table overloads; CopyAndPaste uses 1030 with "Copy And Paste", not the 985 pair.
        /// </summary>
        public static string GetActionName(Enum_Actions_Shape value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_Shape.DoNothing:
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_Shape.Delete:
                    action_name = MultiLang.ml.ml_string(1003, "Delete");
                    break;
                case Enum_Actions_Shape.Rename:
                    action_name = MultiLang.ml.ml_string(1012, "Rename");
                    break;
                case Enum_Actions_Shape.Show:
                    action_name = MultiLang.ml.ml_string(1028, "Show");
                    break;
                case Enum_Actions_Shape.Hide:
                    action_name = MultiLang.ml.ml_string(1004, "Hide");
                    break;
                case Enum_Actions_Shape.Select:
                    action_name = MultiLang.ml.ml_string(1029, "Select");
                    break;
                case Enum_Actions_Shape.CopyAndPaste:
                    action_name = MultiLang.ml.ml_string(1030, "Copy And Paste");
                    break;
                case Enum_Actions_Shape.Scale:
                    action_name = MultiLang.ml.ml_string(1031, "Scale(From Orig Size)");
                    break;
                case Enum_Actions_Shape.RunMacro:
                    action_name = MultiLang.ml.ml_string(1020, "Run Macro");
                    break;
            }

            return action_name;
        }

        /// <summary>
        /// Its cases are the shape overload's cases without CopyAndPaste and Scale, with the same
        /// keys; an unmatched value returns the empty start.
        /// </summary>
        public static string GetActionName(Enum_Actions_Object value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_Object.DoNothing:
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_Object.Delete:
                    action_name = MultiLang.ml.ml_string(1003, "Delete");
                    break;
                case Enum_Actions_Object.Rename:
                    action_name = MultiLang.ml.ml_string(1012, "Rename");
                    break;
                case Enum_Actions_Object.Show:
                    action_name = MultiLang.ml.ml_string(1028, "Show");
                    break;
                case Enum_Actions_Object.Hide:
                    action_name = MultiLang.ml.ml_string(1004, "Hide");
                    break;
                case Enum_Actions_Object.Select:
                    action_name = MultiLang.ml.ml_string(1029, "Select");
                    break;
                case Enum_Actions_Object.RunMacro:
                    action_name = MultiLang.ml.ml_string(1020, "Run Macro");
                    break;
            }

            return action_name;
        }

        /// <summary>
        /// The object overload's cases plus Refresh (1032).
        /// </summary>
        public static string GetActionName(Enum_Actions_PivotTable value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_PivotTable.DoNothing:
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_PivotTable.Delete:
                    action_name = MultiLang.ml.ml_string(1003, "Delete");
                    break;
                case Enum_Actions_PivotTable.Rename:
                    action_name = MultiLang.ml.ml_string(1012, "Rename");
                    break;
                case Enum_Actions_PivotTable.Show:
                    action_name = MultiLang.ml.ml_string(1028, "Show");
                    break;
                case Enum_Actions_PivotTable.Hide:
                    action_name = MultiLang.ml.ml_string(1004, "Hide");
                    break;
                case Enum_Actions_PivotTable.Select:
                    action_name = MultiLang.ml.ml_string(1029, "Select");
                    break;
                case Enum_Actions_PivotTable.Refresh:
                    action_name = MultiLang.ml.ml_string(1032, "Refresh");
                    break;
                case Enum_Actions_PivotTable.RunMacro:
                    action_name = MultiLang.ml.ml_string(1020, "Run Macro");
                    break;
            }

            return action_name;
        }

        /// <summary>
        /// Only three cases; any other Enum_Actions_Number value returns the empty start.
        /// </summary>
        public static string GetActionName(Enum_Actions_Number value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_Number.DoNothing:
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_Number.Count:
                    action_name = MultiLang.ml.ml_string(1033, "Count");
                    break;
                case Enum_Actions_Number.RunMacro:
                    action_name = MultiLang.ml.ml_string(1020, "Run Macro");
                    break;
            }

            return action_name;
        }

        /// <summary>
        /// SetValue reuses the cell overload's 987 / "Set Value" pair.
        /// </summary>
        public static string GetActionName(Enum_Actions_ArrayItem value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_ArrayItem.DoNothing:
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_ArrayItem.SetValue:
                    action_name = MultiLang.ml.ml_string(987, "Set Value");
                    break;
                case Enum_Actions_ArrayItem.RunMacro:
                    action_name = MultiLang.ml.ml_string(1020, "Run Macro");
                    break;
            }

            return action_name;
        }

        /// <summary>
        /// External-link actions: BreakLink (1034) and FindAndReplace (1035) besides the shared
        /// DoNothing and Run Macro pairs; an unmatched value returns the empty start.
        /// </summary>
        public static string GetActionName(Enum_Actions_ExternalLinks value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_ExternalLinks.DoNothing:
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_ExternalLinks.BreakLink:
                    action_name = MultiLang.ml.ml_string(1034, "Break Link");
                    break;
                case Enum_Actions_ExternalLinks.FindAndReplace:
                    action_name = MultiLang.ml.ml_string(1035, "Find and Replace");
                    break;
                case Enum_Actions_ExternalLinks.RunMacro:
                    action_name = MultiLang.ml.ml_string(1020, "Run Macro");
                    break;
            }

            return action_name;
        }

        /// <summary>
        /// DeleteError and SetCellValue have their own keys, 1036 and 1037; the other cases reuse
        /// the shared Delete, Do Nothing and Run Macro pairs.
        /// </summary>
        public static string GetActionName(Enum_Actions_NamedRanges value)
        {
            string action_name = "";

            switch (value)
            {
                case Enum_Actions_NamedRanges.DoNothing:
                    action_name = MultiLang.ml.ml_string(982, "Do Nothing");
                    break;
                case Enum_Actions_NamedRanges.Delete:
                    action_name = MultiLang.ml.ml_string(1003, "Delete");
                    break;
                case Enum_Actions_NamedRanges.DeleteError:
                    action_name = MultiLang.ml.ml_string(1036, "Delete Error");
                    break;
                case Enum_Actions_NamedRanges.SetCellValue:
                    action_name = MultiLang.ml.ml_string(1037, "Set Cell Value(s)");
                    break;
                case Enum_Actions_NamedRanges.RunMacro:
                    action_name = MultiLang.ml.ml_string(1020, "Run Macro");
                    break;
            }

            return action_name;
        }
        /// <summary>
        /// Returns directly from each case instead of storing a local, so the trailing empty string
        /// is reached only when neither DoNothing nor GoToRange matches.
        /// </summary>
        public static string GetActionName(Enum_Actions_SelectNamedRange action)
        {
            switch (action)
            {
                case Enum_Actions_SelectNamedRange.DoNothing:
                    {
                        return MultiLang.ml.ml_string(982, "Do Nothing");
                    }
                case Enum_Actions_SelectNamedRange.GoToRange:
                    {
                        return MultiLang.ml.ml_string(1038, "Go To Range");
                    }
            }

            return "";
        }

        /// <summary>
        /// All, Values and Formulas use keys 483, 481 and 482; the two number-format kinds use 1039
        /// and 1040. Any other value returns an empty string.
        /// </summary>
        public static string GetPasteType(Enum_PasteType value)
        {
            switch (value)
            {
                case Enum_PasteType.All:
                    return MultiLang.ml.ml_string(483, "All");

                case Enum_PasteType.Values:
                    return MultiLang.ml.ml_string(481, "Values");

                case Enum_PasteType.ValuesAndNumberFormats:
                    return MultiLang.ml.ml_string(1039, "Values and Number Formats");

                case Enum_PasteType.Formulas:
                    return MultiLang.ml.ml_string(482, "Formulas");

                case Enum_PasteType.FormulasAndNumberFormats:
                    return MultiLang.ml.ml_string(1040, "Formulas and Number Formats");

            }

            return "";
        }
        /// <summary>
        /// Only OpenFiles and SaveAs have cases; any other value returns an empty string.
        /// </summary>
        public static string GetFileDialogBoxType(Enum_FileDialogBox_Type value)
        {
            switch (value)
            {
                case Enum_FileDialogBox_Type.OpenFiles:
                    return MultiLang.ml.ml_string(525, "Open Files");

                case Enum_FileDialogBox_Type.SaveAs:
                    return MultiLang.ml.ml_string(1041, "Save As");
            }

            return "";
        }

        /// <summary>
        /// Every text has the form "Object - Event". For example, Workbook_BeforeSave passes key
        /// 1048 with "Workbook - Before Save".
        /// </summary>
        public static string GetEventName(Enum_Object_Event value)
        {
            switch (value)
            {
                case Enum_Object_Event.Cells_ValueChange:
                    return MultiLang.ml.ml_string(1042, "Cells - Value Change");

                case Enum_Object_Event.Cells_SelectionChange:
                    return MultiLang.ml.ml_string(1043, "Cells - Selection Change");

                case Enum_Object_Event.Worksheet_Activate:
                    return MultiLang.ml.ml_string(1044, "Worksheet - Activate");

                case Enum_Object_Event.Worksheet_Decativate:
                    return MultiLang.ml.ml_string(1045, "Worksheet - Deactivate");

                case Enum_Object_Event.Workbook_Open:
                    return MultiLang.ml.ml_string(1046, "Workbook - Open");

                case Enum_Object_Event.Workbook_BeforeClose:
                    return MultiLang.ml.ml_string(1047, "Workbook - Before Close");

                case Enum_Object_Event.Workbook_BeforeSave:
                    return MultiLang.ml.ml_string(1048, "Workbook - Before Save");
            }

            // Reached by any event value without a case.
            return "";
        }
    }
}
