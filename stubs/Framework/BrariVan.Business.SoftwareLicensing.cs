// Stand-in for the host client's BrariVan.Business.SoftwareLicensing, written from the add-in's calls.
namespace BrariVan.Business.SoftwareLicensing
{
    public class SoftwareLicensing : System.IDisposable
    {
        public void AddAssetsToLicense(DBSession dbSession, SoftwareLicense license, SoftwareTitle title, IdCollection selectedAssetIds) { throw new NotImplementedException(); }
        public void AddFilesToSoftwareTitle(DBSession dbSession, SoftwareTitle softwareTitle, IdCollection installedFileIds) { throw new NotImplementedException(); }
        public void AddMasterItemsToSoftwareTitle(DBSession dbSession, object softwareTitleId, IdCollection softwareTitleIdCollection) { throw new NotImplementedException(); }
        public void AddProgramsToSoftwareTitle(DBSession dBSession, SoftwareTitle softwareTitle, IdCollection installedProgramIds) { throw new NotImplementedException(); }
        public void AddSoftwareLicense(DBSession dbSession, SoftwareTitle currentTitle, SoftwareLicense newLicense) { throw new NotImplementedException(); }
        public void AssignLicense(DBSession dbSession, object title, AssetRepresentationCollection assets, SoftwareLicense license) { throw new NotImplementedException(); }
        public Publisher Convert(DBSession dbSession, PublisherInfo info) { throw new NotImplementedException(); }
        public SoftwareLicenseType Convert(DBSession dbSession, SoftwareLicenseTypeInfo info) { throw new NotImplementedException(); }
        public SoftwareLicenseSourceType Convert(DBSession dbSession, SoftwareLicenseSourceTypeInfo info) { throw new NotImplementedException(); }
        public void DeleteSoftwareLicenses(DBSession dbSession, SoftwareTitle softwareTitle, SoftwareLicenseCollection licensesToBeDeleted) { throw new NotImplementedException(); }
        public void DeleteSoftwareTitle(DBSession dbSession, int titleId) { throw new NotImplementedException(); }
        public void Dispose() { throw new NotImplementedException(); }
        public SoftwareLicenseTypeCollection FindSoftwareLicenseTypesByName(DBSession session, string licenseTypeName) { throw new NotImplementedException(); }
        public SoftwareTitleInfoCollection FindSoftwareTitlesByName(DBSession session, string titleName) { throw new NotImplementedException(); }
        public DataSet GetAvailableAssetsSearchResults(DBSession dbSession, SoftwareTitle title, SoftwareLicense license, SearchHandler searchHandler) { throw new NotImplementedException(); }
        public DataSet GetAvailableMasterItemsSearchResults(DBSession dbSession, SoftwareTitle title, SearchHandler searchHandler) { throw new NotImplementedException(); }
        public DataSet GetAvailableProgramsSearchResults(DBSession dbSession, SoftwareTitle title, SearchHandler searchHandler) { throw new NotImplementedException(); }
        public DataSet GetAvailableSoftwareFilesSearchResults(DBSession dbSession, SoftwareTitle title, SearchHandler searchHandler) { throw new NotImplementedException(); }
        public ProductRelationship GetProductRelationship(DBSession dbSession, object id) { throw new NotImplementedException(); }
        public object GetPublisher(object parentDBSession, object id) { throw new NotImplementedException(); }
        public PublisherInfo GetPublisherInfo(DBSession dbSession, object id) { throw new NotImplementedException(); }
        public object GetSoftwareLicenseOrigins(DBSession dbSession, int arg2) { throw new NotImplementedException(); }
        public SoftwareLicensePermissionCollection GetSoftwareLicensePermissions(DBSession dbSession, IdCollection licenseIds) { throw new NotImplementedException(); }
        public SoftwareLicenseSourceTypeInfo GetSoftwareLicenseSourceTypeInfo(DBSession dbSession, int id) { throw new NotImplementedException(); }
        public SoftwareLicenseStatus GetSoftwareLicenseStatus(DBSession dbSession, int arg2) { throw new NotImplementedException(); }
        public SoftwareLicenseTypeInfo GetSoftwareLicenseTypeInfo(DBSession dbSession, int id) { throw new NotImplementedException(); }
        public SoftwareTitle GetSoftwareTitle(DBSession dbSession, int softwareTitleId, bool arg3) { throw new NotImplementedException(); }
        public void GetSoftwareTitleInfo(DBSession dbSession, int id) { throw new NotImplementedException(); }
        public SoftwareTitleInfoCollection GetSoftwareTitleInfosForIds(DBSession session, IdCollection ids) { throw new NotImplementedException(); }
        public SoftwareTitlePermissionCollection GetSoftwareTitlePermissions(DBSession session, IdCollection selectedSoftwareTitleIds) { throw new NotImplementedException(); }
        public DataSet GetSoftwareTitleSearchResults(DBSession dbSession, SearchHandler search) { throw new NotImplementedException(); }
        public void HandleLicenseChanged(DBSession dbSession, SoftwareTitle softwareTitle, SoftwareLicense cloneLicenseBasicData, SoftwareLicense license) { throw new NotImplementedException(); }
        public void HandlePurchaseOrderNumberChange(DBSession session, SoftwareLicense license) { throw new NotImplementedException(); }
        public void LockSoftwareTitle(DBSession dBSession, SoftwareTitle title) { throw new NotImplementedException(); }
        public void PersistPublisher(DBSession dBSession, Publisher publisher) { throw new NotImplementedException(); }
        public void PersistSoftwareLicenseSourceType(DBSession dBSession, SoftwareLicenseSourceType softwareLicenseSourceType) { throw new NotImplementedException(); }
        public void PersistSoftwareLicenseType(DBSession dBSession, SoftwareLicenseType softwareLicenseType) { throw new NotImplementedException(); }
        public void PersistSoftwareTitle(DBSession dBSession, SoftwareTitle title) { throw new NotImplementedException(); }
        public void RemoveFilesFromSoftwareTitle(DBSession dbSession, SoftwareTitle softwareTitle, FileRelationshipCollection selectedFileRelationships) { throw new NotImplementedException(); }
        public void RemoveMasterItemsFromSoftwareTitle(DBSession dbSession, object softwareTitleId, ProductRelationshipCollection productRelationshipCollection) { throw new NotImplementedException(); }
        public void RemoveProgramsFromSoftwareTitle(DBSession dBSession, SoftwareTitle softwareTitle, ProgramRelationshipCollection programRelationshipsToRemove) { throw new NotImplementedException(); }
        public SoftwareLicense RenewLicense(DBSession dbSession, SoftwareTitle title, SoftwareLicense licenseToRenew, string description, int licenseCount, AssociatedAssetCollection assets) { throw new NotImplementedException(); }
        public void RetireLicense(DBSession dbSession, SoftwareTitle title, SoftwareLicense licenseToRetire) { throw new NotImplementedException(); }
        public void RetireSoftwareTitle(DBSession dbSession, int titleId) { throw new NotImplementedException(); }
        public void RevokeLicense(DBSession dbSession, object title, AssetRepresentationCollection assets) { throw new NotImplementedException(); }
        public SearchHandler SearchPrograms(DBSession dbSession, object searchString) { throw new NotImplementedException(); }
        public SearchHandler SearchSoftwareFiles(DBSession dbSession, object searchString) { throw new NotImplementedException(); }
        public SearchHandler SearchSoftwareTitles(DBSession dbSession, object searchString) { throw new NotImplementedException(); }
        public void UnlockSoftwareTitle(DBSession session, SoftwareTitle softwareTitle) { throw new NotImplementedException(); }
        public SoftwareLicense UpgradeLicense(DBSession dbSession, SoftwareTitle title, SoftwareLicense licenseToUpgrade, string description, int licenseCount, AssociatedAssetCollection assets) { throw new NotImplementedException(); }
    }

