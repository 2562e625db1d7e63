using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using Excel = Microsoft.Office.Interop.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace xlAutoMacroCodeBuilder.Tests
{
    /// <summary>
    /// Plays Excel's part for the tests: one Excel stand-in and one add-in for the whole run, started
    /// as Add-in Express starts it, with its licence check run to its refusal. Every modal dialog that
    /// opens is recorded and closed, with the answer the test chose, so no test leaves one open.
    /// </summary>
    public static class TestHost
    {
        private static readonly object _lock = new object();
        private static Excel.ApplicationClass _app;
        private static AddinModule _addin;
        private static int _nBook;

        /// <summary>The texts (caption, then each control's text) of every dialog closed so far.</summary>
        public static readonly List<string> Dialogs = new List<string>();
        /// <summary>How the next dialogs are answered; a test that changes it sets it back.</summary>
        public static DialogResult Answer = DialogResult.OK;
        /// <summary>Runs on each dialog, on its own thread, before it is closed.</summary>
        public static Action<Form> OnDialog;

        public static string Folder { get; private set; }

        public static Excel.ApplicationClass App { get { Start(); return _app; } }
        public static AddinModule Addin { get { Start(); return _addin; } }

        /// <summary>Starts Excel and the add-in once, and waits until the licence check has refused.</summary>
        public static void Start()
        {
            lock (_lock)
            {
                if (_addin != null) return;
                // Mono's registry lives under HOME, which test.runsettings points at a folder of
                // the tests' own: each run starts from an empty one.
                string home = Environment.GetEnvironmentVariable("HOME");
                if (home != null && home.EndsWith(".Tests.home"))
                {
                    Directory.CreateDirectory(home);
                    foreach (var dir in Directory.GetDirectories(home)) Directory.Delete(dir, true);
                }
                Folder = Path.Combine(Path.GetTempPath(), "xlamcb-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Folder);
                new Thread(WatchDialogs) { IsBackground = true }.Start();

                _app = new Excel.ApplicationClass();
                AddWorkbook();
                _addin = new AddinModule();
                _addin.ConnectHost(_app);
                WaitFor(() => Seen("License not valid"), 30000);
            }
        }

        /// <summary>Adds a saved, active .xlsm workbook with the given sheets.</summary>
        public static Excel.Workbook NewWorkbook(params string[] sheetNames)
        {
            Start();
            return AddWorkbook(sheetNames);
        }

        private static Excel.Workbook AddWorkbook(params string[] sheetNames)
        {
            var wb = (Excel.WorkbookClass)_app.Workbooks.Add();
            wb.SaveAs(Path.Combine(Folder, "Book" + (++_nBook) + ".xlsm"));
            var sheet1 = (Excel.Worksheet)wb.Sheets.get_Item(1);
            if (sheetNames.Length > 0) sheet1.Name = sheetNames[0];
            foreach (var name in sheetNames.Skip(1))
                ((Excel.Worksheet)wb.Sheets.Add(After: wb.Sheets.get_Item(wb.Sheets.Count))).Name = name;
            return wb;
        }

        /// <summary>All ribbon controls of the add-in's tabs, depth first.</summary>
        public static IEnumerable<object> Controls()
        {
            var stack = new Stack<object>(Addin.RibbonTabs.Cast<object>().Reverse());
            while (stack.Count > 0)
            {
                dynamic c = stack.Pop();
                yield return c;
                var children = new List<object>();
                try { foreach (object child in c.Controls) children.Add(child); } catch (Exception) { }
                for (int i = children.Count - 1; i >= 0; i--) stack.Push(children[i]);
            }
        }

        /// <summary>The ribbon button with that Id, or (for custom menu items) that Tag2.</summary>
        public static ADXRibbonButton Button(string id)
        {
            return Controls().OfType<ADXRibbonButton>().First(b => b.Id == id || (b.Tag2 != null && b.Tag2.ToString() == id));
        }

        /// <summary>Raises the button's click as the host does, behind the licence check.</summary>
        public static void Click(string id)
        {
            Button(id).RaiseClick();
            Application.DoEvents();
        }

        /// <summary>The open form of that type, shown modeless by the add-in.</summary>
        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        public static bool Seen(string text)
        {
            lock (Dialogs) return Dialogs.Any(d => d.Contains(text));
        }

        public static void WaitFor(Func<bool> condition, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met in time; dialogs: " + string.Join(" / ", Dialogs) + "; open: " + string.Join(" / ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text + ":" + f.Modal)));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The code of the named VBA component of the workbook, "" when it is missing.</summary>
        public static string Code(Excel.Workbook wb, string component)
        {
            foreach (Microsoft.Vbe.Interop.VBComponent c in wb.VBProject.VBComponents)
            {
                if (c.Name != component) continue;
                var cm = c.CodeModule;
                return cm.CountOfLines == 0 ? "" : cm.get_Lines(1, cm.CountOfLines);
            }
            return "";
        }

        private static void WatchDialogs()
        {
            var closing = new HashSet<Form>();
            while (true)
            {
                Thread.Sleep(100);
                Form[] forms;
                try { forms = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { continue; }
                foreach (var f in forms.Where(f => f.Modal && f.IsHandleCreated && closing.Add(f)))
                {
                    f.BeginInvoke((Action)(() =>
                    {
                        // Mono's message box draws its text itself instead of in a label.
                        var message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                        lock (Dialogs) Dialogs.Add(f.Text + "|" + message + "|" + string.Join("|", AllTexts(f)));
                        OnDialog?.Invoke(f);
                        if (f.Visible) f.DialogResult = Answer == DialogResult.None ? DialogResult.Cancel : Answer;
                    }));
                }
            }
        }

        private static IEnumerable<string> AllTexts(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text)) yield return child.Text;
                foreach (var t in AllTexts(child)) yield return t;
            }
        }
    }
}
