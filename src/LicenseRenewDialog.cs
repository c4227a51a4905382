using BrariVan.Core.BOM.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Asks for the description, the licence count and the assets of a renewal; it works as the
    /// upgrade dialog does.
    /// </summary>
    public class LicenseRenewDialog : LicenseUpgradeDialog
    {
        public LicenseRenewDialog(SoftwareLicense renewLicense)
            : base(renewLicense)
        {
        }
    }
}
