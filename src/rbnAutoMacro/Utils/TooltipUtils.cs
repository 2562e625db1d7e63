using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Utils;
using rbnAutoMacro.Forms;
using xlAutoMacroCodeBuilder;
using stdole;

namespace rbnAutoMacro.Utils
{
    public static class TooltipUtils
    {
        public static string Tooltip_CustomProc_Button { get; }
        public static string Tooltip_CustomProc_Event { get; }
        public static string Tooltip_CustomProc_RunOneTime { get; }
        public static string Tooltip_CustomProc_Shape { get; }
        public static string Tooltip_LoopBuilder_Actions { get; }
        public static string Tooltip_LoopBuilder_Criteria { get; }
        public static string Tooltip_LoopBuilder_DefineCriteria { get; }
        public static string Tooltip_LoopBuilder_DefineSheet { get; }
        public static string Tooltip_LoopBuilder_LoopThrough { get; }
        public static string Tooltip_LoopBuilder_MatchActionWithCriteria { get; }
        public static string Tooltip_ProcedureBuilder_DisableAlerts { get; }
        public static string Tooltip_ProcedureBuilder_DisableAutoCalc { get; }
        public static string Tooltip_ProcedureBuilder_DisableEvents { get; }
        public static string Tooltip_ProcedureBuilder_DisableScrUpdating { get; }
    }
}
