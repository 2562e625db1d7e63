/*
 * Gives the add-in its Excel and VBA editor access through COM. It lists worksheets, workbooks,
 * named ranges, VBA components and procedures, finds or creates standard modules, finds the
 * selected shape, and writes generated VBA code into modules and event handlers. The fields wbAct,
 * wsAct, vbp, comps, comp, codeMod, pane, shp2 and shps hold COM references between calls: a Get
 * method fills them and a matching Release method releases them, so callers pair the two. Code
 * reaches a module through a pane obtained by GetCodePaneOfAutoMacro or CreateMacroToObject, then
 * InsertLine, then Insert, which works out the indentation and writes through codeMod.
 */
namespace xlAutoMacroCodeBuilder
{
	using System;
	using System.Collections.Generic;
    using System.Text;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

    using AddinExpress.MSO;
    using xlAutoMacroCodeBuilder.Properties;
    using Vbide = Microsoft.Vbe.Interop;
    using Excel = Microsoft.Office.Interop.Excel;
    using MultiLang = rbnAutoMacro.MultiLang;
    using System.Diagnostics;
    using System.Linq;

    using rbnAutoMacro.Utils;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

	public partial class AddinModule : ADXAddinModule
	{
        /// <summary>
        /// Returns event signatures written in a C#-like form ("ref bool Cancel"), which is the
        /// form CreateMacroToObject parses into a VBA parameter list. The cached list itself is
        /// returned, so a caller that changes it changes what later calls get.
        /// </summary>
        public List<string> GetWorksheetEvents()
        {
            // The list is built only while it is empty, so repeated calls do not add the
            // signatures again.
            if (_lstWorksheetEvent.Count == 0)
            {
                foreach (string strVal in StringUtils.GetLines("SelectionChange(Range Target)\r\n" +
                    "BeforeDoubleClick(Range Target, ref bool Cancel)\r\n" +
                    "BeforeRightClick(Range Target, ref bool Cancel)\r\n" +
                    "Activate()\r\n" +
                    "Deactivate()\r\n" +
                    "Calculate()\r\n" +
                    "Change(Range Target)\r\n" +
                    "FollowHyperlink(Hyperlink Target)\r\n" +
                    "PivotTableUpdate(PivotTable Target)\r\n" +
                    "PivotTableAfterValueChange(PivotTable TargetPivotTable, Range TargetRange)\r\n" +
                    "PivotTableBeforeAllocateChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)\r\n" +
                    "PivotTableBeforeCommitChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)\r\n" +
                    "PivotTableBeforeDiscardChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd)\r\n" +
                    "PivotTableChangeSync(PivotTable Target)\r\n" +
                    "LensGalleryRenderComplete()\r\n" +
                    "TableUpdate(TableObject Target)\r\n" +
                    "BeforeDelete()"))
                {
                    _lstWorksheetEvent.Add(strVal);
                }
                // Sorting replaces the order of the literal with alphabetical order, so
                // "Activate()" comes first and "TableUpdate(TableObject Target)" last.
                _lstWorksheetEvent.Sort();
            }
            return _lstWorksheetEvent;
        }

        /// <summary>
        /// Get ActiveWorkbook
        /// </summary>
        public void GetActiveWorkbook()
        {

            // Any reference already in wbAct is overwritten here, not released.
            wbAct = ExcelApp.ActiveWorkbook;
        }

        /// <summary>
        /// Leaves comp, codeMod and pane pointing at the standard module named modAutoMacro in the
        /// active workbook's project, and adds that module when it is absent. InsertLine(string)
        /// relies on pane being set this way.
        /// </summary>
        public void GetCodePaneOfAutoMacro()
        {
            // pane is about to be reassigned, so the old reference is released first so that it is
            // not lost.
            if (pane != null)
            {
                Marshal.ReleaseComObject(pane);
            }
            pane = null;

            // GetVBE_Stuff sets comp to null, and the check after the loop relies on that to tell
            // whether the module was found.
            GetVBE_Stuff();

            try
            {
                // VBComponents is 1-based, so the loop runs from 1 up to and including Count.
                for (int nCounter = 1; nCounter <= comps.Count; nCounter++)
                {
                    Vbide.VBComponent vbcTmp;
                    // Item returns a separate reference on each call. vbcTmp is used only for the
                    // name test and is released, while the match is fetched again into comp, which
                    // is kept.
                    vbcTmp = comps.Item(nCounter);
                    if (vbcTmp.Name == "modAutoMacro")
                    {
                        comp = comps.Item(nCounter);
                        comp.Name = "modAutoMacro";

                        // Get pane to enter code
                        codeMod = comp.CodeModule;
                        pane = codeMod.CodePane;
                        if (vbcTmp != null)
                        {
                            Marshal.ReleaseComObject(vbcTmp);
                        }
                        break;
                    }
                    if (vbcTmp != null)
                    {
                        Marshal.ReleaseComObject(vbcTmp);
                    }
                } // end for
            }
            catch
            {

            }

            // comp is still null when no component matched or when the loop threw, so a new
            // standard module is added and given the name.
            if (comp == null)
            {
                comp = comps.Add(Vbide.vbext_ComponentType.vbext_ct_StdModule);
                comp.Name = "modAutoMacro";

                // Get pane to enter code
                codeMod = comp.CodeModule;
                pane = codeMod.CodePane;
            }
            // Only the workbook and sheet references are released. vbp, comps, comp, codeMod and
            // pane stay held for the insert that follows.
            ReleaseExcel_COMs();
        } // end function

