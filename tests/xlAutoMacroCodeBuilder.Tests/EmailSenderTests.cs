using System.Linq;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace xlAutoMacroCodeBuilder.Tests
{
    /// <summary>
    /// The Email Sender sheet, raised from its (hidden) ribbon button on the stand-in's workbooks.
    /// </summary>
    public class EmailSenderTests
    {
        private static Excel.Worksheet Sheet(Excel.Workbook wb, string name)
        {
            return wb.Sheets.Cast<Excel.Worksheet>().FirstOrDefault(ws => ws.Name == name);
        }

        [Fact]
        public void AddsTheSheetWithItsLayoutControlsModuleAndProtection()
        {
            TestHost.Start();
            Excel.Workbook wb = TestHost.NewWorkbook("Data");

            TestHost.Click("button_email_sender");

            Excel.Worksheet ws = Sheet(wb, "Email Sender");
            Assert.NotNull(ws);
            Assert.Equal("Email Sender", (string)((Excel.RangeClass)ws.get_Range("B1")).Value2);
            Assert.Equal("To:", (string)((Excel.RangeClass)ws.get_Range("B4")).Value2);
            Assert.Equal("Subject:", (string)((Excel.RangeClass)ws.get_Range("B10")).Value2);
            foreach (string strCell in new[] { "F4", "F6", "F8", "F10", "C15" })
                Assert.False((bool)ws.get_Range(strCell).Locked, strCell);
            Assert.True((bool)ws.get_Range("B4").Locked);
            Assert.True((bool)((Excel.Range)ws.Rows["17"]).Hidden);
            Assert.False((bool)((Excel.Range)ws.Rows["24"]).Hidden);

            // Every button's macro is a procedure of the sheet's own module, named through its CodeName.
            string strCode = TestHost.Code(wb, ws.CodeName);
            var shapes = ws.Shapes.Cast<Excel.Shape>().Where(s => s.OnAction != "").ToList();
            Assert.Equal(8, shapes.Count);
            foreach (Excel.Shape shp in shapes)
            {
                Assert.StartsWith(ws.CodeName + ".", shp.OnAction);
                Assert.Contains("Public Sub " + shp.OnAction.Substring(ws.CodeName.Length + 1) + "()", strCode);
            }
            Assert.Equal(ws.CodeName + ".btnSendEmail_Click", ws.Shapes.Item("btnSendEmail").OnAction);
            Assert.True(((Excel.WorksheetClass)ws).ProtectContents);
            Assert.False(TestHost.Seen("edit this"));

            // A second sheet takes the next free name.
            TestHost.Click("button_email_sender");
            Assert.NotNull(Sheet(wb, "Email Sender (2)"));
        }

        [Fact]
        public void AnUnsavedWorkbookIsAskedToBeSavedAsXlsm()
        {
            TestHost.Start();
            var wb = TestHost.App.Workbooks.Add();
            int nSheets = wb.Sheets.Count;

            TestHost.Click("button_email_sender");

            // Mono's message box paints its text, so the dialog is known by its caption.
            Assert.True(TestHost.Seen("Save as .xlsm|"));
            Assert.Equal(nSheets, wb.Sheets.Count);
        }
    }
}
