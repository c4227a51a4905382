// Stand-in for the host client's BrariVan.Core.BOM.SoftwareLicensing, written from the add-in's calls.
namespace BrariVan.Core.BOM.SoftwareLicensing
{
    /// <summary>An asset of the title's assets tab: an asset with the title installed or holding one of its licences.</summary>
    public class AssetRepresentation
    {
        public int AssetId { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public string UserName { get; set; }
        public string AssetType { get; set; }
        public string Department { get; set; }
        public string Location { get; set; }
        public DateTime? LastAuditDate { get; set; }
        public bool IsInstalled { get; set; }
        /// <summary>The description of the licence the asset holds, or null.</summary>
        public string AssignedLicense { get; set; }
        public int? AssignedLicenseId { get; set; }
    }

    public class AssetRepresentationCollection : List<AssetRepresentation>
    {
        public AssetRepresentation FindAssetRepresentation(int assetId) { return Find(asset => asset.AssetId == assetId); }
    }

    /// <summary>An asset holding a licence; two are equal when they name the same asset.</summary>
    public class AssociatedAsset
    {
        public int Id { get; set; }
        public bool IsLicensed { get; set; }
        public AssetRelationship AssetRelationship { get; set; }
        public SoftwareLicense License { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public TechnicianInfo LastModifiedBy { get; set; }

        int AssetId { get { return AssetRelationship == null ? 0 : AssetRelationship.Id; } }
        public override bool Equals(object obj) { var other = obj as AssociatedAsset; return other != null && other.AssetId == AssetId; }
        public override int GetHashCode() { return AssetId; }
    }

    public class AssetRelationship
    {
        public int Id { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public bool HasSoftwareTitle { get; set; }
        public DateTime? LastAuditDate { get; set; }
        public string Department { get; set; }
        public string DepartmentNumber { get; set; }
        public string Location { get; set; }
        public string UserName { get; set; }
        public string AssetType { get; set; }
    }

    /// <summary>A licence's assets; bindable, so a grid that shows them follows their adds and removes.</summary>
    public class AssociatedAssetCollection : BindingList<AssociatedAsset>
    {
        public bool Exists(Predicate<AssociatedAsset> match)
        {
            foreach (AssociatedAsset asset in this) if (match(asset)) return true;
            return false;
        }

        public int RemoveAll(Predicate<AssociatedAsset> match)
        {
            List<AssociatedAsset> removed = new List<AssociatedAsset>(this).FindAll(match);
            foreach (AssociatedAsset asset in removed) Remove(asset);
            return removed.Count;
        }

        /// <summary>A new list of the same assets; deep copies the items as well.</summary>
        public object Clone(bool deep)
        {
            var copy = new AssociatedAssetCollection();
            foreach (AssociatedAsset asset in this)
                copy.Add(deep ? new AssociatedAsset { Id = asset.Id, IsLicensed = asset.IsLicensed, AssetRelationship = asset.AssetRelationship, License = asset.License, LastModifiedDate = asset.LastModifiedDate, LastModifiedBy = asset.LastModifiedBy } : asset);
            return copy;
        }
    }

    public class AssociatedProgram
    {
        public int Id { get; set; }
        public ProgramRelationship ProgramRelationship { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime LastModifiedDate { get; set; }
    }

    public class AssociatedProgramCollection : List<AssociatedProgram> { }

    public class AssociatedFile
    {
        public int Id { get; set; }
        public FileRelationship FileRelationship { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime LastModifiedDate { get; set; }
    }

    public class AssociatedFileCollection : List<AssociatedFile> { }

    /// <summary>An installed program, as the audits found it.</summary>
    public class ProgramRelationship
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Publisher { get; set; }
        public string Version { get; set; }
        public string SoftwareTitle { get; set; }
    }

    public class ProgramRelationshipCollection : List<ProgramRelationship> { }

    /// <summary>An installed file, as the audits found it.</summary>
    public class FileRelationship
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Extension { get; set; }
        public string ProductName { get; set; }
        public string ProductVersion { get; set; }
        public string Vendor { get; set; }
        public string FileVersion { get; set; }
        public int Size { get; set; }
    }

    public class FileRelationshipCollection : List<FileRelationship> { }

