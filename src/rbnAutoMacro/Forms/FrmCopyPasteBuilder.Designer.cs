namespace rbnAutoMacro.Forms
{
    partial class FrmCopyPasteBuilder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbxAction;
        private System.Windows.Forms.RadioButton optCopy;
        private System.Windows.Forms.RadioButton optCut;
        private System.Windows.Forms.GroupBox gbxCopy;
        private System.Windows.Forms.Label lblCopyWorkbook;
        private System.Windows.Forms.ComboBox cbxCopyWorkbook;
        private System.Windows.Forms.Label lblCopySheet;
        private System.Windows.Forms.ComboBox cbxCopySheet;
        private System.Windows.Forms.Label lblCopyRange;
        private System.Windows.Forms.TextBox txtCopyRange;
        private System.Windows.Forms.Button btnCopyRange;
        private System.Windows.Forms.GroupBox gbxPaste;
        private System.Windows.Forms.Label lblPasteWorkbook;
        private System.Windows.Forms.ComboBox cbxPasteWorkbook;
        private System.Windows.Forms.Label lblPasteSheet;
        private System.Windows.Forms.ComboBox cbxPasteSheet;
        private System.Windows.Forms.Label lblPasteRange;
        private System.Windows.Forms.TextBox txtPasteRange;
        private System.Windows.Forms.Button btnPasteRange;
        private System.Windows.Forms.GroupBox gbxPasteMode;
        private System.Windows.Forms.RadioButton optPasteAll;
        private System.Windows.Forms.RadioButton optPasteSpecial;
        private System.Windows.Forms.Label lblPasteType;
        private System.Windows.Forms.ComboBox cbxPasteType;
        private System.Windows.Forms.Label lblOperation;
        private System.Windows.Forms.ComboBox cbxOperation;
        private System.Windows.Forms.CheckBox chkSkipBlanks;
        private System.Windows.Forms.CheckBox chkTranspose;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnInsert;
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
            this.gbxAction = new System.Windows.Forms.GroupBox();
            this.optCopy = new System.Windows.Forms.RadioButton();
            this.optCut = new System.Windows.Forms.RadioButton();
            this.gbxCopy = new System.Windows.Forms.GroupBox();
            this.lblCopyWorkbook = new System.Windows.Forms.Label();
            this.cbxCopyWorkbook = new System.Windows.Forms.ComboBox();
            this.lblCopySheet = new System.Windows.Forms.Label();
            this.cbxCopySheet = new System.Windows.Forms.ComboBox();
            this.lblCopyRange = new System.Windows.Forms.Label();
            this.txtCopyRange = new System.Windows.Forms.TextBox();
            this.btnCopyRange = new System.Windows.Forms.Button();
            this.gbxPaste = new System.Windows.Forms.GroupBox();
            this.lblPasteWorkbook = new System.Windows.Forms.Label();
            this.cbxPasteWorkbook = new System.Windows.Forms.ComboBox();
            this.lblPasteSheet = new System.Windows.Forms.Label();
            this.cbxPasteSheet = new System.Windows.Forms.ComboBox();
            this.lblPasteRange = new System.Windows.Forms.Label();
            this.txtPasteRange = new System.Windows.Forms.TextBox();
            this.btnPasteRange = new System.Windows.Forms.Button();
            this.gbxPasteMode = new System.Windows.Forms.GroupBox();
            this.optPasteAll = new System.Windows.Forms.RadioButton();
            this.optPasteSpecial = new System.Windows.Forms.RadioButton();
            this.lblPasteType = new System.Windows.Forms.Label();
            this.cbxPasteType = new System.Windows.Forms.ComboBox();
            this.lblOperation = new System.Windows.Forms.Label();
            this.cbxOperation = new System.Windows.Forms.ComboBox();
            this.chkSkipBlanks = new System.Windows.Forms.CheckBox();
            this.chkTranspose = new System.Windows.Forms.CheckBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxAction.SuspendLayout();
            this.gbxCopy.SuspendLayout();
            this.gbxPaste.SuspendLayout();
            this.gbxPasteMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxAction
            // 
            this.gbxAction.Controls.Add(this.optCopy);
            this.gbxAction.Controls.Add(this.optCut);
            this.gbxAction.Location = new System.Drawing.Point(12, 12);
            this.gbxAction.Size = new System.Drawing.Size(476, 48);
            this.gbxAction.Name = "gbxAction";
            // 
            // optCopy
            // 
            this.optCopy.Location = new System.Drawing.Point(16, 20);
            this.optCopy.Size = new System.Drawing.Size(120, 20);
            this.optCopy.Checked = true;
            this.optCopy.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.optCopy.Name = "optCopy";
            // 
            // optCut
            // 
            this.optCut.Location = new System.Drawing.Point(160, 20);
            this.optCut.Size = new System.Drawing.Size(120, 20);
            this.optCut.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.optCut.Name = "optCut";
            // 
            // gbxCopy
            // 
            this.gbxCopy.Controls.Add(this.lblCopyWorkbook);
            this.gbxCopy.Controls.Add(this.cbxCopyWorkbook);
            this.gbxCopy.Controls.Add(this.lblCopySheet);
            this.gbxCopy.Controls.Add(this.cbxCopySheet);
            this.gbxCopy.Controls.Add(this.lblCopyRange);
            this.gbxCopy.Controls.Add(this.txtCopyRange);
            this.gbxCopy.Controls.Add(this.btnCopyRange);
            this.gbxCopy.Location = new System.Drawing.Point(12, 66);
            this.gbxCopy.Size = new System.Drawing.Size(476, 106);
            this.gbxCopy.Name = "gbxCopy";
            // 
            // lblCopyWorkbook
            // 
            this.lblCopyWorkbook.Location = new System.Drawing.Point(16, 24);
            this.lblCopyWorkbook.Size = new System.Drawing.Size(90, 20);
            this.lblCopyWorkbook.Name = "lblCopyWorkbook";
            // 
            // cbxCopyWorkbook
            // 
            this.cbxCopyWorkbook.Location = new System.Drawing.Point(110, 20);
            this.cbxCopyWorkbook.Size = new System.Drawing.Size(350, 21);
            this.cbxCopyWorkbook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCopyWorkbook.SelectedIndexChanged += new System.EventHandler(this.CbxCopyWorkbook_SelectedIndexChanged);
            this.cbxCopyWorkbook.Name = "cbxCopyWorkbook";
            this.cbxCopyWorkbook.FormattingEnabled = true;
            // 
            // lblCopySheet
            // 
            this.lblCopySheet.Location = new System.Drawing.Point(16, 52);
            this.lblCopySheet.Size = new System.Drawing.Size(90, 20);
            this.lblCopySheet.Name = "lblCopySheet";
            // 
            // cbxCopySheet
            // 
            this.cbxCopySheet.Location = new System.Drawing.Point(110, 48);
            this.cbxCopySheet.Size = new System.Drawing.Size(350, 21);
            this.cbxCopySheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCopySheet.SelectedIndexChanged += new System.EventHandler(this.Option_Changed);
            this.cbxCopySheet.Name = "cbxCopySheet";
            this.cbxCopySheet.FormattingEnabled = true;
            // 
            // lblCopyRange
            // 
            this.lblCopyRange.Location = new System.Drawing.Point(16, 80);
            this.lblCopyRange.Size = new System.Drawing.Size(90, 20);
            this.lblCopyRange.Name = "lblCopyRange";
            // 
            // txtCopyRange
            // 
            this.txtCopyRange.Location = new System.Drawing.Point(110, 76);
            this.txtCopyRange.Size = new System.Drawing.Size(310, 20);
            this.txtCopyRange.TextChanged += new System.EventHandler(this.Option_Changed);
            this.txtCopyRange.Name = "txtCopyRange";
            // 
            // btnCopyRange
            // 
            this.btnCopyRange.Location = new System.Drawing.Point(426, 75);
            this.btnCopyRange.Size = new System.Drawing.Size(34, 22);
            this.btnCopyRange.Text = "...";
            this.btnCopyRange.UseVisualStyleBackColor = true;
            this.btnCopyRange.Click += new System.EventHandler(this.BtnCopyRange_Click);
            this.btnCopyRange.Name = "btnCopyRange";
            // 
            // gbxPaste
            // 
            this.gbxPaste.Controls.Add(this.lblPasteWorkbook);
            this.gbxPaste.Controls.Add(this.cbxPasteWorkbook);
            this.gbxPaste.Controls.Add(this.lblPasteSheet);
            this.gbxPaste.Controls.Add(this.cbxPasteSheet);
            this.gbxPaste.Controls.Add(this.lblPasteRange);
            this.gbxPaste.Controls.Add(this.txtPasteRange);
            this.gbxPaste.Controls.Add(this.btnPasteRange);
            this.gbxPaste.Location = new System.Drawing.Point(12, 178);
            this.gbxPaste.Size = new System.Drawing.Size(476, 106);
            this.gbxPaste.Name = "gbxPaste";
            // 
            // lblPasteWorkbook
            // 
            this.lblPasteWorkbook.Location = new System.Drawing.Point(16, 24);
            this.lblPasteWorkbook.Size = new System.Drawing.Size(90, 20);
            this.lblPasteWorkbook.Name = "lblPasteWorkbook";
            // 
            // cbxPasteWorkbook
            // 
            this.cbxPasteWorkbook.Location = new System.Drawing.Point(110, 20);
            this.cbxPasteWorkbook.Size = new System.Drawing.Size(350, 21);
            this.cbxPasteWorkbook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPasteWorkbook.SelectedIndexChanged += new System.EventHandler(this.CbxPasteWorkbook_SelectedIndexChanged);
            this.cbxPasteWorkbook.Name = "cbxPasteWorkbook";
            this.cbxPasteWorkbook.FormattingEnabled = true;
            // 
            // lblPasteSheet
            // 
            this.lblPasteSheet.Location = new System.Drawing.Point(16, 52);
            this.lblPasteSheet.Size = new System.Drawing.Size(90, 20);
            this.lblPasteSheet.Name = "lblPasteSheet";
            // 
            // cbxPasteSheet
            // 
            this.cbxPasteSheet.Location = new System.Drawing.Point(110, 48);
            this.cbxPasteSheet.Size = new System.Drawing.Size(350, 21);
            this.cbxPasteSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPasteSheet.SelectedIndexChanged += new System.EventHandler(this.Option_Changed);
            this.cbxPasteSheet.Name = "cbxPasteSheet";
            this.cbxPasteSheet.FormattingEnabled = true;
            // 
            // lblPasteRange
            // 
            this.lblPasteRange.Location = new System.Drawing.Point(16, 80);
            this.lblPasteRange.Size = new System.Drawing.Size(90, 20);
            this.lblPasteRange.Name = "lblPasteRange";
            // 
            // txtPasteRange
            // 
            this.txtPasteRange.Location = new System.Drawing.Point(110, 76);
            this.txtPasteRange.Size = new System.Drawing.Size(310, 20);
            this.txtPasteRange.TextChanged += new System.EventHandler(this.Option_Changed);
            this.txtPasteRange.Name = "txtPasteRange";
            // 
            // btnPasteRange
            // 
            this.btnPasteRange.Location = new System.Drawing.Point(426, 75);
            this.btnPasteRange.Size = new System.Drawing.Size(34, 22);
            this.btnPasteRange.Text = "...";
            this.btnPasteRange.UseVisualStyleBackColor = true;
            this.btnPasteRange.Click += new System.EventHandler(this.BtnPasteRange_Click);
            this.btnPasteRange.Name = "btnPasteRange";
            // 
            // gbxPasteMode
            // 
            this.gbxPasteMode.Controls.Add(this.optPasteAll);
            this.gbxPasteMode.Controls.Add(this.optPasteSpecial);
            this.gbxPasteMode.Controls.Add(this.lblPasteType);
            this.gbxPasteMode.Controls.Add(this.cbxPasteType);
            this.gbxPasteMode.Controls.Add(this.lblOperation);
            this.gbxPasteMode.Controls.Add(this.cbxOperation);
            this.gbxPasteMode.Controls.Add(this.chkSkipBlanks);
            this.gbxPasteMode.Controls.Add(this.chkTranspose);
            this.gbxPasteMode.Location = new System.Drawing.Point(12, 290);
            this.gbxPasteMode.Size = new System.Drawing.Size(476, 104);
            this.gbxPasteMode.Name = "gbxPasteMode";
            // 
            // optPasteAll
            // 
            this.optPasteAll.Location = new System.Drawing.Point(16, 20);
            this.optPasteAll.Size = new System.Drawing.Size(120, 20);
            this.optPasteAll.Checked = true;
            this.optPasteAll.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.optPasteAll.Name = "optPasteAll";
            // 
            // optPasteSpecial
            // 
            this.optPasteSpecial.Location = new System.Drawing.Point(160, 20);
            this.optPasteSpecial.Size = new System.Drawing.Size(140, 20);
            this.optPasteSpecial.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.optPasteSpecial.Name = "optPasteSpecial";
            // 
            // lblPasteType
            // 
            this.lblPasteType.Location = new System.Drawing.Point(16, 50);
            this.lblPasteType.Size = new System.Drawing.Size(70, 20);
            this.lblPasteType.Name = "lblPasteType";
            // 
            // cbxPasteType
            // 
            this.cbxPasteType.Location = new System.Drawing.Point(90, 46);
            this.cbxPasteType.Size = new System.Drawing.Size(170, 21);
            this.cbxPasteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPasteType.SelectedIndexChanged += new System.EventHandler(this.Option_Changed);
            this.cbxPasteType.Name = "cbxPasteType";
            this.cbxPasteType.FormattingEnabled = true;
            // 
            // lblOperation
            // 
            this.lblOperation.Location = new System.Drawing.Point(270, 50);
            this.lblOperation.Size = new System.Drawing.Size(70, 20);
            this.lblOperation.Name = "lblOperation";
            // 
            // cbxOperation
            // 
            this.cbxOperation.Location = new System.Drawing.Point(340, 46);
            this.cbxOperation.Size = new System.Drawing.Size(120, 21);
            this.cbxOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOperation.SelectedIndexChanged += new System.EventHandler(this.Option_Changed);
            this.cbxOperation.Name = "cbxOperation";
            this.cbxOperation.FormattingEnabled = true;
            // 
            // chkSkipBlanks
            // 
            this.chkSkipBlanks.Location = new System.Drawing.Point(90, 76);
            this.chkSkipBlanks.Size = new System.Drawing.Size(150, 20);
            this.chkSkipBlanks.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.chkSkipBlanks.Name = "chkSkipBlanks";
            // 
            // chkTranspose
            // 
            this.chkTranspose.Location = new System.Drawing.Point(270, 76);
            this.chkTranspose.Size = new System.Drawing.Size(150, 20);
            this.chkTranspose.CheckedChanged += new System.EventHandler(this.Option_Changed);
            this.chkTranspose.Name = "chkTranspose";
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 402);
            this.lblCode.Size = new System.Drawing.Size(200, 18);
            this.lblCode.Name = "lblCode";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(12, 422);
            this.txtCode.Size = new System.Drawing.Size(476, 110);
            this.txtCode.Multiline = true;
            this.txtCode.ReadOnly = true;
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCode.WordWrap = false;
            this.txtCode.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtCode.Name = "txtCode";
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(262, 544);
            this.btnInsert.Size = new System.Drawing.Size(130, 28);
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            this.btnInsert.Name = "btnInsert";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(398, 544);
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            // 
            // FrmCopyPasteBuilder
            // 
            this.AcceptButton = this.btnInsert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 584);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.gbxPasteMode);
            this.Controls.Add(this.gbxPaste);
            this.Controls.Add(this.gbxCopy);
            this.Controls.Add(this.gbxAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopyPasteBuilder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCopyPasteBuilder_FormClosing);
            this.gbxAction.ResumeLayout(false);
            this.gbxAction.PerformLayout();
            this.gbxCopy.ResumeLayout(false);
            this.gbxCopy.PerformLayout();
            this.gbxPaste.ResumeLayout(false);
            this.gbxPaste.PerformLayout();
            this.gbxPasteMode.ResumeLayout(false);
            this.gbxPasteMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
