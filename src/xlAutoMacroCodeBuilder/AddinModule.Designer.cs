namespace xlAutoMacroCodeBuilder
{
    partial class AddinModule
    {
        private void InitializeComponent()
        {
        }
    }
}
