// Part of the Excel stand-in (an in-memory Excel): workbooks, their sheets, names and styles.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Vbe.Interop;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// A workbook held in memory: its sheets, names, styles, window and VBA project (with the
    /// document components ThisWorkbook and one per sheet). It is not written to disk.
    /// </summary>
    public class WorkbookClass : Workbook
    {
        internal readonly ApplicationClass _app;
        internal readonly List<WorksheetClass> _lstSheets = new List<WorksheetClass>();
        internal readonly VBProjectClass _vbProject;
        internal readonly WindowClass _window;
        internal WorksheetClass _activeSheet;
        private readonly VBComponentClass _thisWorkbook;
        private int _nSheetsMade;

        internal WorkbookClass(ApplicationClass app, string strName)
        {
            _app = app;
            Name = strName;
            Path = "";
            FullName = strName;
            Sheets = new SheetsClass(this);
            Names = new NamesClass();
            Styles = new StylesClass();
            _window = new WindowClass(this);
            _vbProject = new VBProjectClass();
            _thisWorkbook = _vbProject._components.AddComponent(vbext_ComponentType.vbext_ct_Document, "ThisWorkbook");
            _activeSheet = NewSheet(0);
        }

        public dynamic ActiveSheet
        {
            get { return _activeSheet; }
        }

        public Application Application
        {
            get { return _app; }
        }

        public string CodeName
        {
            get { return _thisWorkbook.Name; }
        }

        public string FullName { get; private set; }

        public string Name { get; private set; }

        public Names Names { get; }

        public string Path { get; private set; }

        public Sheets Sheets { get; }

        // This Excel holds worksheets only, so its worksheets are all of its sheets.
        public Sheets Worksheets { get { return Sheets; } }

        public Styles Styles { get; }

        public VBProject VBProject
        {
            get
            {
                _app.CheckTrust();
                return _vbProject;
            }
        }

        /// <summary>Stand-in only: gives the workbook the name and folder of the file; no file is written.</summary>
        public void SaveAs(string Filename)
        {
            FullName = System.IO.Path.GetFullPath(Filename);
            Name = System.IO.Path.GetFileName(FullName);
            Path = System.IO.Path.GetDirectoryName(FullName);
        }

        /// <summary>Makes this the active workbook (Excel's Workbook.Activate).</summary>
        public void Activate()
        {
            _app._activeWorkbook = this;
        }

        /// <summary>A new sheet at that 0-based position, named as Excel names it ("SheetN", N counting up), with its document component.</summary>
        internal WorksheetClass NewSheet(int nPosition)
        {
            string strName;
            do
            {
                strName = "Sheet" + (++_nSheetsMade);
            }
            while (ExcelErrors.Find(_lstSheets, strName, sh => sh.Name) > 0);
            string strCodeName = strName;
            int nCodeName = _nSheetsMade;
            while (_vbProject._components.IndexOf(strCodeName) > 0)
            {
                strCodeName = "Sheet" + (++nCodeName);
            }
            VBComponentClass comp = _vbProject._components.AddComponent(vbext_ComponentType.vbext_ct_Document, strCodeName);
            WorksheetClass ws = new WorksheetClass(this, strName, comp);
            _lstSheets.Insert(nPosition, ws);
            return ws;
        }
    }

    /// <summary>The sheets of a workbook, in tab order.</summary>
    public class SheetsClass : Sheets
    {
        private readonly WorkbookClass _wb;

        internal SheetsClass(WorkbookClass wb)
        {
            _wb = wb;
        }

        public int Count
        {
            get { return _wb._lstSheets.Count; }
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public dynamic this[object Index]
        {
            get { return get_Item(Index); }
        }

        /// <summary>Adds Count sheets before Before, after After, or else before the active sheet; the last one added becomes active and is returned.</summary>
        public dynamic Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int nPosition;
            if (!ExcelErrors.IsMissing(Before))
            {
                nPosition = PositionOf(Before);
            }
            else if (!ExcelErrors.IsMissing(After))
            {
                nPosition = PositionOf(After) + 1;
            }
            else
            {
                nPosition = _wb._lstSheets.IndexOf(_wb._activeSheet);
            }
            int nCount = ExcelErrors.IsMissing(Count) ? 1 : Convert.ToInt32(Count);
            WorksheetClass ws = null;
            for (int n = 0; n < nCount; n++)
            {
                ws = _wb.NewSheet(nPosition + n);
            }
            _wb._activeSheet = ws;
            return ws;
        }

        public dynamic get_Item(object Index)
        {
            int nIndex = ExcelErrors.Find(_wb._lstSheets, Index, sh => sh.Name);
            if (nIndex == 0)
            {
                throw ExcelErrors.BadIndex(Index);
            }
            return _wb._lstSheets[nIndex - 1];
        }

        public IEnumerator GetEnumerator()
        {
            return _wb._lstSheets.ToArray().GetEnumerator();
        }

        private int PositionOf(object sheet)
        {
            int nPosition = _wb._lstSheets.IndexOf(sheet as WorksheetClass);
            if (nPosition < 0)
            {
                throw ExcelErrors.Fail("Add method of Sheets class failed");
            }
            return nPosition;
        }
    }

    /// <summary>The defined names of a workbook. A new workbook has none, and nothing here defines one.</summary>
    public class NamesClass : Names
    {
        private readonly List<Name> _lstNames = new List<Name>();

        public int Count
        {
            get { return _lstNames.Count; }
        }

        public Name Item(object Index = null, object IndexLocal = null, object RefersTo = null)
        {
            object index = ExcelErrors.IsMissing(Index) ? IndexLocal : Index;
            int nIndex = ExcelErrors.Find(_lstNames, index, nm => nm.Name);
            if (nIndex == 0)
            {
                throw ExcelErrors.BadIndex(index);
            }
            return _lstNames[nIndex - 1];
        }
    }

    /// <summary>The cell styles of a workbook: the built-in ones of a new workbook, in Excel's (alphabetical) order.</summary>
    public class StylesClass : Styles
    {
        private static readonly string[] BuiltIn =
        {
            "20% - Accent1", "20% - Accent2", "20% - Accent3", "20% - Accent4", "20% - Accent5", "20% - Accent6",
            "40% - Accent1", "40% - Accent2", "40% - Accent3", "40% - Accent4", "40% - Accent5", "40% - Accent6",
            "60% - Accent1", "60% - Accent2", "60% - Accent3", "60% - Accent4", "60% - Accent5", "60% - Accent6",
            "Accent1", "Accent2", "Accent3", "Accent4", "Accent5", "Accent6",
            "Bad", "Calculation", "Check Cell", "Comma", "Comma [0]", "Currency", "Currency [0]",
            "Explanatory Text", "Good", "Heading 1", "Heading 2", "Heading 3", "Heading 4", "Input",
            "Linked Cell", "Neutral", "Normal", "Note", "Output", "Percent", "Title", "Total", "Warning Text",
        };

        private readonly List<StyleClass> _lstStyles = new List<StyleClass>();

        internal StylesClass()
        {
            foreach (string strName in BuiltIn)
            {
                _lstStyles.Add(new StyleClass(strName));
            }
        }

        public int Count
        {
            get { return _lstStyles.Count; }
        }

        public Style this[object Index]
        {
            get
            {
                int nIndex = ExcelErrors.Find(_lstStyles, Index, st => st.NameLocal);
                if (nIndex == 0)
                {
                    throw ExcelErrors.BadIndex(Index);
                }
                return _lstStyles[nIndex - 1];
            }
        }
    }

    /// <summary>A cell style; the stand-in is English, so its local name is its name.</summary>
    public class StyleClass : Style
    {
        internal StyleClass(string strName)
        {
            NameLocal = strName;
        }

        public string NameLocal { get; }
    }
}
