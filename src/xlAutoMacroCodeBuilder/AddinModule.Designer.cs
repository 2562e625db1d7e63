namespace xlAutoMacroCodeBuilder
{
    partial class AddinModule
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.adxrtAutoMacro = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.adxrgMacroBuilder = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgDeveloperCode = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgDeveloperControls = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxrgActivate = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this._buttonActivate = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.adxrgHelp = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            // 
            // adxrtAutoMacro
            // 
            this.adxrtAutoMacro.Caption = "AutoMacro";
            this.adxrtAutoMacro.Controls.Add(this.adxrgMacroBuilder);
            this.adxrtAutoMacro.Controls.Add(this.adxrgDeveloperCode);
            this.adxrtAutoMacro.Controls.Add(this.adxrgDeveloperControls);
            this.adxrtAutoMacro.Controls.Add(this.adxrgActivate);
            this.adxrtAutoMacro.Controls.Add(this.adxrgHelp);
            this.adxrtAutoMacro.Id = "adxRibbonTab_AutoMacro";
            // 
            // adxrgMacroBuilder
            // 
            this.adxrgMacroBuilder.Caption = "Macro Builder";
            this.adxrgMacroBuilder.Id = "adxRibbonGroup_MacroBuilder";
            // 
            // adxrgDeveloperCode
            // 
            this.adxrgDeveloperCode.Caption = "Code";
            this.adxrgDeveloperCode.Id = "adxRibbonGroup_DeveloperCode";
            // 
            // adxrgDeveloperControls
            // 
            this.adxrgDeveloperControls.Caption = "Controls";
            this.adxrgDeveloperControls.Id = "adxRibbonGroup_DeveloperControls";
            // 
            // adxrgActivate
            // 
            this.adxrgActivate.Caption = "Activate";
            this.adxrgActivate.Controls.Add(this._buttonActivate);
            this.adxrgActivate.Id = "adxRibbonGroup_Activate";
            // 
            // _buttonActivate
            // 
            this._buttonActivate.Caption = "Activate";
            this._buttonActivate.Id = "adxRibbonButton_Activate";
            this._buttonActivate.Image = 0;
            this._buttonActivate.ImageList = this.imgList;
            this._buttonActivate.Size = AddinExpress.MSO.ADXRibbonXControlSize.RibbonXControlSizeLarge;
            this._buttonActivate.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this._buttonActivate_OnClick);
            // 
            // imgList
            // 
            // Blank placeholders for the button art: 0 is the Activate button's, 4 to 6 are the
            // ones LoadMenus gives Copy+Paste Builder, Email Sender and the UI menu.
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgList.ImageSize = new System.Drawing.Size(32, 32);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imgList.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imgList.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imgList.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imgList.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imgList.Images.Add(new System.Drawing.Bitmap(32, 32));
            this.imgList.Images.Add(new System.Drawing.Bitmap(32, 32));
            // 
            // adxrgHelp
            // 
            this.adxrgHelp.Caption = "Help";
            this.adxrgHelp.Id = "adxRibbonGroup_Help";
            // 
            // AddinModule
            // 
            this.Description = "AutoMacro Code Generator for Excel";

        }

        #endregion
    }
}
