using System;
using System.Windows.Forms;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Forms;
using rbnAutoMacro.Utils;

namespace xlAutoMacroCodeBuilder.Forms
{
    /// <summary>
    /// Asks for a licence code and checks it with the licence library. A valid code is saved and
    /// the dialog closes with OK; a refused one shows the licence status and the dialog stays open.
    /// Start Trial closes it with status StartTrial and DialogResult Cancel.
    /// </summary>
    public partial class FrmActivation : Form
    {
        public bool bActivated;
        public EventBeforeClosing status;

        private AddinModule connect;

        public FrmActivation(AddinModule connect)
        {
            this.connect = connect;
            // The enum's default is Activation, so closing without a choice sets Nothing.
            status = EventBeforeClosing.Nothing;
            InitializeComponent();
        }

        /// <summary>
        /// The licence is built as LicService builds the stored one: registry storage under the
        /// path ending in "rib", the validation key and the licence service URL.
        /// </summary>
        private void BtnActivate_Click(object sender, EventArgs e)
        {
            string strCode = txtLicenseCode.Text.Trim();

            CryptoLicense license = new CryptoLicense(strCode, LicService.AutoMacroValidationKey);
            license.StorageMode = LicenseStorageMode.ToRegistry;
            license.LicenseServiceURL = LicService.LicenseServiceURL;
            license.RegistryStoragePath += "rib";

            if (license.Status != LicenseStatus.Valid)
            {
                MessageBox.Show(xlAutoMacroCodeBuilder.Properties.Resources.License_not_valid_Reason + license.Status.ToString(), xlAutoMacroCodeBuilder.Properties.Resources._Error);
                return;
            }

            license.Save();
            LicService.SetOrgLicCode(strCode);
            LicService.GetLicenseProperties(license);
            connect.bManualLicCode = true;

            // Only licence types that include the ribbon enable it, as in the add-in's own check.
            bActivated = LicenseInfo.CurrentLicType == LicType.Ribbon || LicenseInfo.CurrentLicType == LicType.VBAandRibbon || LicenseInfo.CurrentLicType == LicType.VBAandCCandRibbon;
            status = EventBeforeClosing.Activation;
            DialogResult = DialogResult.OK;
        }

        private void BtnStartTrial_Click(object sender, EventArgs e)
        {
            status = EventBeforeClosing.StartTrial;
            DialogResult = DialogResult.Cancel;
        }
    }
}
