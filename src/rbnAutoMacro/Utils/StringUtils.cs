using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using rbnAutoMacro.Forms;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// Text helpers for building VBA code, reading A1 addresses and parsing the custom menu ids.
    /// Generated code uses VBA's line break (vbCrLf), whatever the platform's newline is.
    /// </summary>
    public static class StringUtils
    {
        private const string VbCrLf = "\r\n";
        private const int MaxRow = 1048576;
        private const int MaxColumn = 16384; // XFD

        private static readonly Regex s_rxCell = new Regex(@"^\$?([A-Za-z]{1,3})\$?([0-9]{1,7})$");
        private static readonly Regex s_rxCol = new Regex(@"^\$?([A-Za-z]{1,3})$");
        private static readonly Regex s_rxRow = new Regex(@"^\$?([0-9]{1,7})$");
        private static readonly Regex s_rxValidName = new Regex(@"^[A-Za-z][A-Za-z0-9_]{0,254}$");

        /// <summary>
        /// Country the sale prices are shown for; AddinModule.CheckCountryCode sets it from the
        /// user's region at start.
        /// </summary>
        public static string CountryCode = "US";

        #region Code building

        /// <summary>
        /// Appends strLine to strCode, indented by nIndent spaces (callers step by 4 per block
        /// level), followed by nLineBreaks line breaks: 1 ends the line, 2 also leaves a blank
        /// line after it, and 0 leaves the line open, which callers use for the last line of a
        /// block that is put into a template.
        /// </summary>
        public static string AddCode(string strCode, string strLine, int nIndent, int nLineBreaks = 1)
        {
            StringBuilder sb = new StringBuilder(strCode ?? "");
            sb.Append(' ', Math.Max(0, nIndent));
            sb.Append(strLine);
            for (int i = 0; i < nLineBreaks; i++)
            {
                sb.Append(VbCrLf);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Makes a VBA string literal: wraps s in double quotes and doubles any quote inside it,
        /// so He said "hi" becomes "He said ""hi""".
        /// </summary>
        public static string PutQuote(string s)
        {
            return "\"" + (s ?? "").Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Moves every non-blank line of code to the 1-based column nIndent (nIndent 1 leaves the
        /// lines where they are). Leading tabs become nTabWidth spaces first. Blank lines stay empty.
        /// </summary>
        public static string IndentCode(string code, int nIndent, int nTabWidth)
        {
            string strPrefix = new string(' ', Math.Max(0, nIndent - 1));
            string[] lines = GetLines(code ?? "");
            for (int i = 0; i < lines.Length; i++)
            {
                string strLine = lines[i];
                if (strLine.Trim() == "")
                {
                    lines[i] = "";
                    continue;
                }
                int nLead = 0;
                while (nLead < strLine.Length && (strLine[nLead] == ' ' || strLine[nLead] == '\t')) nLead++;
                string strLead = strLine.Substring(0, nLead).Replace("\t", new string(' ', Math.Max(0, nTabWidth)));
                lines[i] = strPrefix + strLead + strLine.Substring(nLead);
            }
            return string.Join(VbCrLf, lines);
        }

        /// <summary>
        /// Drops the blank lines and the line break at the end of s, so "a\r\nb\r\n\r\n" gives
        /// "a\r\nb".
        /// </summary>
        public static string RemoveLastEmptyLines(string s)
        {
            if (s == null) return "";
            string[] lines = GetLines(s);
            int nCount = lines.Length;
            while (nCount > 0 && lines[nCount - 1].Trim() == "") nCount--;
            return string.Join(VbCrLf, lines, 0, nCount);
        }

        /// <summary>
        /// Removes every line break, joining the lines without a separator.
        /// </summary>
        public static string RemoveLineBreaks(string s)
        {
            return (s ?? "").Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// Splits text into lines at \r\n, \r or \n.
        /// </summary>
        public static string[] GetLines(string text)
        {
            return (text ?? "").Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
        }

        #endregion

        #region VBA blocks

        private static readonly string[] s_procModifiers = { "public", "private", "friend", "static", "global" };

        /// <summary>
        /// The statement of a VBA line, lower-cased and trimmed, without its comment and with runs
        /// of spaces collapsed.
        /// </summary>
        private static string GetStatement(string line)
        {
            if (line == null) return "";
            bool bInString = false;
            int nEnd = line.Length;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"') bInString = !bInString;
                else if (c == '\'' && !bInString) { nEnd = i; break; }
            }
            string s = Regex.Replace(line.Substring(0, nEnd).Trim().ToLowerInvariant(), @"\s+", " ");
            if (s == "rem" || s.StartsWith("rem ")) return "";
            return s;
        }

        private static string RemoveModifiers(string s)
        {
            bool bFound = true;
            while (bFound)
            {
                bFound = false;
                foreach (string m in s_procModifiers)
                {
                    if (s.StartsWith(m + " "))
                    {
                        s = s.Substring(m.Length + 1);
                        bFound = true;
                    }
                }
            }
            return s;
        }

        private static bool StartsWithWord(string s, string word)
        {
            return s == word || s.StartsWith(word + " ");
        }

        /// <summary>
        /// True when line opens a VBA block: Sub, Function, Property, Type, Enum, a block If
        /// (nothing after Then), For, Do, While, With or Select Case. With bIncludeMiddle, Else,
        /// ElseIf and Case count too, as they open the next part of their block. bNeedsEndStatement
        /// tells whether the line needs its own closing statement (End Sub, Next, Loop, ...), which
        /// the middle parts do not.
        /// </summary>
        public static bool IsBlockStart(string line, bool bIncludeMiddle, out bool bNeedsEndStatement)
        {
            bNeedsEndStatement = false;
            string s = GetStatement(line);
            if (s == "") return false;

            if (bIncludeMiddle && (s == "else" || StartsWithWord(s, "elseif") || StartsWithWord(s, "case")))
            {
                return true;
            }

            string t = RemoveModifiers(s);
            if (t.StartsWith("declare ")) return false;
            if (t.StartsWith("sub ") || t.StartsWith("function ") || t.StartsWith("property get ") ||
                t.StartsWith("property let ") || t.StartsWith("property set ") ||
                t.StartsWith("type ") || t.StartsWith("enum "))
            {
                bNeedsEndStatement = true;
                return true;
            }
            if (s.StartsWith("if ") && s.EndsWith(" then"))
            {
                bNeedsEndStatement = true;
                return true;
            }
            if (s.StartsWith("for ") || StartsWithWord(s, "do") || s.StartsWith("while ") ||
                s.StartsWith("with ") || s.StartsWith("select case "))
            {
                bNeedsEndStatement = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when line closes a VBA block: End Sub/Function/Property/If/With/Select/Type/Enum,
        /// Next, Loop or Wend. With bIncludeMiddle, Else, ElseIf and Case count too, as they close
        /// the part before them; for those bNeedsEndStatement is true, because their block is still
        /// open and needs its End statement.
        /// </summary>
        public static bool IsBlockEnd(string line, bool bIncludeMiddle, out bool bNeedsEndStatement)
        {
            bNeedsEndStatement = false;
            string s = GetStatement(line);
            if (s == "") return false;

            if (bIncludeMiddle && (s == "else" || StartsWithWord(s, "elseif") || StartsWithWord(s, "case")))
            {
                bNeedsEndStatement = true;
                return true;
            }
            string[] ends = { "end sub", "end function", "end property", "end if", "end with", "end select", "end type", "end enum" };
            if (ends.Any(e => StartsWithWord(s, e)) || StartsWithWord(s, "next") || StartsWithWord(s, "loop") || s == "wend")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when line ends with VBA's line-continuation " _", so the next line belongs to the
        /// same statement.
        /// </summary>
        public static bool IsContinuatedLine(string line)
        {
            string s = (line ?? "").TrimEnd();
            return s == "_" || s.EndsWith(" _") || s.EndsWith("\t_");
        }

        #endregion

        #region Numbers and names

        /// <summary>
        /// True when s is a number as a VBA literal writes it (optional sign, '.' as the decimal
        /// point, optional exponent), e.g. "5", "-3", "2.5".
        /// </summary>
        public static bool IsNumeric(string s)
        {
            double d;
            return s != null && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// Keeps the digits of text and a leading minus sign, so "-1a2" gives "-12".
        /// </summary>
        public static string GetNumbers(string text)
        {
            string s = (text ?? "").Trim();
            string strDigits = new string(s.Where(char.IsDigit).ToArray());
            return s.StartsWith("-") ? "-" + strDigits : strDigits;
        }

        /// <summary>
        /// Keeps only the digits of text, so "-1a2" gives "12".
        /// </summary>
        public static string GetNumbers_PosOnly(string text)
        {
            return new string((text ?? "").Where(c => c >= '0' && c <= '9').ToArray());
        }

        /// <summary>
        /// True when s can name a VBA procedure: an ASCII letter, then letters, digits or
        /// underscores, at most 255 characters.
        /// </summary>
        public static bool IsValidName(string s)
        {
            return s != null && s_rxValidName.IsMatch(s);
        }

        /// <summary>
        /// Removes what IsValidName refuses: characters other than ASCII letters, digits and
        /// underscores, then anything before the first letter, and cuts the rest to 255 characters.
        /// </summary>
        public static string RemoveInvalidChars(string s)
        {
            string t = new string((s ?? "").Where(c => (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '_').ToArray());
            int nFirst = 0;
            while (nFirst < t.Length && !char.IsLetter(t[nFirst])) nFirst++;
            t = t.Substring(nFirst);
            return t.Length > 255 ? t.Substring(0, 255) : t;
        }

        /// <summary>
        /// Shows a dollar price as US dollars (US$) to users outside the United States, as the sale
        /// prices are US prices.
        /// </summary>
        public static string CorrectPriceByCountryCode(string text)
        {
            if (string.IsNullOrEmpty(text) || CountryCode == "US") return text;
            return Regex.Replace(text, @"(?<!US)\$", "US$");
        }

        #endregion

        #region A1 addresses

        private static int ColumnNumber(string letters)
        {
            int n = 0;
            foreach (char c in letters.ToUpperInvariant()) n = n * 26 + (c - 'A' + 1);
            return n;
        }

        private static bool IsColumnLetters(string letters)
        {
            return ColumnNumber(letters) <= MaxColumn;
        }

        private static bool IsRowNumber(string digits)
        {
            int n;
            return int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out n) && n >= 1 && n <= MaxRow;
        }

        /// <summary>
        /// True for a single cell address such as "B5" or "$B$5" (column up to XFD, row up to
        /// 1048576).
        /// </summary>
        public static bool IsCell(string s)
        {
            Match m = s_rxCell.Match((s ?? "").Trim());
            return m.Success && IsColumnLetters(m.Groups[1].Value) && IsRowNumber(m.Groups[2].Value);
        }

        /// <summary>
        /// True for a range of two cells, such as "A1:B5".
        /// </summary>
        public static bool IsRange(string s)
        {
            string[] parts = (s ?? "").Split(':');
            return parts.Length == 2 && IsCell(parts[0]) && IsCell(parts[1]);
        }

        /// <summary>
        /// True for whole rows, such as "1:5" or "3:3".
        /// </summary>
        public static bool IsRows(string s)
        {
            string[] parts = (s ?? "").Split(':');
            return parts.Length == 2 && IsRow(parts[0]) && IsRow(parts[1]);
        }

        /// <summary>
        /// True for whole columns, such as "A:C" or "D:D".
        /// </summary>
        public static bool IsCols(string s)
        {
            string[] parts = (s ?? "").Split(':');
            return parts.Length == 2 && IsCol(parts[0]) && IsCol(parts[1]);
        }

        /// <summary>
        /// True for a row number, such as "5".
        /// </summary>
        public static bool IsRow(string s)
        {
            Match m = s_rxRow.Match((s ?? "").Trim());
            return m.Success && IsRowNumber(m.Groups[1].Value);
        }

        /// <summary>
        /// True for column letters, such as "C".
        /// </summary>
        public static bool IsCol(string s)
        {
            Match m = s_rxCol.Match((s ?? "").Trim());
            return m.Success && IsColumnLetters(m.Groups[1].Value);
        }

        /// <summary>
        /// Splits a cell address into its column letters and its row, so "B5" (or "$B$5") gives
        /// { "B", "5" }. Text that is not a cell gives its leading letters and the rest.
        /// </summary>
        public static string[] SplitCell(string s)
        {
            string t = (s ?? "").Trim().Replace("$", "");
            int n = 0;
            while (n < t.Length && char.IsLetter(t[n])) n++;
            return new[] { t.Substring(0, n), t.Substring(n) };
        }

        /// <summary>
        /// Splits an address at its colon, so "A1:B5" gives { "A1", "B5" } and "1:5" { "1", "5" }.
        /// </summary>
        public static string[] SplitByColon(string s)
        {
            return (s ?? "").Split(':').Select(p => p.Trim()).ToArray();
        }

        /// <summary>
        /// Splits a comma-separated list into its trimmed, non-empty items, so "a, b," gives
        /// { "a", "b" }.
        /// </summary>
        public static string[] SplitByComma(string s)
        {
            return (s ?? "").Split(',').Select(p => p.Trim()).Where(p => p != "").ToArray();
        }

        #endregion

        #region Custom menu ids

        /// <summary>
        /// The member of TEnum whose name equals token, ignoring case ("clearcontents" gives
        /// ClearContents). Any other token, such as "defined", "selectonce", "" or a number, gives
        /// (TEnum)(-1), which the callers read as "none".
        /// </summary>
        private static TEnum GetEnumFromName<TEnum>(string token) where TEnum : struct, Enum
        {
            string s = (token ?? "").Trim();
            foreach (string strName in Enum.GetNames(typeof(TEnum)))
            {
                if (string.Equals(strName, s, StringComparison.OrdinalIgnoreCase))
                {
                    return (TEnum)Enum.Parse(typeof(TEnum), strName);
                }
            }
            return (TEnum)Enum.ToObject(typeof(TEnum), -1);
        }

        /// <summary>
        /// The loop type named by the second part of a menu id ("cells", "rows", "sheets", ...).
        /// An unknown token gives Cells, as a missing one does.
        /// </summary>
        public static Enum_Loops GetEnumLoopFromString(string s)
        {
            Enum_Loops e = GetEnumFromName<Enum_Loops>(s);
            return (int)e == -1 ? Enum_Loops.Cells : e;
        }

        public static Enum_Actions_Cell GetEnumActionCellFromString(string s) { return GetEnumFromName<Enum_Actions_Cell>(s); }
        public static Enum_Actions_Row GetEnumActionRowFromString(string s) { return GetEnumFromName<Enum_Actions_Row>(s); }
        public static Enum_Actions_Column GetEnumActionColumnFromString(string s) { return GetEnumFromName<Enum_Actions_Column>(s); }
        public static Enum_Actions_Sheet GetEnumActionSheetFromString(string s) { return GetEnumFromName<Enum_Actions_Sheet>(s); }
        public static Enum_Actions_Sheet_ForSelectBox GetEnumActionSheetSBFromString(string s) { return GetEnumFromName<Enum_Actions_Sheet_ForSelectBox>(s); }
        public static Enum_Actions_Workbook GetEnumActionWorkbookFromString(string s) { return GetEnumFromName<Enum_Actions_Workbook>(s); }
        public static Enum_Actions_Shape GetEnumActionShapeFromString(string s) { return GetEnumFromName<Enum_Actions_Shape>(s); }
        public static Enum_Criteria_Item_Cell GetEnumCriteriaCellFromString(string s) { return GetEnumFromName<Enum_Criteria_Item_Cell>(s); }
        public static Enum_Criteria_Item_RowsAndColumns GetEnumCriteriaRowAndColumnFromString(string s) { return GetEnumFromName<Enum_Criteria_Item_RowsAndColumns>(s); }
        public static Enum_Criteria_Item_Sheet GetEnumCriteriaSheetFromString(string s) { return GetEnumFromName<Enum_Criteria_Item_Sheet>(s); }
        public static Enum_Criteria_Item_WorkBook GetEnumCriteriaWorkbookFromString(string s) { return GetEnumFromName<Enum_Criteria_Item_WorkBook>(s); }
        public static Enum_Criteria_Item_Shape GetEnumCriteriaShapeFromString(string s) { return GetEnumFromName<Enum_Criteria_Item_Shape>(s); }

        #endregion
    }
}
