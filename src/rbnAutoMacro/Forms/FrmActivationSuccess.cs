/*
 * Shows a borderless, always-on-top window that reports the licence state of two features, each as
 * a status text, a colour, an optional end date and an optional purchase link. A caller fills the
 * labels through ShowActSuccess, which then displays the form without blocking. Most panels and
 * labels forward a left mouse press to Control_MouseDown so that the window can be dragged by its
 * body. The Continue button closes the form.
 */
using System;
using System.Windows.Forms;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Utils;
using xlAutoMacroCodeBuilder.Utils;

namespace rbnAutoMacro.Forms
{
    public class FrmActivationSuccess : Form
    {
        public CryptoLicense license;
        public TrialOngoingStatus status;
        public bool bRecheck;

        private bool bAM;
        private bool bAI;   

        private bool bTrial;

        /// <summary>
        /// Status and end date of each feature, kept from the last ShowActSuccess call.
        /// </summary>
        private Status statusAM;
        private Status statusAI;
        private DateTime dtAM;
        private DateTime dtAI;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tblMain;
        private Panel pnlClose;
        private rbnAutoMacro.UserCtrl.CloseButton closeButton1;
        private Panel pnlLogo;
        private PictureBox picLogo;
        private Panel pnlLabel1;
        private Label lblSignInSuccess;
        private Panel pnlSignIn;
        private Panel pnlLabel2;
        private Panel pnlContinue;
        private Label lblNoCodeFound;
        private Panel pnlEnterLicense;
        private Button button1;
        private Button btnStartTrialLink;
        private TableLayoutPanel tableLayoutPanel1;
        private LinkLabel lblAutoMacro_GetSub;
        private LinkLabel lblAI_GetSub;
        private Label lblAutoMacro_Status;
        private Label lblAI_Status;
        private Label lblAutoMacro;
        private Label lblAI;
        private Label lblFeatures;
        private Label lblStatus;
        private Label lblEndDate;
        private Label lbl_AM_end;
        private Label lbl_AI_end;

