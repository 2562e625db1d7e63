using System;
using System.Windows.Forms;
using rbnAutoMacro.Utils;

namespace xlAutoMacroCodeBuilder.Forms
{
    /// <summary>
    /// Shown without blocking after the add-in opened the VBA editor for AutoMacro for VBE. A
    /// timer polls the registry and the window closes once the companion reports that it runs, or
    /// when the user closes it.
    /// </summary>
    public partial class FrmWaitingforAM1 : Form
    {
        public FrmWaitingforAM1()
        {
            InitializeComponent();
        }

        public void FrmWaitingforAM_Init(AddinModule connect)
        {
            timer1.Start();
            Show();
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (RegEdit.GetAutoMacroRunning())
            {
                Close();
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmWaitingforAM1_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
        }
    }
}
