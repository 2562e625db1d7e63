namespace rbnAutoMacro.Forms
{
    partial class FrmCustomProc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomProc));
            this.btnCustomize = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.optButton = new System.Windows.Forms.RadioButton();
            this.optShape = new System.Windows.Forms.RadioButton();
            this.optEvent = new System.Windows.Forms.RadioButton();
            this.cbxEvent = new System.Windows.Forms.ComboBox();
            this.gbxMain = new System.Windows.Forms.GroupBox();
            this.flowOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlOptions1_Top = new System.Windows.Forms.Panel();
            this.optRunOneTime = new System.Windows.Forms.RadioButton();
            this.optCodeOnly = new System.Windows.Forms.RadioButton();
            this.pnlOptions2_btnText = new System.Windows.Forms.Panel();
            this.lblButtonText = new System.Windows.Forms.Label();
            this.txtButtonText = new System.Windows.Forms.TextBox();
            this.pnlOptions3_Shape = new System.Windows.Forms.Panel();
            this.pnlOptions4_SelectShape = new System.Windows.Forms.Panel();
            this.lblShapeName = new System.Windows.Forms.Label();
            this.pnlOptions5_Event = new System.Windows.Forms.Panel();
            this.lblObject = new System.Windows.Forms.Label();
            this.pnlOptions6Event_Opts = new System.Windows.Forms.Panel();
            this.btnRange = new System.Windows.Forms.Button();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.cbxObject = new System.Windows.Forms.ComboBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.txtMacroName = new System.Windows.Forms.TextBox();
            this.lblMacroName = new System.Windows.Forms.Label();
            this.chkAdvanced = new System.Windows.Forms.CheckBox();
            this.gbxOther = new System.Windows.Forms.GroupBox();
            this.lblSettings = new System.Windows.Forms.Label();
            this.chkDisableAutomaticCalculations = new System.Windows.Forms.CheckBox();
            this.chkDisableScreenUpdating = new System.Windows.Forms.CheckBox();
            this.chkDisableEvents = new System.Windows.Forms.CheckBox();
            this.chkDisableAlerts = new System.Windows.Forms.CheckBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowDesc = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAction1 = new System.Windows.Forms.Panel();
            this.lblAction1 = new System.Windows.Forms.Label();
            this.pnlAction3 = new System.Windows.Forms.Panel();
            this.lblAction3 = new System.Windows.Forms.Label();
            this.pnlAction2 = new System.Windows.Forms.Panel();
            this.lblAction2 = new System.Windows.Forms.Label();
            this.pnlCrit1 = new System.Windows.Forms.Panel();
            this.lblCriteria1 = new System.Windows.Forms.Label();
            this.pnlCrit2 = new System.Windows.Forms.Panel();
            this.lblCriteria2 = new System.Windows.Forms.Label();
            this.pnlCrit3 = new System.Windows.Forms.Panel();
            this.lblCriteria3 = new System.Windows.Forms.Label();
            this.pnlRange = new System.Windows.Forms.Panel();
            this.lblRangeDesc = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.flow1_Main = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlMain_1Desc = new System.Windows.Forms.Panel();
            this.pnlMain_2opt = new System.Windows.Forms.Panel();
            this.pnlMain_3advchk = new System.Windows.Forms.Panel();
            this.pnlMain_4adv = new System.Windows.Forms.Panel();
            this.pnlMain_5btns = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbxMain.SuspendLayout();
            this.flowOptions.SuspendLayout();
            this.pnlOptions1_Top.SuspendLayout();
            this.pnlOptions2_btnText.SuspendLayout();
            this.pnlOptions3_Shape.SuspendLayout();
            this.pnlOptions4_SelectShape.SuspendLayout();
            this.pnlOptions5_Event.SuspendLayout();
            this.pnlOptions6Event_Opts.SuspendLayout();
            this.gbxOther.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowDesc.SuspendLayout();
            this.pnlAction1.SuspendLayout();
            this.pnlAction3.SuspendLayout();
            this.pnlAction2.SuspendLayout();
            this.pnlCrit1.SuspendLayout();
            this.pnlCrit2.SuspendLayout();
            this.pnlCrit3.SuspendLayout();
            this.pnlRange.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flow1_Main.SuspendLayout();
            this.pnlMain_1Desc.SuspendLayout();
            this.pnlMain_2opt.SuspendLayout();
            this.pnlMain_3advchk.SuspendLayout();
            this.pnlMain_4adv.SuspendLayout();
            this.pnlMain_5btns.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCustomize
            // 
            resources.ApplyResources(this.btnCustomize, "btnCustomize");
            this.btnCustomize.Name = "btnCustomize";
            this.btnCustomize.UseVisualStyleBackColor = true;
            this.btnCustomize.Click += new System.EventHandler(this.BtnCustomize_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // optButton
            // 
            resources.ApplyResources(this.optButton, "optButton");
            this.optButton.Checked = true;
            this.optButton.Name = "optButton";
            this.optButton.TabStop = true;
            this.optButton.UseVisualStyleBackColor = true;
            this.optButton.CheckedChanged += new System.EventHandler(this.OptButton_CheckedChanged);
            // 
            // optShape
            // 
            resources.ApplyResources(this.optShape, "optShape");
            this.optShape.Name = "optShape";
            this.optShape.UseVisualStyleBackColor = true;
            this.optShape.CheckedChanged += new System.EventHandler(this.OptButton_CheckedChanged);
            // 
            // optEvent
            // 
            resources.ApplyResources(this.optEvent, "optEvent");
            this.optEvent.Name = "optEvent";
            this.optEvent.UseVisualStyleBackColor = true;
            this.optEvent.CheckedChanged += new System.EventHandler(this.OptButton_CheckedChanged);
            // 
            // cbxEvent
            // 
            this.cbxEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEvent.FormattingEnabled = true;
            resources.ApplyResources(this.cbxEvent, "cbxEvent");
            this.cbxEvent.Name = "cbxEvent";
            this.cbxEvent.SelectedIndexChanged += new System.EventHandler(this.CbxEvent_SelectedIndexChanged);
            // 
            // gbxMain
            // 
            resources.ApplyResources(this.gbxMain, "gbxMain");
            this.gbxMain.Controls.Add(this.flowOptions);
            this.gbxMain.Name = "gbxMain";
            this.gbxMain.TabStop = false;
            // 
            // flowOptions
            // 
            resources.ApplyResources(this.flowOptions, "flowOptions");
            this.flowOptions.Controls.Add(this.pnlOptions1_Top);
            this.flowOptions.Controls.Add(this.pnlOptions2_btnText);
            this.flowOptions.Controls.Add(this.pnlOptions3_Shape);
            this.flowOptions.Controls.Add(this.pnlOptions4_SelectShape);
            this.flowOptions.Controls.Add(this.pnlOptions5_Event);
            this.flowOptions.Controls.Add(this.pnlOptions6Event_Opts);
            this.flowOptions.Name = "flowOptions";
            // 
            // pnlOptions1_Top
            // 
            resources.ApplyResources(this.pnlOptions1_Top, "pnlOptions1_Top");
            this.pnlOptions1_Top.Controls.Add(this.optRunOneTime);
            this.pnlOptions1_Top.Controls.Add(this.label2);
            this.pnlOptions1_Top.Controls.Add(this.optButton);
            this.pnlOptions1_Top.Controls.Add(this.optCodeOnly);
            this.pnlOptions1_Top.Name = "pnlOptions1_Top";
            // 
            // optRunOneTime
            // 
            resources.ApplyResources(this.optRunOneTime, "optRunOneTime");
            this.optRunOneTime.Name = "optRunOneTime";
            this.optRunOneTime.UseVisualStyleBackColor = true;
            this.optRunOneTime.CheckedChanged += new System.EventHandler(this.OptButton_CheckedChanged);
            // 
            // optCodeOnly
            // 
            resources.ApplyResources(this.optCodeOnly, "optCodeOnly");
            this.optCodeOnly.Name = "optCodeOnly";
            this.optCodeOnly.UseVisualStyleBackColor = true;
            this.optCodeOnly.CheckedChanged += new System.EventHandler(this.OptButton_CheckedChanged);
            // 
            // pnlOptions2_btnText
            // 
            resources.ApplyResources(this.pnlOptions2_btnText, "pnlOptions2_btnText");
            this.pnlOptions2_btnText.Controls.Add(this.lblButtonText);
            this.pnlOptions2_btnText.Controls.Add(this.txtButtonText);
            this.pnlOptions2_btnText.Name = "pnlOptions2_btnText";
            // 
            // lblButtonText
            // 
            resources.ApplyResources(this.lblButtonText, "lblButtonText");
            this.lblButtonText.Name = "lblButtonText";
            // 
            // txtButtonText
            // 
            resources.ApplyResources(this.txtButtonText, "txtButtonText");
            this.txtButtonText.Name = "txtButtonText";
            // 
            // pnlOptions3_Shape
            // 
            resources.ApplyResources(this.pnlOptions3_Shape, "pnlOptions3_Shape");
            this.pnlOptions3_Shape.Controls.Add(this.optShape);
            this.pnlOptions3_Shape.Name = "pnlOptions3_Shape";
            // 
            // pnlOptions4_SelectShape
            // 
            resources.ApplyResources(this.pnlOptions4_SelectShape, "pnlOptions4_SelectShape");
            this.pnlOptions4_SelectShape.Controls.Add(this.lblShapeName);
            this.pnlOptions4_SelectShape.Name = "pnlOptions4_SelectShape";
            // 
            // lblShapeName
            // 
            resources.ApplyResources(this.lblShapeName, "lblShapeName");
            this.lblShapeName.Name = "lblShapeName";
            this.lblShapeName.Tag = "(Select a shape)";
            // 
            // pnlOptions5_Event
            // 
            resources.ApplyResources(this.pnlOptions5_Event, "pnlOptions5_Event");
            this.pnlOptions5_Event.Controls.Add(this.optEvent);
            this.pnlOptions5_Event.Controls.Add(this.lblObject);
            this.pnlOptions5_Event.Name = "pnlOptions5_Event";
            // 
            // lblObject
            // 
            resources.ApplyResources(this.lblObject, "lblObject");
            this.lblObject.Name = "lblObject";
            // 
            // pnlOptions6Event_Opts
            // 
            resources.ApplyResources(this.pnlOptions6Event_Opts, "pnlOptions6Event_Opts");
            this.pnlOptions6Event_Opts.Controls.Add(this.cbxEvent);
            this.pnlOptions6Event_Opts.Controls.Add(this.btnRange);
            this.pnlOptions6Event_Opts.Controls.Add(this.txtRange);
            this.pnlOptions6Event_Opts.Controls.Add(this.cbxObject);
            this.pnlOptions6Event_Opts.Controls.Add(this.lblRange);
            this.pnlOptions6Event_Opts.Name = "pnlOptions6Event_Opts";
            // 
            // btnRange
            // 
            resources.ApplyResources(this.btnRange, "btnRange");
            this.btnRange.Name = "btnRange";
            this.btnRange.UseVisualStyleBackColor = true;
            this.btnRange.Click += new System.EventHandler(this.BtnRange_Click);
            // 
            // txtRange
            // 
            resources.ApplyResources(this.txtRange, "txtRange");
            this.txtRange.Name = "txtRange";
            // 
            // cbxObject
            // 
            this.cbxObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxObject.FormattingEnabled = true;
            resources.ApplyResources(this.cbxObject, "cbxObject");
            this.cbxObject.Name = "cbxObject";
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // txtMacroName
            // 
            resources.ApplyResources(this.txtMacroName, "txtMacroName");
            this.txtMacroName.Name = "txtMacroName";
            this.txtMacroName.TextChanged += new System.EventHandler(this.Name_TextChanged);
            this.txtMacroName.GotFocus += new System.EventHandler(this.txtMacroName_GotFocus);
            this.txtMacroName.LostFocus += new System.EventHandler(this.txtMacroName_LostFocus);
            // 
            // lblMacroName
            // 
            resources.ApplyResources(this.lblMacroName, "lblMacroName");
            this.lblMacroName.Name = "lblMacroName";
            // 
            // chkAdvanced
            // 
            resources.ApplyResources(this.chkAdvanced, "chkAdvanced");
            this.chkAdvanced.Name = "chkAdvanced";
            this.chkAdvanced.UseVisualStyleBackColor = true;
            this.chkAdvanced.CheckedChanged += new System.EventHandler(this.ChkAdvanced_CheckedChanged);
            // 
            // gbxOther
            // 
            resources.ApplyResources(this.gbxOther, "gbxOther");
            this.gbxOther.Controls.Add(this.lblSettings);
            this.gbxOther.Controls.Add(this.chkDisableAutomaticCalculations);
            this.gbxOther.Controls.Add(this.chkDisableScreenUpdating);
            this.gbxOther.Controls.Add(this.chkDisableEvents);
            this.gbxOther.Controls.Add(this.chkDisableAlerts);
            this.gbxOther.Controls.Add(this.lblMacroName);
            this.gbxOther.Controls.Add(this.txtMacroName);
            this.gbxOther.Name = "gbxOther";
            this.gbxOther.TabStop = false;
            // 
            // lblSettings
            // 
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.Name = "lblSettings";
            // 
            // chkDisableAutomaticCalculations
            // 
            resources.ApplyResources(this.chkDisableAutomaticCalculations, "chkDisableAutomaticCalculations");
            this.chkDisableAutomaticCalculations.Name = "chkDisableAutomaticCalculations";
            this.chkDisableAutomaticCalculations.UseVisualStyleBackColor = true;
            // 
            // chkDisableScreenUpdating
            // 
            resources.ApplyResources(this.chkDisableScreenUpdating, "chkDisableScreenUpdating");
            this.chkDisableScreenUpdating.Name = "chkDisableScreenUpdating";
            this.chkDisableScreenUpdating.UseVisualStyleBackColor = true;
            // 
            // chkDisableEvents
            // 
            resources.ApplyResources(this.chkDisableEvents, "chkDisableEvents");
            this.chkDisableEvents.Name = "chkDisableEvents";
            this.chkDisableEvents.UseVisualStyleBackColor = true;
            // 
            // chkDisableAlerts
            // 
            resources.ApplyResources(this.chkDisableAlerts, "chkDisableAlerts");
            this.chkDisableAlerts.Name = "chkDisableAlerts";
            this.chkDisableAlerts.UseVisualStyleBackColor = true;
            // 
            // btnInsert
            // 
            resources.ApplyResources(this.btnInsert, "btnInsert");
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.flowDesc);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // flowDesc
            // 
            resources.ApplyResources(this.flowDesc, "flowDesc");
            this.flowDesc.Controls.Add(this.pnlAction1);
            this.flowDesc.Controls.Add(this.pnlAction3);
            this.flowDesc.Controls.Add(this.pnlAction2);
            this.flowDesc.Controls.Add(this.pnlCrit1);
            this.flowDesc.Controls.Add(this.pnlCrit2);
            this.flowDesc.Controls.Add(this.pnlCrit3);
            this.flowDesc.Controls.Add(this.pnlRange);
            this.flowDesc.Controls.Add(this.panel1);
            this.flowDesc.Name = "flowDesc";
            // 
            // pnlAction1
            // 
            resources.ApplyResources(this.pnlAction1, "pnlAction1");
            this.pnlAction1.Controls.Add(this.lblAction1);
            this.pnlAction1.Name = "pnlAction1";
            // 
            // lblAction1
            // 
            resources.ApplyResources(this.lblAction1, "lblAction1");
            this.lblAction1.Name = "lblAction1";
            // 
            // pnlAction3
            // 
            resources.ApplyResources(this.pnlAction3, "pnlAction3");
            this.pnlAction3.Controls.Add(this.lblAction3);
            this.pnlAction3.Name = "pnlAction3";
            // 
            // lblAction3
            // 
            resources.ApplyResources(this.lblAction3, "lblAction3");
            this.lblAction3.Name = "lblAction3";
            // 
            // pnlAction2
            // 
            resources.ApplyResources(this.pnlAction2, "pnlAction2");
            this.pnlAction2.Controls.Add(this.lblAction2);
            this.pnlAction2.Name = "pnlAction2";
            // 
            // lblAction2
            // 
            resources.ApplyResources(this.lblAction2, "lblAction2");
            this.lblAction2.Name = "lblAction2";
            // 
            // pnlCrit1
            // 
            resources.ApplyResources(this.pnlCrit1, "pnlCrit1");
            this.pnlCrit1.Controls.Add(this.lblCriteria1);
            this.pnlCrit1.Name = "pnlCrit1";
            // 
            // lblCriteria1
            // 
            resources.ApplyResources(this.lblCriteria1, "lblCriteria1");
            this.lblCriteria1.Name = "lblCriteria1";
            // 
            // pnlCrit2
            // 
            resources.ApplyResources(this.pnlCrit2, "pnlCrit2");
            this.pnlCrit2.Controls.Add(this.lblCriteria2);
            this.pnlCrit2.Name = "pnlCrit2";
            // 
            // lblCriteria2
            // 
            resources.ApplyResources(this.lblCriteria2, "lblCriteria2");
            this.lblCriteria2.Name = "lblCriteria2";
            // 
            // pnlCrit3
            // 
            resources.ApplyResources(this.pnlCrit3, "pnlCrit3");
            this.pnlCrit3.Controls.Add(this.lblCriteria3);
            this.pnlCrit3.Name = "pnlCrit3";
            // 
            // lblCriteria3
            // 
            resources.ApplyResources(this.lblCriteria3, "lblCriteria3");
            this.lblCriteria3.Name = "lblCriteria3";
            // 
            // pnlRange
            // 
            resources.ApplyResources(this.pnlRange, "pnlRange");
            this.pnlRange.Controls.Add(this.lblRangeDesc);
            this.pnlRange.Name = "pnlRange";
            // 
            // lblRangeDesc
            // 
            resources.ApplyResources(this.lblRangeDesc, "lblRangeDesc");
            this.lblRangeDesc.Name = "lblRangeDesc";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnCustomize);
            this.panel1.Name = "panel1";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // flow1_Main
            // 
            resources.ApplyResources(this.flow1_Main, "flow1_Main");
            this.flow1_Main.Controls.Add(this.pnlMain_1Desc);
            this.flow1_Main.Controls.Add(this.pnlMain_2opt);
            this.flow1_Main.Controls.Add(this.pnlMain_3advchk);
            this.flow1_Main.Controls.Add(this.pnlMain_4adv);
            this.flow1_Main.Controls.Add(this.pnlMain_5btns);
            this.flow1_Main.Name = "flow1_Main";
            // 
            // pnlMain_1Desc
            // 
            resources.ApplyResources(this.pnlMain_1Desc, "pnlMain_1Desc");
            this.pnlMain_1Desc.Controls.Add(this.groupBox1);
            this.pnlMain_1Desc.Name = "pnlMain_1Desc";
            // 
            // pnlMain_2opt
            // 
            resources.ApplyResources(this.pnlMain_2opt, "pnlMain_2opt");
            this.pnlMain_2opt.Controls.Add(this.gbxMain);
            this.pnlMain_2opt.Name = "pnlMain_2opt";
            // 
            // pnlMain_3advchk
            // 
            resources.ApplyResources(this.pnlMain_3advchk, "pnlMain_3advchk");
            this.pnlMain_3advchk.Controls.Add(this.chkAdvanced);
            this.pnlMain_3advchk.Name = "pnlMain_3advchk";
            // 
            // pnlMain_4adv
            // 
            resources.ApplyResources(this.pnlMain_4adv, "pnlMain_4adv");
            this.pnlMain_4adv.Controls.Add(this.gbxOther);
            this.pnlMain_4adv.Name = "pnlMain_4adv";
            // 
            // pnlMain_5btns
            // 
            resources.ApplyResources(this.pnlMain_5btns, "pnlMain_5btns");
            this.pnlMain_5btns.Controls.Add(this.btnInsert);
            this.pnlMain_5btns.Controls.Add(this.btnCancel);
            this.pnlMain_5btns.Name = "pnlMain_5btns";
            // 
            // FrmCustomProc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flow1_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCustomProc";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frm_CustomProc_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCustomProc_FormClosing);
            this.gbxMain.ResumeLayout(false);
            this.gbxMain.PerformLayout();
            this.flowOptions.ResumeLayout(false);
            this.flowOptions.PerformLayout();
            this.pnlOptions1_Top.ResumeLayout(false);
            this.pnlOptions1_Top.PerformLayout();
            this.pnlOptions2_btnText.ResumeLayout(false);
            this.pnlOptions2_btnText.PerformLayout();
            this.pnlOptions3_Shape.ResumeLayout(false);
            this.pnlOptions3_Shape.PerformLayout();
            this.pnlOptions4_SelectShape.ResumeLayout(false);
            this.pnlOptions4_SelectShape.PerformLayout();
            this.pnlOptions5_Event.ResumeLayout(false);
            this.pnlOptions5_Event.PerformLayout();
            this.pnlOptions6Event_Opts.ResumeLayout(false);
            this.pnlOptions6Event_Opts.PerformLayout();
            this.gbxOther.ResumeLayout(false);
            this.gbxOther.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowDesc.ResumeLayout(false);
            this.flowDesc.PerformLayout();
            this.pnlAction1.ResumeLayout(false);
            this.pnlAction1.PerformLayout();
            this.pnlAction3.ResumeLayout(false);
            this.pnlAction3.PerformLayout();
            this.pnlAction2.ResumeLayout(false);
            this.pnlAction2.PerformLayout();
            this.pnlCrit1.ResumeLayout(false);
            this.pnlCrit1.PerformLayout();
            this.pnlCrit2.ResumeLayout(false);
            this.pnlCrit2.PerformLayout();
            this.pnlCrit3.ResumeLayout(false);
            this.pnlCrit3.PerformLayout();
            this.pnlRange.ResumeLayout(false);
            this.pnlRange.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flow1_Main.ResumeLayout(false);
            this.flow1_Main.PerformLayout();
            this.pnlMain_1Desc.ResumeLayout(false);
            this.pnlMain_1Desc.PerformLayout();
            this.pnlMain_2opt.ResumeLayout(false);
            this.pnlMain_2opt.PerformLayout();
            this.pnlMain_3advchk.ResumeLayout(false);
            this.pnlMain_3advchk.PerformLayout();
            this.pnlMain_4adv.ResumeLayout(false);
            this.pnlMain_4adv.PerformLayout();
            this.pnlMain_5btns.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCustomize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton optButton;
        private System.Windows.Forms.RadioButton optShape;
        private System.Windows.Forms.RadioButton optEvent;
        private System.Windows.Forms.ComboBox cbxEvent;
        private System.Windows.Forms.GroupBox gbxMain;
        private System.Windows.Forms.TextBox txtMacroName;
        private System.Windows.Forms.Label lblMacroName;
        private System.Windows.Forms.TextBox txtButtonText;
        private System.Windows.Forms.Label lblButtonText;
        private System.Windows.Forms.CheckBox chkAdvanced;
        private System.Windows.Forms.GroupBox gbxOther;
        private System.Windows.Forms.CheckBox chkDisableEvents;
        private System.Windows.Forms.CheckBox chkDisableAlerts;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblObject;
        private System.Windows.Forms.ComboBox cbxObject;
        private System.Windows.Forms.RadioButton optCodeOnly;
        private System.Windows.Forms.CheckBox chkDisableAutomaticCalculations;
        private System.Windows.Forms.CheckBox chkDisableScreenUpdating;
        private System.Windows.Forms.TextBox txtRange;
        private System.Windows.Forms.Button btnRange;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblShapeName;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.FlowLayoutPanel flowDesc;
        private System.Windows.Forms.Panel pnlAction1;
        private System.Windows.Forms.Label lblAction1;
        private System.Windows.Forms.Panel pnlAction3;
        private System.Windows.Forms.Label lblAction3;
        private System.Windows.Forms.Panel pnlAction2;
        private System.Windows.Forms.Label lblAction2;
        private System.Windows.Forms.Panel pnlCrit1;
        private System.Windows.Forms.Label lblCriteria1;
        private System.Windows.Forms.Panel pnlCrit2;
        private System.Windows.Forms.Label lblCriteria2;
        private System.Windows.Forms.Panel pnlCrit3;
        private System.Windows.Forms.Label lblCriteria3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flow1_Main;
        private System.Windows.Forms.Panel pnlMain_1Desc;
        private System.Windows.Forms.Panel pnlMain_2opt;
        private System.Windows.Forms.Panel pnlMain_3advchk;
        private System.Windows.Forms.Panel pnlMain_4adv;
        private System.Windows.Forms.Panel pnlMain_5btns;
        private System.Windows.Forms.FlowLayoutPanel flowOptions;
        private System.Windows.Forms.Panel pnlOptions1_Top;
        private System.Windows.Forms.Panel pnlOptions2_btnText;
        private System.Windows.Forms.Panel pnlOptions3_Shape;
        private System.Windows.Forms.Panel pnlOptions4_SelectShape;
        private System.Windows.Forms.Panel pnlOptions5_Event;
        private System.Windows.Forms.Panel pnlOptions6Event_Opts;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton optRunOneTime;
        private System.Windows.Forms.Panel pnlRange;
        private System.Windows.Forms.Label lblRangeDesc;
    }
}