        /// <summary>
        /// Gives an empty standard module named amTempZZZ: an existing one is removed and a new one
        /// is added, so pane and codeMod point at a module with no earlier code. Unlike
        /// GetCodePaneOfAutoMacro, it keeps the workbook and sheet references.
        /// </summary>
        public void GetCodePaneOfAutoMacroTemp()
        {
            if (pane != null)
            {
                Marshal.ReleaseComObject(pane);
            }
            pane = null;

            GetVBE_Stuff();

            try
            {
                for (int nCounter = 1; nCounter <= comps.Count; nCounter++)
                {
                    Vbide.VBComponent vbcTmp;
                    vbcTmp = comps.Item(nCounter);
                    if (vbcTmp.Name == "amTempZZZ")
                    {
                        // As in GetCodePaneOfAutoMacro, the match is fetched again so that comp
                        // holds its own reference after vbcTmp is released.
                        comp = comps.Item(nCounter);
                        if (vbcTmp != null)
                        {
                            Marshal.ReleaseComObject(vbcTmp);
                        }
                        break;
                    }
                    if (vbcTmp != null)
                    {
                        Marshal.ReleaseComObject(vbcTmp);
                    }
                } // end for
            }
            catch
            {

            }

            if (comp != null)
            {
                // Removing the old module is what makes the new one start empty. Without it,
                // comps.Add would create a second module next to the old one.
                comps.Remove(comp);

                if (comp != null)
                {
                    Marshal.ReleaseComObject(comp);
                }
                comp = null;
            }

            // comp is null at this point in every case, because it is reset just above after a
            // removal, so a new module is always added.
            if (comp == null)
            {
                comp = comps.Add(Vbide.vbext_ComponentType.vbext_ct_StdModule);
                comp.Name = "amTempZZZ";

                // Get pane to enter code
                codeMod = comp.CodeModule;
                pane = codeMod.CodePane;
            }
        } // end function


        /// <summary>
        /// Get the VBPrj, VBComponents and worksheet from the current workbook.
        /// </summary>
        public void GetVBE_Stuff()
        {
            // Earlier references are released first, so repeated calls do not pile up COM
            // references.
            ReleaseVBE_COMs();

            // Any failure is swallowed, such as no active workbook or refused access to the VBA
            // project. The fields from the failing step on stay null, and callers test vbp or
            // comps for that.
            try
            {
                wbAct = ExcelApp.ActiveWorkbook;

                // Get VBOject and components
                vbp = wbAct.VBProject;
                comps = vbp.VBComponents;

                // Get worksheet to insert the code; null when the active sheet is a chart sheet
                wsAct = ExcelApp.ActiveSheet as Excel.Worksheet;
                // comp is cleared so that callers can use null to mean no component has been
                // picked yet.
                comp = null;
            }
            catch
            {

            }

        } // end function

        /// <summary>
        /// Release all COMs we created.
        /// </summary>
        public void ReleaseVBE_COMs()
        {
            // Releases and clears the workbook, worksheet, project, components and component
            // fields. codeMod and pane are not touched here; ReleaseVBE_COMs_PaneMod handles
            // those.
            if (wbAct != null)
            {
                Marshal.ReleaseComObject(wbAct);
            }

            if (wsAct != null)
            {
                Marshal.ReleaseComObject(wsAct);
            }

            if (vbp != null)
            {
                Marshal.ReleaseComObject(vbp);
            }
            if (comps != null)
            {
                Marshal.ReleaseComObject(comps);
            }
            if (comp != null)
            {
                Marshal.ReleaseComObject(comp);
            }
            comp = null;
            wbAct = null;
            wsAct = null;
            vbp = null;
            comps = null;
        } // end function

