/*
 * Builds parts of an Excel add-in's UI from C#. It opens the custom-procedure dialog for the
 * SelectBox builder, or writes the same settings to the registry when VBA project access is
 * unavailable. It lays out the shtEmailSender worksheet from a SpreadsheetML-style XML file,
 * applying column widths, row heights, cell text, merges and styles, then hides everything outside
 * the form area, unlocks the input cells and freezes the top rows. Helper methods add OLE objects,
 * autoshapes and form controls to that same worksheet and adjust their caption, font size, checked
 * state and outline. Most COM wrappers obtained along the way are released with
 * Marshal.ReleaseComObject as soon as they are no longer needed.
 */
using System;
using Microsoft.Office.Interop.Excel;
using Microsoft.Vbe.Interop;
using rbnAutoMacro.Utils;
using xlAutoMacroCodeBuilder.Utils;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using MultiLang = rbnAutoMacro.MultiLang;

namespace xlAutoMacroCodeBuilder
{
    public partial class AddinModule
    {
        /// <summary>
        /// Chooses between two paths based on whether programmatic access to the VBA project is
        /// trusted, so the same SelectBox request works in both cases; strInputType is substituted
        /// into the default button and macro names.
        /// </summary>
        public void ShowCustomProcForSelectBoxBuilder(AddinModule cnt, string strInputType)
        {
            var frmType = Enum_Form_Type.FrmSelectBoxBuilder;
            //也许宿主应用不信任 VBA 工程的访问。 Excel 允许通过 VBA 以编程方式创建、修改和运行宏。 这非常危险，因此需要通过 Excel 的设置和用户的明确决定来实现。
            if (testVBE_ProgAccess() == true)
            {
                // The dialog must be created before its properties are assigned, and every
                // property is set before ShowModeless so the form opens with the right type,
                // action text and default names.
                CreatedlgCustomProc();
                dlgCustomProc.FormType = frmType;
                dlgCustomProc.Code = "";
                dlgCustomProc.DefaultButtonName = string.Format(MultiLang.ml.ml_string(769, "Show SelectBox - {0}"), strInputType);
                dlgCustomProc.DefaultMacroName = string.Format(MultiLang.ml.ml_string(771, "ShowSelectBox_{0}"), strInputType);
                dlgCustomProc.strAction = MultiLang.ml.ml_string(770, "Create SelectBox");
                dlgCustomProc.ShowModeless(cnt);
            }
            else
            {
                // With no VBE access the dialog is not shown; instead the SelectBox registry
                // values are rebuilt and the dialog settings are stored as registry values under
                // RegPathName_RibtoAM_Cus, with the form type saved as its integer enum value.
                dlgMsgboxBuilder.CreateRegValuesForSelectBox(); //创建新的注册表。不管之前是否创建， SelectBox都会重建，因为需要用的表可能会变化。
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "FormType", ((int)frmType).ToString());
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strCode", "");
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strAction", MultiLang.ml.ml_string(770, "Create SelectBox"));
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strDefaultButtonName", string.Format(MultiLang.ml.ml_string(769, "Show SelectBox - {0}"), strInputType));
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "strDefaultMacroName", string.Format(MultiLang.ml.ml_string(771, "ShowSelectBox_{0}"), strInputType));
                // TimeStamp records when these values were written, in the current culture's
                // DateTime format.
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, "TimeStamp", DateTime.Now.ToString());
            }
        }

        /// <summary>
        /// Pure delegation: returns whatever string dlgMsgboxBuilder produces for the SelectBox
        /// user form.
        /// </summary>
        public string CreateUserFormForSelectBox()
        {
            return dlgMsgboxBuilder.CreateUserFormForSelectBox();
        }


        //从xml文件  Resources\EmailSender.xml   中读入数据到表格
        private void LoadTableData()
        {
            //读入XML文件
            string strXmlFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "EmailSender.xml");
            // A missing file stops the layout before any worksheet change is made.
            if (File.Exists(strXmlFilePath) == false)
                throw new System.IO.FileNotFoundException("EmailSender.xml file not found at " + strXmlFilePath);

            string strXmlContent = File.ReadAllText(strXmlFilePath);
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(strXmlContent);

            //读入工作表
            System.Xml.XmlElement elm_Wst = (System.Xml.XmlElement)doc.GetElementsByTagName("Worksheet").Item(0);
            // Only the first Table and first Style found inside the first Worksheet element are
            // used; GetElementsByTagName searches all descendants, not just direct children.
            System.Xml.XmlElement elm_Table = (System.Xml.XmlElement)elm_Wst.GetElementsByTagName("Table").Item(0);
            System.Xml.XmlElement elm_Style = (System.Xml.XmlElement)elm_Wst.GetElementsByTagName("Style").Item(0);

            System.Xml.XmlNodeList nde_Cols = elm_Table.GetElementsByTagName("Column");
            System.Xml.XmlNodeList nde_Rows = elm_Table.GetElementsByTagName("Row");

            //设置表格数据
            int m, n;
            object VT = System.Type.Missing;
            m = 1;
            // Column elements are applied in document order to worksheet columns 1, 2, 3 and so
            // on, with m as the running column number.
            foreach (var nde_Col in nde_Cols)
            {
                System.Xml.XmlElement elm_Col = (System.Xml.XmlElement)nde_Col;
                Range rng_Column = null;
                rng_Column = (Range)shtEmailSender.Columns[m, VT];

                //先设置为全部框线。
                rng_Column.Cells.Borders.LineStyle = XlLineStyle.xlContinuous;
                // Every column first gets continuous white borders, which hides the default
                // gridlines inside the form; styled cells override this later.
                rng_Column.Cells.Borders.Color = XLUtils.ColorToOle(System.Drawing.Color.White);

                string strHiddenAttr = elm_Col.GetAttribute("ss:Hidden");
                string strColumnWidth = elm_Col.GetAttribute("ss:ColumnWidth");

                if (strHiddenAttr == "1")
                    rng_Column.Columns.Hidden = true;

                if (strColumnWidth != "")
                {
                    try
                    {
                        rng_Column.Columns.ColumnWidth = strColumnWidth;
                    }
                    catch
                    {
                        // If Excel rejects the width string, the column falls back to 255
                        // characters, Excel's widest column.
                        rng_Column.Columns.ColumnWidth = "255";
                    }
                }

                // The column range is released once per iteration so COM references do not
                // accumulate across the loop.
                if (rng_Column != null)
                    Marshal.ReleaseComObject(rng_Column);

                m++;
            }

            //对每一行
            n = 1;
            // Row elements map to worksheet rows 1, 2, 3 in document order; n is the running row
            // number and m restarts at 1 for each row.
            foreach (var nde_Row in nde_Rows)
            {
                System.Xml.XmlElement elm_Row = (System.Xml.XmlElement)nde_Row;
                Range rng_Row = null;
                rng_Row = (Range)shtEmailSender.Rows[n, VT];

                //先设置为全部框线。
                rng_Row.Cells.Borders.LineStyle = XlLineStyle.xlContinuous;
                rng_Row.Cells.Borders.Color = XLUtils.ColorToOle(System.Drawing.Color.White);


                string strHeightAttr = elm_Row.GetAttribute("ss:Height");
                if (strHeightAttr != "")
                {
                    // Row height is passed as the attribute's string, leaving the conversion to
                    // Excel.
                    rng_Row.RowHeight = strHeightAttr;
                }


                //对这一行的内容
                m = 1;
                foreach (var nde_Cell in elm_Row.GetElementsByTagName("Cell"))
                {
                    XmlElement elm_Cell = (XmlElement)nde_Cell;

                    //如果第一个单元格，则要看开头是否有空白列。有，则修改m坐标。
                    if (m == 1)
                    {
                        // ss:Index is only examined on the first cell of a row, letting leading
                        // blank columns be skipped; for example Index="3" places the first cell in
                        // column C.
                        string strIndexAttr = elm_Cell.GetAttribute("ss:Index");
                        if (strIndexAttr != "")
                        {
                            m = Convert.ToInt32(strIndexAttr);
                        }
                    }

                    //数据
                    XmlNode nde_Data = XmlUtils.GetFirstNodeByTagName(elm_Cell, "Data");
                    string strData = "";
                    if (nde_Data != null)
                    {
                        strData = nde_Data.InnerText;
                    }

                    //开始单元格设置（数据，合并，样式）
                    Range rngCell = null;
                    rngCell = (Range)shtEmailSender.Cells[n, m];
                    // Cells with no Data element or empty text are left untouched rather than
                    // cleared; non-empty data is written as a string.
                    if (strData != "")
                        rngCell.set_Value(VT, strData);

                    //合并单元格
                    string strMergeAcrossAttr = elm_Cell.GetAttribute("ss:MergeAcross");
                    if (strMergeAcrossAttr != "")
                    {
                        // MergeAcross counts extra columns to the right: a cell at column 2 with
                        // MergeAcross="2" merges B through D, m becomes 4, and the m++ at the loop
                        // end moves the next cell to column E.
                        int nMergeAcross = Convert.ToInt32(strMergeAcrossAttr);
                        Range rngOffset = rngCell.get_Offset(0, nMergeAcross);
                        Range rngMerged = shtEmailSender.get_Range(rngCell, rngOffset);
                        Marshal.ReleaseComObject(rngOffset);
                        // Both single-cell wrappers are released because rngCell is replaced by
                        // the merged range, so the style code below formats the whole merged area.
                        Marshal.ReleaseComObject(rngCell);
                        rngCell = rngMerged;
                        rngCell.Merge(VT);

                        m += nMergeAcross;
                    }

                    //样式设置
                    string strStyleIdAttr = elm_Cell.GetAttribute("ss:StyleID");
                    if (strStyleIdAttr != "")
                    {
                        //找到样式设置元素
                        System.Xml.XmlElement elm_StyleDef = XmlUtils.GetElementById(doc, strStyleIdAttr);

                        //字体
                        System.Xml.XmlElement elm_Font = XmlUtils.GetFirstElementByTagName(elm_StyleDef, "Font");
                        if (elm_Font != null)
                        {
                            string strFontName = elm_Font.GetAttribute("ss:FontName");
                            string strFamily = elm_Font.GetAttribute("ss:Family");
                            string strSize = elm_Font.GetAttribute("ss:Size");
                            string strColor = elm_Font.GetAttribute("ss:Color");

                            // Each font attribute is applied only when present, so absent
                            // attributes keep the cell's existing font settings.
                            if (strFontName != "") rngCell.Font.Name = strFontName;
                            if (strSize != "") rngCell.Font.Size = strSize;
                            if (strColor != "") rngCell.Font.Color = XLUtils.ColorStringToOle(strColor);
                        }

                        //对齐方式
                        System.Xml.XmlElement elm_Align = XmlUtils.GetFirstElementByTagName(elm_StyleDef, "Alignment");
                        if (elm_Align != null)
                        {
                            string strHorAlign = elm_Align.GetAttribute("ss:Horizontal");
                            string strVerAlign = elm_Align.GetAttribute("ss:Vertical");
                            string strIndentAlign = elm_Align.GetAttribute("ss:Indent");

                            // Alignment values other than Left, Center, Right or Top, Center,
                            // Bottom are ignored and leave the cell's current alignment.
                            if (strHorAlign == "Left")
                                rngCell.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                            else if (strHorAlign == "Center")
                                rngCell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            else if (strHorAlign == "Right")
                                rngCell.HorizontalAlignment = XlHAlign.xlHAlignRight;

                            if (strVerAlign == "Top")
                                rngCell.VerticalAlignment = XlVAlign.xlVAlignTop;
                            else if (strVerAlign == "Center")
                                rngCell.VerticalAlignment = XlVAlign.xlVAlignCenter;
                            else if (strVerAlign == "Bottom")
                                rngCell.VerticalAlignment = XlVAlign.xlVAlignBottom;

                            if (strIndentAlign != "")
                            {
                                // InsertIndent adds the given number of indent levels to the cell.
                                int nIndentAlign = Convert.ToInt32(strIndentAlign);
                                rngCell.InsertIndent(nIndentAlign);
                            }
                        }

                        //边框
                        System.Xml.XmlElement elm_Borders = XmlUtils.GetFirstElementByTagName(elm_StyleDef, "Borders");
                        if (elm_Borders != null)
                        {
                            foreach (var nde_Border in elm_Borders.GetElementsByTagName("Border"))
                            {
                                XmlElement elm_Bord = (XmlElement)nde_Border;
                                string strPosition = elm_Bord.GetAttribute("ss:Position");
                                string strLineStyle = elm_Bord.GetAttribute("ss:LineStyle");
                                string strWeight = elm_Bord.GetAttribute("ss:Weight");
                                string strColor = elm_Bord.GetAttribute("ss:Color");

                                Border objBorder = null;
                                // Position, line style, weight and colour strings are translated
                                // to Excel constants by the XLUtils helpers; each Border element
                                // styles one edge of the cell or merged range.
                                objBorder = rngCell.Borders[XLUtils.GetBorderIndex(strPosition)];
                                objBorder.LineStyle = XLUtils.GetLineStyle(strLineStyle);
                                if (strWeight != "")
                                    objBorder.Weight = XLUtils.GetBorderWeight(strWeight);

                                objBorder.Color = XLUtils.ColorStringToOle(strColor);

                                if (objBorder != null)
                                    Marshal.ReleaseComObject(objBorder);
                            }
                        }

                        //内部
                        System.Xml.XmlElement elm_Interior = XmlUtils.GetFirstElementByTagName(elm_StyleDef, "Interior");
                        if (elm_Interior != null)
                        {
                            string strColor = elm_Interior.GetAttribute("ss:Color");
                            string strPattern = elm_Interior.GetAttribute("ss:Pattern");
                            // When an Interior element exists, its colour and pattern are both
                            // assigned, passing the attribute strings through the XLUtils
                            // converters.
                            rngCell.Interior.Color = XLUtils.ColorStringToOle(strColor);
                            rngCell.Interior.Pattern = XLUtils.GetPattern(strPattern);
                        }
                    }   //样式


                    // Releases either the single cell or the merged range, whichever rngCell
                    // refers to at this point.
                    if (rngCell != null)
                        Marshal.ReleaseComObject(rngCell);

                    m++;
                }


                if (rng_Row != null)
                    Marshal.ReleaseComObject(rng_Row);

                n++;
            }


            Range rngTemp = null;

            //隐藏
            rngTemp = (Range)shtEmailSender.Columns["H:XFD", VT];
            rngTemp.Columns.Hidden = true;

            //隐藏
            Range rngRows = null;
            rngRows = (Range)shtEmailSender.Rows["25:1048576", VT];
            rngRows.Rows.Hidden = true;

            //可操作
            if (rngTemp != null)
                Marshal.ReleaseComObject(rngTemp);
            // These input cells are unlocked so they remain editable when the sheet is protected;
            // the hidden-columns range is released first because rngTemp is reused.
            rngTemp = shtEmailSender.get_Range("F4,F6,F8,F10,C15:F15", VT);
            rngTemp.Locked = false;

            //冻结
            Microsoft.Office.Interop.Excel.Application app;
            Microsoft.Office.Interop.Excel.Window win;
            app = shtEmailSender.Application;
            // The freeze acts on the application's active window, so the email sender sheet must
            // be the one displayed there for the panes to land on it.
            win = app.ActiveWindow;
            // Scrolling to row 1 before splitting at row 2 makes the frozen area rows 1 and 2
            // rather than rows relative to the current scroll position.
            win.ScrollRow = 1;
            win.SplitRow = 2;

            win.FreezePanes = true;     //冻结窗格



            if (rngTemp != null)
                Marshal.ReleaseComObject(rngTemp);

            if (rngRows != null)
                Marshal.ReleaseComObject(rngRows);

            // The application and window wrappers are released after the freeze settings are
            // applied.
            if (app != null)
                Marshal.ReleaseComObject(app);

            if (win != null)
                Marshal.ReleaseComObject(win);
        }


        #region OLEObject

        //添加OLEObject对象
        private void AddOLEObject(string classtype, float left, float top, float width, float height)
        {
            // The new OLEObject is left in the objTemp field, not returned, so callers read it
            // from there, e.g. to pass to SetPropertyToOLEObject; only the OLEObjects collection
            // is released here.
            OLEObjects oles = null;
            objTemp = null;
            oles = shtEmailSender.OLEObjects() as OLEObjects; //OLEObjects对象

            objTemp = oles.Add(ClassType: classtype);
            // xlMoveAndSize makes the control move and resize with the cells beneath it.
            objTemp.Placement = XlPlacement.xlMoveAndSize;
            objTemp.Left = left;
            objTemp.Top = top;
            objTemp.Width = width;
            objTemp.Height = height;

            if (oles != null)
                Marshal.ReleaseComObject(oles);
        }


        //设置OLE对象的属性
        private void SetPropertyToOLEObject(object obj, string property, object value)
        {
            // Object gives the control hosted inside the OLEObject; the property is then set by
            // name through late-bound reflection, so a misspelt property name only fails at run
            // time.
            object ole = ((dynamic)obj).Object;
            ole.GetType().InvokeMember(property, System.Reflection.BindingFlags.SetProperty, null, ole, new object[] { value });

            if (ole != null)
                Marshal.ReleaseComObject(ole);
        }
        #endregion


        #region Shape
        /// <summary>
        /// Adds an autoshape at float positions in points, optionally naming it, setting its text
        /// and attaching a hyperlink anchored on the shape; the returned shape is not released here
        /// and belongs to the caller.
        /// </summary>
        private Shape AddShapeNew(Microsoft.Office.Core.MsoAutoShapeType shapeType,
                                double left, double top, double width, double height,
                                string name = null, string text = null, string hyperlinkAddress = null)
        {
            Worksheet ws = this.shtEmailSender;    // ws.Shapes
            Shapes shapes = null;
            Shape newShape = null;
            Hyperlinks hyperlinks = null;
            try
            {
                shapes = ws.Shapes;
                newShape = shapes.AddShape(shapeType, (float)left, (float)top, (float)width, (float)height);

                if (!string.IsNullOrEmpty(name))
                    newShape.Name = name;

                if (!string.IsNullOrEmpty(text))
                {
                    newShape.TextFrame.Characters(Type.Missing, Type.Missing).Text = text;
                }

                if (!string.IsNullOrEmpty(hyperlinkAddress))
                {
                    hyperlinks = ws.Hyperlinks;
                    hyperlinks.Add(newShape, hyperlinkAddress, Type.Missing, Type.Missing, Type.Missing);
                }

                return newShape;
            }
            finally
            {
                // The finally block frees only the collection wrappers, whether the method returns
                // normally or throws.
                if (hyperlinks != null)
                    Marshal.ReleaseComObject(hyperlinks);

                if (shapes != null)
                    Marshal.ReleaseComObject(shapes);
            }
        }

        /// <summary>
        /// AddFormControl takes whole numbers, so each coordinate is rounded; Math.Round uses
        /// banker's rounding, so 10.6 becomes 11 but 10.5 becomes 10.
        /// </summary>
        private Shape AddShapeNew(XlFormControl controlType,
                                double left, double top, double width, double height,
                                string name = null, string caption = null, string onActionMacroName = null)
        {
            Worksheet ws = this.shtEmailSender;    // ws.Shapes
            Shapes shapes = null;
            Shape newShape = null;
            try
            {
                shapes = ws.Shapes;
                newShape = shapes.AddFormControl(controlType, Convert.ToInt32(Math.Round(left)), Convert.ToInt32(Math.Round(top)),
                   Convert.ToInt32(Math.Round(width)), Convert.ToInt32(Math.Round(height)));

                if (!string.IsNullOrEmpty(name))
                    newShape.Name = name;

                if (!string.IsNullOrEmpty(caption))
                {
                    newShape.TextFrame.Characters(Type.Missing, Type.Missing).Text = caption;
                }

                if (!string.IsNullOrEmpty(onActionMacroName))
                {
                    // OnAction names the macro Excel runs when the control is clicked.
                    newShape.OnAction = onActionMacroName;
                }

                return newShape;
            }
            finally
            {
                if (shapes != null)
                    Marshal.ReleaseComObject(shapes);
            }
        }


        private void SetCaption(Shape shp, string text)
        {
            shp.TextFrame.Characters(System.Type.Missing, System.Type.Missing).Text = text;
        }

        private void SetFontSize(Shape shp, float size)
        {
            // Form controls expose their text through the Characters font, while other shapes use
            // TextFrame2, so the font size is set through whichever path fits the shape type.
            if (shp.Type == Microsoft.Office.Core.MsoShapeType.msoFormControl)
            {
                Characters characters = null;
                try
                {
                    object vt = System.Reflection.Missing.Value;
                    characters = shp.TextFrame.Characters(vt, vt);
                    if (characters != null) characters.Font.Size = size;
                }
                finally
                {
                    if (characters != null) Marshal.ReleaseComObject(characters);
                }
            }
            else
            {
                shp.TextFrame2.TextRange.Font.Size = size;
            }
        }


        private void SetChecked(Shape shp, bool value)
        {
            // ControlFormat.Value 1 means checked and 0 unchecked; any exception, such as on a
            // shape without a ControlFormat, is swallowed so the call does nothing.
            try { shp.ControlFormat.Value = value ? 1 : 0; } catch { }
        }

        private void SetBorderVisible(Shape shp, bool visible)
        {
            // Converts the bool to the Office tri-state values msoTrue or msoFalse that
            // Line.Visible expects.
            shp.Line.Visible = visible ? Microsoft.Office.Core.MsoTriState.msoTrue : Microsoft.Office.Core.MsoTriState.msoFalse;
        }
        #endregion

    }
}
