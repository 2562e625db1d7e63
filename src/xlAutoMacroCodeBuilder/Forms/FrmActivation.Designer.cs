using MultiLang = rbnAutoMacro.MultiLang;

namespace xlAutoMacroCodeBuilder.Forms
{
    partial class FrmActivation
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblEnterCode = new System.Windows.Forms.Label();
            this.txtLicenseCode = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnStartTrial = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(18, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = MultiLang.ml.ml_string(6400, "Activate AutoMacro");
            // 
            // lblEnterCode
            // 
            this.lblEnterCode.AutoSize = true;
            this.lblEnterCode.Location = new System.Drawing.Point(20, 50);
            this.lblEnterCode.Name = "lblEnterCode";
            this.lblEnterCode.Text = MultiLang.ml.ml_string(6401, "Enter your license code:");
            // 
            // txtLicenseCode
            // 
            this.txtLicenseCode.Location = new System.Drawing.Point(20, 72);
            this.txtLicenseCode.Multiline = true;
            this.txtLicenseCode.Name = "txtLicenseCode";
            this.txtLicenseCode.Size = new System.Drawing.Size(420, 80);
            this.txtLicenseCode.TabIndex = 0;
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(20, 165);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(130, 30);
            this.btnActivate.TabIndex = 1;
            this.btnActivate.Text = MultiLang.ml.ml_string(6402, "Activate");
            this.btnActivate.Click += new System.EventHandler(this.BtnActivate_Click);
            // 
            // btnStartTrial
            // 
            this.btnStartTrial.Location = new System.Drawing.Point(310, 165);
            this.btnStartTrial.Name = "btnStartTrial";
            this.btnStartTrial.Size = new System.Drawing.Size(130, 30);
            this.btnStartTrial.TabIndex = 2;
            this.btnStartTrial.Text = MultiLang.ml.ml_string(6403, "Start Trial");
            this.btnStartTrial.Click += new System.EventHandler(this.BtnStartTrial_Click);
            // 
            // FrmActivation
            // 
            this.AcceptButton = this.btnActivate;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 210);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblEnterCode);
            this.Controls.Add(this.txtLicenseCode);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnStartTrial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmActivation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = MultiLang.ml.ml_string(6404, "AutoMacro - Activation");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblEnterCode;
        private System.Windows.Forms.TextBox txtLicenseCode;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnStartTrial;
    }
}