        /// <summary>
        /// Releases codeMod and pane only. The fields themselves are not reset here.
        /// </summary>
        public void ReleaseVBE_COMs_PaneMod()
        {
            if (codeMod != null)
            {
                Marshal.ReleaseComObject(codeMod);
            }

            if (pane != null)
            {
                Marshal.ReleaseComObject(pane);
            }
        } // end function

        /// <summary>
        /// Counterpart to GetShapeSelected: releases and clears the shape, the shapes collection
        /// and the active sheet that it filled.
        /// </summary>
        public void ReleaseCOMs_Shapes()
        {
            if (shp2 != null)
            {
                Marshal.ReleaseComObject(shp2);
            }

            if (shps != null)
            {
                Marshal.ReleaseComObject(shps);
            }

            if (wsAct != null)
            {
                Marshal.ReleaseComObject(wsAct);
            }
            shp2 = null;
            shps = null;
            wsAct = null;
        }

        /// <summary>
        /// Release all COMs we created.
        /// </summary>
        public void ReleaseVBE_COMs_All()
        {
            // Unlike ReleaseVBE_COMs, this leaves wsAct alone and does not reset any of the fields
            // it releases.
            if (wbAct != null)
            {
                Marshal.ReleaseComObject(wbAct);
            }

            if (vbp != null)
            {
                Marshal.ReleaseComObject(vbp);
            }
            if (comps != null)
            {
                Marshal.ReleaseComObject(comps);
            }
            if (comp != null)
            {
                Marshal.ReleaseComObject(comp);
            }
        } // end function

        /// <summary>
        /// Get active worbook and worksheet
        /// </summary>
        public void GetExcel_Stuff()
        {
            // The "as" cast gives null for a chart sheet, so wsAct may be null even when a
            // workbook is open.
            wbAct = ExcelApp.ActiveWorkbook;
            wsAct = ExcelApp.ActiveSheet as Excel.Worksheet;
        }

        /// <summary>
        /// Release all COMs for Excel
        /// </summary>
        public void ReleaseExcel_COMs()
        {
            if (wbAct != null)
            {
                Marshal.ReleaseComObject(wbAct);
            }

            if (wsAct != null)
            {
                Marshal.ReleaseComObject(wsAct);
            }
            wbAct = null;
            wsAct = null;
        } // end function

        /// <summary>
        /// Get Active sheet name.
        /// </summary>
        /// <returns>Active worksheet name.</returns>
        public string GetActiveSheetName()
        {
            // The Get/Release pair frames the read. An empty string is returned when the active
            // sheet is not a worksheet.
            GetExcel_Stuff();
            string strActiveSheetName = wsAct == null ? "" : wsAct.Name;
            ReleaseExcel_COMs();
            return strActiveSheetName;
        } // end function

        /// <summary>
        /// Get all worksheet names in the active workbook.
        /// </summary>
        public List<string> GetSheetsOnActive()
        {
            List<string> lstSheets = new List<string>();
            GetExcel_Stuff();
            Excel.Sheets sheets = null;
            sheets = wbAct.Sheets;
            // Sheets is 1-based and holds chart sheets as well as worksheets.
            for (int nCounter = 1; nCounter <= sheets.Count; nCounter++)
            {
                // Chart sheets are left out: only worksheets are listed.
                Excel.Worksheet wsTmp = sheets[nCounter] as Excel.Worksheet;
                // A chart sheet gives null from the cast and is skipped before the Add and the
                // release.
                if (wsTmp == null) continue;
                lstSheets.Add(wsTmp.Name);
                if (wsTmp != null)
                {
                    Marshal.ReleaseComObject(wsTmp);
                }
            }
            if (sheets != null)
            {
                Marshal.ReleaseComObject(sheets);
            }
            ReleaseExcel_COMs();
            return lstSheets;
        } // end function

