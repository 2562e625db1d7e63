/*
 * Holds license and tier state as writable static fields shared across the process, starting at
 * Nothing, Normal, Invalid and false until other code assigns them.
 */
using System;


namespace rbnAutoMacro.Utils
{
    public static class LicenseInfo
    {
        public static Tiers CurrentTier = Tiers.Nothing;
        public static TierStatus CurrentTierStatus = TierStatus.Normal;
        public static LicType CurrentLicType = LicType.Nothing;
        public static LicStatus CurrentLicStatus = LicStatus.Invalid;

        /// <summary>
        /// Set once, when the class is first used, from TimeUtils.Test_Date_Now.
        /// </summary>
        public static DateTime CurrentStartDate = TimeUtils.Test_Date_Now;

        public static bool bCurIsValidateSignature = false;
        public static bool bCurIsExpired = false;

        public static bool bIsEvaluationLicense = false;

        public static bool bIsRibbon = false;
        public static bool bIsCustomCode = false;
        public static bool bIsAMLicCode_Exists = false;

    }


}
