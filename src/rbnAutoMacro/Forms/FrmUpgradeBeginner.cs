using System;
using System.Windows.Forms;
using rbnAutoMacro.Utils;

namespace rbnAutoMacro.Forms
{
    /// <summary>
    /// Shown every 180 days of a full licence: offers the Beginner licence's upgrade on the web
    /// site.
    /// </summary>
    public partial class FrmUpgradeBeginner : Form
    {
        public FrmUpgradeBeginner()
        {
            InitializeComponent();
        }

        private void BtnUpgrade_Click(object sender, EventArgs e)
        {
            Helper.GotoURL(Helper.Link_UpgradeToBeginner, "FrmUpgradeBeginner", "ribbon");
            Close();
        }

        private void BtnNotNow_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
