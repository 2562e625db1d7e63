using System;
using System.Globalization;
using Microsoft.Win32;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// The add-in's settings and hand-offs in the registry, under HKEY_CURRENT_USER. Paths are
    /// relative to HKEY_CURRENT_USER; values are stored as strings.
    /// </summary>
    public static class RegEdit
    {
        /// <summary>
        /// The add-in's own key: its settings and state.
        /// </summary>
        public static string RegPathName { get { return @"Software\xlAutoMacroCodeBuilder"; } }

        /// <summary>
        /// Requests handed from the ribbon to AutoMacro (the companion program reads them):
        /// inserting a built macro, running one once, setting up the Email Sender sheet.
        /// </summary>
        public static string RegPathName_RibtoAM_Cus { get { return RegPathName + @"\RibtoAM\Cus"; } }
        public static string RegPathName_RibtoAM_RunOneTime { get { return RegPathName + @"\RibtoAM\RunOneTime"; } }
        public static string RegPathName_RibtoAM_EmailSender { get { return RegPathName + @"\RibtoAM\EmailSender"; } }

        /// <summary>
        /// Value name (under RegPathName) of the count of loads checked against the local clock.
        /// </summary>
        public static string RegUsage { get { return "Usage"; } }

        /// <summary>
        /// The value name under path, or defaultValue when the key or the value does not exist.
        /// </summary>
        public static string GetValue2(string path, string name, string defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? defaultValue : value.ToString();
            }
        }

        /// <summary>
        /// Writes the value name under path, creating the key if needed.
        /// </summary>
        public static void SetValue2(string path, string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
            {
                key.SetValue(name, value ?? "");
            }
        }

        private static string GetValue(string name, string defaultValue)
        {
            return GetValue2(RegPathName, name, defaultValue);
        }

        private static void SetValue(string name, string value)
        {
            SetValue2(RegPathName, name, value);
        }

        private static bool GetBool(string name, bool defaultValue)
        {
            bool b;
            return bool.TryParse(GetValue(name, ""), out b) ? b : defaultValue;
        }

        private static int GetInt(string name, int defaultValue)
        {
            int n;
            return int.TryParse(GetValue(name, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : defaultValue;
        }

        /// <summary>
        /// The UI culture chosen in the Language drop-down ("en-US", "de-DE", "fr", ...); "en-US"
        /// until one is chosen.
        /// </summary>
        public static string GetCultureInfo() { return GetValue("CultureInfo", "en-US"); }
        public static void SetCultureInfo(string cultureName) { SetValue("CultureInfo", cultureName); }

        /// <summary>
        /// Whether inserted code is indented to match the code above it; off unless set.
        /// </summary>
        public static bool GetAutoIndentForInserting() { return GetBool("AutoIndentForInserting", false); }

        /// <summary>
        /// The VBA editor's tab width used for indenting inserted code; 4 unless set.
        /// </summary>
        public static int GetTabWidth() { return GetInt("TabWidth", 4); }

        /// <summary>
        /// Whether AutoMacro is running now: the "AutoMacroRunning" value holds "True". The value
        /// exists at all once AutoMacro has run (the add-in resets it to "False" at start).
        /// </summary>
        public static bool GetAutoMacroRunning() { return GetBool("AutoMacroRunning", false); }

        /// <summary>
        /// Whether the user has chosen to work through AutoMacro for VBE.
        /// </summary>
        public static bool GetUseAutoMacro() { return GetBool("UseAutoMacro", false); }

        /// <summary>
        /// Whether the ribbon checker (the companion program that replays ribbon requests) runs.
        /// </summary>
        public static bool GetRibbonCheckerRunning() { return GetBool("RibbonCheckerRunning", false); }

        /// <summary>
        /// Half the licence's age in days at the last database check; 0 before the first.
        /// </summary>
        public static int GetDBCheck() { return GetInt("DBCheck", 0); }
        public static void SetDBCheck(int n) { SetValue("DBCheck", n.ToString(CultureInfo.InvariantCulture)); }

        /// <summary>
        /// The day the ongoing-trial dialog was last shown; "" before the first time.
        /// </summary>
        public static string GetLastShownOngoingTrial() { return GetValue("LastShownOngoingTrial", ""); }
        public static void SetLastShownOngoingTrial(string s) { SetValue("LastShownOngoingTrial", s); }

        /// <summary>
        /// The user's newsletter subscription id; "" when there is none.
        /// </summary>
        public static string GetSubscriptionId() { return GetValue("SubscriptionId", ""); }

        /// <summary>
        /// The last day of the sale offered after the trial expired; "" until it is fixed.
        /// </summary>
        public static string GetTrialSaleExpirationDate() { return GetValue("TrialSaleExpirationDate", ""); }
        public static void SetTrialSaleExpirationDate(string s) { SetValue("TrialSaleExpirationDate", s); }

        /// <summary>
        /// The 180-day step at which the upgrade dialog was last shown; 0 before the first.
        /// </summary>
        public static int GetUpgradeShown() { return GetInt("UpgradeShown", 0); }
        public static void SetUpgradeShown(int n) { SetValue("UpgradeShown", n.ToString(CultureInfo.InvariantCulture)); }

        /// <summary>
        /// Records that the user has signed in once.
        /// </summary>
        public static void LoggedInOnce() { SetValue("LoggedInOnce", "True"); }

        public static void SetExpirationDate(string s) { SetValue("ExpirationDate", s); }

        public static void SetLastLoaded(string s) { SetValue("LastLoaded", s); }
    }
}
