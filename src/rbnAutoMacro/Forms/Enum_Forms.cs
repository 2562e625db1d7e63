/*
 * Declares enumerations for the forms: eleven loop targets, a named-range scope that includes an
 * All option, and two sets of outcomes for closing and for an ongoing trial, each taking implicit
 * values from 0.
 */
using System.Windows.Forms;
using rbnAutoMacro.Utils;
using rbnAutoMacro.Forms;

namespace rbnAutoMacro.Forms
{
    public enum Enum_Loops
    {
        Cells,
        Rows,
        Columns,
        Sheets,
        Workbooks,
        Shapes,
        Charts,
        PivotTables,
        Tables,
        ExternalLinks,
        NamedRanges
    };

    public enum Enum_NamedRange_Level
    {
        Sheet,
        Workbook,
        All
    }

    /// <summary>
    /// Nothing is the last member (3), so a zero-initialised field holds Activation, not Nothing.
    /// </summary>
    public enum EventBeforeClosing
    {
        Activation,
        StartTrial,
        KeepOpen,
        Nothing
    }

    public enum TrialOngoingStatus
    {
        None,
        ContinueEvaluation,
        EnterLicense

    }

}
