// Stand-in for the maker's licence library Sydevex.LiveLockerClient: only the members 003 calls.
// It never grants a licence: no key, setting or date can pass it. Unlocking fails, the licence is
// NotApplicable and the trial NotFound, whatever the VAT id, serial number or trial settings are.
using System.Reflection;
using System.Windows.Forms;
using Sydevex.LiveLockerClient.AppCode.Components;
using Sydevex.LiveLockerClient.LockerService;

namespace Sydevex.LiveLockerClient.LockerService
{
    public enum LockStatus { NotApplicable, Valid }

    public enum TrialLicenseStatus { Active, Inactive, LicenseOff, NotFound, Valid }

    public class TrialResponse
    {
        public TrialLicenseStatus TrialStatus { get; } = TrialLicenseStatus.NotFound;
    }
}

namespace Sydevex.LiveLockerClient.AppCode.Components
{
    public class ApplicationInfo
    {
        public ApplicationInfo(int applicationId, int version) { }
    }

    public class Vat
    {
        public Vat(string id) { Id = id; }
        public string Id { get; }
    }

    public class SerialNumber
    {
        public SerialNumber(string sn) { Sn = sn; }
        public string Sn { get; }
    }

    public class SmptpConfiguration
    {
        public SmptpConfiguration(string host, string user, string password, int port, string senderName, string senderAddress) { }
    }

    public class TrialConfiguration
    {
        public TrialConfiguration(SmptpConfiguration smtp, int trialDays, int maxActivations) { }
    }

    /// <summary>The VAT id and serial number the locker was given, handed back unchanged.</summary>
    public class LockerInfo
    {
        public string VatId { get; internal set; }
        public string Sn { get; internal set; }
    }
}

namespace Sydevex.LiveLockerClient.AppCode
{
    public class Locker
    {
        public Locker(ApplicationInfo application, Vat vat, SerialNumber serialNumber, TrialConfiguration trial, Assembly assembly, string eulaPath)
        {
            Info = new LockerInfo { VatId = vat?.Id, Sn = serialNumber?.Sn };
        }

        public LockerInfo Info { get; }
        public LockStatus LicenseStatus { get; } = LockStatus.NotApplicable;
        public TrialResponse TrialResponse { get; } = new TrialResponse();

        /// <summary>Always false: this build has no licence to unlock with.</summary>
        public bool UnlockApplication() => false;

        public void ShowLicenseInformation()
        {
            MessageBox.Show("Δεν υπάρχει έγκυρη άδεια χρήσης.\nΑΦΜ: " + Info.VatId + "\nΣειριακός αριθμός: " + Info.Sn,
                "Άδεια χρήσης", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
