// Stand-in for the host client's BrariVan.Core.Licensing: the product's licence check. It refuses
// every item and holds no licence; nothing turns it on.
namespace BrariVan.Core.Licensing
{
    public class License
    {
    }

    public enum LicenseItemName
    {
        Attachments, SoftwareLicenseManagement
    }

    /// <summary>The licence check of the client. This stand-in has no licence: every item is refused.</summary>
    public class LicenseManager
    {
        public bool IsItemLicensed(LicenseItemName item) { return false; }

        public License GetLicense() { return null; }
    }
}
