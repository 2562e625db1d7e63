/*
 * Shows a small waiting form that animates a text spinner until the license database reports that
 * both server and database are connected. It then removes the first activation of each supplied
 * license and closes itself. A timer drives both the animation and the connection check.
 */
using System;
using System.Windows.Forms;
using rbnAutoMacro.Utils;
using LogicNP.CryptoLicensing;

namespace rbnAutoMacro.Forms
{
    public class frmActivation_Deactivate : Form
    {
        /// <summary>
        /// Spinner phase, cycling 0, 1, 2.
        /// </summary>
        private int nTimerStatus = 0;
        /// <summary>
        /// Set once the removal starts, so that later ticks do nothing while the form closes.
        /// </summary>
        private bool bPause = false;
        private CryptoLicense license;
        private CryptoLicense licenseAI;

        private System.ComponentModel.IContainer components;
        private Timer timer1;
        private Label lblTimer;

        public frmActivation_Deactivate(CryptoLicense licenseTemp, CryptoLicense licenseAITemp)
        {
            license = licenseTemp;
            licenseAI = licenseAITemp;
            InitializeComponent();
        }

        /// <summary>
        /// If either connection flag is false, LsDatabase.Load is called here. The tick handler
        /// polls for both flags every 500 ms.
        /// </summary>
        private void FrmActivation_Deactivate_Load(object sender, EventArgs e)
        {
            timer1.Start();
            if (! LsDatabase.s_bServerConnected || ! LsDatabase.s_bDatabaseConnected)
            {
                LsDatabase.Load();
            }
        }

        private void FrmActivation_Deactivate_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
        }

        /// <summary>
        /// Each tick first advances the spinner and then checks the connection. The spinner keeps
        /// moving while the connection is pending.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            if(bPause)
            {
                return;
            }
            nTimerStatus++;
            // Wraps 3 back to 0. Starting from 0, the ticks show "/", "\", "--", "/" in turn.
            if (nTimerStatus > 2) nTimerStatus -= 3;
            if (nTimerStatus == 0)
            {
                lblTimer.Text = "--";
            }
            else if (nTimerStatus == 1)
            {
                lblTimer.Text = "/";
            }
            else if (nTimerStatus == 2)
            {
                lblTimer.Text = "\\";
            }
            if (!LsDatabase.s_bServerConnected || !LsDatabase.s_bDatabaseConnected)
            {
                return;
            }

            // Pause is set before the removal calls so that no later tick can run them a second
            // time.
            bPause = true;
            // A null license is skipped, so a caller may pass only one of the two licenses.
            if (license != null)
            {
                LsDatabase.RemoveFirstActivation(license);
            }
            if (licenseAI != null)
            {
                LsDatabase.RemoveFirstActivation(licenseAI);
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActivation_Deactivate));
            this.timer1 = new Timer(this.components);
            this.lblTimer = new Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // lblTimer
            // 
            resources.ApplyResources(this.lblTimer, "lblTimer");
            this.lblTimer.Name = "lblTimer";
            // 
            // frmActivation_Deactivate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblTimer);
            this.Name = "frmActivation_Deactivate";
            this.Load += new System.EventHandler(this.FrmActivation_Deactivate_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmActivation_Deactivate_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
