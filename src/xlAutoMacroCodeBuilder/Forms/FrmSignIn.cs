using System.Windows.Forms;

namespace xlAutoMacroCodeBuilder.Forms
{
    /// <summary>
    /// The sign-in dialog whose result decides whether Start Trial goes on. The add-in only reads
    /// its DialogResult; no sign-in service exists, so the dialog holds nothing else.
    /// </summary>
    public class FrmSignIn : Form
    {
    }
}
