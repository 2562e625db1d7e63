using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Utils;
using rbnAutoMacro.Forms;
using xlAutoMacroCodeBuilder;
using stdole;

namespace rbnAutoMacro.Utils
{
    public static class StringUtils
    {
        public static string AddCode(string strCode, string strLine, int nIndent, int nBlankLines = 0) { throw new NotImplementedException(); }
        public static string CorrectPriceByCountryCode(string text) { throw new NotImplementedException(); }
        public static Enum_Actions_Cell GetEnumActionCellFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Actions_Column GetEnumActionColumnFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Actions_Row GetEnumActionRowFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Actions_Shape GetEnumActionShapeFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Actions_Sheet GetEnumActionSheetFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Actions_Sheet_ForSelectBox GetEnumActionSheetSBFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Actions_Workbook GetEnumActionWorkbookFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Criteria_Item_Cell GetEnumCriteriaCellFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Criteria_Item_RowsAndColumns GetEnumCriteriaRowAndColumnFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Criteria_Item_Shape GetEnumCriteriaShapeFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Criteria_Item_Sheet GetEnumCriteriaSheetFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Criteria_Item_WorkBook GetEnumCriteriaWorkbookFromString(string s) { throw new NotImplementedException(); }
        public static Enum_Loops GetEnumLoopFromString(string s) { throw new NotImplementedException(); }
        public static string[] GetLines(string text) { throw new NotImplementedException(); }
        public static string GetNumbers(string text) { throw new NotImplementedException(); }
        public static string GetNumbers_PosOnly(string text) { throw new NotImplementedException(); }
        public static string IndentCode(string code, int nIndent, int nTabWidth) { throw new NotImplementedException(); }
        public static bool IsBlockEnd(string line, bool b, out bool bNeedsEndStatement) { throw new NotImplementedException(); }
        public static bool IsBlockStart(string line, bool b, out bool bNeedsEndStatement) { throw new NotImplementedException(); }
        public static bool IsCell(string s) { throw new NotImplementedException(); }
        public static bool IsCol(string s) { throw new NotImplementedException(); }
        public static bool IsCols(string s) { throw new NotImplementedException(); }
        public static bool IsContinuatedLine(string line) { throw new NotImplementedException(); }
        public static bool IsNumeric(string s) { throw new NotImplementedException(); }
        public static bool IsRange(string s) { throw new NotImplementedException(); }
        public static bool IsRow(string s) { throw new NotImplementedException(); }
        public static bool IsRows(string s) { throw new NotImplementedException(); }
        public static bool IsValidName(string s) { throw new NotImplementedException(); }
        public static string PutQuote(string s) { throw new NotImplementedException(); }
        public static string RemoveInvalidChars(string s) { throw new NotImplementedException(); }
        public static string RemoveLastEmptyLines(string s) { throw new NotImplementedException(); }
        public static string RemoveLineBreaks(string s) { throw new NotImplementedException(); }
        public static string[] SplitByColon(string s) { throw new NotImplementedException(); }
        public static string[] SplitByComma(string s) { throw new NotImplementedException(); }
        public static string[] SplitCell(string s) { throw new NotImplementedException(); }
    }
}