        /// <summary>
        /// Get the procedures of all standard modules in the active project.
        /// </summary>
        public List<string> GetListProcedures()
        {
            // When access to the VBA project is refused, GetVBE_Stuff swallows the error, leaves
            // vbp null, and the warning below is shown before an empty list is returned.
            GetVBE_Stuff();
            // vbp is null when GetVBE_Stuff could not reach the VBA project, most often because
            // trust access to the VBA object model is off.
            if (vbp == null)
            {
                MessageBox.Show(MultiLang.ml.ml_string(1056, "Warning: Unable to read procedures. In order to use this feature, you must enable 'Trust Access to ") + "VBA Object Model'");
                return new List<string>();
            }
            List<string> lstProcs = new List<string>();
            try
            {
                int nLine, nBodyLine, nCountLines;
                string strProcName, strBodyLine;
                Vbide.vbext_ProcKind procKind;
                // Only standard modules are scanned. Class, form and document modules are passed
                // over but still released.
                for (int nCounter = 1; nCounter <= comps.Count; nCounter++)
                {
                    Vbide.VBComponent vbcTmp = null;
                    vbcTmp = comps.Item(nCounter);
                    if (vbcTmp.Type == Vbide.vbext_ComponentType.vbext_ct_StdModule)
                    {
                        codeMod = vbcTmp.CodeModule;
                        // The scan starts on the first line after the declarations section, where
                        // procedures can begin.
                        nLine = codeMod.CountOfDeclarationLines + 1;
                        string strLastProc = "";
                        while (nLine < codeMod.CountOfLines)
                        {
                            // get_ProcOfLine gives the name of the procedure that contains the
                            // line and, through procKind, whether it is a Sub/Function or a
                            // property procedure.
                            strProcName = codeMod.get_ProcOfLine(nLine, out procKind);
                            // If the scan is still inside the procedure recorded last, it moves on
                            // two lines instead of handling it again.
                            if (strLastProc != "" && strProcName.ToLower() == strLastProc)
                            {
                                nLine += 2;
                            }
                            else if (procKind == Vbide.vbext_ProcKind.vbext_pk_Proc)
                            {
                                // Only Sub and Function procedures are handled here. Property
                                // procedures fall to the final else and are passed in steps of two
                                // lines. Names are compared in lower case, because VBA names are
                                // not case-sensitive.
                                strLastProc = strProcName.ToLower();
                                bool bExists = false;
                                // This is a case-insensitive check against names already in the
                                // list, so a name that appears in two modules is listed only once.
                                for (int nIndex = 0; nIndex < lstProcs.Count; nIndex++)
                                {
                                    if (lstProcs[nIndex].ToLower() == strLastProc)
                                    {
                                        bExists = true;
                                        break;
                                    }
                                }
                                if (bExists)
                                {
                                    // For a name already listed, the scan moves on two lines
                                    // rather than jumping to the end of that procedure.
                                    nLine += 2;
                                }
                                else
                                {
                                    // The body line is the Sub/Function declaration itself, while
                                    // the start line can be earlier because it takes in comment
                                    // lines above it. The declaration is read so its text can be
                                    // tested for "Public" and an empty parameter list.
                                    nBodyLine = codeMod.get_ProcBodyLine(strProcName, procKind);
                                    strBodyLine = codeMod.get_Lines(nBodyLine, 1);
                                    nLine = codeMod.get_ProcStartLine(strProcName, procKind);
                                    nCountLines = codeMod.get_ProcCountLines(strProcName, procKind);
                                    // The next line examined is start + count, the first line after
                                    // the procedure. For example, a procedure starting on line 10
                                    // that spans 5 lines moves the scan to line 15.
                                    nLine = nLine + nCountLines;
                                    // A procedure is listed only when IsPublicWithoutParam is
                                    // false. So "Public Sub Foo()" is left out, while "Sub Foo()"
                                    // and "Public Sub Bar(x As Long)" are listed.
                                    if (!IsPublicWithoutParam(strBodyLine, strProcName))
                                    {
                                        lstProcs.Add(strProcName);
                                    }
                                }
                            }
                            else
                            {
                                nLine += 2;
                            }
                        }
                    }
                    if (vbcTmp != null)
                    {
                        Marshal.ReleaseComObject(vbcTmp);
                    }
                } // end for
            }
            finally
            {
                // The VBE references are released even when the scan throws, and the exception
                // still reaches the caller.
                ReleaseVBE_COMs();
            }
            return lstProcs;
        } // end function

        /// <summary>
        /// Get all named ranges in the active workbook.
        /// </summary>
        public List<string> GetNamedRanges()
        {
            List<string> lstNames = new List<string>();
            GetExcel_Stuff();
            Excel.Names names = null;
            names = wbAct.Names;
            // Names is 1-based, and each name is read and released in turn.
            for (int nCounter = 1; nCounter <= names.Count; nCounter++)
            {
                Excel.Name nameTmp = names.Item(nCounter, Type.Missing, Type.Missing);
                lstNames.Add(nameTmp.Name);
                if (nameTmp != null)
                {
                    Marshal.ReleaseComObject(nameTmp);
                }
            }
            if (names != null)
            {
                Marshal.ReleaseComObject(names);
            }
            ReleaseExcel_COMs();
            return lstNames;
        } // end function

