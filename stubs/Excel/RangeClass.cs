// Part of the Excel stand-in (an in-memory Excel): ranges, A1 references, and the font, interior
// and borders of cells.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>A rectangle of cells, 1-based and inclusive.</summary>
    internal struct Area
    {
        public readonly int Row1;
        public readonly int Column1;
        public readonly int Row2;
        public readonly int Column2;

        public Area(int nRow1, int nColumn1, int nRow2, int nColumn2)
        {
            Row1 = nRow1;
            Column1 = nColumn1;
            Row2 = nRow2;
            Column2 = nColumn2;
        }

        public static Area Sheet
        {
            get { return new Area(1, 1, A1.MaxRow, A1.MaxColumn); }
        }

        public int Rows
        {
            get { return Row2 - Row1 + 1; }
        }

        public int Columns
        {
            get { return Column2 - Column1 + 1; }
        }

        public bool IsWholeRows
        {
            get { return Column1 == 1 && Column2 == A1.MaxColumn; }
        }

        public bool IsWholeColumns
        {
            get { return Row1 == 1 && Row2 == A1.MaxRow; }
        }

        public bool IsValid
        {
            get { return 1 <= Row1 && Row1 <= Row2 && Row2 <= A1.MaxRow && 1 <= Column1 && Column1 <= Column2 && Column2 <= A1.MaxColumn; }
        }

        /// <summary>The key of a cell in a sheet's values.</summary>
        public static long Key(int nRow, int nColumn)
        {
            return (long)(nRow - 1) * A1.MaxColumn + (nColumn - 1);
        }

        public static Area Cell(long nKey)
        {
            int nRow = (int)(nKey / A1.MaxColumn) + 1;
            int nColumn = (int)(nKey % A1.MaxColumn) + 1;
            return new Area(nRow, nColumn, nRow, nColumn);
        }

        public bool Contains(int nRow, int nColumn)
        {
            return Row1 <= nRow && nRow <= Row2 && Column1 <= nColumn && nColumn <= Column2;
        }

        public Area Union(Area other)
        {
            return new Area(Math.Min(Row1, other.Row1), Math.Min(Column1, other.Column1), Math.Max(Row2, other.Row2), Math.Max(Column2, other.Column2));
        }

        public Area Offset(int nRows, int nColumns)
        {
            return new Area(Row1 + nRows, Column1 + nColumns, Row2 + nRows, Column2 + nColumns);
        }
    }

    /// <summary>A1 references as Excel reads and writes them.</summary>
    internal static class A1
    {
        public const int MaxRow = 1048576;
        public const int MaxColumn = 16384;

        /// <summary>What a reference may be: any ("B2", "A1:C3", "A:C", "2:5"), or also a lone row ("17") or column ("H").</summary>
        public enum Kind
        {
            Any,
            Rows,
            Columns,
        }

        private static readonly Regex CellRx = new Regex(@"^([A-Z]{1,3})(\d{1,7})(?::([A-Z]{1,3})(\d{1,7}))?$");
        private static readonly Regex ColumnsRx = new Regex(@"^([A-Z]{1,3})(?::([A-Z]{1,3}))?$");
        private static readonly Regex RowsRx = new Regex(@"^(\d{1,7})(?::(\d{1,7}))?$");

        public static string ColumnName(int nColumn)
        {
            string strName = "";
            for (; nColumn > 0; nColumn = (nColumn - 1) / 26)
            {
                strName = (char)('A' + (nColumn - 1) % 26) + strName;
            }
            return strName;
        }

        private static int ColumnNumber(string strName)
        {
            int nColumn = 0;
            foreach (char ch in strName)
            {
                nColumn = nColumn * 26 + (ch - 'A' + 1);
            }
            return nColumn;
        }

        /// <summary>The areas of a reference ("F4,F6,C15:F15" has three), or null when it is not one.</summary>
        public static List<Area> TryParse(string strText, Kind kind)
        {
            List<Area> lstAreas = new List<Area>();
            foreach (string strPart in (strText ?? "").Split(','))
            {
                string strRef = strPart.Trim().Replace("$", "").ToUpperInvariant();
                Match m;
                Area area;
                if (kind == Kind.Any && (m = CellRx.Match(strRef)).Success)
                {
                    int nRow1 = int.Parse(m.Groups[2].Value);
                    int nColumn1 = ColumnNumber(m.Groups[1].Value);
                    int nRow2 = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : nRow1;
                    int nColumn2 = m.Groups[3].Success ? ColumnNumber(m.Groups[3].Value) : nColumn1;
                    area = new Area(Math.Min(nRow1, nRow2), Math.Min(nColumn1, nColumn2), Math.Max(nRow1, nRow2), Math.Max(nColumn1, nColumn2));
                }
                else if (kind != Kind.Rows && (m = ColumnsRx.Match(strRef)).Success && (kind == Kind.Columns || m.Groups[2].Success))
                {
                    int nColumn1 = ColumnNumber(m.Groups[1].Value);
                    int nColumn2 = m.Groups[2].Success ? ColumnNumber(m.Groups[2].Value) : nColumn1;
                    area = new Area(1, Math.Min(nColumn1, nColumn2), MaxRow, Math.Max(nColumn1, nColumn2));
                }
                else if (kind != Kind.Columns && (m = RowsRx.Match(strRef)).Success && (kind == Kind.Rows || m.Groups[2].Success))
                {
                    int nRow1 = int.Parse(m.Groups[1].Value);
                    int nRow2 = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : nRow1;
                    area = new Area(Math.Min(nRow1, nRow2), 1, Math.Max(nRow1, nRow2), MaxColumn);
                }
                else
                {
                    return null;
                }
                if (!area.IsValid)
                {
                    return null;
                }
                lstAreas.Add(area);
            }
            return lstAreas;
        }

        /// <summary>"$A$1", "$A$1:$B$2", "$A:$C" (whole columns), "$2:$5" (whole rows), without the $ the caller turns off.</summary>
        public static string Format(Area area, bool bRowAbsolute, bool bColumnAbsolute)
        {
            string strRow = bRowAbsolute ? "$" : "";
            string strColumn = bColumnAbsolute ? "$" : "";
            if (area.IsWholeRows)
            {
                return strRow + area.Row1 + ":" + strRow + area.Row2;
            }
            if (area.IsWholeColumns)
            {
                return strColumn + ColumnName(area.Column1) + ":" + strColumn + ColumnName(area.Column2);
            }
            string strAddress = strColumn + ColumnName(area.Column1) + strRow + area.Row1;
            if (area.Rows == 1 && area.Columns == 1)
            {
                return strAddress;
            }
            return strAddress + ":" + strColumn + ColumnName(area.Column2) + strRow + area.Row2;
        }
    }

    /// <summary>What a range counts and indexes: its cells, its rows (Range.Rows) or its columns (Range.Columns).</summary>
    internal enum RangeMode
    {
        Cells,
        Rows,
        Columns,
    }

    /// <summary>Where the font, interior and borders objects read and write the formats they show.</summary>
    internal interface IFormatTarget
    {
        /// <summary>The format under the first key, or under a later key set more recently.</summary>
        object GetFormat(params string[] arrKeys);

        void SetFormat(string strKey, object value);
    }

    /// <summary>
    /// One or more areas of cells of a worksheet. Reading a format gives that of the first cell;
    /// setting one sets it on every cell.
    /// </summary>
    public class RangeClass : Range, IFormatTarget
    {
        internal readonly WorksheetClass _sheet;
        internal readonly List<Area> _lstAreas;
        private readonly RangeMode _mode;

        internal RangeClass(WorksheetClass sheet, Area area, RangeMode mode = RangeMode.Cells)
            : this(sheet, new List<Area> { area }, mode)
        {
        }

        internal RangeClass(WorksheetClass sheet, List<Area> lstAreas, RangeMode mode = RangeMode.Cells)
        {
            foreach (Area area in lstAreas)
            {
                if (!area.IsValid)
                {
                    throw ExcelErrors.Fail("Application-defined or object-defined error (the range would lie outside the sheet)");
                }
            }
            _sheet = sheet;
            _lstAreas = lstAreas;
            _mode = mode;
        }

        private Area First
        {
            get { return _lstAreas[0]; }
        }

        public Borders Borders
        {
            get { return new BordersClass(this); }
        }

        public Range Cells
        {
            get { return new RangeClass(_sheet, _lstAreas, RangeMode.Cells); }
        }

        public int Column
        {
            get { return First.Column1; }
        }

        public Range Columns
        {
            get { return new RangeClass(_sheet, _lstAreas, RangeMode.Columns); }
        }

        /// <summary>Width in characters of the standard font (0 to 255), as number or text.</summary>
        public dynamic ColumnWidth
        {
            // Gives the width of the first column only. Excel gives null when the columns of the
            // range differ in width, so here a range of mixed widths never reads as null.
            get { return _sheet._columns.Size(First.Column1); }
            set
            {
                double dWidth = ToDouble(value);
                if (dWidth < 0 || dWidth > 255)
                {
                    throw ExcelErrors.Fail("Unable to set the ColumnWidth property of the Range class");
                }
                foreach (Area area in _lstAreas)
                {
                    _sheet._columns.SetSize(area.Column1, area.Column2, dWidth);
                }
            }
        }

        /// <summary>The number of cells, or of rows or columns for Rows / Columns.</summary>
        public int Count
        {
            get
            {
                long nCount = 0;
                foreach (Area area in _lstAreas)
                {
                    nCount += _mode == RangeMode.Rows ? area.Rows : _mode == RangeMode.Columns ? area.Columns : (long)area.Rows * area.Columns;
                }
                // A count above int.MaxValue, such as all the cells of the sheet (1048576 ×
                // 16384), throws an OverflowException from this checked cast. Excel raises its
                // overflow error through COM instead.
                return checked((int)nCount);
            }
        }

        public Font Font
        {
            get { return new FontClass(this); }
        }

        /// <summary>Height in points (hidden rows count 0).</summary>
        public dynamic Height
        {
            get
            {
                double dHeight = 0;
                for (int nRow = First.Row1; nRow <= First.Row2; nRow++)
                {
                    dHeight += _sheet._rows.SizeOf(nRow);
                }
                return dHeight;
            }
        }

        /// <summary>Hides or shows whole rows (Rows, or a range of whole rows) or whole columns (Columns, or a range of whole columns).</summary>
        public dynamic Hidden
        {
            get { return IsColumns(First) ? _sheet._columns.IsHidden(First.Column1) : _sheet._rows.IsHidden(First.Row1); }
            set
            {
                bool bHidden = Convert.ToBoolean(value);
                foreach (Area area in _lstAreas)
                {
                    if (IsColumns(area))
                    {
                        _sheet._columns.SetHidden(area.Column1, area.Column2, bHidden);
                    }
                    else if (_mode == RangeMode.Rows || area.IsWholeRows)
                    {
                        _sheet._rows.SetHidden(area.Row1, area.Row2, bHidden);
                    }
                    else
                    {
                        throw ExcelErrors.Fail("Unable to set the Hidden property of the Range class");
                    }
                }
            }
        }

        public dynamic HorizontalAlignment
        {
            get { return GetFormat("HorizontalAlignment"); }
            set { SetFormat("HorizontalAlignment", value); }
        }

        public Interior Interior
        {
            get { return new InteriorClass(this); }
        }

        public dynamic Locked
        {
            get { return GetFormat("Locked"); }
            set { SetFormat("Locked", Convert.ToBoolean(value)); }
        }

        /// <summary>Offset[rows, columns]: Excel's indexed property Range.Offset.</summary>
        public RangeOffset Offset
        {
            get { return new RangeOffsetClass(this); }
        }

        public dynamic Parent
        {
            get { return _sheet; }
        }

        public int Row
        {
            get { return First.Row1; }
        }

        /// <summary>Height in points (0 to 409), as number or text.</summary>
        public dynamic RowHeight
        {
            // Gives the height of the first row only. Excel gives null when the rows of the range
            // differ in height, so here a range of mixed heights never reads as null.
            get { return _sheet._rows.Size(First.Row1); }
            set
            {
                double dHeight = ToDouble(value);
                if (dHeight < 0 || dHeight > 409)
                {
                    throw ExcelErrors.Fail("Unable to set the RowHeight property of the Range class");
                }
                foreach (Area area in _lstAreas)
                {
                    _sheet._rows.SetSize(area.Row1, area.Row2, dHeight);
                }
            }
        }

        public Range Rows
        {
            get { return new RangeClass(_sheet, _lstAreas, RangeMode.Rows); }
        }

        /// <summary>The value of the first cell, or a 1-based array of the values of the first area (Excel's Value2).</summary>
        public dynamic Value2
        {
            get
            {
                if (First.Rows == 1 && First.Columns == 1)
                {
                    return CellValue(First.Row1, First.Column1);
                }
                object[,] arrValues = (object[,])Array.CreateInstance(typeof(object), new[] { First.Rows, First.Columns }, new[] { 1, 1 });
                for (int nRow = 1; nRow <= First.Rows; nRow++)
                {
                    for (int nColumn = 1; nColumn <= First.Columns; nColumn++)
                    {
                        arrValues[nRow, nColumn] = CellValue(First.Row1 + nRow - 1, First.Column1 + nColumn - 1);
                    }
                }
                return arrValues;
            }
            set { SetValue(value); }
        }

        public dynamic VerticalAlignment
        {
            get { return GetFormat("VerticalAlignment"); }
            set { SetFormat("VerticalAlignment", value); }
        }

        /// <summary>Width in points (hidden columns count 0).</summary>
        public dynamic Width
        {
            get
            {
                double dWidth = 0;
                for (int nColumn = First.Column1; nColumn <= First.Column2; nColumn++)
                {
                    dWidth += _sheet._columns.SizeOf(nColumn);
                }
                return dWidth;
            }
        }

        /// <summary>
        /// Cells[row, column] relative to the first cell; with one index, the n-th cell (row by row), or
        /// for Rows / Columns the n-th row or column, or those a text names ("17", "20:23", "H:XFD").
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get { return GetItem(RowIndex, ColumnIndex); }
            set { GetItem(RowIndex, ColumnIndex).SetValue(value); }
        }

        /// <summary>
        /// ReferenceStyle and RelativeTo are ignored, so the address comes out in A1 style even for
        /// xlR1C1. Excel gives R1C1 references, such as "R1C1:R2C2" for $A$1:$B$2, when
        /// ReferenceStyle is xlR1C1.
        /// </summary>
        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
        {
            bool bRowAbsolute = ExcelErrors.IsMissing(RowAbsolute) || Convert.ToBoolean(RowAbsolute);
            bool bColumnAbsolute = ExcelErrors.IsMissing(ColumnAbsolute) || Convert.ToBoolean(ColumnAbsolute);
            string strPrefix = "";
            if (!ExcelErrors.IsMissing(External) && Convert.ToBoolean(External))
            {
                strPrefix = "[" + _sheet._workbook.Name + "]" + _sheet.Name;
                strPrefix = (Regex.IsMatch(strPrefix, @"^[\w\[\].]+$") ? strPrefix : "'" + strPrefix.Replace("'", "''") + "'") + "!";
            }
            List<string> lstParts = new List<string>();
            foreach (Area area in _lstAreas)
            {
                lstParts.Add(strPrefix + A1.Format(area, bRowAbsolute, bColumnAbsolute));
            }
            return string.Join(",", lstParts);
        }

        /// <summary>The address in the user's language; the stand-in is English, so as get_Address.</summary>
        public string get_AddressLocal(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
        {
            return get_Address(RowAbsolute, ColumnAbsolute, ReferenceStyle, External, RelativeTo);
        }

        public Range get_Offset(object RowOffset = null, object ColumnOffset = null)
        {
            int nRows = ExcelErrors.IsMissing(RowOffset) ? 0 : Convert.ToInt32(RowOffset);
            int nColumns = ExcelErrors.IsMissing(ColumnOffset) ? 0 : Convert.ToInt32(ColumnOffset);
            return new RangeClass(_sheet, _lstAreas.ConvertAll(area => area.Offset(nRows, nColumns)), _mode);
        }

        /// <summary>Adds to the indent level of the cells.</summary>
        public dynamic InsertIndent(int InsertAmount)
        {
            // Reads the indent level of the first cell and writes that level plus InsertAmount to
            // every cell, so cells that had other levels all end up equal. Excel adds the amount
            // to each cell's own level.
            SetFormat("IndentLevel", Convert.ToInt32(GetFormat("IndentLevel")) + InsertAmount);
            return null;
        }

        /// <summary>Merges each area (each row of it with Across); as in Excel only the top-left value stays.</summary>
        public dynamic Merge(object Across = null)
        {
            bool bAcross = !ExcelErrors.IsMissing(Across) && Convert.ToBoolean(Across);
            foreach (Area area in _lstAreas)
            {
                for (int nRow = area.Row1; nRow <= area.Row2; nRow = bAcross ? nRow + 1 : area.Row2 + 1)
                {
                    Area merged = bAcross ? new Area(nRow, area.Column1, nRow, area.Column2) : area;
                    for (int nCellRow = merged.Row1; nCellRow <= merged.Row2; nCellRow++)
                    {
                        for (int nColumn = merged.Column1; nColumn <= merged.Column2; nColumn++)
                        {
                            if (nCellRow != merged.Row1 || nColumn != merged.Column1)
                            {
                                _sheet._values.Remove(Area.Key(nCellRow, nColumn));
                            }
                        }
                    }
                    _sheet._lstMerged.Add(merged);
                }
            }
            return null;
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            SetValue(value);
        }

        object IFormatTarget.GetFormat(params string[] arrKeys)
        {
            return GetFormat(arrKeys);
        }

        void IFormatTarget.SetFormat(string strKey, object value)
        {
            SetFormat(strKey, value);
        }

        /// <summary>
        /// Reads only the first cell, so a range whose cells differ gives that cell's format. Excel
        /// gives null when a property differs among the cells of the range. This covers alignment,
        /// Locked, and the font, interior and borders objects, which all read through here.
        /// </summary>
        private object GetFormat(params string[] arrKeys)
        {
            return _sheet._formats.Get(First.Row1, First.Column1, arrKeys);
        }

        private void SetFormat(string strKey, object value)
        {
            _sheet._formats.Set(_lstAreas, strKey, value);
        }

        private bool IsColumns(Area area)
        {
            return _mode == RangeMode.Columns || (_mode == RangeMode.Cells && area.IsWholeColumns && !area.IsWholeRows);
        }

        private object CellValue(int nRow, int nColumn)
        {
            object value;
            return _sheet._values.TryGetValue(Area.Key(nRow, nColumn), out value) ? value : null;
        }

        /// <summary>
        /// Stores the one value in each cell, so an array passed in is kept whole in every cell.
        /// Excel spreads a 2-D array over the cells, one element to each cell.
        /// </summary>
        private void SetValue(object value)
        {
            foreach (Area area in _lstAreas)
            {
                for (int nRow = area.Row1; nRow <= area.Row2; nRow++)
                {
                    for (int nColumn = area.Column1; nColumn <= area.Column2; nColumn++)
                    {
                        if (value == null || (value is string && (string)value == ""))
                        {
                            _sheet._values.Remove(Area.Key(nRow, nColumn));
                        }
                        else
                        {
                            _sheet._values[Area.Key(nRow, nColumn)] = value;
                        }
                    }
                }
            }
        }

        private RangeClass GetItem(object rowIndex, object columnIndex)
        {
            Area area = First;
            if (!ExcelErrors.IsMissing(columnIndex))
            {
                int nRow = area.Row1 + Convert.ToInt32(rowIndex) - 1;
                int nColumn = area.Column1 + Convert.ToInt32(columnIndex) - 1;
                return new RangeClass(_sheet, new Area(nRow, nColumn, nRow, nColumn));
            }
            string strIndex = rowIndex as string;
            if (strIndex != null)
            {
                List<Area> lstParsed = A1.TryParse(strIndex, _mode == RangeMode.Rows ? A1.Kind.Rows : _mode == RangeMode.Columns ? A1.Kind.Columns : A1.Kind.Any);
                if (lstParsed == null)
                {
                    throw ExcelErrors.Fail("Application-defined or object-defined error: " + strIndex);
                }
                return new RangeClass(_sheet, lstParsed.ConvertAll(parsed => new Area(
                    _mode == RangeMode.Columns ? area.Row1 : area.Row1 + parsed.Row1 - 1,
                    _mode == RangeMode.Rows ? area.Column1 : area.Column1 + parsed.Column1 - 1,
                    _mode == RangeMode.Columns ? area.Row2 : area.Row1 + parsed.Row2 - 1,
                    _mode == RangeMode.Rows ? area.Column2 : area.Column1 + parsed.Column2 - 1)), _mode);
            }
            int n = Convert.ToInt32(rowIndex);
            switch (_mode)
            {
                case RangeMode.Rows:
                    return new RangeClass(_sheet, new Area(area.Row1 + n - 1, area.Column1, area.Row1 + n - 1, area.Column2), RangeMode.Rows);
                case RangeMode.Columns:
                    return new RangeClass(_sheet, new Area(area.Row1, area.Column1 + n - 1, area.Row2, area.Column1 + n - 1), RangeMode.Columns);
                default:
                    int nCellRow = area.Row1 + (n - 1) / area.Columns;
                    int nCellColumn = area.Column1 + (n - 1) % area.Columns;
                    return new RangeClass(_sheet, new Area(nCellRow, nCellColumn, nCellRow, nCellColumn));
            }
        }

        /// <summary>A number given as number or text; text is read as Excel reads it on a machine with English settings (the add-in's thread culture is its UI language, not Excel's).</summary>
        private static double ToDouble(object value)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The indexer of Range.Offset[rows, columns].</summary>
    public class RangeOffsetClass : RangeOffset
    {
        private readonly RangeClass _range;

        internal RangeOffsetClass(RangeClass range)
        {
            _range = range;
        }

        public Range this[object RowOffset, object ColumnOffset]
        {
            get { return _range.get_Offset(RowOffset, ColumnOffset); }
        }
    }

    /// <summary>The font of cells or of a shape's text.</summary>
    public class FontClass : Font
    {
        private readonly IFormatTarget _target;

        internal FontClass(IFormatTarget target)
        {
            _target = target;
        }

        public dynamic Color
        {
            get { return _target.GetFormat("Font.Color"); }
            set { _target.SetFormat("Font.Color", value); }
        }

        public dynamic Name
        {
            get { return _target.GetFormat("Font.Name"); }
            set { _target.SetFormat("Font.Name", value); }
        }

        public dynamic Size
        {
            get { return _target.GetFormat("Font.Size"); }
            set { _target.SetFormat("Font.Size", value); }
        }
    }

    /// <summary>The fill of cells.</summary>
    public class InteriorClass : Interior
    {
        private readonly IFormatTarget _target;

        internal InteriorClass(IFormatTarget target)
        {
            _target = target;
        }

        public dynamic Color
        {
            get { return _target.GetFormat("Interior.Color"); }
            set { _target.SetFormat("Interior.Color", value); }
        }

        public dynamic Pattern
        {
            get { return _target.GetFormat("Interior.Pattern"); }
            set { _target.SetFormat("Interior.Pattern", value); }
        }
    }

    /// <summary>All borders of cells; setting them sets each border, and a single border set later wins over them.</summary>
    public class BordersClass : Borders
    {
        private readonly IFormatTarget _target;

        internal BordersClass(IFormatTarget target)
        {
            _target = target;
        }

        public dynamic Color
        {
            get { return _target.GetFormat("Borders.Color"); }
            set { _target.SetFormat("Borders.Color", value); }
        }

        public dynamic LineStyle
        {
            get { return _target.GetFormat("Borders.LineStyle"); }
            set { _target.SetFormat("Borders.LineStyle", value); }
        }

        public Border this[XlBordersIndex Index]
        {
            get { return new BorderClass(_target, "Border" + (int)Index + "."); }
        }
    }

    /// <summary>One border (edge, inside or diagonal) of cells.</summary>
    public class BorderClass : Border
    {
        private readonly IFormatTarget _target;
        private readonly string _strPrefix;

        internal BorderClass(IFormatTarget target, string strPrefix)
        {
            _target = target;
            _strPrefix = strPrefix;
        }

        public dynamic Color
        {
            get { return _target.GetFormat(_strPrefix + "Color", "Borders.Color"); }
            set { _target.SetFormat(_strPrefix + "Color", value); }
        }

        public dynamic LineStyle
        {
            get { return _target.GetFormat(_strPrefix + "LineStyle", "Borders.LineStyle"); }
            set { _target.SetFormat(_strPrefix + "LineStyle", value); }
        }

        public dynamic Weight
        {
            get { return _target.GetFormat(_strPrefix + "Weight", "Borders.Weight"); }
            set { _target.SetFormat(_strPrefix + "Weight", value); }
        }
    }
}
