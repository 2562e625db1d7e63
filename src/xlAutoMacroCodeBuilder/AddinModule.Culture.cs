using System;
using rbnAutoMacro.Utils;

namespace xlAutoMacroCodeBuilder
{
    public partial class AddinModule
    {
        public string strServerTime;
        public bool bLicenseUpdated;

        private void ResetCultureCounts() { }
        public void SetCultureName(string cultureName) { }
        private void CheckCountryCode() { }
        private void ResetStrings(string strLanguage) { }
    }
}
