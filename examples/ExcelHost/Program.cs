using System;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    /// <summary>
    /// Does the host's part and no more: makes an Excel stand-in with one saved macro-enabled
    /// workbook, loads the add-in as Add-in Express would and shows its ribbon tab beside a view of
    /// the workbook.
    /// Arguments: [workbook name] [sheet names...], by default Book1.xlsm with Sheet1, Sheet2, Sheet3;
    /// the workbook is saved in a folder ExcelHost under the temp folder.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string strBookName = args.Length > 0 ? args[0] : "Book1.xlsm";
            string[] arrSheetNames = args.Length > 1 ? new string[args.Length - 1] : new[] { "Sheet1", "Sheet2", "Sheet3" };
            if (args.Length > 1)
                Array.Copy(args, 1, arrSheetNames, 0, arrSheetNames.Length);

            Excel.ApplicationClass app = new Excel.ApplicationClass();
            Excel.Workbook wb = app.Workbooks.Add();
            Excel.Worksheet wsFirst = wb.Sheets[1];
            wsFirst.Name = arrSheetNames[0];
            for (int i = 1; i < arrSheetNames.Length; i++)
            {
                Excel.Worksheet ws = wb.Sheets.Add(After: wb.Sheets[wb.Sheets.Count]);
                ws.Name = arrSheetNames[i];
            }
            wsFirst.Activate();

            string strFolder = Path.Combine(Path.GetTempPath(), "ExcelHost");
            Directory.CreateDirectory(strFolder);
            ((Excel.WorkbookClass)wb).SaveAs(Path.Combine(strFolder, strBookName));

            Application.EnableVisualStyles();
            HostForm form = new HostForm(app);
            // Once Excel's window is up, Office creates the add-in's module and hands it the
            // application.
            form.Shown += (s, e) =>
            {
                xlAutoMacroCodeBuilder.AddinModule module = new xlAutoMacroCodeBuilder.AddinModule();
                module.ConnectHost(app);
                form.Connect(module);
            };
            Application.Run(form);

            // Dialogs the add-in still shows on its own threads end with the host, as they do when
            // Excel closes.
            Environment.Exit(0);
        }
    }
}
