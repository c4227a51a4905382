// Stand-in for the host client's BrariVan.Core.BOM.SoftwareLicensing, written from the add-in's calls.
namespace BrariVan.Core.BOM.SoftwareLicensing
{
    public class AssetRepresentation
    {
        public int AssetId { get; set; }
        public string AssignedLicense { get; set; }
    }

    public class AssetRepresentationCollection : List<AssetRepresentation>
    {

    }

    public class AssociatedAsset
    {
        public AssetRelationship AssetRelationship { get; set; }
    }

    public class AssetRelationship
    {
        public int Id { get; set; }
    }

    public class AssociatedAssetCollection : List<AssociatedAsset>
    {
        public AssetRepresentation FindAssetRepresentation(int id) { throw new NotImplementedException(); }
        public object Clone(bool deep) { throw new NotImplementedException(); }
    }

    public class AssociatedFile
    {
        public FileRelationship FileRelationship { get; set; }
    }

    public class AssociatedProgram
    {
        public ProgramRelationship ProgramRelationship { get; set; }
    }

    public class FileRelationship
    {
        public int Id { get; set; }
    }

    public class FileRelationshipCollection : List<FileRelationship>
    {

    }

    public class ProgramRelationship
    {
        public int Id { get; set; }
    }

    public class ProgramRelationshipCollection : List<ProgramRelationship>
    {

    }

    public class Publisher : BrariVan.Core.BOM.BusinessObject
    {
    }

    public class PublisherInfo : BrariVan.Core.BOM.InfoObject
    {
    }

    public class PublisherInfoCollection : List<PublisherInfo>
    {
        public object GetNullRepresentation(string empty) { throw new NotImplementedException(); }
    }

    public class PurchaseInformation : System.ComponentModel.INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public string PurchaseOrderNumber { get; set; }
    }

    public class SoftwareLicense : BrariVan.Core.BOM.BusinessObject
    {
        public object Clone(bool arg1, bool arg2) { throw new NotImplementedException(); }
        public AssociatedAssetCollection AssociatedAssets { get; set; }
        public int AssociatedAssetsCount { get; set; }
        public BaseAttachmentCollection Attachments { get; set; }
        public int AvailableCount { get; set; }
        public string Description { get; set; }
        public bool IsExpired { get; set; }
        public bool IsRetired { get; set; }
        public int LicenseCount { get; set; }
        public object Origin { get; set; }
        public PurchaseInformation PurchaseInformation { get; set; }
        public SoftwareLicenseStatus Status { get; set; }
        public SoftwareTitle Title { get; set; }
        public SoftwareLicenseType Type { get; set; }
        public SoftwareLicenseSourceType SourceType { get; set; }
        public Department Department { get; set; }
        public Location Location { get; set; }
        public VendorInfo Vendor { get; set; }
    }

    public class SoftwareLicenseStatus
    {
        public int Id { get; set; }
    }

    public class SoftwareLicenseCollection : List<SoftwareLicense>
    {

    }

    public class SoftwareLicensePermission
    {
        public bool CanBeDeleted { get; set; }
        public bool CanBeModified { get; set; }
        public bool CanBeViewed { get; set; }
    }

    public class SoftwareLicensePermissionCollection : List<SoftwareLicensePermission>, System.IDisposable
    {
        public void Dispose() { }
    }

    public class SoftwareLicenseSourceType : BrariVan.Core.BOM.BusinessObject
    {
    }

    public class SoftwareLicenseSourceTypeInfo : BrariVan.Core.BOM.InfoObject
    {
    }

    public class SoftwareLicenseType : BrariVan.Core.BOM.BusinessObject
    {
    }

    public class SoftwareLicenseTypeCollection : List<SoftwareLicenseType>
    {
    }

    public class SoftwareLicenseTypeInfo : BrariVan.Core.BOM.InfoObject
    {
    }

    public class SoftwareTitle : BrariVan.Core.BOM.BusinessObject
    {
        public AssociatedAssetCollection AssociatedAssets { get; set; }
        public InstallationVerification InstallationVerification { get; set; }
        public bool IsRetired { get; set; }
        public int LicenseOwned { get; set; }
        public SoftwareLicenseCollection Licenses { get; set; }
        public string LockedBy { get; set; }
        public IEnumerable<ProductReceiveRule> ProductReceiveRules { get; set; }
        public bool WasLocked { get; set; }
    }

    public class InstallationVerification
    {
        public object AssociatedFiles { get; set; }
        public object AssociatedPrograms { get; set; }
    }

    public class SoftwareTitleInfo : BrariVan.Core.BOM.InfoObject
    {
        public string LockedBy { get; set; }
    }

    public class SoftwareTitleInfoCollection : List<SoftwareTitleInfo>
    {

    }

    public class SoftwareTitlePermissionCollection : List<SoftwareTitlePermission>
    {
    }

    public class SoftwareTitlePermission
    {
        public bool CanBeDeleted { get; set; }
    }

}
