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
    public static class LicService
    {
        public static string AutoMacroTrialLicenseCodeRibbon { get; }
        public static string AutoMacroValidationKey { get; }
        public static string ConnectionString { get; }
        public static string LicenseServiceURL { get; }
        public static CryptoLicense GetLicense() { throw new NotImplementedException(); }
        public static void GetLicenseProperties(CryptoLicense license) { }
        public static string GetOrigLicCode() { throw new NotImplementedException(); }
        public static void SetOrgLicCode(string code) { }
    }
}
