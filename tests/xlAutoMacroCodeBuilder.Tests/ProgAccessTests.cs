/*
 * Runs the builders with TrustVBAProjectAccess turned off and checks where their output goes.
 * WithoutAccess blanks every hand-off value and the running flags, hides any open FrmLoops and
 * turns trust off. It then runs the test and, in a finally block, restores trust and clears the
 * checker flag. The tests click a loop menu item or call the add-in directly, then read the
 * hand-off key back through Cus. They check which case writes a request and which shows
 * FrmProgAccess or a warning instead.
 */
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using rbnAutoMacro.Forms;
using rbnAutoMacro.Utils;
using Xunit;

namespace xlAutoMacroCodeBuilder.Tests
{
    /// <summary>
    /// Builders while Excel does not trust access to the VBA project object model.
    /// </summary>
    public class ProgAccessTests
    {
        /// <summary>
        /// Every value name under the hand-off key. WithoutAccess blanks each one, and the first
        /// test asserts that each stays empty.
        /// </summary>
        private static readonly string[] s_lstCusNames = { "strId", "FormType", "strCode", "strDefaultButtonName", "strDefaultMacroName", "NeedMacroSaveSheet", "NeedMacroSaveWorkbook", "NeedMacroSendEmail", "TimeStamp" };

        /// <summary>Trust off, no companion, no ribbon checker and an empty hand-off key; then the test.</summary>
        private static void WithoutAccess(System.Action test)
        {
            TestHost.Start();
            foreach (string name in s_lstCusNames)
                RegEdit.SetValue2(RegEdit.RegPathName_RibtoAM_Cus, name, "");
            foreach (string name in new[] { "AutoMacroRunning", "RibbonCheckerRunning", "bRibbonTriggered" })
                RegEdit.SetValue2(RegEdit.RegPathName, name, "");
            // Hides a FrmLoops left visible by an earlier test, so the later Visible checks start
            // from false. The null-conditional covers the case where no such form is open.
            TestHost.OpenForm<FrmLoops>()?.Hide();
            TestHost.App.TrustVBAProjectAccess = false;
            try
            {
                test();
            }
            finally
            {
                // Runs even when the test fails. RibbonCheckerRunning is cleared again because the
                // second test sets it inside its action.
                TestHost.App.TrustVBAProjectAccess = true;
                RegEdit.SetValue2(RegEdit.RegPathName, "RibbonCheckerRunning", "");
            }
        }

        /// <summary>
        /// Returns the first ribbon button whose Tag2 text starts with lp-. First throws when there
        /// is none, which fails the test.
        /// </summary>
        private static ADXRibbonButton LoopMenuItem()
        {
            return TestHost.Controls().OfType<ADXRibbonButton>().First(b => b.Tag2 != null && b.Tag2.ToString().StartsWith("lp-"));
        }

        /// <summary>
        /// Reads one value from the hand-off key, passing an empty string as the default.
        /// </summary>
        private static string Cus(string name)
        {
            return RegEdit.GetValue2(RegEdit.RegPathName_RibtoAM_Cus, name, "");
        }

        [Fact]
        public void WithoutTheCompanionABuilderShowsFrmProgAccessAndWritesNothing()
        {
            WithoutAccess(() =>
            {
                bool bShown = false, bCompanionShown = true;
                // The hook sees each dialog but records only FrmProgAccess and whether its
                // lblAutoMacro label is visible at that moment. bCompanionShown starts true, so
                // the assertion fails if the dialog never sets it.
                TestHost.OnDialog = f =>
                {
                    if (!(f is FrmProgAccess)) return;
                    bShown = true;
                    bCompanionShown = f.Controls.Find("lblAutoMacro", true).Single().Visible;
                };
                try
                {
                    LoopMenuItem().RaiseClick();
                    // Pumps pending window messages so that work posted by the click runs before
                    // the asserts.
                    Application.DoEvents();
                }
                finally
                {
                    // Cleared in finally so the hook does not catch dialogs raised by later tests.
                    TestHost.OnDialog = null;
                }

                Assert.True(bShown);
                Assert.False(bCompanionShown);
                Assert.True(TestHost.Seen("Trust access to the VBA project object model"));
                // Nothing may have been handed off: every hand-off value and the trigger flag stay
                // empty, the VBA editor stays hidden, and neither form is left open or visible.
                Assert.All(s_lstCusNames, name => Assert.Equal("", Cus(name)));
                Assert.Equal("", RegEdit.GetValue2(RegEdit.RegPathName, "bRibbonTriggered", ""));
                Assert.False(TestHost.App.VBEMainWindowVisible);
                Assert.Null(TestHost.OpenForm<FrmProgAccess>());
                Assert.False(TestHost.OpenForm<FrmLoops>()?.Visible ?? false);
            });
        }

