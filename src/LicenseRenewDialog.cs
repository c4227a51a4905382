using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Asks for the description, the licence count and the assets of a renewal; it works as the
    /// upgrade dialog does, with the renewal's caption and header.
    /// </summary>
    public class LicenseRenewDialog : LicenseUpgradeDialog
    {
        private const int UpgradeLicenseDialogMessageId = 2563;
        private const int RenewLicenseCaptionId = 2564;
        private const int RenewLicenseDialogMessageId = 2565;

        public LicenseRenewDialog(SoftwareLicense renewLicense)
            : base(renewLicense)
        {
            this.FormMetadataId = RenewLicenseCaptionId;
            foreach (MetadataLeaf leaf in this.MetadataIds)
            {
                if (leaf.Id == UpgradeLicenseDialogMessageId) leaf.Id = RenewLicenseDialogMessageId;
            }
        }
    }
}
