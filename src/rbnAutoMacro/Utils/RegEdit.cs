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
    public static class RegEdit
    {
        public static string RegPathName { get; }
        public static string RegPathName_RibtoAM_Cus { get; }
        public static string RegPathName_RibtoAM_EmailSender { get; }
        public static string RegPathName_RibtoAM_RunOneTime { get; }
        public static string RegUsage { get; }
        public static bool GetAutoIndentForInserting() { throw new NotImplementedException(); }
        public static bool GetAutoMacroRunning() { throw new NotImplementedException(); }
        public static string GetCultureInfo() { throw new NotImplementedException(); }
        public static int GetDBCheck() { throw new NotImplementedException(); }
        public static string GetLastShownOngoingTrial() { throw new NotImplementedException(); }
        public static bool GetRibbonCheckerRunning() { throw new NotImplementedException(); }
        public static string GetSubscriptionId() { throw new NotImplementedException(); }
        public static int GetTabWidth() { throw new NotImplementedException(); }
        public static string GetTrialSaleExpirationDate() { throw new NotImplementedException(); }
        public static int GetUpgradeShown() { throw new NotImplementedException(); }
        public static bool GetUseAutoMacro() { throw new NotImplementedException(); }
        public static string GetValue2(string path, string name, string defaultValue) { throw new NotImplementedException(); }
        public static void LoggedInOnce() { }
        public static void SetDBCheck(int n) { }
        public static void SetExpirationDate(string s) { }
        public static void SetLastLoaded(string s) { }
        public static void SetLastShownOngoingTrial(string s) { }
        public static void SetTrialSaleExpirationDate(string s) { }
        public static void SetUpgradeShown(int n) { }
        public static void SetValue2(string path, string name, string value) { }
    }
}