        [Fact]
        public void WithTheRibbonCheckerRunningALoopMenuClickHandsItsIdToTheCompanion()
        {
            WithoutAccess(() =>
            {
                // Marks the ribbon checker as running. In this case a click is expected to hand
                // its id off instead of showing a dialog.
                RegEdit.SetValue2(RegEdit.RegPathName, "RibbonCheckerRunning", "True");
                ADXRibbonButton item = LoopMenuItem();
                int nDialogs = TestHost.Dialogs.Count;

                item.RaiseClick();
                Application.DoEvents();

                // The stored id equals the tag lower-cased, so the tag is lower-cased before
                // comparing.
                Assert.Equal(item.Tag2.ToString().ToLower(), Cus("strId"));
                Assert.Equal("1", Cus("FormType"));
                Assert.NotEqual("", Cus("TimeStamp"));
                // An unchanged dialog count means that neither a warning nor FrmProgAccess
                // appeared.
                Assert.Equal(nDialogs, TestHost.Dialogs.Count);
                Assert.False(TestHost.OpenForm<FrmLoops>()?.Visible ?? false);
            });
        }

        [Fact]
        public void ListingProceduresWithoutAccessWarnsAndListsNothing()
        {
            var wb = TestHost.NewWorkbook();
            wb.VBProject.VBComponents.Add(Microsoft.Vbe.Interop.vbext_ComponentType.vbext_ct_StdModule).CodeModule.AddFromString("Sub Earlier(x)\r\nEnd Sub");
            // With access on, the listing includes Earlier. This shows the procedure exists before
            // the same call is made without access.
            Assert.Contains("Earlier", TestHost.Addin.GetListProcedures());
            WithoutAccess(() =>
            {
                int nDialogs = TestHost.Dialogs.Count;
                Assert.Empty(TestHost.Addin.GetListProcedures());
                // Only dialogs raised after nDialogs are searched, so a warning left from an
                // earlier test cannot satisfy the check.
                Assert.Contains(TestHost.Dialogs.Skip(nDialogs), d => d.Contains("Unable to read procedures"));
            });
        }

        [Fact]
        public void ShowCustomProcForLoopWithoutAccessWritesItsRequest()
        {
            WithoutAccess(() =>
            {
                // The three booleans come back as True, False, True in the three Need values
                // below. The six strings before out, and out itself, are not checked here.
                TestHost.Addin.ShowCustomProcForLoop("Sub LoopCells()\r\nEnd Sub", Enum_Loops.Cells, "btnLoop", "LoopCells", true, false, true,
                    "a1", "a2", "a3", "c1", "c2", "c3", "out");

                Assert.Equal(((int)Enum_Form_Type.FrmLoops).ToString(), Cus("FormType"));
                Assert.Equal("Sub LoopCells()\r\nEnd Sub", Cus("strCode"));
                Assert.Equal("btnLoop", Cus("strDefaultButtonName"));
                Assert.Equal("LoopCells", Cus("strDefaultMacroName"));
                Assert.Equal("True", Cus("NeedMacroSaveSheet"));
                Assert.Equal("False", Cus("NeedMacroSaveWorkbook"));
                Assert.Equal("True", Cus("NeedMacroSendEmail"));
                Assert.NotEqual("", Cus("TimeStamp"));
            });
        }
    }
}
