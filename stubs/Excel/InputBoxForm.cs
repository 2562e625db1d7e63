// Part of the Excel stand-in: the dialog of Application.InputBox.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Excel's InputBox: a prompt, a text box and OK / Cancel. When CheckText is set, OK keeps the
    /// dialog open (and marks the text red) until the text passes it, as Excel does with a reference
    /// that is not valid.
    /// </summary>
    public partial class InputBoxForm : Form
    {
        public InputBoxForm(string strTitle, string strPrompt, string strDefault)
        {
            InitializeComponent();
            Text = strTitle;
            lblPrompt.Text = strPrompt;
            txtInput.Text = strDefault;
        }

        /// <summary>Checks the text when OK is pressed; null accepts any text.</summary>
        public Func<string, bool> CheckText { get; set; }

        public string InputText
        {
            get { return txtInput.Text; }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (CheckText != null && !CheckText(txtInput.Text))
            {
                txtInput.ForeColor = Color.Red;
                txtInput.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void TxtInput_TextChanged(object sender, EventArgs e)
        {
            txtInput.ForeColor = SystemColors.WindowText;
        }
    }
}
