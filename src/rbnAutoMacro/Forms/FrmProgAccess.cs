using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace rbnAutoMacro.Forms
{
    /// <summary>
    /// Shown when Excel does not trust access to the VBA project object model: tells the user
    /// where to turn it on and, when AutoMacro for VBE is installed, that it can be used in the
    /// VBA editor instead.
    /// </summary>
    public partial class FrmProgAccess : Form
    {
        private Excel._Application app;

        public FrmProgAccess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// bAutoMacroRunning: the companion has written its running value, so it is installed
        /// (bAutoMacroRunning2, running now, implies it).
        /// </summary>
        public void ShowForm(Excel._Application app, bool bAutoMacroRunning, bool bAutoMacroRunning2)
        {
            this.app = app;
            lblAutoMacro.Visible = bAutoMacroRunning;
            btnOpenVBE.Visible = bAutoMacroRunning;
            ShowDialog();
        }

        private void BtnOpenVBE_Click(object sender, EventArgs e)
        {
            app.CommandBars.ExecuteMso("VisualBasic");
            Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
