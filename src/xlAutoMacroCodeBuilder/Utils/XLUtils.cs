using System;
using System.Drawing;
using Microsoft.Office.Interop.Excel;

namespace xlAutoMacroCodeBuilder.Utils
{
    /// <summary>
    /// Maps the values of an XML Spreadsheet template (ss:Color, ss:Position, ss:LineStyle,
    /// ss:Weight, ss:Pattern) to the values Excel's ranges take.
    /// </summary>
    public static class XLUtils
    {
        /// <summary>
        /// "#RRGGBB" to an OLE colour (0x00BBGGRR). An empty string gives black, the automatic colour.
        /// </summary>
        public static int ColorStringToOle(string color)
        {
            if (string.IsNullOrEmpty(color)) return 0;
            return ColorToOle(ColorTranslator.FromHtml(color));
        }

        public static int ColorToOle(Color color)
        {
            return color.R | (color.G << 8) | (color.B << 16);
        }

        /// <summary>
        /// DiagonalLeft runs from the top left down, as xlDiagonalDown; DiagonalRight as xlDiagonalUp.
        /// </summary>
        public static XlBordersIndex GetBorderIndex(string position)
        {
            switch (position)
            {
                case "Left": return XlBordersIndex.xlEdgeLeft;
                case "Top": return XlBordersIndex.xlEdgeTop;
                case "Right": return XlBordersIndex.xlEdgeRight;
                case "Bottom": return XlBordersIndex.xlEdgeBottom;
                case "DiagonalLeft": return XlBordersIndex.xlDiagonalDown;
                case "DiagonalRight": return XlBordersIndex.xlDiagonalUp;
                default: throw new ArgumentException("Unknown border position: " + position);
            }
        }

        /// <summary>
        /// ss:Weight 0 to 3 to XlBorderWeight: xlHairline 1, xlThin 2, xlMedium -4138, xlThick 4.
        /// </summary>
        public static int GetBorderWeight(string weight)
        {
            switch (weight)
            {
                case "0": return 1;
                case "2": return -4138;
                case "3": return 4;
                default: return 2;
            }
        }

        /// <summary>
        /// A missing or unknown ss:LineStyle is "None", as in the XML Spreadsheet format.
        /// </summary>
        public static int GetLineStyle(string lineStyle)
        {
            switch (lineStyle)
            {
                case "Continuous": return (int)XlLineStyle.xlContinuous;
                case "Dash": return (int)XlLineStyle.xlDash;
                case "Dot": return (int)XlLineStyle.xlDot;
                case "DashDot": return (int)XlLineStyle.xlDashDot;
                case "DashDotDot": return (int)XlLineStyle.xlDashDotDot;
                case "SlantDashDot": return (int)XlLineStyle.xlSlantDashDot;
                case "Double": return (int)XlLineStyle.xlDouble;
                default: return (int)XlLineStyle.xlLineStyleNone;
            }
        }

        /// <summary>
        /// ss:Pattern to XlPattern; a missing or unknown pattern is xlPatternNone (-4142).
        /// </summary>
        public static int GetPattern(string pattern)
        {
            switch (pattern)
            {
                case "Solid": return 1;
                case "Gray75": return -4126;
                case "Gray50": return -4125;
                case "Gray25": return -4124;
                case "Gray125": return 17;
                case "Gray0625": return 18;
                case "HorzStripe": return -4128;
                case "VertStripe": return -4166;
                case "ReverseDiagStripe": return -4121;
                case "DiagStripe": return -4162;
                case "DiagCross": return 9;
                case "ThickDiagCross": return 10;
                case "ThinHorzStripe": return 11;
                case "ThinVertStripe": return 12;
                case "ThinReverseDiagStripe": return 13;
                case "ThinDiagStripe": return 14;
                case "ThinHorzCross": return 15;
                case "ThinDiagCross": return 16;
                default: return -4142;
            }
        }
    }
}
