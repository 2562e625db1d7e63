/*
 * Borderless, topmost dialog shown after sign-in when no license is found. Its click handlers
 * either close it, set the public status field to EnterLicense before closing, or open the
 * purchase or trial link. A left press on its panels, logo or labels drags the window.
 */
using System;
using System.Windows.Forms;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Utils;

namespace rbnAutoMacro.Forms
{
    public partial class FrmSignInComplete_NoLicense : Form
    {
        public CryptoLicense license;
        public TrialOngoingStatus status;
        public bool bRecheck;

        #region construct and load

        public FrmSignInComplete_NoLicense()
        {
            InitializeComponent();
        }

        private void FrmSignInComplete_NoLicense_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region click

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void BtnEnterLicense_Click(object sender, EventArgs e)
        {
            // Set before Close so the chosen status is already stored when the form closes.
            status = TrialOngoingStatus.EnterLicense;
            Close();
        }
        private void BtnSeePricing_Click(object sender, EventArgs e)
        {
            Helper.GotoURL(Helper.Link_Purchase, "frmSignInComplete_NoLicense", "automacro4");
        }
        #endregion

        #region move

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Releasing capture and then posting a non-client left press on the caption makes
                // Windows run a title-bar drag, which moves this borderless form.
                API.ReleaseCapture();
                API.SendMessage(Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }
        #endregion

        private void btnStartTrialLink_Click(object sender, EventArgs e)
        {
            Helper.GotoURL(Helper.Link_StartTrial, "frmSignInComplete_NoLicense", "automacro4");
        }
    }
}