        public void InitializeImageFromMso()
        {
            // Fetches the built-in Office icon with the id "ComAddInsDialog" at 16 by 16 pixels
            // and converts it into the _image field.
            _image = ConvertImage.Convert(ExcelApp.CommandBars.GetImageMso("ComAddInsDialog", 16, 16));
        }

        /// <summary>
        /// Get all component names of the active project.
        /// </summary>
        public List<string> GetComponentsOnActiveProject()
        {
            // Lists every component of the active project whatever its type, including document
            // and class modules.
            List<string> lstComponents = new List<string>();
            GetVBE_Stuff();
            for (int nCounter = 1; nCounter <= comps.Count; nCounter++)
            {
                Vbide.VBComponent vbcTmp = comps.Item(nCounter);
                lstComponents.Add(vbcTmp.Name);
                if (vbcTmp != null)
                {
                    Marshal.ReleaseComObject(vbcTmp);
                }
            }
            ReleaseVBE_COMs();
            return lstComponents;
        } // end function

        /// <summary>
        /// Both strings are lowercased, and the test looks for substrings anywhere in the line, not
        /// for exact tokens. So "Public Sub RunAll()" with name "RunAll" gives true, "Private Sub
        /// RunAll()" gives false, and "Public Sub RunAll(x)" gives false.
        /// </summary>
        private bool IsPublicWithoutParam(string strProcBody, string strProcName)
        {
            strProcBody = strProcBody.ToLower();
            strProcName = strProcName.ToLower();
            if (strProcBody.IndexOf("public ") == -1)
            {
                return false;
            }
            if (strProcBody.IndexOf(strProcName + "()") == -1)
            {
                return false;
            }
            return true;
        } // end function

        /// <summary>
        /// Inserts text into codeMod at Line and works out a 1-based indent column. Without
        /// auto-indent the indent is the caller's Col; with auto-indent it comes from the nearest
        /// statement above. Tab width and the auto-indent switch are read from the registry through
        /// RegEdit, replacing the defaults set on the lines above.
        /// </summary>
        private void Insert(string text, int Line, int Col)
        {
            bool bAutoIndent = false;
            int nTabWidth = 4;
            bAutoIndent = RegEdit.GetAutoIndentForInserting();
            nTabWidth = RegEdit.GetTabWidth();
            string strCurrentLine = codeMod.get_Lines(Line, 1);
            // The indent is the count of leading whitespace plus one, which gives a 1-based
            // column. "    x = 1" has 4 leading spaces, so the indent is 5.
            int nIndent = strCurrentLine.Length - strCurrentLine.TrimStart().Length + 1;
            // When the target line has content and the column lies past its last character, the
            // text goes below that line. For "x = 1" (length 5) with Col 8, the insert moves to
            // Line + 1.
            if (strCurrentLine.Trim() != "" && Col > strCurrentLine.TrimEnd().Length)
            {
                Line++;
            }
            if (bAutoIndent)
            {
                int nLine = Line;
                bool bBlockStart = false;
                bool bFound = false;
                // Walks upward from the line above the insertion point and skips blank lines. If a
                // line's predecessor ends in a continuation, the walk keeps going so that the
                // indent comes from the first line of that statement.
                while (--nLine > 0)
                {
                    string strLine = codeMod.get_Lines(nLine, 1);
                    string strPrevLine = nLine > 1 ? codeMod.get_Lines(nLine - 1, 1) : "";
                    if (strLine.Trim() != "")
                    {
                        bool bNeedsEndStatement;
                        bBlockStart = StringUtils.IsBlockStart(strLine, true, out bNeedsEndStatement);
                        bool bNeedsEndStatementOut;
                        StringUtils.IsBlockEnd(strLine, true, out bNeedsEndStatementOut);
                        bool bContinuation = StringUtils.IsContinuatedLine(strPrevLine);
                        nIndent = strLine.Length - strLine.TrimStart().Length + 1;
                        if (!bContinuation)
                        {
                            bFound = true;
                            break;
                        }
                    }
                }
                // A block opener adds one tab width. For "    If a Then" (indent 5) with tab width
                // 4, the inserted code starts at column 9. If no line qualifies, the indent stays
                // as it was computed from the target line.
                if (bFound && bBlockStart)
                {
                    nIndent += nTabWidth;
                }
            }
            else
            {
                // Without auto-indent, the caller's column is used as the indent as it is.
                nIndent = Col;
            }
            // Trailing empty lines are removed before the indentation is applied. InsertLines puts
            // the text before the existing line at that number, which pushes the later lines down.
            codeMod.InsertLines(Line, StringUtils.IndentCode(StringUtils.RemoveLastEmptyLines(text), nIndent, nTabWidth));
        } // end function

