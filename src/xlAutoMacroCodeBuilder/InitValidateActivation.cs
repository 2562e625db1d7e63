using System;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Utils;

namespace xlAutoMacroCodeBuilder
{
    /// <summary>
    /// The first part of the licence check, run on a worker thread so that Excel does not wait for
    /// it: loads the stored licence (the licensing library may ask its service, which can take a
    /// while). DoneEventHandler is raised at the end whatever happened, on the worker thread, and
    /// the add-in then decides on the licence.
    /// </summary>
    public class InitValidateActivation
    {
        public event EventHandler DoneEventHandler;

        public void Run()
        {
            try
            {
                CryptoLicense license = LicService.GetLicense();
                bool bLoaded = license.Load();
                LogFile.WriteLineEx(string.Format("Licence loaded: {0}, status: {1}", bLoaded, license.Status));
            }
            catch (Exception ex)
            {
                LogFile.WriteLineEx("Licence load failed: " + ex.Message);
            }
            finally
            {
                EventHandler handler = DoneEventHandler;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
    }
}
