/*
 * Adds a new VBA UserForm to the workbook's VBA project and lays out its design-time controls: a
 * prompt label, a list box and OK/Cancel buttons. GetVBE_Stuff runs first, before the shared comps
 * collection is used, and the new component stays in the shared comp field.
 */
using System.Windows.Forms;
using AddinExpress.MSO;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using Microsoft.Vbe;
using Microsoft.Vbe.Interop;
using System.Resources;
using System.Xml.Serialization;
using Newtonsoft.Json;
using MultiLang = rbnAutoMacro.MultiLang;

namespace xlAutoMacroCodeBuilder
{
    public partial class AddinModule : ADXAddinModule
    {
        private void CreateUserFormForSelectBox(string formname, string title, string prompt, bool bIsMultipleSelection)
        {
            GetVBE_Stuff();
            comp = comps.Add(vbext_ComponentType.vbext_ct_MSForm);
            comp.Name = formname;

            // An empty title falls back to localized text, and any failure to set the caption is
            // swallowed so form creation continues.
            try { comp.Properties.Item("Caption").Value = title == "" ? MultiLang.ml.ml_string(723, "Select Item") : title; }
            catch { }

            dynamic designer = comp.Designer;

            dynamic label = designer.Controls.Add("Forms.Label.1");
            label.Left = 6;
            label.Top = 6;
            label.Width = 222;
            label.Height = 30;
            label.Caption = prompt == "" ? MultiLang.ml.ml_string(691, "Prompt") : prompt;
            label.Name = "lblPrompt";
            dynamic listBox = designer.Controls.Add("Forms.ListBox.1");
            listBox.Left = 6;
            listBox.Top = 42;
            listBox.Width = 222;
            listBox.Height = 72;
            // In MSForms, 2 means extended multi-selection and 0 means single selection.
            listBox.MultiSelect = bIsMultipleSelection ? 2 : 0;
            listBox.Name = "lstItem";
            dynamic okButton = designer.Controls.Add("Forms.CommandButton.1");
            // The buttons end at 156 + 72 = 228, the same right edge as the label and list box (6
            // + 222). They sit at 126, which is 12 points below the list box bottom (42 + 72).
            okButton.Left = 72;
            okButton.Top = 126;
            okButton.Width = 72;
            okButton.Height = 24;
            okButton.Caption = MultiLang.ml.ml_string(576, "OK");
            okButton.Name = "btnOK";
            dynamic cancelButton = designer.Controls.Add("Forms.CommandButton.1");
            cancelButton.Left = 156;
            cancelButton.Top = 126;
            cancelButton.Width = 72;
            cancelButton.Height = 24;
            cancelButton.Caption = MultiLang.ml.ml_string(415, "Cancel");
            cancelButton.Name = "btnCancel";
        }
    }
}
