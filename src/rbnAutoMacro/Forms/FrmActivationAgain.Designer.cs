namespace rbnAutoMacro.Forms
{
    partial class FrmActivationAgain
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
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnRenew = new System.Windows.Forms.Button();
            this.btnEnterLicense = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(20, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(400, 45);
            // 
            // btnRenew
            // 
            this.btnRenew.Location = new System.Drawing.Point(20, 80);
            this.btnRenew.Name = "btnRenew";
            this.btnRenew.Size = new System.Drawing.Size(130, 28);
            this.btnRenew.TabIndex = 0;
            this.btnRenew.Text = MultiLang.ml.ml_string(6441, "Renew License");
            this.btnRenew.Click += new System.EventHandler(this.BtnRenew_Click);
            // 
            // btnEnterLicense
            // 
            this.btnEnterLicense.Location = new System.Drawing.Point(155, 80);
            this.btnEnterLicense.Name = "btnEnterLicense";
            this.btnEnterLicense.Size = new System.Drawing.Size(150, 28);
            this.btnEnterLicense.TabIndex = 1;
            this.btnEnterLicense.Text = MultiLang.ml.ml_string(6442, "Enter License Code");
            this.btnEnterLicense.Click += new System.EventHandler(this.BtnEnterLicense_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(320, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = MultiLang.ml.ml_string(6431, "Close");
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmActivationAgain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 125);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnRenew);
            this.Controls.Add(this.btnEnterLicense);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmActivationAgain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = MultiLang.ml.ml_string(6443, "AutoMacro - License Expiring");
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnRenew;
        private System.Windows.Forms.Button btnEnterLicense;
        private System.Windows.Forms.Button btnClose;
    }
}
