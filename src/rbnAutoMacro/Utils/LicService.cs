using System;
using LogicNP.CryptoLicensing;
using xlAutoMacroCodeBuilder.Properties;

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// The ribbon licence: its keys and server addresses come from the add-in's settings
    /// (Properties/Settings.settings), and the licence itself is kept by the licensing library in
    /// the registry under its storage path plus "rib".
    /// </summary>
    public static class LicService
    {
        public static string AutoMacroValidationKey { get { return Settings.Default.LicenseValidationKey; } }

        /// <summary>
        /// The built-in trial licence code StartTrial installs.
        /// </summary>
        public static string AutoMacroTrialLicenseCodeRibbon { get { return Settings.Default.TrialLicenseCodeRibbon; } }

        public static string LicenseServiceURL { get { return Settings.Default.LicenseServiceURL; } }

        /// <summary>
        /// The licence database (SQL Server) that LsDatabase and GetLicenseFromID query.
        /// </summary>
        public static string ConnectionString { get { return Settings.Default.LicenseConnectionString; } }

        /// <summary>
        /// The stored ribbon licence, set up as StartTrial sets it up; the caller loads it.
        /// </summary>
        public static CryptoLicense GetLicense()
        {
            CryptoLicense license = new CryptoLicense();
            license.StorageMode = LicenseStorageMode.ToRegistry;
            license.ValidationKey = AutoMacroValidationKey;
            license.LicenseServiceURL = LicenseServiceURL;
            license.RegistryStoragePath += "rib";
            return license;
        }

        /// <summary>
        /// Records in LicenseInfo what license says about itself. A valid licence whose features
        /// hold Feature5 is the ribbon's; any other licence has no licence type.
        /// </summary>
        public static void GetLicenseProperties(CryptoLicense license)
        {
            bool bValid = license.Status == LicenseStatus.Valid;
            LicenseInfo.bIsEvaluationLicense = license.IsEvaluationLicense();
            LicenseInfo.bCurIsExpired = LicenseInfo.bIsEvaluationLicense ? license.IsEvaluationExpired() : (license.HasDateExpires && license.DateExpires < TimeUtils.Now);
            LicenseInfo.CurrentLicStatus = bValid ? LicStatus.Valid : LicStatus.Invalid;
            LicenseInfo.CurrentTierStatus = LicenseInfo.bIsEvaluationLicense ? TierStatus.Trial : (license.HasMachineCode ? TierStatus.MachineLock : TierStatus.Normal);
            LicenseInfo.CurrentLicType = bValid && license.Features.HasFlag(LicenseFeatures.Feature5) ? LicType.Ribbon : LicType.Nothing;
            LicenseInfo.bIsRibbon = LicenseInfo.CurrentLicType == LicType.Ribbon;
        }

        /// <summary>
        /// The licence code first installed on this machine, kept so that a licence whose machine
        /// code changed can be set back to it; "" when none was kept.
        /// </summary>
        public static string GetOrigLicCode()
        {
            return RegEdit.GetValue2(RegEdit.RegPathName, "OrigLicCode", "");
        }

        public static void SetOrgLicCode(string code)
        {
            RegEdit.SetValue2(RegEdit.RegPathName, "OrigLicCode", code);
        }
    }
}