    /// <summary>What verifies that a title is installed: its programs and files.</summary>
    public class InstallationVerification
    {
        public InstallationVerification()
        {
            AssociatedPrograms = new AssociatedProgramCollection();
            AssociatedFiles = new AssociatedFileCollection();
        }

        public AssociatedProgramCollection AssociatedPrograms { get; set; }
        public AssociatedFileCollection AssociatedFiles { get; set; }
    }

    public class Publisher : BrariVan.Core.BOM.BusinessObject { }

    public class PublisherInfo : BrariVan.Core.BOM.InfoObject { }

    public class PublisherInfoCollection : List<PublisherInfo>
    {
        /// <summary>The entry that stands for "no publisher" in a list: id 0 with the given text.</summary>
        public object GetNullRepresentation(string text) { return new PublisherInfo { Id = 0, Name = text }; }
    }

    public class PurchaseInformation : System.ComponentModel.INotifyPropertyChanged
    {
        string _purchaseOrderNumber;
        DateTime? _purchaseOrderDate;

        public event PropertyChangedEventHandler PropertyChanged;

        public string PurchaseOrderNumber
        {
            get { return _purchaseOrderNumber; }
            set { if (_purchaseOrderNumber != value) { _purchaseOrderNumber = value; Changed("PurchaseOrderNumber"); } }
        }

        public DateTime? PurchaseOrderDate
        {
            get { return _purchaseOrderDate; }
            set { if (_purchaseOrderDate != value) { _purchaseOrderDate = value; Changed("PurchaseOrderDate"); } }
        }

        void Changed(string property) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(property)); }
    }

    /// <summary>
    /// A licence of a title. It lives in its title's Licenses until the title is persisted, which
    /// stores it (Id 0 until then). It tells of a change of its vendor, which a purchase order sets.
    /// </summary>
    public class SoftwareLicense : BrariVan.Core.BOM.BusinessObject, System.ComponentModel.INotifyPropertyChanged
    {
        VendorInfo _vendor;

        public event PropertyChangedEventHandler PropertyChanged;

        public SoftwareLicense()
        {
            AssociatedAssets = new AssociatedAssetCollection();
            Attachments = new BaseAttachmentCollection();
            PurchaseInformation = new PurchaseInformation();
        }

        public string Description { get; set; }
        public string SerialNumber { get; set; }
        public string ActivationKey { get; set; }
        public int LicenseCount { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Comments { get; set; }
        public int? PreviousLicenseId { get; set; }
        public SoftwareLicenseStatus Status { get; set; }
        public SoftwareLicenseOrigin Origin { get; set; }
        public SoftwareLicenseType Type { get; set; }
        public SoftwareLicenseSourceType SourceType { get; set; }
        public Department Department { get; set; }
        public Location Location { get; set; }
        public VendorInfo Vendor
        {
            get { return _vendor; }
            set { if (!Equals(_vendor, value)) { _vendor = value; if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Vendor")); } }
        }
        public PurchaseInformation PurchaseInformation { get; set; }
        public AssociatedAssetCollection AssociatedAssets { get; set; }
        public BaseAttachmentCollection Attachments { get; set; }
        public SoftwareTitle Title { get; set; }
        public bool IsRetired { get; set; }

        public int AssociatedAssetsCount { get { return AssociatedAssets == null ? 0 : AssociatedAssets.Count; } }
        public int AvailableCount { get { return LicenseCount - AssociatedAssetsCount; } }
        public bool IsExpired { get { return ExpirationDate.HasValue && ExpirationDate.Value.Date < DateTime.Today; } }

        /// <summary>A copy of the licence: with its own purchase data and asset list when deep, and its assets only when withAssets.</summary>
        public object Clone(bool deep, bool withAssets)
        {
            var copy = (SoftwareLicense)MemberwiseClone();
            copy.PropertyChanged = null;
            if (deep)
                copy.PurchaseInformation = new PurchaseInformation { PurchaseOrderNumber = PurchaseInformation.PurchaseOrderNumber, PurchaseOrderDate = PurchaseInformation.PurchaseOrderDate };
            copy.AssociatedAssets = withAssets ? (AssociatedAssetCollection)AssociatedAssets.Clone(deep) : new AssociatedAssetCollection();
            return copy;
        }

        /// <summary>An edit keeps the licence's own purchase data and assets, so that CancelEdit puts them back too.</summary>
        protected override object Snapshot() { return Clone(true, true); }
    }

    public class SoftwareLicenseStatus
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description; }
    }

