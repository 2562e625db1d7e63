using MultiLang = rbnAutoMacro.MultiLang;

namespace xlAutoMacroCodeBuilder.Forms
{
    partial class FrmWaitingforAM1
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblWaiting = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // lblWaiting
            // 
            this.lblWaiting.Location = new System.Drawing.Point(20, 20);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(340, 40);
            this.lblWaiting.Text = MultiLang.ml.ml_string(6420, "Waiting for AutoMacro for VBE to start in the VBA editor...");
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(260, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = MultiLang.ml.ml_string(6421, "Cancel");
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmWaitingforAM1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 112);
            this.Controls.Add(this.lblWaiting);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWaitingforAM1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = MultiLang.ml.ml_string(6411, "AutoMacro for VBE");
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWaitingforAM1_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblWaiting;
        private System.Windows.Forms.Button btnCancel;
    }
}
