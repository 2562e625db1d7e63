namespace rbnAutoMacro.Forms
{
    partial class FrmSelectSheets
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblWorkbook;
        private System.Windows.Forms.ComboBox cbxWorkbook;
        private System.Windows.Forms.ListBox lstSheet;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectSheets));
            this.lblWorkbook = new System.Windows.Forms.Label();
            this.cbxWorkbook = new System.Windows.Forms.ComboBox();
            this.lstSheet = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWorkbook
            // 
            resources.ApplyResources(this.lblWorkbook, "lblWorkbook");
            this.lblWorkbook.Name = "lblWorkbook";
            // 
            // cbxWorkbook
            // 
            this.cbxWorkbook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWorkbook.FormattingEnabled = true;
            resources.ApplyResources(this.cbxWorkbook, "cbxWorkbook");
            this.cbxWorkbook.Name = "cbxWorkbook";
            this.cbxWorkbook.SelectedIndexChanged += new System.EventHandler(this.CbxWorkbook_SelectedIndexChanged);
            // 
            // lstSheet
            // 
            this.lstSheet.FormattingEnabled = true;
            resources.ApplyResources(this.lstSheet, "lstSheet");
            this.lstSheet.Name = "lstSheet";
            this.lstSheet.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmSelectSheets
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstSheet);
            this.Controls.Add(this.cbxWorkbook);
            this.Controls.Add(this.lblWorkbook);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectSheets";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
