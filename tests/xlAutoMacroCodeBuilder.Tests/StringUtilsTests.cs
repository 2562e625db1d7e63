/*
 * Checks StringUtils, which turns menu tokens into enum members, builds indented VBA code, quotes
 * VBA strings, sorts addresses by kind and checks procedure names. Each theory runs once per
 * InlineData row.
 */
using rbnAutoMacro;
using rbnAutoMacro.Forms;
using rbnAutoMacro.Utils;
using Xunit;

namespace xlAutoMacroCodeBuilder.Tests
{
    public class StringUtilsTests
    {
        [Theory]
        [InlineData("clearcontents", Enum_Actions_Cell.ClearContents)]
        [InlineData("rowdelete", Enum_Actions_Cell.RowDelete)]
        [InlineData("RunMacro", Enum_Actions_Cell.RunMacro)]
        public void MenuTokenGivesTheMemberOfThatName(string token, Enum_Actions_Cell expected)
        {
            // The tokens differ in case ("clearcontents" against "RunMacro"), so the lookup must
            // ignore case.
            Assert.Equal(expected, StringUtils.GetEnumActionCellFromString(token));
        }

        [Theory]
        [InlineData("defined")]
        [InlineData("selectonce")]
        [InlineData("")]
        [InlineData("3")]
        public void UnknownMenuTokenGivesMinusOne(string token)
        {
            // No member matches, so each lookup yields -1 cast to its enum instead of throwing.
            // The digit token "3" must not be read as a member's number.
            Assert.Equal(-1, (int)StringUtils.GetEnumCriteriaCellFromString(token));
            Assert.Equal(-1, (int)StringUtils.GetEnumCriteriaSheetFromString(token));
            Assert.Equal(-1, (int)StringUtils.GetEnumActionSheetFromString(token));
        }

        [Theory]
        [InlineData("sheets", Enum_Loops.Sheets)]
        [InlineData("workbooks", Enum_Loops.Workbooks)]
        [InlineData("nosuchloop", Enum_Loops.Cells)]
        public void LoopTokenGivesItsLoopAndAnUnknownOneCells(string token, Enum_Loops expected)
        {
            // Unlike the other lookups, an unknown loop token falls back to Cells.
            Assert.Equal(expected, StringUtils.GetEnumLoopFromString(token));
        }

        [Theory]
        [InlineData(4, 1, "    ws.Delete\r\n")]
        [InlineData(2, 2, "  ws.Delete\r\n\r\n")]
        [InlineData(0, 0, "ws.Delete")]
        public void AddCodeIndentsBySpacesAndEndsWithTheLineBreaksAsked(int nIndent, int nLineBreaks, string expected)
        {
            // AddCode returns its first argument plus nIndent spaces, the code and nLineBreaks
            // CRLFs. For example, (2, 2) appends "  ws.Delete\r\n\r\n", and (0, 0) appends the
            // bare text.
            Assert.Equal("Dim ws\r\n" + expected, StringUtils.AddCode("Dim ws\r\n", "ws.Delete", nIndent, nLineBreaks));
        }

        [Fact]
        public void ChainedAddCodeWritesOneLineEach()
        {
            // With the line-break count omitted, each call ends its line with exactly one CRLF.
            Assert.Equal("  a\r\n  b\r\n", "".AddCode("a", 2).AddCode("b", 2));
        }

        [Theory]
        [InlineData("Sheet1", "\"Sheet1\"")]
        [InlineData("He said \"hi\"", "\"He said \"\"hi\"\"\"")]
        [InlineData("", "\"\"")]
        public void PutQuoteMakesAVbaStringLiteral(string s, string expected)
        {
            // Embedded quotes are doubled, as VBA escapes them: He said "hi" becomes "He said
            // ""hi""".
            Assert.Equal(expected, StringUtils.PutQuote(s));
        }

        [Theory]
        [InlineData("B5", true, false, false, false)]
        [InlineData("A1:B5", false, true, false, false)]
        [InlineData("1:5", false, false, true, false)]
        [InlineData("A:C", false, false, false, true)]
        [InlineData("XFE1", false, false, false, false)]
        [InlineData("A0:B5", false, false, false, false)]
        public void AddressKinds(string address, bool isCell, bool isRange, bool isRows, bool isCols)
        {
            // Each address is at most one kind. XFE lies past Excel's last column, and row 0 does
            // not exist.
            Assert.Equal(isCell, StringUtils.IsCell(address));
            Assert.Equal(isRange, StringUtils.IsRange(address));
            Assert.Equal(isRows, StringUtils.IsRows(address));
            Assert.Equal(isCols, StringUtils.IsCols(address));
        }

        [Theory]
        [InlineData("Loop_Cells1", true)]
        [InlineData("1Loop", false)]
        [InlineData("Loop Cells", false)]
        [InlineData("_Loop", false)]
        [InlineData("", false)]
        public void IsValidNameFollowsVbaProcedureNames(string name, bool expected)
        {
            Assert.Equal(expected, StringUtils.IsValidName(name));
            // RemoveInvalidChars must turn any rejected non-empty name, such as "1Loop" or
            // "_Loop", into one IsValidName accepts.
            if (!expected && name != "")
                Assert.True(StringUtils.IsValidName(StringUtils.RemoveInvalidChars(name)));
        }
    }
}
