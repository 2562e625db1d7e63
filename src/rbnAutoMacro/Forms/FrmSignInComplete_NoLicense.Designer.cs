namespace rbnAutoMacro.Forms
{
    partial class FrmSignInComplete_NoLicense
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSignInComplete_NoLicense));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlEnterLicense = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.closeButton1 = new rbnAutoMacro.UserCtrl.CloseButton();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pnlLabel1 = new System.Windows.Forms.Panel();
            this.lblSignInSuccess = new System.Windows.Forms.Label();
            this.pnlSignIn = new System.Windows.Forms.Panel();
            this.pnlLabel2 = new System.Windows.Forms.Panel();
            this.lblNoCodeFound = new System.Windows.Forms.Label();
            this.pnlContinue = new System.Windows.Forms.Panel();
            this.btnStartTrialLink = new System.Windows.Forms.Button();
            this.tblMain.SuspendLayout();
            this.pnlEnterLicense.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlLabel1.SuspendLayout();
            this.pnlLabel2.SuspendLayout();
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
            this.pnlEnterLicense.Controls.Add(this.button1);
            this.pnlEnterLicense.Name = "pnlEnterLicense";
            this.pnlEnterLicense.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LightGray;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // pnlClose
            // 
            resources.ApplyResources(this.pnlClose, "pnlClose");
            this.pnlClose.Controls.Add(this.closeButton1);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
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
            this.picLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlLabel1
            // 
            resources.ApplyResources(this.pnlLabel1, "pnlLabel1");
            this.pnlLabel1.Controls.Add(this.lblSignInSuccess);
            this.pnlLabel1.Name = "pnlLabel1";
            this.pnlLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // lblSignInSuccess
            // 
            resources.ApplyResources(this.lblSignInSuccess, "lblSignInSuccess");
            this.lblSignInSuccess.Name = "lblSignInSuccess";
            this.lblSignInSuccess.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlSignIn
            // 
            resources.ApplyResources(this.pnlSignIn, "pnlSignIn");
            this.pnlSignIn.Name = "pnlSignIn";
            this.pnlSignIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlLabel2
            // 
            resources.ApplyResources(this.pnlLabel2, "pnlLabel2");
            this.pnlLabel2.Controls.Add(this.lblNoCodeFound);
            this.pnlLabel2.Name = "pnlLabel2";
            this.pnlLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // lblNoCodeFound
            // 
            resources.ApplyResources(this.lblNoCodeFound, "lblNoCodeFound");
            this.lblNoCodeFound.Name = "lblNoCodeFound";
            this.lblNoCodeFound.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlContinue
            // 
            resources.ApplyResources(this.pnlContinue, "pnlContinue");
            this.pnlContinue.Controls.Add(this.btnStartTrialLink);
            this.pnlContinue.Name = "pnlContinue";
            this.pnlContinue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnStartTrialLink
            // 
            this.btnStartTrialLink.BackColor = System.Drawing.Color.FromArgb(255, 119, 0);
            resources.ApplyResources(this.btnStartTrialLink, "btnStartTrialLink");
            this.btnStartTrialLink.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStartTrialLink.Name = "btnStartTrialLink";
            this.btnStartTrialLink.UseVisualStyleBackColor = false;
            this.btnStartTrialLink.Click += new System.EventHandler(this.btnStartTrialLink_Click);
            // 
            // FrmSignInComplete_NoLicense
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.tblMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSignInComplete_NoLicense";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmSignInComplete_NoLicense_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlEnterLicense.ResumeLayout(false);
            this.pnlClose.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlLabel1.ResumeLayout(false);
            this.pnlLabel2.ResumeLayout(false);
            this.pnlContinue.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlClose;
        private rbnAutoMacro.UserCtrl.CloseButton closeButton1;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel pnlLabel1;
        private System.Windows.Forms.Label lblSignInSuccess;
        private System.Windows.Forms.Panel pnlSignIn;
        private System.Windows.Forms.Panel pnlLabel2;
        private System.Windows.Forms.Panel pnlContinue;
        private System.Windows.Forms.Label lblNoCodeFound;
        private System.Windows.Forms.Panel pnlEnterLicense;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnStartTrialLink;
    }
}
