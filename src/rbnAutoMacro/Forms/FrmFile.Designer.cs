namespace rbnAutoMacro.Forms
{
    partial class FrmFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Label lblCriteria;
        private System.Windows.Forms.ComboBox cbxCriteria;
        private System.Windows.Forms.CheckBox chkIgnoreCase;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.ComboBox cbxAction;
        private System.Windows.Forms.Label lblDestFolder;
        private System.Windows.Forms.TextBox txtDestFolder;
        private System.Windows.Forms.Button btnDestFolder;
        private System.Windows.Forms.Label lblMacroName;
        private System.Windows.Forms.TextBox txtMacroName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnOptions;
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
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.lblCriteria = new System.Windows.Forms.Label();
            this.cbxCriteria = new System.Windows.Forms.ComboBox();
            this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
            this.lblAction = new System.Windows.Forms.Label();
            this.cbxAction = new System.Windows.Forms.ComboBox();
            this.lblDestFolder = new System.Windows.Forms.Label();
            this.txtDestFolder = new System.Windows.Forms.TextBox();
            this.btnDestFolder = new System.Windows.Forms.Button();
            this.lblMacroName = new System.Windows.Forms.Label();
            this.txtMacroName = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnOptions = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFolder
            // 
            this.lblFolder.Location = new System.Drawing.Point(12, 16);
            this.lblFolder.Size = new System.Drawing.Size(90, 20);
            this.lblFolder.Name = "lblFolder";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(106, 12);
            this.txtFolder.Size = new System.Drawing.Size(342, 20);
            this.txtFolder.TextChanged += new System.EventHandler(this.Option_Changed);
            this.txtFolder.Name = "txtFolder";
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(454, 11);
            this.btnFolder.Size = new System.Drawing.Size(34, 22);
            this.btnFolder.Text = "...";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.BtnFolder_Click);
            this.btnFolder.Name = "btnFolder";
            // 
            // lblCriteria
            // 
            this.lblCriteria.Location = new System.Drawing.Point(12, 44);
            this.lblCriteria.Size = new System.Drawing.Size(90, 20);
            this.lblCriteria.Name = "lblCriteria";
            // 
            // cbxCriteria
            // 
            this.cbxCriteria.Location = new System.Drawing.Point(106, 40);
            this.cbxCriteria.Size = new System.Drawing.Size(220, 21);
            this.cbxCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCriteria.SelectedIndexChanged += new System.EventHandler(this.Option_Changed);
            this.cbxCriteria.Name = "cbxCriteria";
            this.cbxCriteria.FormattingEnabled = true;
            // 
            // chkIgnoreCase
            // 
            this.chkIgnoreCase.Location = new System.Drawing.Point(340, 42);
            this.chkIgnoreCase.Size = new System.Drawing.Size(148, 20);
            this.chkIgnoreCase.Checked = true;
            this.chkIgnoreCase.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.chkIgnoreCase.Name = "chkIgnoreCase";
            // 
            // lblAction
            // 
            this.lblAction.Location = new System.Drawing.Point(12, 72);
            this.lblAction.Size = new System.Drawing.Size(90, 20);
            this.lblAction.Name = "lblAction";
            // 
            // cbxAction
            // 
            this.cbxAction.Location = new System.Drawing.Point(106, 68);
            this.cbxAction.Size = new System.Drawing.Size(220, 21);
            this.cbxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAction.SelectedIndexChanged += new System.EventHandler(this.CbxAction_SelectedIndexChanged);
            this.cbxAction.Name = "cbxAction";
            this.cbxAction.FormattingEnabled = true;
            // 
            // lblDestFolder
            // 
            this.lblDestFolder.Location = new System.Drawing.Point(12, 100);
            this.lblDestFolder.Size = new System.Drawing.Size(90, 20);
            this.lblDestFolder.Name = "lblDestFolder";
            // 
            // txtDestFolder
            // 
            this.txtDestFolder.Location = new System.Drawing.Point(106, 96);
            this.txtDestFolder.Size = new System.Drawing.Size(342, 20);
            this.txtDestFolder.TextChanged += new System.EventHandler(this.Option_Changed);
            this.txtDestFolder.Name = "txtDestFolder";
            // 
            // btnDestFolder
            // 
            this.btnDestFolder.Location = new System.Drawing.Point(454, 95);
            this.btnDestFolder.Size = new System.Drawing.Size(34, 22);
            this.btnDestFolder.Text = "...";
            this.btnDestFolder.UseVisualStyleBackColor = true;
            this.btnDestFolder.Click += new System.EventHandler(this.BtnDestFolder_Click);
            this.btnDestFolder.Name = "btnDestFolder";
            // 
            // lblMacroName
            // 
            this.lblMacroName.Location = new System.Drawing.Point(12, 128);
            this.lblMacroName.Size = new System.Drawing.Size(90, 20);
            this.lblMacroName.Name = "lblMacroName";
            // 
            // txtMacroName
            // 
            this.txtMacroName.Location = new System.Drawing.Point(106, 124);
            this.txtMacroName.Size = new System.Drawing.Size(220, 20);
            this.txtMacroName.TextChanged += new System.EventHandler(this.Option_Changed);
            this.txtMacroName.Name = "txtMacroName";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 156);
            this.lblCode.Size = new System.Drawing.Size(200, 18);
            this.lblCode.Name = "lblCode";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(12, 176);
            this.txtCode.Size = new System.Drawing.Size(476, 250);
            this.txtCode.Multiline = true;
            this.txtCode.ReadOnly = true;
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCode.WordWrap = false;
            this.txtCode.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtCode.Name = "txtCode";
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(136, 438);
            this.btnInsert.Size = new System.Drawing.Size(130, 28);
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            this.btnInsert.Name = "btnInsert";
            // 
            // btnOptions
            // 
            this.btnOptions.Location = new System.Drawing.Point(272, 438);
            this.btnOptions.Size = new System.Drawing.Size(120, 28);
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Click += new System.EventHandler(this.BtnOptions_Click);
            this.btnOptions.Name = "btnOptions";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(398, 438);
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            // 
            // FrmFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 478);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtMacroName);
            this.Controls.Add(this.lblMacroName);
            this.Controls.Add(this.btnDestFolder);
            this.Controls.Add(this.txtDestFolder);
            this.Controls.Add(this.lblDestFolder);
            this.Controls.Add(this.cbxAction);
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.chkIgnoreCase);
            this.Controls.Add(this.cbxCriteria);
            this.Controls.Add(this.lblCriteria);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFile_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
