namespace rbnAutoMacro.Forms
{
    partial class FrmMsgBoxBuilder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabSelectBox;
        private System.Windows.Forms.TabPage tabFileDialogBox;
        private System.Windows.Forms.Label lblListFrom;
        private System.Windows.Forms.ComboBox cbxListFrom;
        private System.Windows.Forms.Panel pnlRange;
        private System.Windows.Forms.Label lblSheet;
        private System.Windows.Forms.ComboBox cbxSheet;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.Button btnRange;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Label lblValues;
        private System.Windows.Forms.TextBox txtValues;
        private System.Windows.Forms.Panel pnlSheetAction;
        private System.Windows.Forms.Label lblSheetAction;
        private System.Windows.Forms.ComboBox cbxSheetAction;
        private System.Windows.Forms.Panel pnlNameAction;
        private System.Windows.Forms.Label lblNameAction;
        private System.Windows.Forms.ComboBox cbxNameAction;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox txtPrompt;
        private System.Windows.Forms.Label lblDefault;
        private System.Windows.Forms.ComboBox cbxDefault;
        private System.Windows.Forms.Label lblExclude;
        private System.Windows.Forms.TextBox txtExclude;
        private System.Windows.Forms.CheckBox chkMultiSelect1;
        private System.Windows.Forms.Label lblDlgType;
        private System.Windows.Forms.ComboBox cbxDlgType;
        private System.Windows.Forms.CheckBox chkMultiSelect2;
        private System.Windows.Forms.Label lblDlgTitle;
        private System.Windows.Forms.TextBox txtDlgTitle;
        private System.Windows.Forms.Label lblButtonName;
        private System.Windows.Forms.TextBox txtButtonName;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.GroupBox gbxFilters;
        private System.Windows.Forms.Label lblFilterName;
        private System.Windows.Forms.TextBox txtFilterName;
        private System.Windows.Forms.Label lblFilterExt;
        private System.Windows.Forms.TextBox txtFilterExt;
        private System.Windows.Forms.Button btnAddFilter;
        private System.Windows.Forms.Button btnRemoveFilter;
        private System.Windows.Forms.ListBox lstFilters;
        private rbnAutoMacro.UserCtrl.FileDialogBoxPreview fileDialogBoxPreview1;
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
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabSelectBox = new System.Windows.Forms.TabPage();
            this.tabFileDialogBox = new System.Windows.Forms.TabPage();
            this.lblListFrom = new System.Windows.Forms.Label();
            this.cbxListFrom = new System.Windows.Forms.ComboBox();
            this.pnlRange = new System.Windows.Forms.Panel();
            this.lblSheet = new System.Windows.Forms.Label();
            this.cbxSheet = new System.Windows.Forms.ComboBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.btnRange = new System.Windows.Forms.Button();
            this.pnlList = new System.Windows.Forms.Panel();
            this.lblValues = new System.Windows.Forms.Label();
            this.txtValues = new System.Windows.Forms.TextBox();
            this.pnlSheetAction = new System.Windows.Forms.Panel();
            this.lblSheetAction = new System.Windows.Forms.Label();
            this.cbxSheetAction = new System.Windows.Forms.ComboBox();
            this.pnlNameAction = new System.Windows.Forms.Panel();
            this.lblNameAction = new System.Windows.Forms.Label();
            this.cbxNameAction = new System.Windows.Forms.ComboBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtPrompt = new System.Windows.Forms.TextBox();
            this.lblDefault = new System.Windows.Forms.Label();
            this.cbxDefault = new System.Windows.Forms.ComboBox();
            this.lblExclude = new System.Windows.Forms.Label();
            this.txtExclude = new System.Windows.Forms.TextBox();
            this.chkMultiSelect1 = new System.Windows.Forms.CheckBox();
            this.lblDlgType = new System.Windows.Forms.Label();
            this.cbxDlgType = new System.Windows.Forms.ComboBox();
            this.chkMultiSelect2 = new System.Windows.Forms.CheckBox();
            this.lblDlgTitle = new System.Windows.Forms.Label();
            this.txtDlgTitle = new System.Windows.Forms.TextBox();
            this.lblButtonName = new System.Windows.Forms.Label();
            this.txtButtonName = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.gbxFilters = new System.Windows.Forms.GroupBox();
            this.lblFilterName = new System.Windows.Forms.Label();
            this.txtFilterName = new System.Windows.Forms.TextBox();
            this.lblFilterExt = new System.Windows.Forms.Label();
            this.txtFilterExt = new System.Windows.Forms.TextBox();
            this.btnAddFilter = new System.Windows.Forms.Button();
            this.btnRemoveFilter = new System.Windows.Forms.Button();
            this.lstFilters = new System.Windows.Forms.ListBox();
            this.fileDialogBoxPreview1 = new rbnAutoMacro.UserCtrl.FileDialogBoxPreview();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabMain.SuspendLayout();
            this.tabSelectBox.SuspendLayout();
            this.tabFileDialogBox.SuspendLayout();
            this.pnlRange.SuspendLayout();
            this.pnlList.SuspendLayout();
            this.pnlSheetAction.SuspendLayout();
            this.pnlNameAction.SuspendLayout();
            this.gbxFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabSelectBox);
            this.tabMain.Controls.Add(this.tabFileDialogBox);
            this.tabMain.Location = new System.Drawing.Point(8, 8);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(820, 372);
            this.tabMain.TabIndex = 0;
            // 
            // tabSelectBox
            // 
            this.tabSelectBox.Controls.Add(this.chkMultiSelect1);
            this.tabSelectBox.Controls.Add(this.txtExclude);
            this.tabSelectBox.Controls.Add(this.lblExclude);
            this.tabSelectBox.Controls.Add(this.cbxDefault);
            this.tabSelectBox.Controls.Add(this.lblDefault);
            this.tabSelectBox.Controls.Add(this.txtPrompt);
            this.tabSelectBox.Controls.Add(this.lblPrompt);
            this.tabSelectBox.Controls.Add(this.txtTitle);
            this.tabSelectBox.Controls.Add(this.lblTitle);
            this.tabSelectBox.Controls.Add(this.pnlNameAction);
            this.tabSelectBox.Controls.Add(this.pnlSheetAction);
            this.tabSelectBox.Controls.Add(this.pnlList);
            this.tabSelectBox.Controls.Add(this.pnlRange);
            this.tabSelectBox.Controls.Add(this.cbxListFrom);
            this.tabSelectBox.Controls.Add(this.lblListFrom);
            this.tabSelectBox.Name = "tabSelectBox";
            this.tabSelectBox.TabIndex = 1;
            this.tabSelectBox.Padding = new System.Windows.Forms.Padding(3);
            this.tabSelectBox.UseVisualStyleBackColor = true;
            // 
            // tabFileDialogBox
            // 
            this.tabFileDialogBox.Controls.Add(this.fileDialogBoxPreview1);
            this.tabFileDialogBox.Controls.Add(this.gbxFilters);
            this.tabFileDialogBox.Controls.Add(this.txtFileName);
            this.tabFileDialogBox.Controls.Add(this.lblFileName);
            this.tabFileDialogBox.Controls.Add(this.btnFolder);
            this.tabFileDialogBox.Controls.Add(this.txtFolder);
            this.tabFileDialogBox.Controls.Add(this.lblFolder);
            this.tabFileDialogBox.Controls.Add(this.txtButtonName);
            this.tabFileDialogBox.Controls.Add(this.lblButtonName);
            this.tabFileDialogBox.Controls.Add(this.txtDlgTitle);
            this.tabFileDialogBox.Controls.Add(this.lblDlgTitle);
            this.tabFileDialogBox.Controls.Add(this.chkMultiSelect2);
            this.tabFileDialogBox.Controls.Add(this.cbxDlgType);
            this.tabFileDialogBox.Controls.Add(this.lblDlgType);
            this.tabFileDialogBox.Name = "tabFileDialogBox";
            this.tabFileDialogBox.TabIndex = 2;
            this.tabFileDialogBox.Padding = new System.Windows.Forms.Padding(3);
            this.tabFileDialogBox.UseVisualStyleBackColor = true;
            // 
            // lblListFrom
            // 
            this.lblListFrom.Location = new System.Drawing.Point(12, 15);
            this.lblListFrom.Name = "lblListFrom";
            this.lblListFrom.Size = new System.Drawing.Size(200, 15);
            // 
            // cbxListFrom
            // 
            this.cbxListFrom.Location = new System.Drawing.Point(215, 12);
            this.cbxListFrom.Name = "cbxListFrom";
            this.cbxListFrom.Size = new System.Drawing.Size(260, 23);
            this.cbxListFrom.TabIndex = 3;
            this.cbxListFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxListFrom.SelectedIndexChanged += new System.EventHandler(this.CbxListFrom_SelectedIndexChanged);
            // 
            // pnlRange
            // 
            this.pnlRange.Controls.Add(this.btnRange);
            this.pnlRange.Controls.Add(this.txtRange);
            this.pnlRange.Controls.Add(this.lblRange);
            this.pnlRange.Controls.Add(this.cbxSheet);
            this.pnlRange.Controls.Add(this.lblSheet);
            this.pnlRange.Location = new System.Drawing.Point(12, 44);
            this.pnlRange.Name = "pnlRange";
            this.pnlRange.Size = new System.Drawing.Size(650, 62);
            // 
            // lblSheet
            // 
            this.lblSheet.Location = new System.Drawing.Point(0, 3);
            this.lblSheet.Name = "lblSheet";
            this.lblSheet.Size = new System.Drawing.Size(200, 15);
            // 
            // cbxSheet
            // 
            this.cbxSheet.Location = new System.Drawing.Point(203, 0);
            this.cbxSheet.Name = "cbxSheet";
            this.cbxSheet.Size = new System.Drawing.Size(200, 23);
            this.cbxSheet.TabIndex = 4;
            this.cbxSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(0, 33);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(200, 15);
            // 
            // txtRange
            // 
            this.txtRange.Location = new System.Drawing.Point(203, 30);
            this.txtRange.Name = "txtRange";
            this.txtRange.Size = new System.Drawing.Size(200, 23);
            this.txtRange.TabIndex = 5;
            // 
            // btnRange
            // 
            this.btnRange.Location = new System.Drawing.Point(409, 29);
            this.btnRange.Name = "btnRange";
            this.btnRange.Size = new System.Drawing.Size(30, 25);
            this.btnRange.TabIndex = 6;
            this.btnRange.Text = "...";
            this.btnRange.UseVisualStyleBackColor = true;
            this.btnRange.Click += new System.EventHandler(this.BtnRange_Click);
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.txtValues);
            this.pnlList.Controls.Add(this.lblValues);
            this.pnlList.Location = new System.Drawing.Point(12, 44);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(650, 62);
            // 
            // lblValues
            // 
            this.lblValues.Location = new System.Drawing.Point(0, 3);
            this.lblValues.Name = "lblValues";
            this.lblValues.Size = new System.Drawing.Size(200, 30);
            // 
            // txtValues
            // 
            this.txtValues.Location = new System.Drawing.Point(203, 0);
            this.txtValues.Name = "txtValues";
            this.txtValues.Size = new System.Drawing.Size(435, 58);
            this.txtValues.TabIndex = 7;
            this.txtValues.Multiline = true;
            this.txtValues.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // pnlSheetAction
            // 
            this.pnlSheetAction.Controls.Add(this.cbxSheetAction);
            this.pnlSheetAction.Controls.Add(this.lblSheetAction);
            this.pnlSheetAction.Location = new System.Drawing.Point(12, 44);
            this.pnlSheetAction.Name = "pnlSheetAction";
            this.pnlSheetAction.Size = new System.Drawing.Size(650, 62);
            // 
            // lblSheetAction
            // 
            this.lblSheetAction.Location = new System.Drawing.Point(0, 3);
            this.lblSheetAction.Name = "lblSheetAction";
            this.lblSheetAction.Size = new System.Drawing.Size(200, 30);
            // 
            // cbxSheetAction
            // 
            this.cbxSheetAction.Location = new System.Drawing.Point(203, 0);
            this.cbxSheetAction.Name = "cbxSheetAction";
            this.cbxSheetAction.Size = new System.Drawing.Size(260, 23);
            this.cbxSheetAction.TabIndex = 8;
            this.cbxSheetAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // pnlNameAction
            // 
            this.pnlNameAction.Controls.Add(this.cbxNameAction);
            this.pnlNameAction.Controls.Add(this.lblNameAction);
            this.pnlNameAction.Location = new System.Drawing.Point(12, 44);
            this.pnlNameAction.Name = "pnlNameAction";
            this.pnlNameAction.Size = new System.Drawing.Size(650, 62);
            // 
            // lblNameAction
            // 
            this.lblNameAction.Location = new System.Drawing.Point(0, 3);
            this.lblNameAction.Name = "lblNameAction";
            this.lblNameAction.Size = new System.Drawing.Size(200, 30);
            // 
            // cbxNameAction
            // 
            this.cbxNameAction.Location = new System.Drawing.Point(203, 0);
            this.cbxNameAction.Name = "cbxNameAction";
            this.cbxNameAction.Size = new System.Drawing.Size(260, 23);
            this.cbxNameAction.TabIndex = 9;
            this.cbxNameAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 117);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 15);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(215, 114);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(400, 23);
            this.txtTitle.TabIndex = 10;
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(12, 147);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(200, 15);
            // 
            // txtPrompt
            // 
            this.txtPrompt.Location = new System.Drawing.Point(215, 144);
            this.txtPrompt.Name = "txtPrompt";
            this.txtPrompt.Size = new System.Drawing.Size(400, 23);
            this.txtPrompt.TabIndex = 11;
            // 
            // lblDefault
            // 
            this.lblDefault.Location = new System.Drawing.Point(12, 177);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(200, 15);
            // 
            // cbxDefault
            // 
            this.cbxDefault.Location = new System.Drawing.Point(215, 174);
            this.cbxDefault.Name = "cbxDefault";
            this.cbxDefault.Size = new System.Drawing.Size(260, 23);
            this.cbxDefault.TabIndex = 12;
            // 
            // lblExclude
            // 
            this.lblExclude.Location = new System.Drawing.Point(12, 207);
            this.lblExclude.Name = "lblExclude";
            this.lblExclude.Size = new System.Drawing.Size(200, 15);
            // 
            // txtExclude
            // 
            this.txtExclude.Location = new System.Drawing.Point(215, 204);
            this.txtExclude.Name = "txtExclude";
            this.txtExclude.Size = new System.Drawing.Size(400, 23);
            this.txtExclude.TabIndex = 13;
            // 
            // chkMultiSelect1
            // 
            this.chkMultiSelect1.Location = new System.Drawing.Point(215, 236);
            this.chkMultiSelect1.Name = "chkMultiSelect1";
            this.chkMultiSelect1.Size = new System.Drawing.Size(300, 20);
            this.chkMultiSelect1.TabIndex = 14;
            this.chkMultiSelect1.UseVisualStyleBackColor = true;
            // 
            // lblDlgType
            // 
            this.lblDlgType.Location = new System.Drawing.Point(12, 15);
            this.lblDlgType.Name = "lblDlgType";
            this.lblDlgType.Size = new System.Drawing.Size(106, 15);
            // 
            // cbxDlgType
            // 
            this.cbxDlgType.Location = new System.Drawing.Point(120, 12);
            this.cbxDlgType.Name = "cbxDlgType";
            this.cbxDlgType.Size = new System.Drawing.Size(210, 23);
            this.cbxDlgType.TabIndex = 15;
            this.cbxDlgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDlgType.SelectedIndexChanged += new System.EventHandler(this.CbxDlgType_SelectedIndexChanged);
            // 
            // chkMultiSelect2
            // 
            this.chkMultiSelect2.Location = new System.Drawing.Point(120, 42);
            this.chkMultiSelect2.Name = "chkMultiSelect2";
            this.chkMultiSelect2.Size = new System.Drawing.Size(210, 20);
            this.chkMultiSelect2.TabIndex = 16;
            this.chkMultiSelect2.UseVisualStyleBackColor = true;
            // 
            // lblDlgTitle
            // 
            this.lblDlgTitle.Location = new System.Drawing.Point(12, 72);
            this.lblDlgTitle.Name = "lblDlgTitle";
            this.lblDlgTitle.Size = new System.Drawing.Size(106, 15);
            // 
            // txtDlgTitle
            // 
            this.txtDlgTitle.Location = new System.Drawing.Point(120, 69);
            this.txtDlgTitle.Name = "txtDlgTitle";
            this.txtDlgTitle.Size = new System.Drawing.Size(210, 23);
            this.txtDlgTitle.TabIndex = 17;
            this.txtDlgTitle.TextChanged += new System.EventHandler(this.Preview_TextChanged);
            // 
            // lblButtonName
            // 
            this.lblButtonName.Location = new System.Drawing.Point(12, 102);
            this.lblButtonName.Name = "lblButtonName";
            this.lblButtonName.Size = new System.Drawing.Size(106, 15);
            // 
            // txtButtonName
            // 
            this.txtButtonName.Location = new System.Drawing.Point(120, 99);
            this.txtButtonName.Name = "txtButtonName";
            this.txtButtonName.Size = new System.Drawing.Size(210, 23);
            this.txtButtonName.TabIndex = 18;
            this.txtButtonName.TextChanged += new System.EventHandler(this.Preview_TextChanged);
            // 
            // lblFolder
            // 
            this.lblFolder.Location = new System.Drawing.Point(12, 132);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(106, 15);
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(120, 129);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(178, 23);
            this.txtFolder.TabIndex = 19;
            this.txtFolder.TextChanged += new System.EventHandler(this.Preview_TextChanged);
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(302, 128);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(28, 25);
            this.btnFolder.TabIndex = 20;
            this.btnFolder.Text = "...";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.BtnFolder_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(12, 162);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(106, 15);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(120, 159);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(210, 23);
            this.txtFileName.TabIndex = 21;
            this.txtFileName.TextChanged += new System.EventHandler(this.Preview_TextChanged);
            // 
            // gbxFilters
            // 
            this.gbxFilters.Controls.Add(this.lstFilters);
            this.gbxFilters.Controls.Add(this.btnRemoveFilter);
            this.gbxFilters.Controls.Add(this.btnAddFilter);
            this.gbxFilters.Controls.Add(this.txtFilterExt);
            this.gbxFilters.Controls.Add(this.lblFilterExt);
            this.gbxFilters.Controls.Add(this.txtFilterName);
            this.gbxFilters.Controls.Add(this.lblFilterName);
            this.gbxFilters.Location = new System.Drawing.Point(12, 236);
            this.gbxFilters.Name = "gbxFilters";
            this.gbxFilters.Size = new System.Drawing.Size(788, 102);
            // 
            // lblFilterName
            // 
            this.lblFilterName.Location = new System.Drawing.Point(10, 25);
            this.lblFilterName.Name = "lblFilterName";
            this.lblFilterName.Size = new System.Drawing.Size(96, 15);
            // 
            // txtFilterName
            // 
            this.txtFilterName.Location = new System.Drawing.Point(108, 22);
            this.txtFilterName.Name = "txtFilterName";
            this.txtFilterName.Size = new System.Drawing.Size(200, 23);
            this.txtFilterName.TabIndex = 22;
            // 
            // lblFilterExt
            // 
            this.lblFilterExt.Location = new System.Drawing.Point(10, 55);
            this.lblFilterExt.Name = "lblFilterExt";
            this.lblFilterExt.Size = new System.Drawing.Size(96, 15);
            // 
            // txtFilterExt
            // 
            this.txtFilterExt.Location = new System.Drawing.Point(108, 52);
            this.txtFilterExt.Name = "txtFilterExt";
            this.txtFilterExt.Size = new System.Drawing.Size(200, 23);
            this.txtFilterExt.TabIndex = 23;
            // 
            // btnAddFilter
            // 
            this.btnAddFilter.Location = new System.Drawing.Point(316, 21);
            this.btnAddFilter.Name = "btnAddFilter";
            this.btnAddFilter.Size = new System.Drawing.Size(90, 25);
            this.btnAddFilter.TabIndex = 24;
            this.btnAddFilter.UseVisualStyleBackColor = true;
            this.btnAddFilter.Click += new System.EventHandler(this.BtnAddFilter_Click);
            // 
            // btnRemoveFilter
            // 
            this.btnRemoveFilter.Location = new System.Drawing.Point(316, 51);
            this.btnRemoveFilter.Name = "btnRemoveFilter";
            this.btnRemoveFilter.Size = new System.Drawing.Size(90, 25);
            this.btnRemoveFilter.TabIndex = 25;
            this.btnRemoveFilter.UseVisualStyleBackColor = true;
            this.btnRemoveFilter.Click += new System.EventHandler(this.BtnRemoveFilter_Click);
            // 
            // lstFilters
            // 
            this.lstFilters.Location = new System.Drawing.Point(414, 18);
            this.lstFilters.Name = "lstFilters";
            this.lstFilters.Size = new System.Drawing.Size(364, 76);
            this.lstFilters.TabIndex = 26;
            this.lstFilters.IntegralHeight = false;
            // 
            // fileDialogBoxPreview1
            // 
            this.fileDialogBoxPreview1.Location = new System.Drawing.Point(346, 12);
            this.fileDialogBoxPreview1.Name = "fileDialogBoxPreview1";
            this.fileDialogBoxPreview1.Size = new System.Drawing.Size(452, 215);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(632, 388);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(95, 28);
            this.btnInsert.TabIndex = 27;
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(733, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 28);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmMsgBoxBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 426);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.tabMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMsgBoxBuilder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMsgBoxBuilder_FormClosing);
            this.gbxFilters.ResumeLayout(false);
            this.gbxFilters.PerformLayout();
            this.pnlNameAction.ResumeLayout(false);
            this.pnlNameAction.PerformLayout();
            this.pnlSheetAction.ResumeLayout(false);
            this.pnlSheetAction.PerformLayout();
            this.pnlList.ResumeLayout(false);
            this.pnlList.PerformLayout();
            this.pnlRange.ResumeLayout(false);
            this.pnlRange.PerformLayout();
            this.tabFileDialogBox.ResumeLayout(false);
            this.tabFileDialogBox.PerformLayout();
            this.tabSelectBox.ResumeLayout(false);
            this.tabSelectBox.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
