/*
 * Builds VBA code for Excel from C#: UserForms whose list box is filled from a sheet range, a
 * comma-separated list, the worksheets or the workbook's names, plus form buttons tied to
 * generated macros and the builder dialogs that collect code. Each select-box method first calls
 * CreateUserFormForSelectBox, then reads the shared comp field, fills a resource template through
 * String.Format and adds the text to comp's code module before releasing the VBE COM objects.
 * Button creation finds a free spot in the visible window, clear of existing shapes, then binds
 * the button's OnAction to a new Sub. The custom procedure dialog is shown only when
 * testVBE_ProgAccess passes; otherwise its inputs are written to a registry path with a timestamp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Excel = Microsoft.Office.Interop.Excel;

using AddinExpress.MSO;

using rbnAutoMacro.Utils;
using rbnAutoMacro.Forms;

using Microsoft.Vbe.Interop;
using MultiLang = rbnAutoMacro.MultiLang;

namespace xlAutoMacroCodeBuilder
{
    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// create UserForm with ListBox to select value or values in a specified Range on a sheet 
        /// </summary>
        /// <param name="formname">UserForm name</param>
        /// <param name="title">UserForm title</param>
        /// <param name="prompt">Label text for the list box on UserForm</param>
        /// <param name="bIsMultipleSelection">True if it is multiSelection list box</param>
        /// <param name="strSheet">sheet name where the range to make the list is</param>
        /// <param name="strRange">Range to make the list like A1:A10</param>
        /// <param name="strDefault">default selection in the list</param>
        /// <param name="lstExclude">List of values to exclude from display in the list</param>
        public void CreateUserFormForSelectBoxFromRange(string formname, string title, string prompt, bool bIsMultipleSelection, string strSheet, string strRange, string strDefault, List<string> lstExclude)
        {
            // This must come before the module lookup below, because the generated code is added
            // to comp's code module.
            CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);

            //add code to UserForm and create codes on sheet to get values in the range for the list
            codeMod = comp.CodeModule;
            // pane is kept in the shared field only. This method does not use it again before the
            // release calls.
            pane = codeMod.CodePane;

            // The template receives three values through String.Format further down: the sheet
            // name, the range address and the generated loop body.
            string strCode = xlAutoMacroCodeBuilder.Properties.Resources.SelectBox_Code_FromRange;

            //Exclude some values from List
            string strLstCode = "";
            
            // Indent, in spaces, of the generated VBA lines. The literal 08 is the decimal value 8
            // in C#.
            int indent = 08;
            // Any exclusions become one VBA If whose tests are chained with "And _" line
            // continuations. For the exclusions A, B, C the result is If cell.Value <> "A" And _
            // at indent 8, then cell.Value <> "B" And _ and cell.Value <> "C" Then, both at indent
            // 12. The list body that follows is also at indent 12.
            if (lstExclude.Count > 0)
            {
                int ixEx = 0;
                foreach (string s in lstExclude)
                {
                    if (ixEx == 0)
                    {
                        // With a single exclusion, the If line must close with Then itself,
                        // because no later line will do it.
                        if (lstExclude.Count == 1)
                        {
                            strLstCode = StringUtils.AddCode(strLstCode, string.Format("If cell.Value <> \"{0}\" Then", s), indent);
                        }
                        else
                        {
                            strLstCode = StringUtils.AddCode(strLstCode, string.Format("If cell.Value <> \"{0}\" And _", s), indent);
                        }
                        // Only the first exclusion raises the indent. The continuation lines and
                        // the body inside the If then share the deeper level.
                        indent = indent + 4;
                    }
                    else if (ixEx == lstExclude.Count - 1)
                    {
                        // The last exclusion ends the condition with Then instead of another And
                        // _.
                        strLstCode = StringUtils.AddCode(strLstCode, string.Format("cell.Value <> \"{0}\" Then", s), indent);
                    }
                    else
                    {
                        strLstCode = StringUtils.AddCode(strLstCode, string.Format("cell.Value <> \"{0}\" And _", s), indent);
                    }

                    ixEx = ixEx + 1;
                }
            }

            // The body adds the cell value, then selects that row when it equals strDefault. The
            // VBA counter i tracks how many items were added, so Selected(i) targets the row just
            // added. With no exclusions, the indent is still 8 here.
            strLstCode = StringUtils.AddCode(strLstCode, "lstItem.AddItem cell.Value", indent);
            strLstCode = StringUtils.AddCode(strLstCode, string.Format("If cell.Value = \"{0}\" Then", strDefault), indent);
            // The += is evaluated before AddCode runs, so this line sits 4 spaces deeper. The -=
            // on the next line restores the level for End If.
            strLstCode = StringUtils.AddCode(strLstCode, "lstItem.Selected(i) = True", indent += 4);
            strLstCode = StringUtils.AddCode(strLstCode, "End If", indent -= 4);

            // When an exclusion If was opened, the increment must sit inside it. That way i counts
            // only the items actually added and stays in step with the list rows. The If is then
            // closed back at the outer indent.
            if (lstExclude.Count > 0)
            {
                strLstCode = StringUtils.AddCode(strLstCode, "i = i + 1", indent);
                strLstCode = StringUtils.AddCode(strLstCode, "End If", indent -= 4, 0);
            }
            else
            {
                strLstCode = StringUtils.AddCode(strLstCode, "i = i + 1", indent, 0); ;
            }

            // The sheet name, range and exclusion values are inserted into the VBA text exactly as
            // given.
            string strVBCode = String.Format(strCode, strSheet, strRange, strLstCode);

            // AddFromString adds the whole generated text to the form's module in one call.
            codeMod.AddFromString(strVBCode);    //add code

            // Brings the new UserForm component to the front in the VBA editor.
            this.comp.Activate();

            ReleaseVBE_COMs();
            ReleaseVBE_COMs_PaneMod();
        }

        /// <summary>
        /// create UserForm with ListBox to select a value in a comma separated list
        /// </summary>
        /// <param name="formname">UserForm name</param>
        /// <param name="title">UserForm title</param>
        /// <param name="prompt">Label text for the list box on UserForm</param>
        /// <param name="bIsMultipleSelection">True if it is multiSelection list box</param>
        /// <param name="strValues">comma separated items to list to select</param>
        /// <param name="strDefault">default selection in the list</param>
        public void CreateUserFormForSelectBoxFromCommaSeparatedList(string formname, string title, string prompt, bool bIsMultipleSelection, string strValues, string strDefault)
        {
            // Creates the form first so comp points at it before the code module is read.
            CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);

            //add code to UserForm and create codes on sheet to get values in the range for the list
            codeMod = comp.CodeModule;
            pane = codeMod.CodePane;


            // Line breaks are removed before splitting, so values typed over several lines don't
            // carry breaks into the VBA string literals.
            strValues = StringUtils.RemoveLineBreaks(strValues);

            string[] strArray = StringUtils.SplitByComma(strValues);
            // Builds the VBA argument list: each item goes through PutQuote, and ", " is placed
            // between items. For the items Red and Blue the result is PutQuote(Red) + ", " +
            // PutQuote(Blue). The separator is added only once the text is non-empty, so no
            // leading comma appears.
            string strQuotedValues = "";
            foreach (string s in strArray)
            {
                if (strQuotedValues != "")
                    strQuotedValues = strQuotedValues + ", ";
                strQuotedValues = strQuotedValues + StringUtils.PutQuote(s);
            }

            // The template receives the quoted list and the default value.
            string strVBCode = String.Format(xlAutoMacroCodeBuilder.Properties.Resources.SelectBox_Code_CommaSeparatedList, strQuotedValues, strDefault);

            codeMod.AddFromString(strVBCode);    //add code

            this.comp.Activate();

            ReleaseVBE_COMs();
            ReleaseVBE_COMs_PaneMod();
        }


        /// <summary>
        /// create UserForm with ListBox to select value or values in the sheets
        /// </summary>
        /// <param name="formname">UserForm name</param>
        /// <param name="title">UserForm title</param>
        /// <param name="prompt">Label text for the list box on UserForm</param>
        /// <param name="bIsMultipleSelection">True if it is multiSelection list box</param>
        /// <param name="action">Action on the selected sheet in the list</param>
        /// <param name="strAction">code of the action on the selected sheet</param>
        /// <param name="strDefault">default selection in the list</param>
        /// <param name="lstExclude">List of values to exclude from display in the list</param>
        public void CreateUserFormForSelectBoxFromWorksheets(string formname, string title, string prompt, bool bIsMultipleSelection, Enum_Actions_Sheet_ForSelectBox action, string strAction, string strDefault, List<string> lstExclude)
        {
            // Creates the form first so comp points at it before the code module is read.
            CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);

            //add code to UserForm and create codes on sheet to get values in the range for the list
            codeMod = comp.CodeModule;
            pane = codeMod.CodePane;

            // The template receives the generated loop body and then strAction, which is the code
            // run on the chosen sheet.
            string strCode = xlAutoMacroCodeBuilder.Properties.Resources.SelectBox_Code_Worksheets;
            string strLstCode = "";

            int indent = 08;
            // Same exclusion chaining as the range version, but it tests the sheet's name. For
            // example, excluding Data and Log gives If ws.Name <> "Data" And _ followed by ws.Name
            // <> "Log" Then.
            if (lstExclude.Count > 0)
            {
                int ixEx = 0;
                foreach (string s in lstExclude)
                {
                    if (ixEx == 0)
                    {
                        if (lstExclude.Count == 1)
                        {
                            strLstCode = StringUtils.AddCode(strLstCode, string.Format("If ws.Name <> \"{0}\" Then", s), indent);
                        }
                        else
                        {
                            strLstCode = StringUtils.AddCode(strLstCode, string.Format("If ws.Name <> \"{0}\" And _", s), indent);
                        }
                        indent = indent + 4;
                    }
                    else if (ixEx == lstExclude.Count - 1)
                    {
                        strLstCode = StringUtils.AddCode(strLstCode, string.Format("ws.Name <> \"{0}\" Then", s), indent);
                    }
                    else
                    {
                        strLstCode = StringUtils.AddCode(strLstCode, string.Format("ws.Name <> \"{0}\" And _", s), indent);
                    }

                    ixEx = ixEx + 1;
                }
            }

            strLstCode = StringUtils.AddCode(strLstCode, "lstItem.AddItem ws.Name", indent);
            strLstCode = StringUtils.AddCode(strLstCode, string.Format("If ws.Name = \"{0}\" Then", strDefault), indent);
            strLstCode = StringUtils.AddCode(strLstCode, "lstItem.Selected(i) = True", indent += 4);
            strLstCode = StringUtils.AddCode(strLstCode, "End If", indent -= 4);

            // The increment stays inside the exclusion If, so i matches the list row of each added
            // sheet.
            if (lstExclude.Count > 0)
            {
                strLstCode = StringUtils.AddCode(strLstCode, "i = i + 1", indent);
                strLstCode = StringUtils.AddCode(strLstCode, "End If", indent -= 4, 0);
            }
            else
            {
                strLstCode = StringUtils.AddCode(strLstCode, "i = i + 1", indent, 0); ;
            }

            // strAction is placed verbatim in the template's second slot.
            string strVBCode = String.Format(strCode, strLstCode, strAction);
            // The save actions need the sheet-saving helper macro appended after the form code.
            // The two email actions also need the email helper. Any other action appends nothing.
            switch (action)
            {
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDF:
                case Enum_Actions_Sheet_ForSelectBox.SaveAsOwnXLSX:
                    strVBCode = strVBCode + Environment.NewLine + xlAutoMacroCodeBuilder.Properties.Resources.Macro_SaveSheet;
                    break;
                case Enum_Actions_Sheet_ForSelectBox.SaveAsPDFandEmail:
                case Enum_Actions_Sheet_ForSelectBox.SaveASOwnXLSXEmail:
                    strVBCode = strVBCode + Environment.NewLine + xlAutoMacroCodeBuilder.Properties.Resources.Macro_SaveSheet;
                    strVBCode = strVBCode + Environment.NewLine + xlAutoMacroCodeBuilder.Properties.Resources.Macro_SendEmail;
                    break;
            }

            codeMod.AddFromString(strVBCode);    //add code

            this.comp.Activate();

            ReleaseVBE_COMs();
            ReleaseVBE_COMs_PaneMod();
        }


        /// <summary>
        /// create UserForm with ListBox to select value or values in the Named Ranges within the Activeworkbook
        /// </summary>
        /// <param name="formname">UserForm name</param>
        /// <param name="title">UserForm title</param>
        /// <param name="prompt">Label text for the list box on UserForm</param>
        /// <param name="bIsMultipleSelection">True if it is multiSelection list box</param>
        /// <param name="nAction">Action on the selected name in the list (1 = go to the range)</param>
        /// <param name="strDefault">default selection in the list</param>
        /// <param name="lstExclude">List of values to exclude from display in the list</param>
        public void CreateUserFormForSelectBoxFromNamedRanges(string formname, string title, string prompt, bool bIsMultipleSelection, int nAction, string strDefault, List<string> lstExclude)
        {
            // Creates the form first so comp points at it before the code module is read.
            CreateUserFormForSelectBox(formname, title, prompt, bIsMultipleSelection);

            //add code to UserForm and create codes on sheet to get values in the range for the list
            codeMod = comp.CodeModule;
            pane = codeMod.CodePane;

            string strLstCode = "";

            int indent = 08;
            // Same exclusion chaining as above, tested against each name's Name property.
            if (lstExclude.Count > 0)
            {
                int ixEx = 0;
                foreach (string s in lstExclude)
                {
                    if (ixEx == 0)
                    {
                        if (lstExclude.Count == 1)
                        {
                            strLstCode = StringUtils.AddCode(strLstCode, string.Format("If nm.Name <> \"{0}\" Then", s), indent);
                        }
                        else
                        {
                            strLstCode = StringUtils.AddCode(strLstCode, string.Format("If nm.Name <> \"{0}\" And _", s), indent);
                        }
                        indent = indent + 4;
                    }
                    else if (ixEx == lstExclude.Count - 1)
                    {
                        strLstCode = StringUtils.AddCode(strLstCode, string.Format("nm.Name <> \"{0}\" Then", s), indent);
                    }
                    else
                    {
                        strLstCode = StringUtils.AddCode(strLstCode, string.Format("nm.Name <> \"{0}\" And _", s), indent);
                    }

                    ixEx = ixEx + 1;
                }
            }

            strLstCode = StringUtils.AddCode(strLstCode, "lstItem.AddItem nm.Name", indent);
            strLstCode = StringUtils.AddCode(strLstCode, string.Format("If nm.Name = \"{0}\" Then", strDefault), indent);
            strLstCode = StringUtils.AddCode(strLstCode, "lstItem.Selected(i) = True", indent += 4);
            strLstCode = StringUtils.AddCode(strLstCode, "End If", indent -= 4);

            // The increment stays inside the exclusion If, so i counts only the names that were
            // listed.
            if (lstExclude.Count > 0)
            {
                strLstCode = StringUtils.AddCode(strLstCode, "i = i + 1", indent);
                strLstCode = StringUtils.AddCode(strLstCode, "End If", indent -= 4, 0);
            }
            else
            {
                strLstCode = StringUtils.AddCode(strLstCode, "i = i + 1", indent, 0);
            }


            //select action code
            string strSelCode;
            // nAction is compared with the enum value cast to int. Any other number gets the
            // localized placeholder comment from ml_string, and the user fills in the code.
            switch (nAction)
            {
                case (int)Enum_Actions_SelectNamedRange.GoToRange:
                    //Select Range RefersTo
                    strSelCode = "Application.Goto Reference:=lstItem.List(i)";
                    break;
                default:
                    strSelCode = MultiLang.ml.ml_string(1061, "'Insert code here");

                    break;
            }

            // The template receives the loop body and the code run on each selected name.
            string strVBCode = String.Format(xlAutoMacroCodeBuilder.Properties.Resources.SelectBox_Code_NamedRanges, strLstCode, strSelCode);

            codeMod.AddFromString(strVBCode);    //add code

            this.comp.Activate();

            ReleaseVBE_COMs();
            ReleaseVBE_COMs_PaneMod();
        }

        #region "Button / Shape creation"

        /// <summary>
        /// Get New Left/Top position for a shape with no overlap of the existing shapes,
        /// within the visible range of the active sheet
        /// </summary>
        /// <returns> top, left, right, bottom</returns>
        public Rectangle GetNewShapeRect(int defaultWidth = 120, int defaultHeight = 40)
        {
            // Padding in points added on every side of each existing shape, so a new button keeps
            // this distance from them.
            int MarginX = 20;
            int MarginY = 20;
            Rectangle NewShapeRect;

            Excel.Range rng = null;
            Excel.Range rngs = null;
            Excel.Application app = null;

            Excel.Windows wins = null;
            Excel.Window win = null;

            Excel.Shapes shps = null;

            // Must run before ExcelApp and wsAct are read below.
            GetExcel_Stuff();
            wins = ExcelApp.Windows;

            //get VISIBLE SHEET RANGE
            win = wins[1];
            rng = win.VisibleRange;
            int visiblefirstrow = rng.Row;
            // Count - 1 would give the last row that shows at all. The extra - 1 also drops that
            // last row, which VisibleRange includes even when it is only partly shown. For
            // example, first row 5 and 30 rows gives 5 + 30 - 2 = 33. The same rule applies to
            // columns.
            int visiblelastrow = (visiblefirstrow + rng.Rows.Count) - 2;
            int visiblecol = rng.Column;
            int visiblelastcol = (visiblecol + rng.Columns.Count) - 2;

            //get size of the spreadsheet cells
            float sumcol = 0;
            float sumrow = 0;
            float sumrowx = 0;
            float sumcolx = 0;

            // Adds up the heights of the rows above the window, using column A, to get the
            // window's top offset in points. Shape Left/Top are measured from the sheet's corner,
            // so the window must be in the same coordinates. For example, first visible row 5 with
            // rows 1 to 4 at 15 points each gives 60.
            for (int r = 1; r < visiblefirstrow; r++)
            {
                rngs = null;
                rngs = (Excel.Range)wsAct.Cells[r, 1]; //for rows use col A
                float h = Convert.ToSingle(rngs.Height);
                sumrow += h;
                // Each cell is released inside the loop, so one COM reference per row does not
                // pile up.
                if (rngs != null) { Marshal.ReleaseComObject(rngs); }
            }

            // The same sum for columns, using row 1, gives the left offset of the window.
            for (int c = 1; c < visiblecol; c++)
            {
                rngs = null;
                rngs = (Excel.Range)wsAct.Cells[1, c];
                float w = Convert.ToSingle(rngs.Width);
                sumcol += w;
                if (rngs != null) { Marshal.ReleaseComObject(rngs); }
            }

            // sumrowx and sumcolx are the height and width of the visible block, which become the
            // size of the search area.
            for (int r = visiblefirstrow; r <= visiblelastrow; r++)
            {
                rngs = null;
                rngs = (Excel.Range)wsAct.Cells[r, 1];
                float h = Convert.ToSingle(rngs.Height);
                sumrowx += h;
                if (rngs != null) { Marshal.ReleaseComObject(rngs); }
            }

            for (int c = visiblecol; c <= visiblelastcol; c++)
            {
                rngs = null;
                rngs = (Excel.Range)wsAct.Cells[1, c];
                float w = Convert.ToSingle(rngs.Width);
                sumcolx += w;
                if (rngs != null) { Marshal.ReleaseComObject(rngs); }
            }

            int delta = 10;
            // The search area is the visible block inset by delta on each side. With sumcol 0 and
            // sumcolx 600, x is 10 and the width is 580. Float sums are cut to whole points.
            NewShapeRect = new Rectangle((int)sumcol + delta, (int)sumrow + delta, (int)sumcolx - delta * 2, (int)sumrowx - delta * 2);

            List<Rectangle> Existing = new List<Rectangle>();

            shps = wsAct.Shapes;           //get SHAPES from the sheet

            // Shapes are indexed from 1. Each shape's box is grown by the margins (x - 20, width +
            // 40, the same for y), and only boxes that touch the search area are kept for the scan
            // below.
            for (int i = 1; i <= shps.Count; i++)
            {
                // shp2 is a shared field. It is released and set to null for each shape, so it
                // ends up null whenever the sheet has at least one shape. Callers must not rely on
                // a shape held in shp2 across this call.
                shp2 = shps.Item(i);
                int shpx = Convert.ToInt32(shp2.Left) - MarginX;
                int shpY = Convert.ToInt32(shp2.Top) - MarginY;
                int shpw = Convert.ToInt32(shp2.Width) + MarginX * 2;
                int shph = Convert.ToInt32(shp2.Height) + MarginY * 2;
                Rectangle ShpRect = new Rectangle(shpx, shpY, shpw, shph);
                if (NewShapeRect.IntersectsWith(ShpRect))
                {
                    Existing.Add(ShpRect);
                }
                Marshal.ReleaseComObject(shp2);
                shp2 = null;
            }

            if (shps != null) { Marshal.ReleaseComObject(shps); ; }
            if (rng != null) { Marshal.ReleaseComObject(rng); ; }
            if (rngs != null) { Marshal.ReleaseComObject(rngs); ; }

            if (app != null) { Marshal.ReleaseComObject(app); ; };
            if (wins != null) { Marshal.ReleaseComObject(wins); ; };
            if (win != null) { Marshal.ReleaseComObject(win); }


            //sort Rects by Top
            Existing.Sort((X, Y) => X.Location.Y.CompareTo(Y.Location.Y));
            //iterate from Top to Bottom

            int dY = 30;
            // Scans the search area row by row in 30-point steps, left to right, and returns the
            // first candidate of the default size that meets no kept box. For example, if a padded
            // box covers the top-left, the candidates tried are (10,10), (40,10), (70,10) and so
            // on. Only the candidate's corner is kept inside the area, so its far edges may pass
            // the right or bottom edge.
            for (int y = NewShapeRect.Top; y < NewShapeRect.Bottom; y += dY)
            {
                for (int x = NewShapeRect.Left; x < NewShapeRect.Right; x += dY)
                {
                    Rectangle testRect = new Rectangle(x, y, defaultWidth, defaultHeight); // <defaults

                    //check if this intersects with any of the existing shapes
                    bool intersects = false;
                    for (int i = 0; i < Existing.Count; i++)
                    {
                        if (Existing[i].IntersectsWith(testRect))
                        {
                            intersects = true;
                            break;
                        }
                    }

                    if (intersects == false) { return testRect; }
                }
            }

            // Fixed fallback position when every grid point is blocked. It may overlap existing
            // shapes.
            return new Rectangle(100, 100, defaultWidth, defaultHeight);
        }


        /// <summary>
        /// Binds a button to a new macro built from strCode. It reuses the selected shape when
        /// strButtonText is empty, or creates a new form button otherwise. The Sub is inserted
        /// through InsertLine, and all shape, Excel and VBE COM fields are released at the end,
        /// whether or not a shape was found.
        /// </summary>
        public void CreateMacroButton(string strCode, string strMacroName = "", string strButtonText = "")
        {


            if (strButtonText == "")
            {
                // Fills shp2 with the selected shape, if any. xlFreeFloating keeps the shape from
                // moving or resizing with the cells beneath it.
                GetShapeSelected();
                if (shp2 != null)
                {
                    shp2.Placement = Excel.XlPlacement.xlFreeFloating;
                }
            }
            else
            {

                // This must run before shp2 is assigned, because GetNewShapeRect reuses and clears
                // shp2 while it scans shapes.
                Rectangle rect = GetNewShapeRect();
                shps = wsAct.Shapes;           //get SHAPES from the sheet
                // The rectangle values are used as left, top, width and height in points.
                shp2 = shps.AddFormControl(Excel.XlFormControl.xlButtonControl, rect.Left, rect.Top, rect.Width, rect.Height);
                shp2.TextFrame.Characters().Text = strButtonText;
                shp2.Placement = Excel.XlPlacement.xlFreeFloating;
            }

            // shp2 is null when no shape was selected. Then no macro is written and only the
            // release calls run.
            if (shp2 != null)
            {
                // The comp.Name read below names the module prepared by this call.
                GetCodePaneOfAutoMacro();
                GetExcel_Stuff();

                // Wraps the body in a Sub. With macro name Run and body x, this gives Sub Run(), x
                // and End Sub on separate lines, each followed by a newline.
                strCode = "Sub " + strMacroName + "()" + Environment.NewLine + strCode + Environment.NewLine + "End Sub" + Environment.NewLine;

                // Builds the fully qualified macro path, for example 'Book1.xlsm'!Module1.Run. The
                // single quotes allow a workbook name that contains spaces.
                shp2.OnAction = "'" + wbAct.Name + "'!" + comp.Name + "." + strMacroName;
                InsertLine(strCode);
            }


            ReleaseCOMs_Shapes();
            ReleaseExcel_COMs();
            ReleaseVBE_COMs();
            ReleaseVBE_COMs_PaneMod();
        }

        #endregion

        /// <summary>
        /// The loop builder form is created once on first use and reused on later calls, each time
        /// shown at the given point.
        /// </summary>
        public void ShowLoopBuilder(Point location)
        {
            if (dlgLoop == null)
            {
                dlgLoop = new FrmLoops(this);
            }

            dlgLoop.ShowOnly(this, location);
        }

        /// <summary>
        /// The message box builder is created once on first use and reused afterward.
        /// </summary>
        public void ShowDialogBox()
        {
            if (dlgMsgboxBuilder == null)
            {
                dlgMsgboxBuilder = new FrmMsgBoxBuilder(this);
            }

            dlgMsgboxBuilder.ShowOnly();
        }


        #region "Copy and Paste Builder Form"

        /// <summary>
        /// The form is created once, and Init is run on every call. Each call's copy and paste
        /// settings therefore replace the previous ones before Show.
        /// </summary>
        public void ShowCopyPasteBuilder(string CopyOrCut, string CopyLocation_Workbook, string CopyLocation_Worksheet, string CopyLocation_Range,
            string PasteLocation_Workbook, string PasteLocation_Worksheet, string PasteLocation_Range,
            string PasteMode, bool IsPasteSpecial, string PasteSpecial, string PasteOperation, bool IsSkipBlanks, bool IsTranspose)
        {
            if (dlgCopyPaste == null)
            {
                dlgCopyPaste = new FrmCopyPasteBuilder(this);
            }

            dlgCopyPaste.Init(this, CopyOrCut, CopyLocation_Workbook, CopyLocation_Worksheet, CopyLocation_Range,
            PasteLocation_Workbook, PasteLocation_Worksheet, PasteLocation_Range,
            PasteMode, IsPasteSpecial, PasteSpecial, PasteOperation, IsSkipBlanks, IsTranspose);

            dlgCopyPaste.Show();
        }
        #endregion

        #region "File Operation Builder"

        /// <summary>
        /// Shows the file wizard only when dlgFile already exists. Otherwise the call does nothing.
        /// </summary>
        public void ShowFileProcessingWizard()
        {
            if (dlgFile != null)
            {
                dlgFile.Show();
            }
        }
        #endregion


        /// <summary>
        /// Makes a new form when the field is null or the form was disposed after closing. Any
        /// exception raised by the check also leads to a fresh form, with the close handler
        /// attached.
        /// </summary>
        public void CreatedlgCustomProc()
        {
            try
            {
                if (dlgCustomProc == null || dlgCustomProc.IsDisposed)
                {
                    dlgCustomProc = new FrmCustomProc(this);
                    dlgCustomProc.FormClosed += dlgCustomProcClosed;
                }
            }
            catch (Exception)
            {
                dlgCustomProc = new FrmCustomProc(this);
                dlgCustomProc.FormClosed += dlgCustomProcClosed;
            }
        }

        /// <summary>
        /// Detaches the handler and clears the field, so the next CreatedlgCustomProc call builds a
        /// new form instead of touching a closed one.
        /// </summary>
        private void dlgCustomProcClosed(object sender, FormClosedEventArgs args)
        {
            dlgCustomProc.FormClosed -= dlgCustomProcClosed;
            dlgCustomProc = null;
        }

        /// <summary>
        /// Layout is suspended while the properties are assigned and resumed only after
        /// ShowModeless.
        /// </summary>
        public void ShowCustomProc(FrmLoops frmLoop, string strCode, Enum_Form_Type FormType,
            string strDefaultButtonName, string strDefaultMacroName, string strAct, string strCrit, string strOutput)
        {
            CreatedlgCustomProc();

            dlgCustomProc.SuspendLayout();
            dlgCustomProc.Code = strCode;
            dlgCustomProc.FormType = FormType;
            dlgCustomProc.DefaultButtonName = strDefaultButtonName;
            dlgCustomProc.DefaultMacroName = strDefaultMacroName;
            dlgCustomProc.strAction = strAct;
            dlgCustomProc.strCriteria = strCrit;
            dlgCustomProc.strRangeDesc = strOutput;
            dlgCustomProc.ShowModeless(this);
            dlgCustomProc.ResumeLayout();
        }

        /// <summary>
        /// When testVBE_ProgAccess passes, the custom procedure form is filled and shown here.
        /// Otherwise the same inputs are written as strings to a registry path.
        /// </summary>
        public void ShowCustomProcForLoop(string strCode, Enum_Loops loopType, string strDefaultButtonName, string strDefaultMacroName, bool NeedMacroSaveSheet,
            bool NeedMacroSaveWorkbook, bool NeedMacroSendEmail, string strAct1, string strAct2, string strAct3, string strCrit1, string strCrit2, string strCrit3, string strOutput)
        {
            Enum_Form_Type type = Enum_Form_Type.FrmLoops;

            if (this.testVBE_ProgAccess())
            {
                CreatedlgCustomProc();
                dlgCustomProc.FormType = type;
                dlgCustomProc.Code = strCode;
                dlgCustomProc.DefaultButtonName = strDefaultButtonName;
                dlgCustomProc.DefaultMacroName = strDefaultMacroName;
                dlgCustomProc.strAction = strAct1;
                dlgCustomProc.strAction2 = strAct2;
                dlgCustomProc.strAction3 = strAct3;
                dlgCustomProc.strCriteria = strCrit1;
                dlgCustomProc.strCriteria2 = strCrit2;
                dlgCustomProc.strCriteria3 = strCrit3;
                dlgCustomProc.strRangeDesc = strOutput;
                dlgCustomProc.ShowModeless(this);
                // These three flags are assigned after ShowModeless has returned.
                dlgCustomProc.NeedMacroSaveSheet = NeedMacroSaveSheet;
                dlgCustomProc.NeedMacroSaveWorkbook = NeedMacroSaveWorkbook;
                dlgCustomProc.NeedMacroSendEmail = NeedMacroSendEmail;
            }
            else
            {
                // Values are stored as text: the form type as its integer value, bools as True or
                // False, and a timestamp from DateTime.Now. The action, criteria and output
                // strings are not written in this branch.
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "FormType", ((int)type).ToString());
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strCode", strCode);
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strDefaultButtonName", strDefaultButtonName);
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strDefaultMacroName", strDefaultMacroName);
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "NeedMacroSaveSheet", NeedMacroSaveSheet.ToString());
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "NeedMacroSaveWorkbook", NeedMacroSaveWorkbook.ToString());
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "NeedMacroSendEmail", NeedMacroSendEmail.ToString());
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "TimeStamp", DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Shows the custom procedure form for copy/paste code, or writes its core values to the
        /// registry when VBE access is unavailable.
        /// </summary>
        public void ShowCustomProcForCopyPaste(AddinModule cnt, string strCode, string strDefaultButtonName, string strDefaultMacroName,
            string CopyOrCut, string CopyLocation_Workbook, string CopyLocation_Worksheet, string CopyLocation_Range,
            string PasteLocation_Workbook, string PasteLocation_Worksheet, string PasteLocation_Range,
            string PasteMode, bool IsPasteSpecial, string PasteSpecial, string PasteOperation, bool IsSkipBlanks, bool IsTranspose)
        {
            Enum_Form_Type type = Enum_Form_Type.FrmCopyPasteBuilder;
            if (this.testVBE_ProgAccess())
            {
                CreatedlgCustomProc();
                dlgCustomProc.FormType = type;
                dlgCustomProc.Code = strCode;
                dlgCustomProc.DefaultButtonName = strDefaultButtonName;
                dlgCustomProc.DefaultMacroName = strDefaultMacroName;

                dlgCustomProc.CopyOrCut = CopyOrCut;
                dlgCustomProc.CopyLocation_Workbook = CopyLocation_Workbook;
                dlgCustomProc.CopyLocation_Worksheet = CopyLocation_Worksheet;
                dlgCustomProc.CopyLocation_Range = CopyLocation_Range;
                dlgCustomProc.PasteLocation_Workbook = PasteLocation_Workbook;
                dlgCustomProc.PasteLocation_Worksheet = PasteLocation_Worksheet;
                dlgCustomProc.PasteLocation_Range = PasteLocation_Range;
                dlgCustomProc.PasteMode = PasteMode;
                dlgCustomProc.IsPasteSpecial = IsPasteSpecial;
                dlgCustomProc.PasteSpecial = PasteSpecial;
                dlgCustomProc.PasteOperation = PasteOperation;
                dlgCustomProc.IsSkipBlanks = IsSkipBlanks;
                dlgCustomProc.IsTranspose = IsTranspose;

                // For example, CopyOrCut "Cut" gives the action text Cut and Paste. The form is
                // shown with cnt as its owner, not this.
                dlgCustomProc.strAction = CopyOrCut + " and Paste";
                dlgCustomProc.ShowModeless(cnt);
            }
            else
            {
                // Only the form type, code, action, default names and timestamp are stored. The
                // copy and paste locations and options are not written.
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "FormType", ((int)type).ToString());
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strCode", strCode);
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strAction", CopyOrCut + " and Paste");
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strDefaultButtonName", strDefaultButtonName);
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strDefaultMacroName", strDefaultMacroName);
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "TimeStamp", DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// The default button text, macro name and action come from MultiLang. The same strings are
        /// used on both branches.
        /// </summary>
        public void ShowCustomProcForFileDialogBoxBuilder(AddinModule cnt, string strCode)
        {
            Enum_Form_Type type = Enum_Form_Type.FrmFileDialogBoxBuilder;
            if (this.testVBE_ProgAccess())
            {
                CreatedlgCustomProc();
                dlgCustomProc.FormType = type;
                dlgCustomProc.Code = strCode;
                dlgCustomProc.DefaultButtonName = MultiLang.ml.ml_string(765, "Show FileDialog");
                dlgCustomProc.DefaultMacroName = MultiLang.ml.ml_string(766, "ShowFileDialog");
                dlgCustomProc.strAction = MultiLang.ml.ml_string(767, "Create FileDialogBox");
                dlgCustomProc.ShowModeless(cnt);
            }
            else
            {
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "FormType", ((int)type).ToString());
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strCode", strCode);
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strAction", MultiLang.ml.ml_string(767, "Create FileDialogBox"));
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strDefaultButtonName", MultiLang.ml.ml_string(765, "Show FileDialog"));
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strDefaultMacroName", MultiLang.ml.ml_string(766, "ShowFileDialog"));

                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "TimeStamp", DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// strMacroName serves as both the default macro name and the default button name, on both
        /// branches.
        /// </summary>
        public void ShowCustomProcForFileProcessingWizard(AddinModule cnt, string strCode, string strMacroName)
        {
            Enum_Form_Type type = Enum_Form_Type.FrmFileProcessWizard;
            if (this.testVBE_ProgAccess())
            {
                CreatedlgCustomProc();
                dlgCustomProc.FormType = type;
                dlgCustomProc.Code = strCode;
                dlgCustomProc.strAction = MultiLang.ml.ml_string(768, "Process Files");
                dlgCustomProc.DefaultMacroName = strMacroName;
                dlgCustomProc.DefaultButtonName = strMacroName;
                dlgCustomProc.ShowModeless(cnt);
            }
            else
            {
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "FormType", ((int)type).ToString());
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strCode", strCode);
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strAction", MultiLang.ml.ml_string(768, "Process Files"));
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strDefaultButtonName", strMacroName);
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strDefaultMacroName", strMacroName);

                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "TimeStamp", DateTime.Now.ToString());
            }
        }

    }
}