        public FrmActivationSuccess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caller supplies the status and the end date of both features. The labels are filled
        /// before Show so the form never appears with its designer defaults.
        /// </summary>
        public void ShowActSuccess(Status statusAM1, Status statusAI1, DateTime dtAM1, DateTime dtAI1)
        {
            statusAM = statusAM1;
            statusAI = statusAI1;
            dtAM = dtAM1;
            dtAI = dtAI1;

            // An end date is shown only if it lies strictly between now and 99 years from now.
            // Past dates and far-future values such as DateTime.MaxValue leave the label empty.
            // For example, an end date one year ahead shows as dd/MM/yyyy, while one dated
            // yesterday shows nothing.
            if (dtAM > DateTime.Now && dtAM < DateTime.Now.AddYears(99))
            {
                lbl_AM_end.Text = dtAM.ToString("dd/MM/yyyy");
            }
            else
            {
                lbl_AM_end.Text = "";
            }

            if (dtAI > DateTime.Now && dtAI < DateTime.Now.AddYears(99))
            {
                lbl_AI_end.Text = dtAI.ToString("dd/MM/yyyy");
            }
            else
            {
                lbl_AI_end.Text = "";
            }

            // Each of the five handled statuses sets the text, the colour and the link. Only
            // Ongoing hides the purchase link. Expired offers a renewal and every other case
            // offers an upgrade. A status outside these cases leaves the labels as they were.
            switch (statusAM)
            {
                case Status.Ongoing:
                    lblAutoMacro_Status.Text = MultiLang.ml.ml_string(786, "Activated");
                    lblAutoMacro_Status.ForeColor = System.Drawing.Color.Green;
                    lblAutoMacro_GetSub.Visible = false;
                    break;
                case Status.OngoingTrial:
                    lblAutoMacro_Status.Text = MultiLang.ml.ml_string(787, "Trial Started");
                    lblAutoMacro_Status.ForeColor = System.Drawing.Color.Green;
                    lblAutoMacro_GetSub.Visible = true;
                    lblAutoMacro_GetSub.Text = MultiLang.ml.ml_string(788, "Upgrade");
                    break;
                case Status.Expired:
                    lblAutoMacro_Status.Text = MultiLang.ml.ml_string(789, "Expired");
                    lblAutoMacro_Status.ForeColor = System.Drawing.Color.Red;
                    lblAutoMacro_GetSub.Visible = true;
                    lblAutoMacro_GetSub.Text = MultiLang.ml.ml_string(790, "Renew Subscription");
                    break;
                case Status.ExpiredTrial:
                    lblAutoMacro_Status.Text = MultiLang.ml.ml_string(791, "Expired Trial");
                    lblAutoMacro_Status.ForeColor = System.Drawing.Color.Red;
                    lblAutoMacro_GetSub.Visible = true;
                    lblAutoMacro_GetSub.Text = MultiLang.ml.ml_string(788, "Upgrade");
                    break;
                case Status.Blank:
                    lblAutoMacro_Status.Text = MultiLang.ml.ml_string(792, "Not Activated");
                    lblAutoMacro_Status.ForeColor = System.Drawing.Color.Red;
                    lblAutoMacro_GetSub.Visible = true;
                    lblAutoMacro_GetSub.Text = MultiLang.ml.ml_string(788, "Upgrade");
                    break;
            }
            // Same mapping as above, applied to the second feature's labels.
            switch (statusAI)
            {
                case Status.Ongoing:
                    lblAI_Status.Text = MultiLang.ml.ml_string(786, "Activated");
                    lblAI_Status.ForeColor = System.Drawing.Color.Green;
                    lblAI_GetSub.Visible = false;
                    break;
                case Status.OngoingTrial:
                    lblAI_Status.Text = MultiLang.ml.ml_string(787, "Trial Started");
                    lblAI_Status.ForeColor = System.Drawing.Color.Green;
                    lblAI_GetSub.Visible = true;
                    lblAI_GetSub.Text = MultiLang.ml.ml_string(788, "Upgrade");
                    break;
                case Status.Expired:
                    lblAI_Status.Text = MultiLang.ml.ml_string(789, "Expired");
                    lblAI_Status.ForeColor = System.Drawing.Color.Red;
                    lblAI_GetSub.Visible = true;
                    lblAI_GetSub.Text = MultiLang.ml.ml_string(790, "Renew Subscription");
                    break;
                case Status.ExpiredTrial:
                    lblAI_Status.Text = MultiLang.ml.ml_string(791, "Expired Trial");
                    lblAI_Status.ForeColor = System.Drawing.Color.Red;
                    lblAI_GetSub.Visible = true;
                    lblAI_GetSub.Text = MultiLang.ml.ml_string(788, "Upgrade");
                    break;
                case Status.Blank:
                    lblAI_Status.Text = MultiLang.ml.ml_string(792, "Not Activated");
                    lblAI_Status.ForeColor = System.Drawing.Color.Red;
                    lblAI_GetSub.Visible = true;
                    lblAI_GetSub.Text = MultiLang.ml.ml_string(788, "Upgrade");
                    break;
            }
            // Non-modal, so the caller continues as soon as the form is shown.
            Show();
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The form has no border, so this lets it be moved by dragging its panels and labels.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the mouse capture and then sending a non-client button-down with the
                // caption hit code makes Windows start a normal title-bar drag.
                API.ReleaseCapture();
                API.SendMessage(Handle, API.WM_NCLBUTTONDOWN, API.HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Both purchase links open the same purchase address with the same tracking arguments.
        /// </summary>
        private void lblAutoMacro_GetSub_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Purchase, "frmActivationSuccess", "automacro4");
        }

