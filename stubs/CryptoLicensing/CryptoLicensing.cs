// Stand-in for the CryptoLicensing library (LogicNP.CryptoLicensing), a licence server's client: it always refuses.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace LogicNP.CryptoLicensing
{
    public class CryptoLicense
    {
        public CryptoLicense() { }
        public CryptoLicense(string licenseCode, string validationKey) { }
        public DateTime DateExpires { get; }
        public DateTime DateGenerated { get; }
        public LicenseFeatures Features { get; }
        public bool HasDateExpires { get; }
        public bool HasMachineCode { get; }
        public string LicenseCode { get; set; }
        public string LicenseServiceURL { get; set; }
        public string MachineCodeAsString { get; }
        public int MaxUsageDays { get; }
        public string RegistryStoragePath { get; set; }
        public int RemainingUsageDays { get; }
        public LicenseStatus Status { get; }
        public LicenseStorageMode StorageMode { get; set; }
        public string ValidationKey { get; set; }
        public event GetLocalMachineCodeEventHandler OnGetLocalMachineCode;
        public bool Deactivate() { throw new NotImplementedException(); }
        public void DeleteDeactivationRecord() { }
        public bool IsEvaluationExpired() { throw new NotImplementedException(); }
        public bool IsEvaluationLicense() { throw new NotImplementedException(); }
        public bool Load() { throw new NotImplementedException(); }
        public void Remove() { }
        public void ResetStatus() { }
        public bool Save() { throw new NotImplementedException(); }
    }

    public class GetLocalMachineCodeEventArgs : System.EventArgs
    {
        public bool Handled { get; set; }
        public byte[] MachineCode { get; set; }
    }

    public delegate void GetLocalMachineCodeEventHandler(object sender, GetLocalMachineCodeEventArgs e);

    public enum LicenseFeatures
    {
        Feature5,
    }

    public enum LicenseStatus
    {
        Deactivated,
        MachineCodeInvalid,
        Valid,
    }

    public enum LicenseStorageMode
    {
        ToRegistry,
    }
}
