namespace rbnAutoMacro.Forms
{
    partial class FrmTrialExpiredSale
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTrialExpiredSale));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.closeButton1 = new rbnAutoMacro.UserCtrl.CloseButton();
            this.pnlTrialEnded = new System.Windows.Forms.Panel();
            this.lblTrialEnded = new System.Windows.Forms.Label();
            this.pnlCountDown = new System.Windows.Forms.Panel();
            this.imgList = new System.Windows.Forms.PictureBox();
            this.csCountDownCtrl1 = new rbnAutoMacro.UserCtrl.CsCountDownCtrl();
            this.pnlCoupon = new System.Windows.Forms.Panel();
            this.lblCoupon = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnPurchaseNow = new System.Windows.Forms.Button();
            this.btnNoThanks = new System.Windows.Forms.Button();
            this.pnlSaleOff = new System.Windows.Forms.Panel();
            this.lblSaleOff = new System.Windows.Forms.Label();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tblMain.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.pnlTrialEnded.SuspendLayout();
            this.pnlCountDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgList)).BeginInit();
            this.pnlCoupon.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlSaleOff.SuspendLayout();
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
            this.tblMain.Controls.Add(this.pnlCountDown, 0, 4);
            this.tblMain.Controls.Add(this.pnlCoupon, 0, 5);
            this.tblMain.Controls.Add(this.pnlButtons, 0, 6);
            this.tblMain.Controls.Add(this.pnlSaleOff, 0, 3);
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
            this.pnlTrialEnded.Controls.Add(this.lblTrialEnded);
            resources.ApplyResources(this.pnlTrialEnded, "pnlTrialEnded");
            this.pnlTrialEnded.Name = "pnlTrialEnded";
            // 
            // lblTrialEnded
            // 
            resources.ApplyResources(this.lblTrialEnded, "lblTrialEnded");
            this.lblTrialEnded.Name = "lblTrialEnded";
            this.lblTrialEnded.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlCountDown
            // 
            resources.ApplyResources(this.pnlCountDown, "pnlCountDown");
            this.pnlCountDown.Controls.Add(this.imgList);
            this.pnlCountDown.Controls.Add(this.csCountDownCtrl1);
            this.pnlCountDown.Name = "pnlCountDown";
            this.pnlCountDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // imgList
            // 
            resources.ApplyResources(this.imgList, "imgList");
            this.imgList.Name = "imgList";
            this.imgList.TabStop = false;
            // 
            // csCountDownCtrl1
            // 
            resources.ApplyResources(this.csCountDownCtrl1, "csCountDownCtrl1");
            this.csCountDownCtrl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(97)))), ((int)(((byte)(57)))));
            this.csCountDownCtrl1.Name = "csCountDownCtrl1";
            this.csCountDownCtrl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlCoupon
            // 
            this.pnlCoupon.Controls.Add(this.lblCoupon);
            resources.ApplyResources(this.pnlCoupon, "pnlCoupon");
            this.pnlCoupon.Name = "pnlCoupon";
            // 
            // lblCoupon
            // 
            resources.ApplyResources(this.lblCoupon, "lblCoupon");
            this.lblCoupon.Name = "lblCoupon";
            this.lblCoupon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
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
            this.btnNoThanks.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnNoThanks, "btnNoThanks");
            this.btnNoThanks.Name = "btnNoThanks";
            this.btnNoThanks.UseVisualStyleBackColor = true;
            this.btnNoThanks.Click += new System.EventHandler(this.BtnNoThanks_Click);
            // 
            // pnlSaleOff
            // 
            this.pnlSaleOff.Controls.Add(this.lblSaleOff);
            resources.ApplyResources(this.pnlSaleOff, "pnlSaleOff");
            this.pnlSaleOff.Name = "pnlSaleOff";
            // 
            // lblSaleOff
            // 
            resources.ApplyResources(this.lblSaleOff, "lblSaleOff");
            this.lblSaleOff.Name = "lblSaleOff";
            this.lblSaleOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlLogo
            // 
            this.pnlLogo.Controls.Add(this.picLogo);
            resources.ApplyResources(this.pnlLogo, "pnlLogo");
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
            // FrmTrialExpiredSale
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.CancelButton = this.btnNoThanks;
            this.Controls.Add(this.tblMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTrialExpiredSale";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmTrialExpiredSale_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlClose.ResumeLayout(false);
            this.pnlTrialEnded.ResumeLayout(false);
            this.pnlCountDown.ResumeLayout(false);
            this.pnlCountDown.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgList)).EndInit();
            this.pnlCoupon.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlSaleOff.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlClose;
        private rbnAutoMacro.UserCtrl.CloseButton closeButton1;
        private System.Windows.Forms.Panel pnlTrialEnded;
        private System.Windows.Forms.Label lblTrialEnded;
        private System.Windows.Forms.Panel pnlCountDown;
        private System.Windows.Forms.Panel pnlCoupon;
        private System.Windows.Forms.Label lblCoupon;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnPurchaseNow;
        private System.Windows.Forms.Button btnNoThanks;
        private System.Windows.Forms.Panel pnlSaleOff;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblSaleOff;
        private rbnAutoMacro.UserCtrl.CsCountDownCtrl csCountDownCtrl1;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.PictureBox imgList;
    }
}
