/*
 * Helpers on the add-in module that turn generated VBA text into working macros in the active
 * workbook, and that gather lists from Excel and the VBA editor for the builder dialogs. Excel
 * objects such as ranges, styles, workbooks and shapes are read through COM and released with
 * Marshal.ReleaseComObject once their values are copied out. VBA work goes through shared fields,
 * mainly codeMod and pane, which are filled by GetVBE_Stuff or the GetCodePane helpers and
 * released by the ReleaseVBE_COMs helpers. GetListOfProcedure, GetEventLineNum and AddIgnoreCase
 * read codeMod directly, so each caller sets it up first and releases it afterwards. The dialog
 * callbacks check a dialog's bInsert flag and then insert its GeneratedCode.
 */
namespace xlAutoMacroCodeBuilder
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using System.Windows.Forms;
    using rbnAutoMacro.Forms;
    using AddinExpress.MSO;
    using Microsoft.Vbe.Interop;
    using Microsoft.Win32;
    using Excel = Microsoft.Office.Interop.Excel;
    using MultiLang = rbnAutoMacro.MultiLang;

    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Lets the user pick a range through Excel's InputBox with Type 8, which returns a Range
        /// object when a range is chosen. Any other result, such as the Boolean False returned on
        /// cancel, gives null. The workbook defaults to the active one, and when shtName is given,
        /// that sheet is activated first so the picker opens on it.
        /// </summary>
        public Excel.Range SelectRange(Excel.Workbook wb = null, string shtName = "", Excel.Range defaultRange = null)
        {
            Excel.Sheets shts = null;
            if (wb == null)
            {
                wb = ExcelApp.ActiveWorkbook;
            }

            rbnAutoMacro.Utils.API.ShowWindow(wb.Application.Caption);
            if (shtName != "")
            {
                Excel.Worksheet sht = null;
                shts = wb.Sheets;
                // The sheet is looked up by name. If no sheet has that name, the COM call fails
                // and the exception leaves this method.
                sht = (Excel.Worksheet)shts[shtName];
                sht.Activate(); // bring focus to this workbook
                if (sht != null)
                {
                    Marshal.ReleaseComObject(sht);
                }

                if (shts != null)
                {
                    Marshal.ReleaseComObject(shts);
                }
            }

            // The InputBox below goes through ExcelApp rather than wb, so wb is not used after
            // this point.
            if (wb != null)
            {
                Marshal.ReleaseComObject(wb);
            }

            // Type.Missing leaves the input box empty. Otherwise defaultRange's local A1 address,
            // for example "$A$1:$C$10", is shown pre-filled.
            object defaultAddress = Type.Missing;
            if (defaultRange != null)
            {
                defaultAddress = defaultRange.get_AddressLocal(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
            }

            var rngAccepted = ExcelApp.InputBox("Please select a Range", "Select Range", defaultAddress,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, 8);

            if (rngAccepted is Excel.Range)
            {
                return (Excel.Range)rngAccepted;
            }

            return null;
        }

        /// <summary>
        /// Returns the address of the bottom-right cell of the active sheet's UsedRange, found by
        /// indexing UsedRange.Cells by its own row and column counts. The used range need not start
        /// at A1. For C3:E10 there are 8 rows and 3 columns, and Cells[8,3] counted from C3 is E10.
        /// With bRemoveDollar, "$E$10" becomes "E10".
        /// </summary>
        public string GetLastUsedCell(bool bRemoveDollar = true)
        {
            // Get the last used cell
            wsAct = ((Excel.Worksheet)(ExcelApp.ActiveSheet));
            Excel.Range xlRange = null;

            // Store the UsedRange in a Range object
            xlRange = wsAct.UsedRange;

            Excel.Range xlRange2 = null;

            // Get RowCount, ColumnCount
            xlRange2 = (Excel.Range)xlRange.Cells[xlRange.Rows.Count, xlRange.Columns.Count];

            // Get Address in A1 Style
            string strAddress = xlRange2.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

            // clean up

            if (wsAct != null)
            {
                // wsAct is a shared field. It is released here but keeps its value, so later code
                // reassigns it before using it again.
                Marshal.ReleaseComObject(wsAct);
            }
            if (xlRange != null)
            {
                Marshal.ReleaseComObject(xlRange);
            }

            if (xlRange2 != null)
            {
                Marshal.ReleaseComObject(xlRange2);
            }

            if (bRemoveDollar)
            {
                strAddress = strAddress.Replace("$", "");
            }

            return strAddress;
        }

        /// <summary>
        /// Copies the local name of each style in wbAct into plain strings. wbAct is read between
        /// GetExcel_Stuff and ReleaseExcel_COMs. Each Style is released inside the loop, so no COM
        /// reference outlives this method.
        /// </summary>
        public List<string> GetListOfStyle()
        {
            List<string> stringList = new List<string>();

            GetExcel_Stuff();

            Excel.Styles styles = null;
            styles = wbAct.Styles;

            // COM collections are 1-based, so the index runs from 1 through Count inclusive.
            for (int i = 1; i <= styles.Count; i++)
            {
                Excel.Style style = styles[i];
                string styleName = style.NameLocal;
                stringList.Add(styleName);
                if (style != null)
                {
                    Marshal.ReleaseComObject(style);
                }
            }

            if (styles != null)
            {
                Marshal.ReleaseComObject(styles);
            }

            ReleaseExcel_COMs();
            return stringList;
        }

        /// <summary>
        /// Walks codeMod from the first line after the declarations section, jumping from one
        /// procedure to the next by start line plus line count. Only names of kind vbext_pk_Proc
        /// are kept; other kinds are still jumped over so the walk keeps moving. codeMod must
        /// already refer to the target module. A module with no lines gives an empty list without
        /// entering the loop.
        /// </summary>
        public List<string> GetListOfProcedure()
        {
            List<string> procList = new List<string>();
            int iLine = codeMod.CountOfDeclarationLines + 1;
            while (iLine < codeMod.CountOfLines)
            {
                int iStart;
                int iBodyLine;
                int iCountOfLines;
                string strProcName = codeMod.get_ProcOfLine(iLine, out vbext_ProcKind pProcKind);
                if (pProcKind == vbext_ProcKind.vbext_pk_Proc)
                {
                    iBodyLine = codeMod.get_ProcBodyLine(strProcName, pProcKind);
                    string s = codeMod.get_Lines(iBodyLine, 1);

                    iStart = codeMod.get_ProcStartLine(strProcName, pProcKind);
                    iCountOfLines = codeMod.get_ProcCountLines(strProcName, pProcKind);

                    // The next procedure is looked for on the first line after this one. For
                    // example, a start of 10 and a count of 5 give 15.
                    iLine = iStart + iCountOfLines;
                    procList.Add(strProcName);
                }
                else
                {
                    // Procedures of other kinds are stepped past the same way. Without this jump,
                    // iLine would stay put and the loop would never end.
                    iLine = codeMod.get_ProcStartLine(strProcName, pProcKind) + codeMod.get_ProcCountLines(strProcName, pProcKind);
                }
            }

            return procList;
        }

        /// <summary>
        /// Searches the open workbooks for one whose Name equals name, compared with C#'s
        /// case-sensitive ordinal equality, and stores the match in the shared field wb2. If
        /// nothing matches, wb2 is left unchanged.
        /// </summary>
        public void GetWorkbookByName(string name)
        {
            Excel.Workbooks wbs = null;
            wbs = ExcelApp.Workbooks;
            for (int i = 1; i <= wbs.Count; i++)
            {
                Excel.Workbook twb = wbs.get_Item(i);
                if (twb.Name == name)
                {
                    // The match is fetched a second time so wb2 holds its own reference, because
                    // twb is released just below.
                    wb2 = wbs.get_Item(i);

                    if (twb != null)
                    {
                        Marshal.ReleaseComObject(twb);
                    }
                    break;
                }
                if (twb != null)
                {
                    Marshal.ReleaseComObject(twb);
                }
            }

            if (wbs != null)
            {
                Marshal.ReleaseComObject(wbs);
            }
        }

        /// <summary>
        /// Wraps the dialog's generated code in a Sub named MacroOneTime and inserts it into a code
        /// pane, along with any support macros it needs. It then runs the macro through
        /// Application.Run, removes the component held in comp and hides the VBE main window. It
        /// returns false only when Run throws. When testVBE_ProgAccess fails, nothing runs: the
        /// code and three flags go to registry values with a timestamp, and the method returns
        /// true.
        /// </summary>
        public bool RunOneTime()
        {
            var bRslt = true;
            // The result is "Sub MacroOneTime()", a newline, the generated body, a newline and
            // "End Sub".
            string strMacro = "Sub MacroOneTime()" + Environment.NewLine + dlgLoop.GeneratedCode + Environment.NewLine + "End Sub";
            var bNeedMacroSaveSheet = dlgLoop.NeedMacroSaveSheet;
            var bNeedMacroSaveWorkbook = dlgLoop.NeedMacroSaveWorkbook;
            var bNeedMacroSendEmail = dlgLoop.NeedMacroSendEmail;
            if (testVBE_ProgAccess())
            {
                if (dlgLoop == null)
                {
                    return true;
                }

                GetCodePaneOfAutoMacroTemp();

                try
                {
                    // An insert failure is logged and shown, but control still goes on to the Run
                    // attempt below.
                    InsertLine(pane, strMacro, false);

                    // ADD supporting macros to codePane
                    // if dlg is open, has need, then write if need, else doing nothing
                    if (bNeedMacroSaveSheet || bNeedMacroSaveWorkbook || bNeedMacroSendEmail)
                    {
                        InsertSupportingFx(false, bNeedMacroSaveSheet, bNeedMacroSaveWorkbook, bNeedMacroSendEmail, pane);
                    }
                }
                catch (Exception ex)
                {
                    rbnAutoMacro.Utils.LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                    rbnAutoMacro.Utils.LogFile.WriteLineEx("Stack Trace: " + Environment.NewLine + ex.StackTrace);
                    Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                    MessageBox.Show(ex.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                try
                {
                    // The name is qualified with the workbook, for example
                    // "Book1.xlsm!MacroOneTime", so Run looks for the macro in this workbook's
                    // project.
                    var MacroName = string.Format("{0}!MacroOneTime", wbAct.Name);
                    ExcelApp.Application.Run(MacroName);
                }
                catch
                {
                    MessageBox.Show(MultiLang.ml.ml_string(1057, "Unable to Run Macro. This might be because macros are disabled in this workbook.") + Environment.NewLine + "Please try inserting your macro with a button and try again.");
                    bRslt = false;
                }

                // Close VBE properly before leaving
                if (comp != null)
                { comps.Remove(comp); }

                Excel.Application xla = null;
                VBE vbe = null;
                Window xlWindow = null;

                xla = ExcelApp.Application;
                vbe = xla.VBE;
                xlWindow = vbe.MainWindow;
                // The VBE window is hidden if inserting code made it visible. The three COM
                // references used for this are then released.
                if (xlWindow.Visible == true)
                {
                    xlWindow.Visible = false;
                }

                if (xla != null)
                {
                    Marshal.ReleaseComObject(xla);
                }

                if (vbe != null)
                {
                    Marshal.ReleaseComObject(vbe);
                }

                if (xlWindow != null)
                {
                    Marshal.ReleaseComObject(xlWindow);
                }

                // The shared VBE references are released last, after the component has been
                // removed through them.
                ReleaseVBE_COMs();
                ReleaseVBE_COMs_PaneMod();
                return bRslt;
            }

            // Values are stored as strings. The flags become "True" or "False" through
            // bool.ToString, and the timestamp uses the current culture's date format.
            rbnAutoMacro.Utils.RegEdit.SetValue2(rbnAutoMacro.Utils.RegEdit.RegPathName_RibtoAM_RunOneTime, "strCode", strMacro);
            rbnAutoMacro.Utils.RegEdit.SetValue2(rbnAutoMacro.Utils.RegEdit.RegPathName_RibtoAM_RunOneTime, "NeedMacroSaveSheet", bNeedMacroSaveSheet.ToString());
            rbnAutoMacro.Utils.RegEdit.SetValue2(rbnAutoMacro.Utils.RegEdit.RegPathName_RibtoAM_RunOneTime, "NeedMacroSaveWorkbook", bNeedMacroSaveWorkbook.ToString());
            rbnAutoMacro.Utils.RegEdit.SetValue2(rbnAutoMacro.Utils.RegEdit.RegPathName_RibtoAM_RunOneTime, "NeedMacroSendEmail", bNeedMacroSendEmail.ToString());
            rbnAutoMacro.Utils.RegEdit.SetValue2(rbnAutoMacro.Utils.RegEdit.RegPathName_RibtoAM_RunOneTime, "TimeStamp", System.DateTime.Now.ToString());
            return true;
        }

        /// <summary>
        /// Appends the SaveSheet, SaveWorkbookasPDF and Send_Email helper macros from resources to
        /// the module. Each is added only when its flag is set and no procedure with that exact
        /// name is present; List.Contains compares with case. It returns at once when no flag is
        /// set.
        /// </summary>
        public void InsertSupportingFx(bool bNeedCheck, bool bNeedMacroSaveSheet = false, bool bNeedMacroSaveWorkbook = false, bool bNeedMacroSendEmail = false, CodePane paneTemp = null)
        {
            // if bNeedCheck, then need to check whether dlg is open
            // if dlg is open, has need, then write if need, else doing nothing
            if (bNeedCheck && dlgLoop != null)
            {
                // With bNeedCheck and an open dialog, the dialog's flags replace whatever was
                // passed in.
                bNeedMacroSaveSheet = dlgLoop.NeedMacroSaveSheet;
                bNeedMacroSaveWorkbook = dlgLoop.NeedMacroSaveWorkbook;
                bNeedMacroSendEmail = dlgLoop.NeedMacroSendEmail;
            }

            if (!(bNeedMacroSaveSheet || bNeedMacroSaveWorkbook || bNeedMacroSendEmail))
            {
                return;
            }

            // With no pane passed in, GetCodePaneOfAutoMacro sets up pane, and the ReleaseVBE_COMs
            // call at the end releases it. RunOneTime passes its own pane and releases it itself.
            if (paneTemp == null)
            {
                GetCodePaneOfAutoMacro();
            }
            else
            {
                // The caller's pane (and its VBE references) stay the caller's to release.
                pane = paneTemp;
            }

            try
            {
                codeMod = pane.CodeModule;

                // The procedure list is read once, before any insertion, so each check tests only
                // the names present at entry.
                List<string> procList = GetListOfProcedure();
                if (bNeedMacroSaveSheet)
                {
                    if (!procList.Contains("SaveSheet"))
                    {
                        // CountOfLines is read again for each insertion, so a second helper block
                        // lands after the first rather than on top of it.
                        codeMod.InsertLines(codeMod.CountOfLines + 2, xlAutoMacroCodeBuilder.Properties.Resources.Macro_SaveSheet);
                    }
                }

                if (bNeedMacroSaveWorkbook)
                {
                    if (!procList.Contains("SaveWorkbookasPDF"))
                    {
                        codeMod.InsertLines(codeMod.CountOfLines + 2, xlAutoMacroCodeBuilder.Properties.Resources.Macro_SaveWorkbook);
                    }
                }

                if (bNeedMacroSendEmail)
                {
                    if (!procList.Contains("Send_Email"))
                    {
                        codeMod.InsertLines(codeMod.CountOfLines + 2, xlAutoMacroCodeBuilder.Properties.Resources.Macro_SendEmail);
                    }
                }
            }
            catch (Exception ex)
            {
                rbnAutoMacro.Utils.LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                rbnAutoMacro.Utils.LogFile.WriteLineEx("Stack Trace: " + Environment.NewLine + ex.StackTrace);
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (paneTemp == null)
            {
                ReleaseVBE_COMs();
            }
        }

        private void AddIgnoreCase(bool bIgnoreCase = false)
        {
            string line;
            bool bFound = false;

            for (int i = 1; i <= codeMod.CountOfLines; i++)
            {
                line = codeMod.get_Lines(i, 1);
                line = line.Trim();
                if (line.ToLower() == "option compare text")
                {
                    bFound = true;
                    if (bIgnoreCase)
                    {
                        break;
                    }
                    else
                    {
                        if (MessageBox.Show(string.Concat(xlAutoMacroCodeBuilder.Properties.Resources._Ignore_Case_was_unselected_bu,
                            xlAutoMacroCodeBuilder.Properties.Resources.Would_you_remove_that_line_in_),
                            xlAutoMacroCodeBuilder.Properties.Resources.Alert, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            codeMod.DeleteLines(i, 1);
                            // After line i is deleted, the old next line moves up to i. A blank
                            // line there is deleted as well, so no gap is left.
                            line = codeMod.get_Lines(i, 1);
                            line = line.Trim();
                            if (line.Trim() == "")
                            {
                                codeMod.DeleteLines(i, 1); // remove empty line
                            }
                        }
                        break;
                    }
                }
                else
                {
                    // This is a substring test, so any line containing "sub " or "function " ends
                    // the scan, for example a comment such as "' sub list".
                    if (line.ToLower().IndexOf("sub ") >= 0 || line.ToLower().IndexOf("function ") >= 0)
                    {
                        // if get to sub or function, break; o/w go to end
                        break;
                    }
                }
            }

            if (bIgnoreCase && !bFound)
            {
                codeMod.InsertLines(1, "Option Compare Text");
                for (int i = 2; i <= codeMod.CountOfLines; i++) // add empty line after if needed
                {
                    line = codeMod.get_Lines(i, 1);
                    line = line.Trim();
                    if (line != "")
                    {
                        codeMod.InsertLines(2, "");
                    }
                    break;
                }
            }
        }

        private void FilesClick()
        {
            string wbPath = "";
            try
            {
                // With no workbook open, ActiveWorkbook is null, so reading Path throws. The catch
                // leaves the path empty.
                wbPath = ExcelApp.ActiveWorkbook.Path;
            }
            catch
            {
                wbPath = "";
            }

            if (dlgFile == null)
            {
                // The dialog is created once and reused on later clicks. Init refreshes its path
                // each time.
                dlgFile = new FrmFile(this);
            }

            dlgFile.Init(wbPath);
            dlgFile.ShowModeless(this);
        }

        /// <summary>
        /// Reports whether a procedure with the given name exists, ignoring case. The VBE
        /// references are released before the comparison because the list holds plain strings.
        /// </summary>
        public bool IsMacroNameExist(string strMacroName)
        {
            GetVBE_Stuff();
            List<string> procList = GetListOfProcedure();
            strMacroName = strMacroName.ToLower();
            ReleaseVBE_COMs();
            ReleaseVBE_COMs_PaneMod();
            foreach (string s in procList)
            {
                if (s.ToLower() == strMacroName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the last line of the named procedure, found as start plus count minus 1, or 0
        /// when no procedure has that name. For example, a start of 10 and a count of 5 give 15 - 1
        /// = 14.
        /// </summary>
        public int GetEventLineNum(string strMacroName)
        {
            // Both names are lower-cased, so "MyMacro" matches "mymacro". The walk is the same as
            // in GetListOfProcedure and needs codeMod to be set.
            strMacroName = strMacroName.ToLower();
            int iLine = codeMod.CountOfDeclarationLines + 1;
            while (iLine < codeMod.CountOfLines)
            {
                int iStartLine, iCountOfLine;
                string strProcName = codeMod.get_ProcOfLine(iLine, out vbext_ProcKind pProcKind);
                strProcName = strProcName.ToLower();
                if (pProcKind == vbext_ProcKind.vbext_pk_Proc)
                {
                    iStartLine = codeMod.get_ProcBodyLine(strProcName, pProcKind);
                    string s = codeMod.get_Lines(iStartLine, 1);

                    iLine = codeMod.get_ProcStartLine(strProcName, pProcKind);
                    iCountOfLine = codeMod.get_ProcCountLines(strProcName, pProcKind);

                    iLine = iLine + iCountOfLine;
                    if (strProcName == strMacroName)
                    {
                        return iLine - 1;
                    }
                }
                else
                {
                    iLine = codeMod.get_ProcStartLine(strProcName, pProcKind) + codeMod.get_ProcCountLines(strProcName, pProcKind);
                }

                continue;
            }

            return 0;
        }

        /// <summary>
        /// When the file dialog's bInsert is set, this adds a form button on the active sheet,
        /// captions it with the macro name, and points its OnAction at that macro. It then inserts
        /// the generated code into the module. The finally block releases shape, Excel and VBE
        /// references whether or not a step threw.
        /// </summary>
        public void DlgFileDone()
        {
            if (dlgFile == null)
            {
                return;
            }

            try
            {
                if (dlgFile.bInsert)
                {
                    string codePaste = dlgFile.GeneratedCode;
                    string macroName = dlgFile.MacroName;
                    GetCodePaneOfAutoMacro();
                    // AddIgnoreCase works on codeMod, which must refer to the target module at
                    // this point.
                    AddIgnoreCase(dlgFile.IgnoreCase);

                    GetExcel_Stuff();
                    Rectangle newShapeRect = GetNewShapeRect(120, 40);
                    shps = wsAct.Shapes;
                    // The rectangle from GetNewShapeRect(120, 40) sets the button's position and
                    // size. shps is released right away, while shp2 stays in use for the caption
                    // and OnAction below.
                    shp2 = shps.AddFormControl(Excel.XlFormControl.xlButtonControl, newShapeRect.Left, newShapeRect.Top, newShapeRect.Width, newShapeRect.Height);
                    if (shps != null)
                    {
                        Marshal.ReleaseComObject(shps);
                    }

                    shp2.TextFrame.Characters().Text = macroName;
                    // For example, "Book1.xlsm!MyMacro" ties the button to MyMacro in this
                    // workbook.
                    shp2.OnAction = string.Format("{0}!{1}", wbAct.Name, macroName);

                    InsertLine(pane, codePaste);
                }
            }
            catch (Exception ex)
            {
                rbnAutoMacro.Utils.LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                rbnAutoMacro.Utils.LogFile.WriteLineEx("Stack Trace: " + Environment.NewLine + ex.StackTrace);
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                ReleaseCOMs_Shapes();
                ReleaseExcel_COMs();
                ReleaseVBE_COMs();
                ReleaseVBE_COMs_PaneMod();
            }
        }

        private void SheetSelectBox(int nActionIndex = 0)
        {
            try
            {
                if (dlgMsgboxBuilder == null)
                {
                    dlgMsgboxBuilder = new FrmMsgBoxBuilder(this);
                }

                // Tab 2 opens with multi-selection allowed. SetSheetSelectBox is called only after
                // the dialog has been shown.
                dlgMsgboxBuilder.TabControlIndex = 2;
                dlgMsgboxBuilder.AllowMultiSelection1 = true;
                dlgMsgboxBuilder.ShowModeless(this);

                dlgMsgboxBuilder.SetSheetSelectBox(nActionIndex);
            }
            catch (Exception ex)
            {
                rbnAutoMacro.Utils.LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                rbnAutoMacro.Utils.LogFile.WriteLineEx("Stack Trace: " + Environment.NewLine + ex.StackTrace);
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void DlgMsgboxBuilderDone()
        {
            if (dlgMsgboxBuilder == null)
            {
                return;
            }

            try
            {
                if (dlgMsgboxBuilder.bInsert)
                {
                    string text = dlgMsgboxBuilder.GeneratedCode;
                    // This uses the single-argument InsertLine overload, without an explicit pane.
                    // No COM references are released in this method.
                    InsertLine(text);
                }
            }
            catch (Exception ex)
            {
                rbnAutoMacro.Utils.LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                rbnAutoMacro.Utils.LogFile.WriteLineEx("Stack Trace: " + Environment.NewLine + ex.StackTrace);
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the reused builder dialog on the given tab. The file-dialog type and
        /// multi-selection settings are applied only for tab 3, so other tabs keep whatever values
        /// an earlier call left.
        /// </summary>
        private void MessageBoxClick(int nTabIndex = 0, int nFileDlgTypeIndex = -1, bool bIsMultiSelection = false)
        {
            try
            {
                if (dlgMsgboxBuilder == null)
                {
                    dlgMsgboxBuilder = new FrmMsgBoxBuilder(this);
                }

                dlgMsgboxBuilder.TabControlIndex = nTabIndex;
                if (nTabIndex == 3)
                {
                    dlgMsgboxBuilder.FileDlgTypeIndex = nFileDlgTypeIndex;
                    dlgMsgboxBuilder.AllowMultiSelection2 = bIsMultiSelection;
                }

                dlgMsgboxBuilder.ShowModeless(this);
            }
            catch (Exception ex)
            {
                rbnAutoMacro.Utils.LogFile.WriteLineEx("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                rbnAutoMacro.Utils.LogFile.WriteLineEx("Stack Trace: " + Environment.NewLine + ex.StackTrace);
                Trace.WriteLine("Message: " + ex.Message + Environment.NewLine + "Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Properties.Resources.Information0, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets a design-time property of a VBA component through its Properties collection. Any
        /// exception, such as a property name the component lacks, is discarded: the call then has
        /// no effect and the caller is not told.
        /// </summary>
        private void SetUserFormProperty(VBComponent frm, string property, object value)
        {
            try
            {
                frm.Properties.Item(property).Value = value;
            }
            catch
            {

            }
        }
    }
}
