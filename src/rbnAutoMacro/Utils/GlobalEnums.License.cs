/*
 * Declares license tier, tier-status, product-combination and validity enumerations, and each
 * defaults to its first member.
 */
using LogicNP.CryptoLicensing;

namespace rbnAutoMacro.Utils
{
    public enum TierStatus
    {
        Nothing,
        Normal,
        MachineLock,
        Trial
    }
    public enum Tiers
    {
        Nothing,
        Beginner,
        Standard,
        Professional,
        Developer
    }

    /// <summary>
    /// Combinations are distinct members, not flags: VBA (1) | Ribbon (2) gives 3, which is CC.
    /// </summary>
    public enum LicType
    {
        Nothing,
        VBA,
        Ribbon,
        CC,
        VBAandRibbon,
        VBAandCC,
        VBAandCCandRibbon
    }
    public enum LicStatus
    {
        Valid,
        Invalid
    }
}
