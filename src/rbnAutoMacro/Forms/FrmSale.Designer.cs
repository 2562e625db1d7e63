namespace rbnAutoMacro.Forms
{
    partial class FrmSale
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlClose;
        private UserCtrl.CloseButton closeButton1;
        private System.Windows.Forms.Panel pnlTrialEnded;
        private System.Windows.Forms.Label lblPrimaryText;
        private System.Windows.Forms.Panel pnlSaleOff;
        private System.Windows.Forms.Panel pnlCountDown;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnPurchaseNow;
        private System.Windows.Forms.Button btnNoThanks;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblSecondaryText;
        private UserCtrl.CsCountDownCtrl csCountDownCtrl1;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.PictureBox picLogo;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSale));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.closeButton1 = new rbnAutoMacro.UserCtrl.CloseButton();
            this.pnlTrialEnded = new System.Windows.Forms.Panel();
            this.lblPrimaryText = new System.Windows.Forms.Label();
            this.pnlSaleOff = new System.Windows.Forms.Panel();
            this.lblSecondaryText = new System.Windows.Forms.Label();
            this.pnlCountDown = new System.Windows.Forms.Panel();
            this.csCountDownCtrl1 = new rbnAutoMacro.UserCtrl.CsCountDownCtrl();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnPurchaseNow = new System.Windows.Forms.Button();
            this.btnNoThanks = new System.Windows.Forms.Button();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tblMain.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.pnlTrialEnded.SuspendLayout();
            this.pnlSaleOff.SuspendLayout();
            this.pnlCountDown.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackColor = System.Drawing.Color.White;
            this.tblMain.Controls.Add(this.pnlClose, 0, 0);
            this.tblMain.Controls.Add(this.pnlTrialEnded, 0, 2);
            this.tblMain.Controls.Add(this.pnlSaleOff, 0, 3);
            this.tblMain.Controls.Add(this.pnlCountDown, 0, 4);
            this.tblMain.Controls.Add(this.pnlButtons, 0, 5);
            this.tblMain.Controls.Add(this.pnlLogo, 0, 1);
            this.tblMain.Name = "tblMain";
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
            resources.ApplyResources(this.closeButton1, "closeButton1");
            this.closeButton1.BackColor = System.Drawing.Color.White;
            this.closeButton1.Name = "closeButton1";
            // 
            // pnlTrialEnded
            // 
            this.pnlTrialEnded.Controls.Add(this.lblPrimaryText);
            resources.ApplyResources(this.pnlTrialEnded, "pnlTrialEnded");
            this.pnlTrialEnded.Name = "pnlTrialEnded";
            // 
            // lblPrimaryText
            // 
            resources.ApplyResources(this.lblPrimaryText, "lblPrimaryText");
            this.lblPrimaryText.Name = "lblPrimaryText";
            this.lblPrimaryText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlSaleOff
            // 
            this.pnlSaleOff.Controls.Add(this.lblSecondaryText);
            resources.ApplyResources(this.pnlSaleOff, "pnlSaleOff");
            this.pnlSaleOff.Name = "pnlSaleOff";
            // 
            // lblSecondaryText
            // 
            resources.ApplyResources(this.lblSecondaryText, "lblSecondaryText");
            this.lblSecondaryText.Name = "lblSecondaryText";
            this.lblSecondaryText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlCountDown
            // 
            resources.ApplyResources(this.pnlCountDown, "pnlCountDown");
            this.pnlCountDown.Controls.Add(this.csCountDownCtrl1);
            this.pnlCountDown.Name = "pnlCountDown";
            this.pnlCountDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // csCountDownCtrl1
            // 
            resources.ApplyResources(this.csCountDownCtrl1, "csCountDownCtrl1");
            this.csCountDownCtrl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(97)))), ((int)(((byte)(57)))));
            this.csCountDownCtrl1.Name = "csCountDownCtrl1";
            this.csCountDownCtrl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Controls.Add(this.btnPurchaseNow);
            this.pnlButtons.Controls.Add(this.btnNoThanks);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnPurchaseNow
            // 
            this.btnPurchaseNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(132)))), ((int)(((byte)(244)))));
            resources.ApplyResources(this.btnPurchaseNow, "btnPurchaseNow");
            this.btnPurchaseNow.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPurchaseNow.Name = "btnPurchaseNow";
            this.btnPurchaseNow.UseVisualStyleBackColor = false;
            this.btnPurchaseNow.Click += new System.EventHandler(this.BtnPurchaseNow_Click);
            // 
            // btnNoThanks
            // 
            resources.ApplyResources(this.btnNoThanks, "btnNoThanks");
            this.btnNoThanks.Name = "btnNoThanks";
            this.btnNoThanks.UseVisualStyleBackColor = true;
            this.btnNoThanks.Click += new System.EventHandler(this.BtnNoThanks_Click);
            // 
            // pnlLogo
            // 
            this.pnlLogo.Controls.Add(this.picLogo);
            resources.ApplyResources(this.pnlLogo, "pnlLogo");
            this.pnlLogo.Name = "pnlLogo";
            // 
            // picLogo
            // 
            this.picLogo.BackgroundImage = global::xlAutoMacroCodeBuilder.Properties.Resources.logo;
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            this.picLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // FrmSale
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.tblMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSale";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmSale_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlClose.ResumeLayout(false);
            this.pnlTrialEnded.ResumeLayout(false);
            this.pnlSaleOff.ResumeLayout(false);
            this.pnlCountDown.ResumeLayout(false);
            this.pnlCountDown.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
