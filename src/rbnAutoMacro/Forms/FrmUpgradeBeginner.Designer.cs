namespace rbnAutoMacro.Forms
{
    partial class FrmUpgradeBeginner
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
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.btnNotNow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(20, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(360, 45);
            this.lblMessage.Text = MultiLang.ml.ml_string(6450, "Upgrade your AutoMacro license to get more builders and features.");
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(170, 80);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(100, 28);
            this.btnUpgrade.TabIndex = 0;
            this.btnUpgrade.Text = MultiLang.ml.ml_string(788, "Upgrade");
            this.btnUpgrade.Click += new System.EventHandler(this.BtnUpgrade_Click);
            // 
            // btnNotNow
            // 
            this.btnNotNow.Location = new System.Drawing.Point(280, 80);
            this.btnNotNow.Name = "btnNotNow";
            this.btnNotNow.Size = new System.Drawing.Size(100, 28);
            this.btnNotNow.TabIndex = 1;
            this.btnNotNow.Text = MultiLang.ml.ml_string(6451, "Not Now");
            this.btnNotNow.Click += new System.EventHandler(this.BtnNotNow_Click);
            // 
            // FrmUpgradeBeginner
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 125);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.btnNotNow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpgradeBeginner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = MultiLang.ml.ml_string(6452, "AutoMacro - Upgrade");
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.Button btnNotNow;
    }
}
