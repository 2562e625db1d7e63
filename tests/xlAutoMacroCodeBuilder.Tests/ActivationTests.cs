/*
 * Drives the add-in's activation and About dialogs through ribbon clicks and checks what each one
 * shows and leaves behind. A dialog hook is set before the click and reset in a finally block, so
 * the test's action runs while the form is shown. Values read inside that callback are checked
 * after the click returns. Each test ends by checking that no such form is still open, and the
 * activation tests also check the add-in's activation flag.
 */
using System.Linq;
using System.Windows.Forms;
using rbnAutoMacro.Forms;
using xlAutoMacroCodeBuilder.Forms;
using Xunit;

namespace xlAutoMacroCodeBuilder.Tests
{
    public class ActivationTests
    {
        /// <summary>
        /// Controls.Find with true searches nested containers too; Single throws when the name
        /// matches no control or more than one, so a renamed or duplicated control fails the test
        /// here.
        /// </summary>
        private static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks Activate, lets the test act on FrmActivation, then closes it with Cancel.</summary>
        private static void Activate(System.Action<FrmActivation> act)
        {
            TestHost.Start();
            TestHost.Answer = DialogResult.Cancel;
            // Forms other than FrmActivation that are shown during the click are passed over by
            // the hook.
            TestHost.OnDialog = f => { if (f is FrmActivation) act((FrmActivation)f); };
            try
            {
                TestHost.Click("adxRibbonButton_Activate");
            }
            finally
            {
                // Both settings go back to null and OK even when an assertion inside act throws,
                // so later tests do not run with this hook or the Cancel answer.
                TestHost.OnDialog = null;
                TestHost.Answer = DialogResult.OK;
            }
        }

        [Fact]
        public void ATypedCodeIsRefusedWithTheLicenceStatusAndTheDialogStaysOpen()
        {
            TestHost.Start();
            bool bStillOpen = false;
            // The count taken before the click lets Skip look only at the messages this test
            // produced.
            int nDialogs = TestHost.Dialogs.Count;
            Activate(dlg =>
            {
                Find<TextBox>(dlg, "txtLicenseCode").Text = "ABCD-EFGH-IJKL-MNOP";
                Find<Button>(dlg, "btnActivate").PerformClick();
                // Read inside the callback, while the form is still shown; a DialogResult of None
                // means pressing Activate did not close it.
                bStillOpen = dlg.Visible && dlg.DialogResult == DialogResult.None;
            });

            Assert.True(bStillOpen);
            // The list is read under a lock on itself, so the check does not run while other code
            // holding that lock changes it.
            lock (TestHost.Dialogs)
                Assert.Contains(TestHost.Dialogs.Skip(nDialogs), d => d.Contains("License not valid") && d.Contains("NotValidated"));
            Assert.False(TestHost.Addin.bActivated);
            Assert.Null(TestHost.OpenForm<FrmActivation>());
        }

        [Fact]
        public void StartTrialClosesTheDialogAndLeavesTheAddinNotActivated()
        {
            FrmActivation frm = null;
            Activate(dlg =>
            {
                // The form is kept so its status can be checked once it has closed.
                frm = dlg;
                Find<Button>(dlg, "btnStartTrial").PerformClick();
            });

            Assert.Equal(rbnAutoMacro.Forms.EventBeforeClosing.StartTrial, frm.status);
            Assert.False(TestHost.Addin.bActivated);
            Assert.False(TestHost.Button("button_copypaste_builder").Enabled);
            Assert.Null(TestHost.OpenForm<FrmActivation>());
        }

        [Fact]
        public void AboutShowsNameVersionAndNotActivated()
        {
            TestHost.Start();
            string strShown = null;
            // Only the form's top-level controls are joined with "|", so the checks below look for
            // each phrase in one string.
            TestHost.OnDialog = f => { if (f is FrmAbout) strShown = string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text)); };
            try
            {
                TestHost.Click("button_automacro_ribbon_about");
            }
            finally
            {
                TestHost.OnDialog = null;
            }

            Assert.Contains("AutoMacro", strShown);
            Assert.Contains("Version ", strShown);
            Assert.Contains("Not Activated", strShown);
            Assert.Null(TestHost.OpenForm<FrmAbout>());
        }
    }
}
