// Part of the Excel stand-in (an in-memory Excel): the application, its workbooks, windows and command bars.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop;
using stdole;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The errors Excel raises, as the COMExceptions a caller of the real Excel gets.</summary>
    internal static class ExcelErrors
    {
        /// <summary>Excel's application-defined error (0x800A03EC), the one most failing members raise.</summary>
        public static COMException Fail(string strMessage)
        {
            return new COMException(strMessage, unchecked((int)0x800A03EC));
        }

        /// <summary>"Subscript out of range" (DISP_E_BADINDEX), from a collection asked for an item it lacks.</summary>
        public static COMException BadIndex(object index)
        {
            return new COMException("Subscript out of range: " + index, unchecked((int)0x8002000B));
        }

        /// <summary>True when a VARIANT argument was left out (null, Type.Missing).</summary>
        public static bool IsMissing(object value)
        {
            return value == null || value is System.Reflection.Missing;
        }

        /// <summary>1-based index of the item an Excel collection is asked for by number or by name (case-insensitive); 0 when absent.</summary>
        public static int Find<T>(IList<T> lstItems, object index, Func<T, string> getName)
        {
            if (index is string strName)
            {
                for (int nIndex = 0; nIndex < lstItems.Count; nIndex++)
                {
                    if (string.Equals(getName(lstItems[nIndex]), strName, StringComparison.OrdinalIgnoreCase))
                    {
                        return nIndex + 1;
                    }
                }
                return 0;
            }
            int n = Convert.ToInt32(index);
            return n >= 1 && n <= lstItems.Count ? n : 0;
        }
    }

    /// <summary>
    /// An in-memory Excel. It starts with no workbook; Workbooks.Add() makes one. It runs no VBA:
    /// Run checks that the macro exists and records the call in RunLog.
    /// </summary>
    public class ApplicationClass : Application
    {
        internal readonly List<WorkbookClass> _lstWorkbooks = new List<WorkbookClass>();
        internal WorkbookClass _activeWorkbook;
        internal int _nBooksMade;
        internal readonly VBEClass _vbe;

        public ApplicationClass()
        {
            Caption = "Microsoft Excel";
            ScreenUpdating = true;
            TrustVBAProjectAccess = true;
            Workbooks = new WorkbooksClass(this);
            Windows = new WindowsClass(this);
            CommandBars = new CommandBarsClass(this);
            _vbe = new VBEClass(this);
        }

        /// <summary>
        /// Stand-in only: Excel's setting "Trust access to the VBA project object model" (on by default).
        /// While it is off, reading VBE or a workbook's VBProject throws, as in Excel.
        /// </summary>
        public bool TrustVBAProjectAccess { get; set; }

        /// <summary>Stand-in only: every macro name Run was given and found, in order.</summary>
        public List<string> RunLog { get; } = new List<string>();

        /// <summary>Stand-in only: whether the VBA editor's main window shows (VBE.MainWindow.Visible).</summary>
        public bool VBEMainWindowVisible { get; set; }

        public Range ActiveCell
        {
            get { return ActiveWorksheet == null ? null : ActiveWorksheet._activeCell; }
        }

        public dynamic ActiveSheet
        {
            get { return ActiveWorksheet; }
        }

        public Window ActiveWindow
        {
            get { return _activeWorkbook == null ? null : _activeWorkbook._window; }
        }

        public Workbook ActiveWorkbook
        {
            get { return _activeWorkbook; }
        }

        public Application Application
        {
            get { return this; }
        }

        public string Caption { get; set; }

        public CommandBars CommandBars { get; }

        public bool ScreenUpdating { get; set; }

        public dynamic Selection
        {
            get { return ActiveWorksheet == null ? null : ActiveWorksheet._selection; }
        }

        public VBE VBE
        {
            get
            {
                CheckTrust();
                return _vbe;
            }
        }

        public Windows Windows { get; }

        public Workbooks Workbooks { get; }

        internal WorksheetClass ActiveWorksheet
        {
            get { return _activeWorkbook == null ? null : _activeWorkbook._activeSheet; }
        }

        internal void CheckTrust()
        {
            if (!TrustVBAProjectAccess)
            {
                throw ExcelErrors.Fail("Programmatic access to Visual Basic Project is not trusted");
            }
        }

        /// <summary>
        /// Shows a small input dialog. With Type 8 the text must be a reference (A1 address, optionally
        /// "Sheet!" or "'Sheet name'!" before it) and the Range is returned; other types give the text.
        /// Cancel gives false.
        /// </summary>
        public dynamic InputBox(string Prompt, object Title = null, object Default = null, object Left = null, object Top = null, object HelpFile = null, object HelpContextID = null, object Type = null)
        {
            bool bRange = !ExcelErrors.IsMissing(Type) && Convert.ToInt32(Type) == 8;
            string strTitle = ExcelErrors.IsMissing(Title) ? "Input" : Title.ToString();
            string strDefault = ExcelErrors.IsMissing(Default) ? "" : Default.ToString();
            using (InputBoxForm frm = new InputBoxForm(strTitle, Prompt, strDefault))
            {
                if (bRange)
                {
                    frm.CheckText = strText => ResolveReference(strText) != null;
                }
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                if (!bRange)
                {
                    return frm.InputText;
                }
                // A dialog closed with OK by other means than its button is not checked: an
                // invalid reference then counts as cancelled.
                RangeClass rng = ResolveReference(frm.InputText);
                return rng == null ? (object)false : rng;
            }
        }

        /// <summary>
        /// Checks that the macro exists in the named workbook's VBA project (or, unqualified, in the
        /// active then the other workbooks), records it in RunLog and runs nothing. Names may be
        /// "Book.xlsm!Module.Proc", "'Book.xlsm'!Proc", "Module.Proc" or "Proc".
        /// </summary>
        public dynamic Run(object Macro = null)
        {
            string strMacro = Convert.ToString(Macro);
            string strProc = strMacro;
            List<WorkbookClass> lstBooks = new List<WorkbookClass>();
            int nBang = strMacro.LastIndexOf('!');
            if (nBang >= 0)
            {
                string strBook = strMacro.Substring(0, nBang).Trim();
                if (strBook.Length > 1 && strBook.StartsWith("'") && strBook.EndsWith("'"))
                {
                    strBook = strBook.Substring(1, strBook.Length - 2).Replace("''", "'");
                }
                int nIndex = ExcelErrors.Find(_lstWorkbooks, strBook, wb => wb.Name);
                if (nIndex > 0)
                {
                    lstBooks.Add(_lstWorkbooks[nIndex - 1]);
                }
                strProc = strMacro.Substring(nBang + 1);
            }
            else
            {
                if (_activeWorkbook != null)
                {
                    lstBooks.Add(_activeWorkbook);
                }
                lstBooks.AddRange(_lstWorkbooks.FindAll(wb => wb != _activeWorkbook));
            }

            string strModule = null;
            int nDot = strProc.IndexOf('.');
            if (nDot >= 0)
            {
                strModule = strProc.Substring(0, nDot);
                strProc = strProc.Substring(nDot + 1);
            }
            foreach (WorkbookClass wb in lstBooks)
            {
                foreach (VBComponentClass comp in wb._vbProject._components._lstComponents)
                {
                    if ((strModule == null || string.Equals(comp.Name, strModule, StringComparison.OrdinalIgnoreCase))
                        && comp._codeModule.FindProc(strProc.Trim(), vbext_ProcKind.vbext_pk_Proc) != null)
                    {
                        RunLog.Add(strMacro);
                        return null;
                    }
                }
            }
            throw ExcelErrors.Fail("Cannot run the macro '" + strMacro + "'. The macro may not be available in this workbook or all macros may be disabled.");
        }

        /// <summary>The range a reference typed by the user points at, or null when it points at none.</summary>
        internal RangeClass ResolveReference(string strText)
        {
            if (ActiveWorksheet == null || strText == null)
            {
                return null;
            }
            strText = strText.Trim().TrimStart('=');
            WorksheetClass ws = ActiveWorksheet;
            int nBang = strText.LastIndexOf('!');
            if (nBang >= 0)
            {
                string strSheet = strText.Substring(0, nBang);
                if (strSheet.Length > 1 && strSheet.StartsWith("'") && strSheet.EndsWith("'"))
                {
                    strSheet = strSheet.Substring(1, strSheet.Length - 2).Replace("''", "'");
                }
                int nIndex = ExcelErrors.Find(_activeWorkbook._lstSheets, strSheet, sh => sh.Name);
                if (nIndex == 0)
                {
                    return null;
                }
                ws = _activeWorkbook._lstSheets[nIndex - 1];
                strText = strText.Substring(nBang + 1);
            }
            List<Area> lstAreas = A1.TryParse(strText, A1.Kind.Any);
            return lstAreas == null ? null : new RangeClass(ws, lstAreas);
        }
    }

    /// <summary>The open workbooks, in the order they were opened.</summary>
    public class WorkbooksClass : Workbooks
    {
        private readonly ApplicationClass _app;

        internal WorkbooksClass(ApplicationClass app)
        {
            _app = app;
        }

        public int Count
        {
            get { return _app._lstWorkbooks.Count; }
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Workbook this[object Index]
        {
            get { return get_Item(Index); }
        }

        /// <summary>A new workbook "BookN" with one sheet, Sheet1; it becomes the active workbook.</summary>
        public Workbook Add(object Template = null)
        {
            WorkbookClass wb = new WorkbookClass(_app, "Book" + (++_app._nBooksMade));
            _app._lstWorkbooks.Add(wb);
            _app._activeWorkbook = wb;
            return wb;
        }

        public Workbook get_Item(object Index)
        {
            int nIndex = ExcelErrors.Find(_app._lstWorkbooks, Index, wb => wb.Name);
            if (nIndex == 0)
            {
                throw ExcelErrors.BadIndex(Index);
            }
            return _app._lstWorkbooks[nIndex - 1];
        }
    }

    /// <summary>Excel's windows: one per workbook, the active one first.</summary>
    public class WindowsClass : Windows
    {
        private readonly ApplicationClass _app;

        internal WindowsClass(ApplicationClass app)
        {
            _app = app;
        }

        public Window this[object Index]
        {
            get
            {
                List<WindowClass> lstWindows = new List<WindowClass>();
                if (_app._activeWorkbook != null)
                {
                    lstWindows.Add(_app._activeWorkbook._window);
                }
                foreach (WorkbookClass wb in _app._lstWorkbooks)
                {
                    if (wb != _app._activeWorkbook)
                    {
                        lstWindows.Add(wb._window);
                    }
                }
                int nIndex = ExcelErrors.Find(lstWindows, Index, win => win._workbook.Name);
                if (nIndex == 0)
                {
                    throw ExcelErrors.BadIndex(Index);
                }
                return lstWindows[nIndex - 1];
            }
        }
    }

    /// <summary>
    /// A workbook's window. Scrolling and frozen panes are kept per sheet, as Excel keeps them, and
    /// apply to the sheet the window shows (its workbook's active sheet).
    /// </summary>
    public class WindowClass : Window
    {
        /// <summary>The size of the cell area of the window, in points (a maximised window on a 1440x900 screen).</summary>
        private const double UsableWidth = 1000;
        private const double UsableHeight = 600;

        internal readonly WorkbookClass _workbook;

        internal WindowClass(WorkbookClass workbook)
        {
            _workbook = workbook;
        }

        public bool FreezePanes
        {
            get { return _workbook._activeSheet._bFreezePanes; }
            set { _workbook._activeSheet._bFreezePanes = value; }
        }

        public int ScrollRow
        {
            get { return _workbook._activeSheet._nScrollRow; }
            set
            {
                if (value < 1 || value > A1.MaxRow)
                {
                    throw ExcelErrors.Fail("Unable to set the ScrollRow property of the Window class");
                }
                _workbook._activeSheet._nScrollRow = value;
            }
        }

        public int SplitRow
        {
            get { return _workbook._activeSheet._nSplitRow; }
            set { _workbook._activeSheet._nSplitRow = value; }
        }

        /// <summary>The cells shown from the scroll position on, including the partly shown last row and column.</summary>
        public Range VisibleRange
        {
            get
            {
                WorksheetClass ws = _workbook._activeSheet;
                int nLastRow = ws._nScrollRow;
                double dHeight = ws._rows.SizeOf(nLastRow);
                while (dHeight < UsableHeight && nLastRow < A1.MaxRow)
                {
                    dHeight += ws._rows.SizeOf(++nLastRow);
                }
                int nLastCol = ws._nScrollColumn;
                double dWidth = ws._columns.SizeOf(nLastCol);
                while (dWidth < UsableWidth && nLastCol < A1.MaxColumn)
                {
                    dWidth += ws._columns.SizeOf(++nLastCol);
                }
                return new RangeClass(ws, new Area(ws._nScrollRow, ws._nScrollColumn, nLastRow, nLastCol));
            }
        }
    }

    /// <summary>The ribbon commands Excel runs by their idMso, and their images.</summary>
    public class CommandBarsClass : CommandBars
    {
        private readonly ApplicationClass _app;

        internal CommandBarsClass(ApplicationClass app)
        {
            _app = app;
        }

        /// <summary>Runs a built-in command. The stand-in knows "VisualBasic", which opens the VBA editor.</summary>
        public void ExecuteMso(string idMso)
        {
            if (idMso != "VisualBasic")
            {
                throw new ArgumentException("The Excel stand-in cannot run the command " + idMso);
            }
            _app.VBEMainWindowVisible = true;
        }

        /// <summary>The command's icon: the stand-in has no icons, so a picture with no image.</summary>
        public IPictureDisp GetImageMso(string idMso, int Width, int Height)
        {
            return new StdPictureClass();
        }
    }
}
