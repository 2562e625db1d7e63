using System;
using System.Windows.Forms;
using xlAutoMacroCodeBuilder;

namespace rbnAutoMacro.Forms
{
    /// <summary>
    /// Shows the add-in's name, its version and whether it is activated. The add-in keeps one
    /// instance and calls SetConnect before each showing, so the texts are filled in there.
    /// </summary>
    public partial class FrmAbout : Form
    {
        public FrmAbout(AddinModule connect)
        {
            InitializeComponent();
            SetConnect(connect);
        }

        public void SetConnect(AddinModule connect)
        {
            lblName.Text = connect.Description;
            lblVersion.Text = string.Format(MultiLang.ml.ml_string(6430, "Version {0}"), typeof(AddinModule).Assembly.GetName().Version);
            lblStatus.Text = connect.bActivated ? MultiLang.ml.ml_string(786, "Activated") : MultiLang.ml.ml_string(792, "Not Activated");
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