    public class SoftwareLicensingFactory
    {
        public static SoftwareLicensing GetInstance(object credentials) { throw new NotImplementedException(); }
    }

    public class SoftwareLicensingSecurableOperations
    {
        public static readonly SecurableOperation AddOnTheFlyPublisher = new SecurableOperation("AddOnTheFlyPublisher");
        public static readonly SecurableOperation AddOnTheFlySoftwareLicenseSourceType = new SecurableOperation("AddOnTheFlySoftwareLicenseSourceType");
        public static readonly SecurableOperation AddOnTheFlySoftwareLicenseType = new SecurableOperation("AddOnTheFlySoftwareLicenseType");
        public static readonly SecurableOperation AddTitle = new SecurableOperation("AddTitle");
        public static readonly SecurableOperation DeleteTitle = new SecurableOperation("DeleteTitle");
        public static readonly SecurableOperation ModifyTitle = new SecurableOperation("ModifyTitle");
        /// <summary>Every operation of the software licensing area.</summary>
        public SecurableOperation[] Operations
        {
            get { return new[] { AddOnTheFlyPublisher, AddOnTheFlySoftwareLicenseSourceType, AddOnTheFlySoftwareLicenseType, AddTitle, DeleteTitle, ModifyTitle, ViewTitle }; }
        }
        public static readonly SecurableOperation ViewTitle = new SecurableOperation("ViewTitle");
    }

}
