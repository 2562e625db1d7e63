/*
 * Shows a borderless, always-on-top reminder during the trial with the number of days left, and
 * records in status which choice the user made before closing. Callers read status after the form
 * closes; the close button and the pricing button leave it unchanged.
 */
using System;
using System.Windows.Forms;
using rbnAutoMacro.Utils;
using LogicNP.CryptoLicensing;

namespace rbnAutoMacro.Forms
{
    public partial class FrmTrialOngoing2 : Form
    {
        public CryptoLicense license = null;
        public TrialOngoingStatus status;

        public FrmTrialOngoing2()
        {
            InitializeComponent();
        }

        void FrmTrialOngoing2_Load(object sender, EventArgs e)
        {
            CryptoLicense license = new CryptoLicense(LicService.GetOrigLicCode(), LicService.AutoMacroValidationKey);
            license.StorageMode = LicenseStorageMode.ToRegistry;
            license.LicenseServiceURL = LicService.LicenseServiceURL;
            // The suffix makes the license read its data from a separate registry location.
            license.RegistryStoragePath += "rib";
            LicenseStatus licStatus = license.Status;
            int ud = license.RemainingUsageDays;
            int md = license.MaxUsageDays;

            // The displayed count is capped at 30; a license reporting 45 remaining days shows 30.
            ud = ud > 30 ? 30 : ud;

            label2.Text = string.Format(MultiLang.ml.ml_string(887, "Trial Expires in {0} Days"), ud);
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            status = TrialOngoingStatus.ContinueEvaluation;
            Close();
        }

        private void BtnEnterLicense_Click(object sender, EventArgs e)
        {
            status = TrialOngoingStatus.EnterLicense;
            Close();
        }

        private void BtnSeePricing_Click(object sender, EventArgs e)
        {
            Helper.GotoURL(Helper.Link_Purchase, "frmTrialOngoing2", "ribbon");
        }

        /// <summary>
        /// Left-button presses hand the drag to Windows as if on a title bar, so the form can be
        /// moved.
        /// </summary>
        void Control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                API.ReleaseCapture();
                API.SendMessage(Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }
    }
}
