// Part of the Excel stand-in (an in-memory Excel): worksheets, with their cells, row and column
// sizes, formats, shapes, hyperlinks and OLE objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A worksheet held in memory. Cell values are kept per cell; formats are kept as the list of
    /// (area, property, value) assignments made, the latest one covering a cell giving its value, so
    /// that whole rows and columns cost one entry. Its CodeName is the name of its document
    /// component in the workbook's VBA project.
    /// </summary>
    public class WorksheetClass : Worksheet
    {
        internal readonly WorkbookClass _workbook;
        internal readonly Microsoft.Vbe.Interop.VBComponentClass _component;
        internal readonly Dictionary<long, object> _values = new Dictionary<long, object>();
        internal readonly Axis _rows = new Axis(15, false);
        internal readonly Axis _columns = new Axis(8.43, true);
        internal readonly FormatStore _formats = new FormatStore();
        internal readonly List<Area> _lstMerged = new List<Area>();
        internal object _selection;
        internal RangeClass _activeCell;
        internal int _nScrollRow = 1;
        internal int _nScrollColumn = 1;
        internal int _nSplitRow;
        internal bool _bFreezePanes;
        internal int _nShapesMade;
        private readonly OLEObjectsClass _oleObjects = new OLEObjectsClass();
        private string _strName;

        internal WorksheetClass(WorkbookClass workbook, string strName, Microsoft.Vbe.Interop.VBComponentClass component)
        {
            _workbook = workbook;
            _strName = strName;
            _component = component;
            Shapes = new ShapesClass(this);
            Hyperlinks = new HyperlinksClass();
            _activeCell = new RangeClass(this, new Area(1, 1, 1, 1));
            _selection = _activeCell;
        }

        public Application Application
        {
            get { return _workbook._app; }
        }

        public Range Cells
        {
            get { return new RangeClass(this, Area.Sheet, RangeMode.Cells); }
        }

        public string CodeName
        {
            get { return _component.Name; }
        }

        public Range Columns
        {
            get { return new RangeClass(this, Area.Sheet, RangeMode.Columns); }
        }

        public Hyperlinks Hyperlinks { get; }

        /// <summary>The tab name: at most 31 characters, none of []:*?/\, unique in the workbook (case-insensitive).</summary>
        public string Name
        {
            get { return _strName; }
            set
            {
                int nIndex = ExcelErrors.Find(_workbook._lstSheets, value ?? "", sh => sh.Name);
                if (string.IsNullOrEmpty(value) || value.Length > 31 || value.IndexOfAny("[]:*?/\\".ToCharArray()) >= 0
                    || (nIndex > 0 && _workbook._lstSheets[nIndex - 1] != this))
                {
                    throw ExcelErrors.Fail("You typed an invalid name for a sheet or chart, or the name is already taken: " + value);
                }
                _strName = value;
            }
        }

        /// <summary>Whether Protect was called (Excel's ProtectContents).</summary>
        public bool ProtectContents { get; private set; }

        public Range Rows
        {
            get { return new RangeClass(this, Area.Sheet, RangeMode.Rows); }
        }

        public Shapes Shapes { get; }

        /// <summary>From the first to the last row and column holding a value, a merge or a format of cells (not of whole rows or columns); A1 on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                Area used = new Area(int.MaxValue, int.MaxValue, 0, 0);
                foreach (KeyValuePair<long, object> kv in _values)
                {
                    if (kv.Value != null)
                    {
                        used = used.Union(Area.Cell(kv.Key));
                    }
                }
                foreach (Area area in _lstMerged)
                {
                    used = used.Union(area);
                }
                foreach (Area area in _formats.Areas)
                {
                    if (!area.IsWholeRows && !area.IsWholeColumns)
                    {
                        used = used.Union(area);
                    }
                }
                return new RangeClass(this, used.Row2 == 0 ? new Area(1, 1, 1, 1) : used);
            }
        }

        /// <summary>Makes this the active sheet of its workbook, and the workbook the active one.</summary>
        public void Activate()
        {
            _workbook._activeSheet = this;
            _workbook.Activate();
        }

        /// <summary>The range of an A1 reference ("B2", "A1:C3", "F4,C15:F15", "A:A", "2:5"), or the block spanning Cell1 and Cell2.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            List<Area> lstAreas = AreasOf(Cell1);
            if (!ExcelErrors.IsMissing(Cell2))
            {
                Area block = lstAreas[0];
                foreach (Area area in AreasOf(Cell2))
                {
                    block = block.Union(area);
                }
                lstAreas = new List<Area> { block };
            }
            return new RangeClass(this, lstAreas);
        }

        /// <summary>With no index, the sheet's OLE objects; with one, that object.</summary>
        public dynamic OLEObjects(object Index = null)
        {
            return ExcelErrors.IsMissing(Index) ? (object)_oleObjects : _oleObjects.Item(Index);
        }

        public void Protect(object Password = null, object DrawingObjects = null, object Contents = null, object Scenarios = null, object UserInterfaceOnly = null)
        {
            ProtectContents = true;
        }

        private List<Area> AreasOf(object cell)
        {
            RangeClass rng = cell as RangeClass;
            if (rng != null)
            {
                return rng._lstAreas;
            }
            List<Area> lstAreas = A1.TryParse(Convert.ToString(cell), A1.Kind.Any);
            if (lstAreas == null)
            {
                throw ExcelErrors.Fail("Method 'Range' of object '_Worksheet' failed: " + cell);
            }
            return lstAreas;
        }
    }

    /// <summary>
    /// Sizes and hidden state of the rows (heights in points) or the columns (widths in characters
    /// of the standard font), kept as the assignments made over spans of them, the latest one winning.
    /// </summary>
    internal class Axis
    {
        private readonly double _dDefault;
        private readonly bool _bColumns;
        private readonly List<Tuple<int, int, double>> _lstSizes = new List<Tuple<int, int, double>>();
        private readonly List<Tuple<int, int, bool>> _lstHidden = new List<Tuple<int, int, bool>>();

        public Axis(double dDefault, bool bColumns)
        {
            _dDefault = dDefault;
            _bColumns = bColumns;
        }

        public double Size(int n)
        {
            for (int i = _lstSizes.Count - 1; i >= 0; i--)
            {
                if (_lstSizes[i].Item1 <= n && n <= _lstSizes[i].Item2)
                {
                    return _lstSizes[i].Item3;
                }
            }
            return _dDefault;
        }

        public bool IsHidden(int n)
        {
            for (int i = _lstHidden.Count - 1; i >= 0; i--)
            {
                if (_lstHidden[i].Item1 <= n && n <= _lstHidden[i].Item2)
                {
                    return _lstHidden[i].Item3;
                }
            }
            return false;
        }

        public void SetSize(int nFirst, int nLast, double dSize)
        {
            _lstSizes.Add(Tuple.Create(nFirst, nLast, dSize));
        }

        public void SetHidden(int nFirst, int nLast, bool bHidden)
        {
            _lstHidden.Add(Tuple.Create(nFirst, nLast, bHidden));
        }

        /// <summary>
        /// The shown size in points: 0 when hidden; a column of width w is w * 7 + 5 pixels of 0.75
        /// points (Calibri 11, so the standard 8.43 gives 64 pixels, 48 points).
        /// </summary>
        public double SizeOf(int n)
        {
            if (IsHidden(n))
            {
                return 0;
            }
            double dSize = Size(n);
            return _bColumns ? (dSize == 0 ? 0 : Math.Round(dSize * 7 + 5) * 0.75) : dSize;
        }
    }

    /// <summary>
    /// The formats set on a sheet's cells ("Font.Name", "Interior.Color", "Borders.LineStyle",
    /// "Border7.Weight", "Locked", ...), as the list of assignments made; a cell's value is that of the
    /// latest assignment covering it, or Excel's default for a new workbook.
    /// </summary>
    internal class FormatStore
    {
        private static readonly Dictionary<string, object> Defaults = new Dictionary<string, object>
        {
            { "Font.Name", "Calibri" }, { "Font.Size", 11.0 }, { "Font.Color", 0.0 },
            { "Interior.Color", 16777215.0 }, { "Interior.Pattern", -4142 },
            { "Borders.LineStyle", -4142 }, { "Borders.Color", 0.0 }, { "Borders.Weight", 2 },
            { "HorizontalAlignment", 1 }, { "VerticalAlignment", -4107 }, { "IndentLevel", 0 }, { "Locked", true },
        };

        private readonly List<Tuple<Area, string, object>> _lstSet = new List<Tuple<Area, string, object>>();

        public IEnumerable<Area> Areas
        {
            get
            {
                foreach (Tuple<Area, string, object> set in _lstSet)
                {
                    yield return set.Item1;
                }
            }
        }

        public void Set(IEnumerable<Area> areas, string strKey, object value)
        {
            foreach (Area area in areas)
            {
                _lstSet.Add(Tuple.Create(area, strKey, value));
            }
        }

        /// <summary>The value of the cell's format under the first key, or under a later key set more recently (a Border falls back to Borders).</summary>
        public object Get(int nRow, int nColumn, params string[] arrKeys)
        {
            for (int i = _lstSet.Count - 1; i >= 0; i--)
            {
                if (Array.IndexOf(arrKeys, _lstSet[i].Item2) >= 0 && _lstSet[i].Item1.Contains(nRow, nColumn))
                {
                    return _lstSet[i].Item3;
                }
            }
            return Defaults[arrKeys[arrKeys.Length - 1]];
        }
    }

    /// <summary>The hyperlinks of a sheet. Nothing here follows a hyperlink or reads one back, so Add keeps none.</summary>
    public class HyperlinksClass : Hyperlinks
    {
        public dynamic Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
        {
            return null;
        }
    }

    /// <summary>The OLE (ActiveX) objects of a sheet.</summary>
    public class OLEObjectsClass : OLEObjects
    {
        private readonly List<OLEObjectClass> _lstObjects = new List<OLEObjectClass>();

        /// <summary>Adds an object of the ProgID ClassType (e.g. "Forms.CommandButton.1").</summary>
        public OLEObject Add(object ClassType = null, object Filename = null, object Link = null, object DisplayAsIcon = null, object IconFileName = null, object IconIndex = null, object IconLabel = null, object Left = null, object Top = null, object Width = null, object Height = null)
        {
            string strProgId = Convert.ToString(ClassType);
            string[] arrParts = strProgId.Split('.');
            string strType = arrParts.Length > 1 ? arrParts[1] : strProgId;
            int nName = 1;
            while (ExcelErrors.Find(_lstObjects, strType + nName, o => o.Name) > 0)
            {
                nName++;
            }
            OLEObjectClass ole = new OLEObjectClass
            {
                Name = strType + nName,
                Placement = XlPlacement.xlMoveAndSize,
                Left = ExcelErrors.IsMissing(Left) ? 0 : Convert.ToDouble(Left),
                Top = ExcelErrors.IsMissing(Top) ? 0 : Convert.ToDouble(Top),
                Width = ExcelErrors.IsMissing(Width) ? 72 : Convert.ToDouble(Width),
                Height = ExcelErrors.IsMissing(Height) ? 24 : Convert.ToDouble(Height),
            };
            _lstObjects.Add(ole);
            return ole;
        }

        internal OLEObjectClass Item(object Index)
        {
            int nIndex = ExcelErrors.Find(_lstObjects, Index, ole => ole.Name);
            if (nIndex == 0)
            {
                throw ExcelErrors.BadIndex(Index);
            }
            return _lstObjects[nIndex - 1];
        }
    }

    /// <summary>An OLE object on a sheet: its name ("CommandButton1", as Excel names it), position, size and placement.</summary>
    public class OLEObjectClass : OLEObject
    {
        public string Name { get; internal set; }
        public double Height { get; set; }
        public double Left { get; set; }
        public dynamic Placement { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
    }
}
