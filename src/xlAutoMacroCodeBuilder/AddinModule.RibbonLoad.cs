/*
 * Builds the add-in's interface in two places: form controls and shapes drawn onto the
 * shtEmailSender worksheet, and ribbon groups filled with menus, buttons and a language drop-down.
 * LoadMenus reads CustomMenu.xml from a Resources folder under the base directory. It walks that
 * file recursively through AddNewCustomMenuRecure, turning folder, subfolder and code elements
 * into nested ribbon menus and buttons, and then adds the fixed buttons. LoadControls creates each
 * worksheet control in turn through the shps field and releases the COM references it takes.
 * testVBE_ProgAccess_Prompt uses testVBE_ProgAccess to see whether Excel exposes the VBE object;
 * when it does not, registry flags decide between a silent return, an error box, opening the
 * editor with a waiting form, or the program-access form.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AddinExpress.MSO;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using MultiLang = rbnAutoMacro.MultiLang;


namespace xlAutoMacroCodeBuilder
{
    public partial class AddinModule : ADXAddinModule
    {
        /// <summary>
        /// Lays the sheet out from top to bottom. Every left, top, width and height passed to
        /// AddFormControl, AddShape and AddShapeNew is in points. Each shape reference is released
        /// right after its own setup, so later steps reach shapes again only through the placement
        /// loop at the end.
        /// </summary>
        private void LoadControls()
        {
            Worksheet shtObj = shtEmailSender;
            // shps is a class field rather than a local. It is set here and released only at the
            // end of the method, after the placement loop that still reads it.
            shps = shtObj.Shapes;
            string sheetCodeName = shtObj.CodeName;

            Shape shpObj = null;

            //gbxMain
            shpObj = shps.AddFormControl(XlFormControl.xlGroupBox, 174, 11, 154, 59);
            // An empty caption leaves the group box with no visible title.
            shpObj.TextFrame.Characters().Text = "";
            shpObj.Name = "gbxMain";
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //optSendEmailWithOutlook
            shpObj = shps.AddFormControl(XlFormControl.xlOptionButton, 187, 19, 129, 19);
            shpObj.TextFrame.Characters().Text = "Send email with Outlook";
            shpObj.Name = "optSendEmailWithOutlook";
            // The Excel OptionButton behind the shape is reached through OLEFormat.Object. Setting
            // its Value to true makes it the selected option of the two in the group box; the
            // second option below is created without a value.
            OptionButton optObj = (OptionButton)shpObj.OLEFormat.Object;
            optObj.Value = true;
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }
            if (optObj != null)
            {
                Marshal.ReleaseComObject(optObj);
            }

            //optCreateDraftinOutlook
            shpObj = shps.AddFormControl(XlFormControl.xlOptionButton, 187, 43, 129, 22);
            shpObj.TextFrame.Characters().Text = "Create draft in Outlook";
            shpObj.Name = "optCreateDraftinOutlook";
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //btnSendEmail
            shpObj = AddShapeNew(XlFormControl.xlButtonControl, 338.25d, 20.25d, 104.25d, 26.8, "btnSendEmail", "Email", "btnSendEmail_Click");
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //txtComment1
            shpObj = shps.AddShape(MsoAutoShapeType.msoShapeRectangle, 700, 20.25f, 20f, 30f);
            shpObj.TextFrame.Characters().Text = "?";
            shpObj.Fill.ForeColor.RGB = 16777215;
            shpObj.Fill.BackColor.RGB = 16777215;
            shpObj.Line.ForeColor.RGB = 16777215;
            shpObj.Line.BackColor.RGB = 16777215;
            shpObj.TextFrame2.TextRange.Font.Fill.ForeColor.RGB = 0;
            shpObj.TextFrame2.TextRange.Font.Size = 20;
            shpObj.Name = "txtComment1";

            // The rectangle itself is the hyperlink anchor. The address is whatever MultiLang
            // returns for id 1062, given the literal as its second argument.
            Hyperlinks hyperlinksObj = shtObj.Hyperlinks;
            hyperlinksObj.Add(shpObj, MultiLang.ml.ml_string(1062, "https://docs.example/excel/doc/email-sender/"));
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }
            if (hyperlinksObj != null)
            {
                Marshal.ReleaseComObject(hyperlinksObj);
            }

            //btnAddSendTo
            shpObj = AddShapeNew(XlFormControl.xlButtonControl, 99.75d, 108.75d, 21d, 20.25d, "btnAddSendTo", "+", "btnAddSendTo_Click");
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //btnAddCC
            shpObj = AddShapeNew(XlFormControl.xlButtonControl, 99.75d, 143.75d, 21d, 20.25d, "btnAddCC", "+", "btnAddCC_Click");
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //btnAddBCC
            shpObj = AddShapeNew(XlFormControl.xlButtonControl, 99.75d, 177d, 21d, 20.25d, "btnAddBCC", "+", "btnAddBCC_Click");
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //chkTables
            shpObj = AddShapeNew(XlFormControl.xlCheckBox, 39d, 489d, 220.5d, 18.75d, "chkTables", "Include spreadsheet table(s) in email body?", null);
            // Every check box here is passed false except chkThisWorkbook, which is passed true.
            SetChecked(shpObj, false);
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            // Rows["17"] takes the row number as a string index. Row 17 is set to 127.5 points
            // tall before the range buttons and list below it are placed.
            Range rngObj = (Range)shtObj.Rows["17"];
            rngObj.RowHeight = 127.5;

            //btnAddRange
            shpObj = AddShapeNew(XlFormControl.xlButtonControl, 86.25, 522.75, 73.5, 24, "btnAddRange", "Add", "btnAddRange_Click");
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //btnRemoveRange
            shpObj = AddShapeNew(XlFormControl.xlButtonControl, 86.25, 555d, 73.5d, 24d, "btnRemoveRange", "Remove", "btnRemoveRange_Click");
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //lstTables
            shpObj = AddShapeNew(XlFormControl.xlListBox, 178.5, 519d, 325.5, 102.75, "lstTables", null, null);
            SetBorderVisible(shpObj, true);
            // lstTables is set to move and size with its cells here; the loop at the end applies
            // the same placement to every shape again.
            shpObj.Placement = XlPlacement.xlMoveAndSize;
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //chkAttachment
            shpObj = AddShapeNew(XlFormControl.xlCheckBox, 39d, 658.5, 177.5, 18.75, "chkAttachment", "Send attachment", null);
            SetChecked(shpObj, false);
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //chkThisWorkbook
            shpObj = AddShapeNew(XlFormControl.xlCheckBox, 97.5, 693d, 167d, 17.25, "chkThisWorkbook", "This Workbook", null);
            SetChecked(shpObj, true);
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //optFullThisWorkbook
            shpObj = AddShapeNew(XlFormControl.xlOptionButton, 147.75d, 733.5d, 84.25d, 19.5d, "optFullThisWorkbook", "Full", null);
            // optFullThisWorkbook is the group's default; optWorksheets below starts unchecked.
            SetChecked(shpObj, true);
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //optWorksheets
            shpObj = AddShapeNew(XlFormControl.xlOptionButton, 147.75d, 760.5d, 84.25d, 19.5d, "optWorksheets", "Worksheets", null);
            SetChecked(shpObj, false);
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //chkAsIndividualFiles
            shpObj = AddShapeNew(XlFormControl.xlCheckBox, 247.5, 762.75, 203.25, 20.25, "chkAsIndividualFiles", "Send Worksheets as Individual Files", null);
            SetChecked(shpObj, false);
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //lstWorksheets
            shpObj = AddShapeNew(XlFormControl.xlListBox, 185.25, 787.5, 270.75, 72, "lstWorksheets", null, null);
            SetBorderVisible(shpObj, true);
            // Setting Locked to false keeps this list box out of the lock that sheet protection
            // puts on locked shapes.
            shpObj.Locked = false;
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //chkSaveAsPDF
            shpObj = AddShapeNew(XlFormControl.xlCheckBox, 147.75d, 862.5d, 93.75d, 20.25d, "chkSaveAsPDF", "Save As PDF", null);
            SetChecked(shpObj, false);
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //txtComment2
            shpObj = shps.AddShape(MsoAutoShapeType.msoShapeRectangle, 222.75f, 863.25f, 247.5f, 20.25f);
            shpObj.TextFrame.Characters().Text = "-If sheets are blank pdf may fail to create or open";
            shpObj.Fill.ForeColor.RGB = 16777215;
            shpObj.Fill.BackColor.RGB = 16777215;
            shpObj.Line.ForeColor.RGB = 16777215;
            shpObj.Line.BackColor.RGB = 16777215;
            shpObj.TextFrame2.TextRange.Font.Fill.ForeColor.RGB = 0;
            shpObj.Name = "txtComment2";
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //chkOtherFiles
            shpObj = AddShapeNew(XlFormControl.xlCheckBox, 97.5d, 912.75d, 147d, 17.25d, "chkOtherFiles", "Other files", null);
            SetChecked(shpObj, false);
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //btnAddFile
            shpObj = AddShapeNew(XlFormControl.xlButtonControl, 141d, 954d, 82.5d, 24d, "btnAddFile", "Add File", "btnAddFile_Click");
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //btnRemoveFile
            shpObj = AddShapeNew(XlFormControl.xlButtonControl, 141d, 986.25d, 82.5d, 24d, "btnRemoveFile", "Remove File", "btnRemoveFile_Click");
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            //lstOtherFiles
            shpObj = AddShapeNew(XlFormControl.xlListBox, 237d, 950.25d, 489d, 91.5d, "lstOtherFiles", null, null);
            SetBorderVisible(shpObj, true);
            if (shpObj != null)
            {
                Marshal.ReleaseComObject(shpObj);
            }

            // The COM Shapes collection is 1-based, so i runs from 1 to Count inclusive. The loop
            // covers every shape on the sheet, not only those added above, and makes each one move
            // and resize with its cells.
            for (int i = 1; i <= shps.Count; i++)
            {
                Shape shp = shps.Item(i);
                shp.Placement = XlPlacement.xlMoveAndSize;
                if (shp != null)
                {
                    Marshal.ReleaseComObject(shp);
                }
            }
            if (shps != null)
            {
                Marshal.ReleaseComObject(shps);
            }
        }

        /// <summary>
        /// ResetADXStrings runs first. The XML-defined menus are then added to adxrgMacroBuilder's
        /// Controls ahead of the fixed buttons. A missing CustomMenu.xml throws before any fixed
        /// button, drop-down or help control is created, so ribbon setup stops at that point.
        /// </summary>
        private void LoadMenus()
        {
            this.ResetADXStrings();

            string xmlstr;
            // The path is resolved against the application domain's base directory rather than the
            // current working directory, for example BaseDirectory\Resources\CustomMenu.xml.
            string customFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "CustomMenu.xml");
            if (File.Exists(customFile))
            {
                xmlstr = File.ReadAllText(customFile);
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the file.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(xmlstr);
                // Recursion starts at the root element with no parent control. A root named menu,
                // in any case, hands each child to the call below with adxrgMacroBuilder as its
                // parent.
                AddNewCustomMenuRecure(xmlDocument.DocumentElement);
            }
            else
            {
                throw new System.IO.FileNotFoundException("CustomMenu.xml file not found at " + customFile);
            }

            ADXRibbonGroup adxRibbonGroup = adxrgMacroBuilder.AsRibbonGroup;

            //Button CopyPasteBuilder
            _buttonCopyPaste = new ADXRibbonButton(GetContainer());
            // Caption and Description get the same localised text. ml_string receives a numeric id
            // and an English literal.
            _buttonCopyPaste.Caption = _buttonCopyPaste.Description = MultiLang.ml.ml_string(1055, "Copy+Paste Builder");
            _buttonCopyPaste.Size = ADXRibbonXControlSize.RibbonXControlSizeLarge;
            _buttonCopyPaste.Visible = true;
            _buttonCopyPaste.Enabled = true;
            _buttonCopyPaste.OnClick += new ADXRibbonOnAction_EventHandler(CopyPasteBuilder_OnClick);
            _buttonCopyPaste.Id = "button_copypaste_builder";
            _buttonCopyPaste.ImageList = imgList;
            _buttonCopyPaste.Image = 4;
            adxRibbonGroup.Controls.Add(_buttonCopyPaste);

            //Button EmailSender
            _buttonEmailSender = new ADXRibbonButton(GetContainer());
            _buttonEmailSender.Caption = _buttonEmailSender.Description = MultiLang.ml.ml_string(665, "Email Sender");
            _buttonEmailSender.Size = ADXRibbonXControlSize.RibbonXControlSizeLarge;
            // This is the one control whose visibility depends on state: the bEnableEmailSender
            // flag as it stands when the ribbon is built.
            _buttonEmailSender.Visible = bEnableEmailSender;
            _buttonEmailSender.Enabled = true;
            _buttonEmailSender.OnClick += new ADXRibbonOnAction_EventHandler(EmailSender_OnClick);
            _buttonEmailSender.Id = "button_email_sender";
            _buttonEmailSender.ImageList = imgList;
            _buttonEmailSender.Image = 5;
            adxRibbonGroup.Controls.Add(_buttonEmailSender);

            //Menu UI
            _menuUI = new ADXRibbonMenu(GetContainer());
            _menuUI.Caption = _menuUI.Description = MultiLang.ml.ml_string(772, "UI");
            _menuUI.Size = ADXRibbonXControlSize.RibbonXControlSizeLarge;
            _menuUI.Visible = true;
            _menuUI.Enabled = true;
            _menuUI.ImageList = imgList;
            _menuUI.Image = 6;
            _menuUI.Id = "menu_ui";
            adxRibbonGroup.Controls.Add(_menuUI);

            //Button FileDialogBox
            _buttonFileDialogBox = new ADXRibbonButton(GetContainer());
            _buttonFileDialogBox.Caption = _buttonFileDialogBox.Description = MultiLang.ml.ml_string(624, "FileDialogBox");
            _buttonFileDialogBox.Size = ADXRibbonXControlSize.RibbonXControlSizeLarge;
            _buttonFileDialogBox.Visible = true;
            _buttonFileDialogBox.Enabled = true;
            _buttonFileDialogBox.OnClick += new ADXRibbonOnAction_EventHandler(FileDialogBox_OnClick);
            _buttonFileDialogBox.Id = "ui_filedialogbox";
            // Built-in Office icons are chosen by name through ImageMso. The copy-paste, email and
            // UI controls above use indexes into imgList instead.
            _buttonFileDialogBox.ImageMso = "FileOpen";
            _menuUI.Controls.Add(_buttonFileDialogBox);

            //Button SelectBox
            _buttonSelectBox = new ADXRibbonButton(GetContainer());
            _buttonSelectBox.Caption = _buttonSelectBox.Description = MultiLang.ml.ml_string(613, "SelectBox");
            _buttonSelectBox.Size = ADXRibbonXControlSize.RibbonXControlSizeLarge;
            _buttonSelectBox.Visible = true;
            _buttonSelectBox.Enabled = true;
            _buttonSelectBox.OnClick += new ADXRibbonOnAction_EventHandler(SelectBox_OnClick);
            _buttonSelectBox.Id = "ui_selectbox";
            _buttonSelectBox.ImageMso = "SelectAll";
            _menuUI.Controls.Add(_buttonSelectBox);

            //Button File Processing
            _buttonFileProcessing = new ADXRibbonButton(GetContainer());
            _buttonFileProcessing.Caption = _buttonFileProcessing.Description = MultiLang.ml.ml_string(536, "File Processor");
            _buttonFileProcessing.Size = ADXRibbonXControlSize.RibbonXControlSizeLarge;
            _buttonFileProcessing.Visible = true;
            _buttonFileProcessing.Enabled = true;
            _buttonFileProcessing.OnClick += new ADXRibbonOnAction_EventHandler(FileProcessing_OnClick);
            _buttonFileProcessing.Id = "button_file_processing";
            _buttonFileProcessing.ImageMso = "FileSendToPowerPoint";
            adxRibbonGroup.Controls.Add(_buttonFileProcessing);

            // The About button and the language drop-down go into the separate help group.
            ADXRibbonGroup ADXRibbonGroupHelp = adxrgHelp.AsRibbonGroup;

            //Button Help
            _buttonAbout = new ADXRibbonButton(GetContainer());
            _buttonAbout.Caption = _buttonAbout.Description = MultiLang.ml.ml_string(725, "About");
            _buttonAbout.Size = ADXRibbonXControlSize.RibbonXControlSizeLarge;
            _buttonAbout.Visible = true;
            _buttonAbout.Enabled = true;
            _buttonAbout.OnClick += new ADXRibbonOnAction_EventHandler(About_OnClick);
            _buttonAbout.Id = "button_automacro_ribbon_about";
            _buttonAbout.ImageMso = "Help";
            ADXRibbonGroupHelp.Controls.Add(_buttonAbout);

            //Button Language
            _dropdownLanguage = new ADXRibbonDropDown(GetContainer());
            _dropdownLanguage.Caption = MultiLang.ml.ml_string(229, "Language");
            _dropdownLanguage.Visible = true;
            _dropdownLanguage.Enabled = true;
            _dropdownLanguage.Id = "dropdown_automacro_ribbon_language";
            _dropdownLanguage.ImageMso = "SetLanguage";
            ADXRibbonGroupHelp.Controls.Add(_dropdownLanguage);

            // All seven items share the single OnAction handler wired below. They appear in the
            // drop-down in the order they are added.
            _buttonEnglish = new ADXRibbonItem { Caption = MultiLang.ml.ml_string(773, "English") };
            _buttonGerman = new ADXRibbonItem { Caption = MultiLang.ml.ml_string(774, "German") };
            _buttonFrench = new ADXRibbonItem { Caption = MultiLang.ml.ml_string(775, "French") };
            _buttonSpanish = new ADXRibbonItem { Caption = MultiLang.ml.ml_string(776, "Spanish") };
            _buttonPortuguese = new ADXRibbonItem { Caption = MultiLang.ml.ml_string(777, "Portuguese") };
            _buttonKorean = new ADXRibbonItem { Caption = MultiLang.ml.ml_string(778, "Korean") };
            _buttonJapanese = new ADXRibbonItem { Caption = MultiLang.ml.ml_string(779, "Japanese") };
            _dropdownLanguage.Items.Add(_buttonEnglish);
            _dropdownLanguage.Items.Add(_buttonGerman);
            _dropdownLanguage.Items.Add(_buttonFrench);
            _dropdownLanguage.Items.Add(_buttonSpanish);
            _dropdownLanguage.Items.Add(_buttonPortuguese);
            _dropdownLanguage.Items.Add(_buttonKorean);
            _dropdownLanguage.Items.Add(_buttonJapanese);
            _dropdownLanguage.OnAction += new ADXRibbonOnActionSelected_EventHandler(LanguageDropdown_OnAction);

        }

        /// <summary>
        /// Returns true only when the VBE object can be read. Every other path returns false:
        /// silently, after an error box, after opening the Visual Basic editor with a waiting form,
        /// or after showing the program-access form.
        /// </summary>
        private bool testVBE_ProgAccess_Prompt()
        {
            _Workbook wkbObj = null;
            // ActiveWorkbook may throw or give null when nothing is open. In either case a new
            // workbook is added, so the VBE check below runs with a workbook open.
            try
            {
                wkbObj = ExcelApp.ActiveWorkbook;
            }
            catch
            {
            }
            if (wkbObj == null)
            {
                ExcelApp.Workbooks.Add();
            }

            if (!testVBE_ProgAccess())
            {
                // When the registry marks the ribbon checker as running, the method returns at
                // once and shows nothing.
                if (rbnAutoMacro.Utils.RegEdit.GetRibbonCheckerRunning())
                {
                    return false;
                }

                bool bAutoMacroRunning = false;
                // The raw AutoMacroRunning registry value counts as set whenever the string read
                // back is non-empty. It is tested separately from GetAutoMacroRunning below.
                if (rbnAutoMacro.Utils.RegEdit.GetValue2(rbnAutoMacro.Utils.RegEdit.RegPathName, "AutoMacroRunning", "") != "")
                {
                    bAutoMacroRunning = true;
                }
                bool bUseAutoMacro = rbnAutoMacro.Utils.RegEdit.GetUseAutoMacro();
                bool bAutoMacroRunning2 = rbnAutoMacro.Utils.RegEdit.GetAutoMacroRunning();
                // Case table. Raw value set, UseAutoMacro on and GetAutoMacroRunning true gives
                // the error box. Raw value set, UseAutoMacro on and GetAutoMacroRunning false sets
                // bRibbonTriggered, opens the editor and starts the waiting form. Every other
                // combination falls through to the access form.
                if (bAutoMacroRunning)
                {
                    if (bUseAutoMacro)
                    {
                        if (bAutoMacroRunning2)
                        {
                            MessageBox.Show("Unable to connect with AutoMacro for VBE. Please restart Excel.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        // The flag is written before ExecuteMso opens the Visual Basic editor, so
                        // it is already in the registry when the editor starts.
                        rbnAutoMacro.Utils.RegEdit.SetValue2(rbnAutoMacro.Utils.RegEdit.RegPathName, "bRibbonTriggered", "True");
                        ExcelApp.CommandBars.ExecuteMso("VisualBasic");
                        Forms.FrmWaitingforAM1 frm1 = new Forms.FrmWaitingforAM1();
                        frm1.FrmWaitingforAM_Init(this);
                        return false;
                    }
                }

                rbnAutoMacro.Forms.FrmProgAccess frmProgAccess1 = new rbnAutoMacro.Forms.FrmProgAccess();

                // The form receives both running flags, so it can tell the raw registry value
                // apart from GetAutoMacroRunning.
                frmProgAccess1.ShowForm(ExcelApp, bAutoMacroRunning, bAutoMacroRunning2);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Reading ExcelApp.VBE throws when Excel refuses programmatic access to the VBA project,
        /// and any exception is treated as no access. The reference is released at once because
        /// only the ability to read it matters.
        /// </summary>
        public bool testVBE_ProgAccess()
        {
            Microsoft.Vbe.Interop.VBE vbe = null;
            try
            {
                vbe = ExcelApp.VBE;
                if (vbe != null)
                {
                    Marshal.ReleaseComObject(vbe);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ctrl is the parent for the current node: null at the root, adxrgMacroBuilder for folder
        /// nodes, and a menu for subfolder and code nodes. A node without a caption attribute for
        /// the current culture is skipped together with its whole subtree. Names other than menu,
        /// folder, subfolder and code, including text and comment nodes, add nothing, and code
        /// nodes have no children walked.
        /// </summary>
        private void AddNewCustomMenuRecure(XmlNode node, ADXRibbonCustomControl ctrl = null)
        {
            // The caption attribute name depends on the culture. CultureName2 "en" reads menu, and
            // "de" reads menu-de.
            string attrName = "menu" + (this.CultureName2 == "en" ? "" : "-" + this.CultureName2);
            // Element names are compared in lower case, so Folder and FOLDER also match. Attribute
            // names such as id, imagemso and begingroup are still looked up exactly as written.
            string nodeName = node.Name.ToLower();
            if (nodeName == "menu")
            {
                // 根节点
                foreach (XmlNode child in node.ChildNodes)
                {
                    AddNewCustomMenuRecure(child, adxrgMacroBuilder);
                }
            }
            else if (nodeName == "folder")
            {
                XmlAttribute captionAttr = node.Attributes[attrName];
                if (captionAttr != null)
                {
                    // A folder becomes a large menu placed directly in the ribbon group, so ctrl
                    // must be a group at this level.
                    ADXRibbonGroup adxRibbonGroup = ctrl.AsRibbonGroup;
                    ADXRibbonMenu adxRibbonMenu = new ADXRibbonMenu(GetContainer());
                    string menuText = captionAttr.Value;
                    adxRibbonMenu.Caption = menuText;
                    adxRibbonMenu.Size = ADXRibbonXControlSize.RibbonXControlSizeLarge;
                    adxRibbonMenu.Visible = true;
                    adxRibbonMenu.Enabled = true;
                    XmlAttribute idAttr = node.Attributes["id"];
                    // The XML id is kept as the menu's Description; the ribbon Id is generated
                    // separately below.
                    adxRibbonMenu.Description = idAttr.Value;
                    XmlAttribute imagemso = node.Attributes["imagemso"];
                    if (imagemso != null && imagemso.Value != "")
                    {
                        adxRibbonMenu.ImageMso = imagemso.Value;
                    }
                    // The menu is added to _lstFolderMenu before its Id is formed. The first
                    // folder gets menu_folder_1 and the second menu_folder_2, so Ids stay distinct
                    // across all recursive calls while the list keeps growing.
                    _lstFolderMenu.Add(adxRibbonMenu);
                    adxRibbonMenu.Id = string.Format("menu_folder_{0}", _lstFolderMenu.Count);
                    adxRibbonGroup.Controls.Add(adxRibbonMenu);

                    foreach (XmlNode child in node.ChildNodes)
                    {
                        AddNewCustomMenuRecure(child, adxRibbonMenu);
                    }
                }
            }
            else if (nodeName == "subfolder")
            {
                XmlAttribute captionAttr = node.Attributes[attrName];
                if (captionAttr != null)
                {
                    // A subfolder nests a menu inside its parent menu. Unlike a folder, it sets no
                    // Size. Its Id comes from _lstSubFolderMenu after adding, so the first is
                    // menu_subfolder_1.
                    ADXRibbonMenu adxRibbonMenu = ctrl.AsRibbonMenu;
                    ADXRibbonMenu menu = new ADXRibbonMenu(GetContainer());
                    string menuText = captionAttr.Value;
                    menu.Caption = menuText;
                    XmlAttribute idAttr = node.Attributes["id"];
                    menu.Description = idAttr.Value;
                    menu.Visible = true;
                    menu.Enabled = true;
                    _lstSubFolderMenu.Add(menu);
                    menu.Id = string.Format("menu_subfolder_{0}", _lstSubFolderMenu.Count);
                    XmlAttribute imagemso = node.Attributes["imagemso"];
                    if (imagemso != null && imagemso.Value != "")
                    {
                        menu.ImageMso = imagemso.Value;
                    }
                    adxRibbonMenu.Controls.Add(menu);

                    foreach (XmlNode child in node.ChildNodes)
                    {
                        AddNewCustomMenuRecure(child, menu);
                    }
                }
            }
            else if (nodeName == "code")
            {
                XmlAttribute captionAttr = node.Attributes[attrName];
                if (captionAttr != null)
                {
                    XmlAttribute idAttr = node.Attributes["id"];
                    // A code node needs both the culture caption and an id; if either is missing,
                    // no button is made.
                    if (idAttr != null)
                    {
                        ADXRibbonMenu adxRibbonMenu = ctrl.AsRibbonMenu;
                        // The presence of begingroup, whatever its value, puts a separator before
                        // the button. The separator's Id uses the count before adding, so
                        // separators run separator_0, separator_1, while buttons below use the
                        // count after adding and start at custombutton_1.
                        if (node.Attributes["begingroup"] != null)
                        {
                            ADXRibbonMenuSeparator separator = new ADXRibbonMenuSeparator(GetContainer());
                            separator.Id = "separator_" + _lstMenuSeparator.Count.ToString();
                            _lstMenuSeparator.Add(separator);
                            adxRibbonMenu.Controls.Add(separator);
                        }

                        ADXRibbonButton button = new ADXRibbonButton(GetContainer());
                        string menuText = captionAttr.Value;
                        button.Caption = menuText;
                        // The XML id travels on Tag2 and on Description. The same
                        // CustomMenuButton_OnClick handler serves every custom button.
                        button.Tag2 = idAttr.Value;
                        button.Description = idAttr.Value;
                        button.OnClick += new ADXRibbonOnAction_EventHandler(CustomMenuButton_OnClick);
                        button.Enabled = true;
                        button.Visible = true;
                        _lstButton.Add(button);
                        button.Id = "custombutton_" + _lstButton.Count.ToString();
                        XmlAttribute imagemso = node.Attributes["imagemso"];
                        if (imagemso != null && imagemso.Value != "")
                        {
                            button.ImageMso = imagemso.Value;
                        }
                        adxRibbonMenu.Controls.Add(button);
                    }
                }
            }
        }
    }
}
