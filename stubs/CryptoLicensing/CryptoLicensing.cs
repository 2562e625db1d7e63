// Stand-in for the CryptoLicensing library (LogicNP.CryptoLicensing), a licence server's client: it always refuses.
// No licence code, stored or typed, is ever valid, an evaluation licence or an expired one: Status is
// always NotValidated, nothing is loaded or saved, and no member throws.
using System;

namespace LogicNP.CryptoLicensing
{
    /// <summary>
    /// A licence: its code and how it is validated and stored. The stand-in validates nothing, so
    /// every licence is refused.
    /// </summary>
    public class CryptoLicense
    {
        public CryptoLicense()
        {
            LicenseCode = "";
            ValidationKey = "";
            LicenseServiceURL = "";
            RegistryStoragePath = "";
        }

        public CryptoLicense(string licenseCode, string validationKey) : this()
        {
            LicenseCode = licenseCode;
            ValidationKey = validationKey;
        }

        public string LicenseCode { get; set; }
        public string ValidationKey { get; set; }
        public string LicenseServiceURL { get; set; }
        public string RegistryStoragePath { get; set; }
        public LicenseStorageMode StorageMode { get; set; }

        /// <summary>
        /// Never Valid: the licence is never validated.
        /// </summary>
        public LicenseStatus Status { get { return LicenseStatus.NotValidated; } }

        // What a validated licence would carry; a refused licence carries nothing.
        public DateTime DateExpires { get { return DateTime.MinValue; } }
        public DateTime DateGenerated { get { return DateTime.MinValue; } }
        public bool HasDateExpires { get { return false; } }
        public bool HasMachineCode { get { return false; } }
        public string MachineCodeAsString { get { return ""; } }
        public LicenseFeatures Features { get { return LicenseFeatures.None; } }
        public int MaxUsageDays { get { return 0; } }
        public int RemainingUsageDays { get { return 0; } }

        /// <summary>
        /// Raised when the library asks for this machine's code; a refused licence never asks.
        /// </summary>
        public event GetLocalMachineCodeEventHandler OnGetLocalMachineCode;

        /// <summary>
        /// Nothing valid is ever stored, so there is nothing to load.
        /// </summary>
        public bool Load() { return false; }

        /// <summary>
        /// A refused licence is not stored.
        /// </summary>
        public bool Save() { return false; }

        public void Remove() { }

        public void ResetStatus() { }

        public bool IsEvaluationLicense() { return false; }

        public bool IsEvaluationExpired() { return false; }

        /// <summary>
        /// No licence server answers here: nothing is deactivated.
        /// </summary>
        public bool Deactivate() { return false; }

        public void DeleteDeactivationRecord() { }
    }

    public class GetLocalMachineCodeEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public byte[] MachineCode { get; set; }
    }

    public delegate void GetLocalMachineCodeEventHandler(object sender, GetLocalMachineCodeEventArgs e);

    [Flags]
    public enum LicenseFeatures
    {
        None = 0,
        Feature5 = 1 << 4,
    }

    public enum LicenseStatus
    {
        Valid = 0,
        NotValidated,
        MachineCodeInvalid,
        Deactivated,
    }

    public enum LicenseStorageMode
    {
        ToRegistry,
    }
}
