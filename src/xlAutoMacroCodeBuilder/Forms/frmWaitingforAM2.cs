using System.Windows.Forms;

namespace xlAutoMacroCodeBuilder.Forms
{
    /// <summary>
    /// Second waiting window for AutoMacro for VBE. The add-in only declares a field of this type
    /// and never creates it, so the form holds nothing else.
    /// </summary>
    public class frmWaitingforAM2 : Form
    {
    }
}
