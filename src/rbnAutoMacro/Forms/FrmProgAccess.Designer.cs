namespace rbnAutoMacro.Forms
{
    partial class FrmProgAccess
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
            this.lblSteps = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblAutoMacro = new System.Windows.Forms.Label();
            this.btnOpenVBE = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(20, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(480, 40);
            this.lblTitle.Text = MultiLang.ml.ml_string(6460, "AutoMacro needs access to the VBA project to write macros into your workbook.");
            // 
            // lblSteps
            // 
            this.lblSteps.Location = new System.Drawing.Point(20, 60);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(480, 35);
            this.lblSteps.Text = MultiLang.ml.ml_string(6461, "Turn on this setting in Excel, then try again:");
            // 
            // lblPath
            // 
            this.lblPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPath.Location = new System.Drawing.Point(20, 95);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(480, 35);
            this.lblPath.Text = MultiLang.ml.ml_string(6462, "File > Options > Trust Center > Trust Center Settings > Macro Settings > Trust access to the VBA project object model");
            // 
            // lblAutoMacro
            // 
            this.lblAutoMacro.Location = new System.Drawing.Point(20, 140);
            this.lblAutoMacro.Name = "lblAutoMacro";
            this.lblAutoMacro.Size = new System.Drawing.Size(480, 35);
            this.lblAutoMacro.Text = MultiLang.ml.ml_string(6463, "AutoMacro for VBE is installed: you can use it in the VBA editor instead.");
            // 
            // btnOpenVBE
            // 
            this.btnOpenVBE.Location = new System.Drawing.Point(230, 185);
            this.btnOpenVBE.Name = "btnOpenVBE";
            this.btnOpenVBE.Size = new System.Drawing.Size(160, 28);
            this.btnOpenVBE.TabIndex = 1;
            this.btnOpenVBE.Text = MultiLang.ml.ml_string(6464, "Open VBA Editor");
            this.btnOpenVBE.Click += new System.EventHandler(this.BtnOpenVBE_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(400, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = MultiLang.ml.ml_string(6465, "OK");
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // FrmProgAccess
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 228);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSteps);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblAutoMacro);
            this.Controls.Add(this.btnOpenVBE);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProgAccess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = MultiLang.ml.ml_string(6466, "AutoMacro - Access to the VBA project");
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSteps;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblAutoMacro;
        private System.Windows.Forms.Button btnOpenVBE;
        private System.Windows.Forms.Button btnOK;
    }
}