    /// <summary>How a licence came to be: created by hand, by an upgrade, a renewal or a purchase order.</summary>
    public class SoftwareLicenseOrigin
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string LocalizedName { get { return Name; } }
        public override string ToString() { return Name; }
    }

    /// <summary>A bindable list of licences: a grid that shows it follows its adds and removes.</summary>
    public class SoftwareLicenseCollection : BindingList<SoftwareLicense> { }

    public class SoftwareLicensePermission
    {
        public int Id { get; set; }
        public bool CanBeDeleted { get; set; }
        public bool CanBeModified { get; set; }
        public bool CanBeViewed { get; set; }
    }

    public class SoftwareLicensePermissionCollection : List<SoftwareLicensePermission>, System.IDisposable
    {
        public void Dispose() { }
    }

    public class SoftwareLicenseSourceType : BrariVan.Core.BOM.BusinessObject { }

    public class SoftwareLicenseSourceTypeInfo : BrariVan.Core.BOM.InfoObject { }

    public class SoftwareLicenseType : BrariVan.Core.BOM.BusinessObject { }

    public class SoftwareLicenseTypeCollection : List<SoftwareLicenseType> { }

    public class SoftwareLicenseTypeInfo : BrariVan.Core.BOM.InfoObject { }

    /// <summary>
    /// A software title with what belongs to it: its licences, the assets that have it installed
    /// or hold a licence, its programs and files, its master items; and who holds it open. It
    /// tells of a change of its counts, which follow its licences and assets.
    /// </summary>
    public class SoftwareTitle : BrariVan.Core.BOM.BusinessObject, System.ComponentModel.INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        internal void CountsChanged()
        {
            if (PropertyChanged == null) return;
            foreach (string count in new[] { "LicenseOwned", "AuthorizedWithLicense", "AssetsWithoutLicenseCount" })
                PropertyChanged(this, new PropertyChangedEventArgs(count));
        }

        public SoftwareTitle()
        {
            Licenses = new SoftwareLicenseCollection();
            AssociatedAssets = new AssetRepresentationCollection();
            InstallationVerification = new InstallationVerification();
            ProductReceiveRules = new List<ProductReceiveRule>();
        }

        public Publisher Publisher { get; set; }
        public string Comments { get; set; }
        public bool IsRetired { get; set; }
        public bool IsTracked { get; set; }
        public SoftwareLicenseCollection Licenses { get; set; }
        public AssetRepresentationCollection AssociatedAssets { get; set; }
        public InstallationVerification InstallationVerification { get; set; }
        public List<ProductReceiveRule> ProductReceiveRules { get; set; }
        /// <summary>The name of the technician who holds the title open, or null.</summary>
        public string LockedBy { get; set; }
        /// <summary>Whether this technician's session holds the title's lock.</summary>
        public bool WasLocked { get; set; }

        /// <summary>The seats of the title's active licences.</summary>
        public int LicenseOwned
        {
            get { int owned = 0; foreach (SoftwareLicense license in Licenses) if (!license.IsRetired) owned += license.LicenseCount; return owned; }
        }

        public int AuthorizedWithLicense { get { return AssociatedAssets.FindAll(asset => asset.AssignedLicenseId != null).Count; } }
        public int AssetsWithoutLicenseCount { get { return AssociatedAssets.FindAll(asset => asset.AssignedLicenseId == null).Count; } }
    }

    public class SoftwareTitleInfo : BrariVan.Core.BOM.InfoObject
    {
        public string LockedBy { get; set; }
    }

    public class SoftwareTitleInfoCollection : List<SoftwareTitleInfo> { }

    public class SoftwareTitlePermissionCollection : List<SoftwareTitlePermission> { }

    public class SoftwareTitlePermission
    {
        public int Id { get; set; }
        public bool CanBeDeleted { get; set; }
        public bool CanBeModified { get; set; }
    }
}
