/*
 * Gives the loop builder and procedure builder forms their tooltip texts. Each property is a
 * getter that passes ml.ml_string a numeric id and an English text and returns the result. Nothing
 * is cached: every read calls ml.ml_string again, so a tooltip read after SetCultureName changes
 * the UI culture is fetched anew rather than kept from before.
 */
using rbnAutoMacro.MultiLang;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// Tooltip texts of the loop builder and the procedure builder, in the current UI culture.
    /// </summary>
    public static class TooltipUtils
    {
        /// <summary>
        /// The loop builder ids run from 5900 to 5905, one per property, with no repeats. Any new
        /// tooltip here keeps the run unique.
        /// </summary>
        public static string Tooltip_LoopBuilder_LoopThrough { get { return ml.ml_string(5900, "Choose what the macro loops through: cells, rows, columns, sheets, workbooks, shapes and more."); } }
        public static string Tooltip_LoopBuilder_DefineSheet { get { return ml.ml_string(5901, "Choose the sheet the loop runs on: the active sheet, every sheet in the workbook or a named sheet."); } }
        /// <summary>
        /// The limit of three actions is only stated in this text. Nothing in this class enforces
        /// it.
        /// </summary>
        public static string Tooltip_LoopBuilder_Actions { get { return ml.ml_string(5902, "Choose what the macro does with each item of the loop. You can add up to three actions."); } }
        public static string Tooltip_LoopBuilder_DefineCriteria { get { return ml.ml_string(5903, "Tick to act only on the items that meet the criteria below."); } }
        public static string Tooltip_LoopBuilder_MatchActionWithCriteria { get { return ml.ml_string(5904, "Tick to give each action its own criteria: action 1 with criteria 1, action 2 with criteria 2, and so on."); } }
        public static string Tooltip_LoopBuilder_Criteria { get { return ml.ml_string(5905, "Choose which items the actions apply to."); } }

        /// <summary>
        /// The CustomProc ids carry on the same run at 5906. The ProcedureBuilder ids follow at
        /// 5910, so the whole class spans 5900 to 5913 without gaps.
        /// </summary>
        public static string Tooltip_CustomProc_RunOneTime { get { return ml.ml_string(5906, "Run the macro once now, without keeping it in the workbook."); } }
        public static string Tooltip_CustomProc_Button { get { return ml.ml_string(5907, "Insert the macro and a new button on the active sheet that runs it."); } }
        public static string Tooltip_CustomProc_Shape { get { return ml.ml_string(5908, "Insert the macro and assign it to the selected shape."); } }
        public static string Tooltip_CustomProc_Event { get { return ml.ml_string(5909, "Insert the macro in a sheet or workbook event, so it runs when the event happens."); } }
        /// <summary>
        /// Each of the four Disable tooltips describes a setting that is changed for the macro's
        /// run and restored at its end.
        /// </summary>
        public static string Tooltip_ProcedureBuilder_DisableAlerts { get { return ml.ml_string(5910, "Turn off Excel's alerts while the macro runs and back on at its end."); } }
        public static string Tooltip_ProcedureBuilder_DisableScrUpdating { get { return ml.ml_string(5911, "Turn off screen updating while the macro runs, so it runs faster, and back on at its end."); } }
        public static string Tooltip_ProcedureBuilder_DisableEvents { get { return ml.ml_string(5912, "Turn off events while the macro runs, so it does not start event macros, and back on at its end."); } }
        public static string Tooltip_ProcedureBuilder_DisableAutoCalc { get { return ml.ml_string(5913, "Set calculation to manual while the macro runs and back to automatic at its end."); } }
    }
}