        /// <summary>
        /// Appends text to modAutoMacro, the module found or created by GetCodePaneOfAutoMacro, and
        /// then releases the references.
        /// </summary>
        public void InsertLine(string text)
        {
            GetCodePaneOfAutoMacro();
            InsertLine(pane, text, true, 0);
        }

        /// <summary>
        /// With bReleaseCOMs, paneTemp and codeMod are released at the end, so callers must not use
        /// paneTemp after this call; without it the caller keeps and releases them. A nStartLine of
        /// 0 appends after the last line of the module. Any other value inserts at that line.
        /// </summary>
        public void InsertLine(Vbide.CodePane paneTemp, string text, bool bReleaseCOMs = true, int nStartLine = 0)
        {
            if (paneTemp == null)
            {
                return;
            }
            int nSelStartLine, nSelStartCol, nSelEndLine, nSelEndCol;
            // Only the start column of the current selection is used. It becomes the base column
            // for Insert.
            paneTemp.GetSelection(out nSelStartLine, out nSelStartCol, out nSelEndLine, out nSelEndCol);
            codeMod = paneTemp.CodeModule;
            int nCountOfLines = codeMod.CountOfLines;
            if (nStartLine == 0)
            {
                Insert(text, nCountOfLines + 2, nSelStartCol);
            }
            else
            {
                // For an explicit line, the caret column is shifted right by two before being
                // passed on.
                Insert(text, nStartLine, nSelStartCol + 2);
            }
            if (bReleaseCOMs)
            {
                // ReleaseVBE_COMs also clears the workbook, project and component fields, so a
                // caller that goes on using them has to fetch them again.
                ReleaseVBE_COMs();
            }
            if (bReleaseCOMs && codeMod != null)
            {
                Marshal.ReleaseComObject(codeMod);
            }
            if (bReleaseCOMs && paneTemp != null)
            {
                Marshal.ReleaseComObject(paneTemp);
            }
        } // end function

