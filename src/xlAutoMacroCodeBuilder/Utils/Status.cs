/*
 * Lists subscription and trial states, and Ongoing (0) is the default value.
 */
using System.Windows.Forms;

namespace xlAutoMacroCodeBuilder.Utils
{
    public enum Status
    {
        Ongoing,
        OngoingTrial,
        Expired,
        ExpiredTrial,
        Blank,
        Limit_Reached
    }
}