        private void lblAI_GetSub_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.GotoURL(Helper.Link_Purchase, "frmActivationSuccess", "automacro4");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer's component container together with the form.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmActivationSuccess));
            this.tblMain = new TableLayoutPanel();
            this.pnlEnterLicense = new Panel();
            this.btnStartTrialLink = new Button();
            this.pnlClose = new Panel();
            this.closeButton1 = new rbnAutoMacro.UserCtrl.CloseButton();
            this.pnlLogo = new Panel();
            this.picLogo = new PictureBox();
            this.pnlLabel1 = new Panel();
            this.lblSignInSuccess = new Label();
            this.pnlSignIn = new Panel();
            this.pnlLabel2 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblAutoMacro_GetSub = new LinkLabel();
            this.lblAI_GetSub = new LinkLabel();
            this.lblAutoMacro_Status = new Label();
            this.lblAI_Status = new Label();
            this.lblAutoMacro = new Label();
            this.lblAI = new Label();
            this.lblFeatures = new Label();
            this.lblStatus = new Label();
            this.lblEndDate = new Label();
            this.lbl_AM_end = new Label();
            this.lbl_AI_end = new Label();
            this.lblNoCodeFound = new Label();
            this.pnlContinue = new Panel();
            this.button1 = new Button();
            this.tblMain.SuspendLayout();
            this.pnlEnterLicense.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlLabel1.SuspendLayout();
            this.pnlLabel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlContinue.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.Controls.Add(this.pnlEnterLicense, 0, 5);
            this.tblMain.Controls.Add(this.pnlClose, 0, 0);
            this.tblMain.Controls.Add(this.pnlLogo, 0, 1);
            this.tblMain.Controls.Add(this.pnlLabel1, 0, 2);
            this.tblMain.Controls.Add(this.pnlSignIn, 0, 5);
            this.tblMain.Controls.Add(this.pnlLabel2, 0, 3);
            this.tblMain.Controls.Add(this.pnlContinue, 0, 4);
            this.tblMain.Name = "tblMain";
            // 
            // pnlEnterLicense
            // 
            resources.ApplyResources(this.pnlEnterLicense, "pnlEnterLicense");
            this.pnlEnterLicense.Controls.Add(this.btnStartTrialLink);
            this.pnlEnterLicense.Name = "pnlEnterLicense";
            this.pnlEnterLicense.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            // 
            // btnStartTrialLink
            // 
            this.btnStartTrialLink.BackColor = System.Drawing.Color.FromArgb(255, 119, 0);
            this.btnStartTrialLink.ForeColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.btnStartTrialLink, "btnStartTrialLink");
            this.btnStartTrialLink.Name = "btnStartTrialLink";
            this.btnStartTrialLink.UseVisualStyleBackColor = false;
            // 
            // pnlClose
            // 
            resources.ApplyResources(this.pnlClose, "pnlClose");
            this.pnlClose.Controls.Add(this.closeButton1);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            // 
            // closeButton1
            // 
            this.closeButton1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.closeButton1, "closeButton1");
            this.closeButton1.Name = "closeButton1";
            // 
            // pnlLogo
            // 
            resources.ApplyResources(this.pnlLogo, "pnlLogo");
            this.pnlLogo.Controls.Add(this.picLogo);
            this.pnlLogo.Name = "pnlLogo";
            // 
            // picLogo
            // 
            this.picLogo.BackgroundImage = xlAutoMacroCodeBuilder.Properties.Resources.logo;
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            this.picLogo.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlLabel1
            // 
            resources.ApplyResources(this.pnlLabel1, "pnlLabel1");
            this.pnlLabel1.Controls.Add(this.lblSignInSuccess);
            this.pnlLabel1.Name = "pnlLabel1";
            this.pnlLabel1.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            // 
            // lblSignInSuccess
            // 
            resources.ApplyResources(this.lblSignInSuccess, "lblSignInSuccess");
            this.lblSignInSuccess.Name = "lblSignInSuccess";
            this.lblSignInSuccess.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlSignIn
            // 
            resources.ApplyResources(this.pnlSignIn, "pnlSignIn");
            this.pnlSignIn.Name = "pnlSignIn";
            this.pnlSignIn.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlLabel2
            // 
            resources.ApplyResources(this.pnlLabel2, "pnlLabel2");
            this.pnlLabel2.Controls.Add(this.tableLayoutPanel1);
            this.pnlLabel2.Controls.Add(this.lblNoCodeFound);
            this.pnlLabel2.Name = "pnlLabel2";
            this.pnlLabel2.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblAutoMacro_GetSub, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAI_GetSub, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAutoMacro_Status, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAI_Status, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAutoMacro, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAI, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblFeatures, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblStatus, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblEndDate, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_AM_end, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_AI_end, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblAutoMacro_GetSub
            // 
            resources.ApplyResources(this.lblAutoMacro_GetSub, "lblAutoMacro_GetSub");
            this.lblAutoMacro_GetSub.Name = "lblAutoMacro_GetSub";
            this.lblAutoMacro_GetSub.TabStop = true;
            this.lblAutoMacro_GetSub.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblAutoMacro_GetSub_LinkClicked);
            // 
            // lblAI_GetSub
            // 
            resources.ApplyResources(this.lblAI_GetSub, "lblAI_GetSub");
            this.lblAI_GetSub.Name = "lblAI_GetSub";
            this.lblAI_GetSub.TabStop = true;
            this.lblAI_GetSub.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblAI_GetSub_LinkClicked);
            // 
            // lblAutoMacro_Status
            // 
            resources.ApplyResources(this.lblAutoMacro_Status, "lblAutoMacro_Status");
            this.lblAutoMacro_Status.Name = "lblAutoMacro_Status";
            // 
            // lblAI_Status
            // 
            resources.ApplyResources(this.lblAI_Status, "lblAI_Status");
            this.lblAI_Status.Name = "lblAI_Status";
            // 
            // lblAutoMacro
            // 
            resources.ApplyResources(this.lblAutoMacro, "lblAutoMacro");
            this.lblAutoMacro.Name = "lblAutoMacro";
            // 
            // lblAI
            // 
            resources.ApplyResources(this.lblAI, "lblAI");
            this.lblAI.Name = "lblAI";
            // 
            // lblFeatures
            // 
            resources.ApplyResources(this.lblFeatures, "lblFeatures");
            this.lblFeatures.Name = "lblFeatures";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblEndDate
            // 
            resources.ApplyResources(this.lblEndDate, "lblEndDate");
            this.lblEndDate.Name = "lblEndDate";
            // 
            // lbl_AM_end
            // 
            resources.ApplyResources(this.lbl_AM_end, "lbl_AM_end");
            this.lbl_AM_end.Name = "lbl_AM_end";
            // 
            // lbl_AI_end
            // 
            resources.ApplyResources(this.lbl_AI_end, "lbl_AI_end");
            this.lbl_AI_end.Name = "lbl_AI_end";
            // 
            // lblNoCodeFound
            // 
            resources.ApplyResources(this.lblNoCodeFound, "lblNoCodeFound");
            this.lblNoCodeFound.Name = "lblNoCodeFound";
            this.lblNoCodeFound.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlContinue
            // 
            this.pnlContinue.Controls.Add(this.button1);
            resources.ApplyResources(this.pnlContinue, "pnlContinue");
            this.pnlContinue.Name = "pnlContinue";
            this.pnlContinue.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LightGray;
            this.button1.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.BtnContinue_Click);
            // 
            // FrmActivationSuccess
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.tblMain);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmActivationSuccess";
            this.TopMost = true;
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlEnterLicense.ResumeLayout(false);
            this.pnlClose.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlLabel1.ResumeLayout(false);
            this.pnlLabel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlContinue.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