        public bool IsSelectionShape()
        {
            // Reports whether GetShapeSelected found a shape. As a side effect it leaves shp2,
            // shps, wsAct and strSelectedShapeName set for the caller.
            GetShapeSelected();
            if (shp2 == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Releases any earlier shape references. Then, when the selection is not a range, it reads
        /// the selection's Name and looks for a shape on the active sheet with that name, storing
        /// it in shp2 and its name in strSelectedShapeName.
        /// </summary>
        public void GetShapeSelected()
        {
            if (shp2 != null)
            {
                Marshal.ReleaseComObject(shp2);
            }
            shp2 = null;
            if (wsAct != null)
            {
                Marshal.ReleaseComObject(wsAct);
            }
            wsAct = null;
            if (shps != null)
            {
                Marshal.ReleaseComObject(shps);
            }
            shps = null;
            try
            {
                // The direct cast throws when the active sheet is a chart sheet, and the catch
                // below turns that into an empty shape name.
                wsAct = (Excel.Worksheet)ExcelApp.ActiveSheet;
                object objSelection = null;
                objSelection = ExcelApp.Selection;
                if (!(objSelection is Excel.Range))
                {
                    // The selection can be any kind of drawing object, so its Name is read through
                    // late-bound reflection instead of a typed cast.
                    string strName = objSelection.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, objSelection, null).ToString();
                    shps = wsAct.Shapes;
                    for (int nCounter = 1; nCounter <= shps.Count; nCounter++)
                    {
                        Excel.Shape shpTmp = shps.Item(nCounter);
                        if (shpTmp.Name == strName)
                        {
                            // The match is fetched again so that shp2 keeps its own reference
                            // after shpTmp is released.
                            shp2 = shps.Item(nCounter);
                            strSelectedShapeName = shp2.Name;
                            if (shpTmp != null)
                            {
                                Marshal.ReleaseComObject(shpTmp);
                            }
                            break;
                        }
                        if (shpTmp != null)
                        {
                            Marshal.ReleaseComObject(shpTmp);
                        }
                    }
                }
                if (objSelection != null)
                {
                    Marshal.ReleaseComObject(objSelection);
                }
            }
            catch
            {
                // On any failure the name is cleared. The check below also clears it whenever no
                // shape matched.
                strSelectedShapeName = "";
            }
            if (shp2 == null)
            {
                strSelectedShapeName = "";
            }
        } // end function

        /// <summary>
        /// Writes strCode into the document module of a workbook or sheet as an event handler. The
        /// target's code name selects the VBComponent. The signature in strEvent is turned into a
        /// VBA Sub header, and the code is either added as a new Private Sub at the end of the
        /// module or inserted inside an existing handler.
        /// </summary>
        public void CreateMacroToObject(string strCode, string strObjectName, string strEvent, string strRange, Enum_Object_Event evType, bool bIsNeededRange = false)
        {
            Vbide.VBProject vbProject = null;
            Vbide.VBComponents vbComponents = null;
            Vbide.VBE vbe = null;
            Excel.Workbook wb = null;
            Excel.Workbooks wbs = null;
            Excel.Worksheet ws = null;
            Excel.Sheets sheets = null;
            Vbide.VBComponent vbComponent = null;
            string strCodeName = "";
            try
            {
                vbe = ExcelApp.VBE;
                // evType values from Workbook_Open on are workbook events, and values up to
                // Cells_SelectionChange are range events. For workbook events strObjectName is a
                // workbook name. Otherwise it is a sheet name in the active workbook.
                bool bIsWorkbookEvent = evType >= Enum_Object_Event.Workbook_Open;
                bool bIsRangeEvent = evType <= Enum_Object_Event.Cells_SelectionChange;
                if (bIsWorkbookEvent)
                {
                    wbs = ExcelApp.Workbooks;
                    // Workbooks is indexed here by name, so strObjectName has to match an open
                    // workbook's name, for example "Book1.xlsx".
                    wb = wbs[strObjectName];
                    vbProject = wb.VBProject;
                    strCodeName = wb.CodeName;
                }
                else
                {
                    wb = ExcelApp.ActiveWorkbook;
                    sheets = wb.Sheets;
                    ws = (Excel.Worksheet)sheets[strObjectName];
                    vbProject = wb.VBProject;
                    strCodeName = ws.CodeName;
                }
                // Once the code name and project are held, the workbook and sheet objects are
                // released. vbProject stays until the end of the method.
                if (ws != null)
                {
                    Marshal.ReleaseComObject(ws);
                }
                if (sheets != null)
                {
                    Marshal.ReleaseComObject(sheets);
                }
                if (wb != null)
                {
                    Marshal.ReleaseComObject(wb);
                }
                if (wbs != null)
                {
                    Marshal.ReleaseComObject(wbs);
                }

                vbComponents = vbProject.VBComponents;
                for (int nCounter = 1; nCounter <= vbComponents.Count; nCounter++)
                {
                    Vbide.VBComponent vbcTmp = vbComponents.Item(nCounter);
                    // A document module's component name equals the workbook's or sheet's code
                    // name, which can differ from the tab name.
                    if (vbcTmp.Name == strCodeName)
                    {
                        vbComponent = vbComponents.Item(nCounter);
                        codeMod = vbComponent.CodeModule;
                        pane = codeMod.CodePane;
                        if (vbcTmp != null)
                        {
                            Marshal.ReleaseComObject(vbcTmp);
                        }
                        break;
                    }
                    if (vbcTmp != null)
                    {
                        Marshal.ReleaseComObject(vbcTmp);
                    }
                }
                if (vbComponents != null)
                {
                    Marshal.ReleaseComObject(vbComponents);
                }

                if (vbComponent != null)
                {
                    // For range events with a range given, the code is wrapped in an Intersect
                    // test, so it only runs when Target overlaps the range. With "A1:B5" it runs
                    // only for changes touching A1:B5.
                    if (bIsRangeEvent && strRange != "")
                    {
                        strCode = string.Format("    If Not Intersect(Target, Range(\"{0}\")) Is Nothing Then", strRange) + Environment.NewLine + strCode;
                        strCode = strCode + Environment.NewLine + "    End If";
                    }

                    // The signature is split at the first "(". An event without one makes
                    // Substring throw, and the catch below reports it.
                    int nPos = strEvent.IndexOf("(");
                    string strParams = strEvent.Substring(nPos);
                    string strArgs = "";
                    strEvent = strEvent.Substring(0, nPos);
                    strParams = strParams.Replace("(", "");
                    strParams = strParams.Replace(")", "");
                    strParams = strParams.Replace("\r", "");
                    strParams = strParams.Replace("\n", "");
                    strParams = strParams.Trim();
                    if (strParams != "")
                    {
                        // Each parameter is turned from C# form into VBA. "Range Target, ref bool
                        // Cancel" becomes "ByVal Target As Range, Cancel As Boolean", because
                        // parameters without "ref" become ByVal and those with "ref" are left
                        // ByRef, the VBA default.
                        foreach (string strParam in strParams.Split(new char[] { ',' }))
                        {
                            string strArg = strParam;
                            strArg = strArg.Trim();
                            bool bByVal = true;
                            if (strArg.Substring(0, 4) == "ref ")
                            {
                                bByVal = false;
                                strArg = strArg.Substring(4);
                            }
                            string[] arrParts = strArg.Split(new char[] { ' ' });
                            // Only "bool" is mapped to a VBA type name. Other type names such as
                            // Range or Hyperlink are passed through unchanged.
                            if (arrParts[0] == "bool")
                            {
                                arrParts[0] = "Boolean";
                            }
                            if (strArgs != "")
                            {
                                strArgs += ", ";
                            }
                            strArgs = strArgs + (bByVal ? "ByVal " : "") + arrParts[1] + " As " + arrParts[0];
                        }
                    }

                    string strProcName = "";
                    // The handler name follows the Excel naming rule Object_Event, for example
                    // "Worksheet_Change" or "Workbook_Open".
                    if (bIsWorkbookEvent)
                    {
                        strProcName = "Workbook_" + strEvent;
                    }
                    else
                    {
                        strProcName = "Worksheet_" + strEvent;
                    }
                    // A result of 0 is taken to mean the handler does not exist yet. Any other
                    // value is used as the line at which to insert inside the existing handler.
                    int nEventLine = GetEventLineNum(strProcName);
                    if (nEventLine == 0)
                    {
                        // A new handler is appended at the end of the module as a complete Private
                        // Sub ... End Sub block.
                        strCode = "Private Sub " + strProcName + "(" + strArgs + ")" + Environment.NewLine + strCode + Environment.NewLine + "End Sub" + Environment.NewLine;
                        InsertLine(pane, strCode, true, 0);
                    }
                    else
                    {
                        // The added code goes into the existing handler after a blank line and an
                        // "'Additional Action'" comment line.
                        strCode = Environment.NewLine + "'Additional Action'" + Environment.NewLine + strCode;
                        InsertLine(pane, strCode, true, nEventLine);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is written to the log file and to Trace and shown in a message box.
                // The COM cleanup below still runs afterwards.
                LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                LogFile.WriteLineEx("Stack Trace: " + Environment.NewLine + ex.StackTrace);
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // This cleanup runs after both success and a caught failure, releasing the pane,
            // component, project and VBE references taken in this method.
            if (pane != null)
            {
                Marshal.ReleaseComObject(pane);
            }
            if (vbComponent != null)
            {
                Marshal.ReleaseComObject(vbComponent);
            }
            if (vbProject != null)
            {
                Marshal.ReleaseComObject(vbProject);
            }
            if (vbe != null)
            {
                Marshal.ReleaseComObject(vbe);
            }
        } // end function

        /// <summary>
        /// Get the names of all open workbooks.
        /// </summary>
        public List<string> GetListOfWorkbooks()
        {
            List<string> lstWorkbooks = new List<string>();
            Excel.Workbooks wbs = null;
            wbs = ExcelApp.Workbooks;
            // Workbooks is 1-based, and each workbook is read and released in turn.
            for (int nCounter = 1; nCounter <= wbs.Count; nCounter++)
            {
                Excel.Workbook wbTmp = wbs[nCounter];
                lstWorkbooks.Add(wbTmp.Name);
                if (wbTmp != null)
                {
                    Marshal.ReleaseComObject(wbTmp);
                }
            }
            if (wbs != null)
            {
                Marshal.ReleaseComObject(wbs);
            }
            return lstWorkbooks;
        } // end function

        /// <summary>
        /// Get the address of the selected range, or of the active cell.
        /// </summary>
        public string GetRangeSelection(bool bRemoveDollar = true)
        {
            string strAddress = "";
            Excel.Range rng = null;
            // When the selection is not a range, for example a shape, the active cell's address is
            // used instead. Addresses are in A1 style, such as "$A$1:$B$3".
            if (ExcelApp.Selection is Excel.Range)
            {
                rng = (Excel.Range)ExcelApp.Selection;
                strAddress = rng.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
            }
            else
            {
                rng = ExcelApp.ActiveCell;
                strAddress = rng.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
            }
            if (bRemoveDollar)
            {
                // Removing the dollar signs gives a relative address, so "$A$1:$B$3" becomes
                // "A1:B3".
                strAddress = strAddress.Replace("$", "");
            }
            if (rng != null)
            {
                Marshal.ReleaseComObject(rng);
            }
            return strAddress;
        } // end function

        public bool IsRangeSelection()
        {
            // True only when Excel's current selection is a cell range. Shapes, charts and other
            // objects give false.
            if (ExcelApp.Selection is Excel.Range)
            {
                return true;
            }
            return false;
        }
    } // end class
} // end namespace
