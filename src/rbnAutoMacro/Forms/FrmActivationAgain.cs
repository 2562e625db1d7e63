using System;
using System.Windows.Forms;
using rbnAutoMacro.Utils;
using xlAutoMacroCodeBuilder;
using xlAutoMacroCodeBuilder.Forms;

namespace rbnAutoMacro.Forms
{
    /// <summary>
    /// Shown when the licence has only a few days left: it offers to renew it on the web site or
    /// to activate again with a new licence code. bActivated tells the add-in afterwards whether
    /// the ribbon stays enabled.
    /// </summary>
    public partial class FrmActivationAgain : Form
    {
        public bool bActivated;

        public FrmActivationAgain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The add-in keeps the state its licence check gave it; a new code that is accepted
        /// replaces that with the new licence's state.
        /// </summary>
        public void ShowDlg(int remainDays)
        {
            bActivated = AddinModule.CurrentInstance != null && AddinModule.CurrentInstance.bActivated;
            lblMessage.Text = string.Format(MultiLang.ml.ml_string(6440, "Your AutoMacro license expires in {0} days. Renew it to keep using AutoMacro."), remainDays);
            ShowDialog();
        }

        private void BtnRenew_Click(object sender, EventArgs e)
        {
            Helper.GotoURL(Helper.Link_ActivationAgain, "FrmActivationAgain", "ribbon");
        }

        private void BtnEnterLicense_Click(object sender, EventArgs e)
        {
            FrmActivation dlg = new FrmActivation(AddinModule.CurrentInstance);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                bActivated = dlg.bActivated;
                Close();
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
