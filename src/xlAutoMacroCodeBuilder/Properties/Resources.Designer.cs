namespace xlAutoMacroCodeBuilder.Properties
{
    internal class Resources
    {
        internal static string _Error { get { return null; } }
        internal static string _Ignore_Case_was_unselected_bu { get { return null; } }
        internal static string Alert { get { return null; } }
        internal static string AutoMacro_Biggest_Sale_of_the_ { get { return null; } }
        internal static string AutoMacro_Fall_Sale { get { return null; } }
        internal static string AutoMacro_has_been_loaded_too_ { get { return null; } }
        internal static string AutoMacro_Spring_Sale { get { return null; } }
        internal static string AutoMacro_Summer_Sale { get { return null; } }
        internal static System.Drawing.Bitmap automacro_video_tutorials { get { return null; } }
        internal static System.Drawing.Bitmap automacro_video_tutorials_Mouseover { get { return null; } }
        internal static string AutoMacro_Winter_Sale { get { return null; } }
        internal static string Best_Price_Get_AutoMacro_for_4 { get { return null; } }
        internal static System.Drawing.Bitmap close { get { return null; } }
        internal static System.Drawing.Bitmap close_h { get { return null; } }
        internal static System.Drawing.Bitmap fdb_browser6 { get { return null; } }
        internal static System.Drawing.Bitmap fdb_file2 { get { return null; } }
        internal static System.Drawing.Bitmap fdb_folder2 { get { return null; } }
        internal static System.Drawing.Bitmap fdb_save3 { get { return null; } }
        internal static System.Drawing.Bitmap fdb_title2 { get { return null; } }
        internal static string Information0 { get { return null; } }
        internal static string License_not_valid_Reason { get { return null; } }
        internal static string License_not_valid_Reason_0 { get { return null; } }
        internal static string Limited_Time_Get_AutoMacro_for { get { return null; } }
        internal static System.Drawing.Bitmap logo { get { return null; } }
        internal static string Macro_Email_Sender_Module { get { return null; } }
        internal static string Macro_SaveSheet { get { return null; } }
        internal static string Macro_SaveWorkbook { get { return null; } }
        internal static string Macro_SendEmail { get { return null; } }
        internal static string no_sale { get { return null; } }
        internal static string SelectBox_Code_CommaSeparatedList { get { return null; } }
        internal static string SelectBox_Code_FromRange { get { return null; } }
        internal static string SelectBox_Code_NamedRanges { get { return null; } }
        internal static string SelectBox_Code_Worksheets { get { return null; } }
        internal static string This_license_code_was_deactiva { get { return null; } }
        internal static string Trial_Expired { get { return null; } }
        internal static string Would_you_remove_that_line_in_ { get { return null; } }
        internal static string You_may_re_activate_at_any_tim { get { return null; } }
    }
}
