namespace xlAutoMacroCodeBuilder
{
    /// <summary>
    /// Opens the main window of AutoMacro for VBE, the companion program that lives in the VBA
    /// editor: opening the editor brings it up.
    /// </summary>
    public class AutoMacroMain
    {
        private AddinModule connect;

        public AutoMacroMain(AddinModule connect)
        {
            this.connect = connect;
        }

        public void AutoMacro_Open()
        {
            connect.ExcelApp.CommandBars.ExecuteMso("VisualBasic");
        }
    }
}
