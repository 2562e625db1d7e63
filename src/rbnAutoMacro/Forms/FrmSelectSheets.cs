/*
 * Lets the user pick worksheets from one open workbook of the add-in. The AddinModule constructor
 * fills the combo box with workbook names and preselects the active one. Each selection refills
 * the list box with that workbook's sheet names. After an OK close, GetSelection returns the
 * chosen names. Excel COM objects obtained through connect are released once their names are read.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using xlAutoMacroCodeBuilder;

namespace rbnAutoMacro.Forms
{
    public partial class FrmSelectSheets : Form
    {
        private AddinModule connect;

        /// <summary>
        /// Leaves connect unset and the combo box empty.
        /// </summary>
        public FrmSelectSheets()
        {
            InitializeComponent();
        }

        public FrmSelectSheets(AddinModule connect)
        {
            this.connect = connect;
            InitializeComponent();
            cbxWorkbook.Items.Clear();
            string[] workbooks = connect.GetListOfWorkbooks().ToArray();
            cbxWorkbook.Items.AddRange(workbooks);
            connect.GetActiveWorkbook();
            if (connect.wbAct != null)
            {
                int index = 0;
                foreach (string addedItem in cbxWorkbook.Items)
                {
                    if (addedItem == connect.wbAct.Name)
                    {
                        // Setting SelectedIndex raises SelectedIndexChanged, so the sheet list is
                        // already filled during construction.
                        cbxWorkbook.SelectedIndex = index;
                        break;
                    }
                    index++;
                }
            }
            // With no active workbook or no name match, the first workbook is chosen; an empty
            // workbook list makes this assignment throw ArgumentOutOfRangeException.
            if (cbxWorkbook.SelectedIndex == -1)
            {
                cbxWorkbook.SelectedIndex = 0;
            }
            if (connect.wbAct != null)
            {
                // Only the active workbook's name was needed, so its COM reference is released
                // here.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(connect.wbAct);
            }
        }

        private void CbxWorkbook_SelectedIndexChanged(object sender, EventArgs e)
        {
            string text = cbxWorkbook.Text;
            connect.GetWorkbookByName(text);
            lstSheet.Items.Clear();
            Sheets wses = null;
            wses = connect.wb2.Worksheets;
            // Excel collections are 1-based, so i runs from 1 to Count inclusive.
            for (int i = 1; i <= wses.Count; i++)
            {
                Worksheet ws = (Worksheet)wses.get_Item(i);
                lstSheet.Items.Add(ws.Name);
                if (ws != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(ws);
                }
            }
            if (wses != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(wses);
            }
            if (connect.wb2 != null)
            {
                // wb2 is looked up again by name on each selection, so it is released once its
                // sheets are listed.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(connect.wb2);
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        public string GetSelection()
        {
            // Joins the selected names with commas; for example, Sheet1 and Sheet3 give
            // "Sheet1,Sheet3", and no selection gives an empty string.
            string strSelection = "";
            foreach (string itemChecked in lstSheet.SelectedItems)
            {
                if (strSelection != "")
                {
                    strSelection += ",";
                }
                strSelection += itemChecked;
            }
            return strSelection;
        }
    }
}
