namespace xlAutoMacroCodeBuilder
{
    /// <summary>
    /// Runs the add-in's activation with a licence code (FrmActivation) as soon as it is created.
    /// </summary>
    public class Activation
    {
        public Activation(AddinModule connect, bool b, bool bIsAI)
        {
            connect.ActivateAutoMacro_withCode();
        }
    }
}
