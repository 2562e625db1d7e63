namespace rbnAutoMacro.Forms
{
    partial class FrmTrialOngoing2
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTrialOngoing2));
            this.pnlEnterLicense = new System.Windows.Forms.Panel();
            this.btnEnterLicense = new System.Windows.Forms.Button();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.pnlLabel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSignIn = new System.Windows.Forms.Panel();
            this.btnSeePricing = new System.Windows.Forms.Button();
            this.pnlLabel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlContinue = new System.Windows.Forms.Panel();
            this.btnContinue = new System.Windows.Forms.Button();
            this.closeButton1 = new rbnAutoMacro.UserCtrl.CloseButton();
            System.Windows.Forms.TableLayoutPanel tblMain = new System.Windows.Forms.TableLayoutPanel();
            tblMain.SuspendLayout();
            this.pnlEnterLicense.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlLabel1.SuspendLayout();
            this.pnlSignIn.SuspendLayout();
            this.pnlLabel2.SuspendLayout();
            this.pnlContinue.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(tblMain, "tblMain");
            tblMain.BackColor = System.Drawing.Color.White;
            tblMain.Controls.Add(this.pnlEnterLicense, 0, 5);
            tblMain.Controls.Add(this.pnlClose, 0, 0);
            tblMain.Controls.Add(this.pnlLogo, 0, 1);
            tblMain.Controls.Add(this.pnlLabel1, 0, 2);
            tblMain.Controls.Add(this.pnlSignIn, 0, 5);
            tblMain.Controls.Add(this.pnlLabel2, 0, 3);
            tblMain.Controls.Add(this.pnlContinue, 0, 4);
            tblMain.Name = "tblMain";
            // 
            // pnlEnterLicense
            // 
            resources.ApplyResources(this.pnlEnterLicense, "pnlEnterLicense");
            this.pnlEnterLicense.Controls.Add(this.btnEnterLicense);
            this.pnlEnterLicense.Name = "pnlEnterLicense";
            this.pnlEnterLicense.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnEnterLicense
            // 
            this.btnEnterLicense.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnEnterLicense, "btnEnterLicense");
            this.btnEnterLicense.Name = "btnEnterLicense";
            this.btnEnterLicense.UseVisualStyleBackColor = false;
            this.btnEnterLicense.Click += new System.EventHandler(this.BtnEnterLicense_Click);
            // 
            // pnlClose
            // 
            resources.ApplyResources(this.pnlClose, "pnlClose");
            this.pnlClose.Controls.Add(this.closeButton1);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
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
            this.pnlLabel1.Controls.Add(this.label1);
            this.pnlLabel1.Name = "pnlLabel1";
            this.pnlLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlSignIn
            // 
            resources.ApplyResources(this.pnlSignIn, "pnlSignIn");
            this.pnlSignIn.Controls.Add(this.btnSeePricing);
            this.pnlSignIn.Name = "pnlSignIn";
            this.pnlSignIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnSeePricing
            // 
            this.btnSeePricing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(119)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.btnSeePricing, "btnSeePricing");
            this.btnSeePricing.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSeePricing.Name = "btnSeePricing";
            this.btnSeePricing.UseVisualStyleBackColor = false;
            this.btnSeePricing.Click += new System.EventHandler(this.BtnSeePricing_Click);
            // 
            // pnlLabel2
            // 
            resources.ApplyResources(this.pnlLabel2, "pnlLabel2");
            this.pnlLabel2.Controls.Add(this.label2);
            this.pnlLabel2.Name = "pnlLabel2";
            this.pnlLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlContinue
            // 
            resources.ApplyResources(this.pnlContinue, "pnlContinue");
            this.pnlContinue.Controls.Add(this.btnContinue);
            this.pnlContinue.Name = "pnlContinue";
            this.pnlContinue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnContinue
            // 
            this.btnContinue.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.btnContinue, "btnContinue");
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.UseVisualStyleBackColor = false;
            this.btnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // closeButton1
            // 
            this.closeButton1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.closeButton1, "closeButton1");
            this.closeButton1.Name = "closeButton1";
            // 
            // FrmTrialOngoing2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(tblMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTrialOngoing2";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmTrialOngoing2_Load);
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            this.pnlEnterLicense.ResumeLayout(false);
            this.pnlClose.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlLabel1.ResumeLayout(false);
            this.pnlSignIn.ResumeLayout(false);
            this.pnlLabel2.ResumeLayout(false);
            this.pnlContinue.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlClose;
        private rbnAutoMacro.UserCtrl.CloseButton closeButton1;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel pnlLabel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSignIn;
        private System.Windows.Forms.Button btnSeePricing;
        private System.Windows.Forms.Panel pnlLabel2;
        private System.Windows.Forms.Panel pnlContinue;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlEnterLicense;
        private System.Windows.Forms.Button btnEnterLicense;
    }
}
