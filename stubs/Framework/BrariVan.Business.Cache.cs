// Stand-in for the host client's BrariVan.Business.Cache, written from the add-in's calls.
namespace BrariVan.Business.Cache
{
    public class BOMEntityDataCache
    {
        public void SetRefreshCacheFlag(object softwareLicenseTypeInfoEntityType) { throw new NotImplementedException(); }
        public List<DepartmentInfo> DepartmentInfos { get; set; }
        public List<LocationInfo> LocationInfos { get; set; }
        public PublisherInfoCollection PublisherInfos { get; set; }
        public List<SoftwareLicenseSourceTypeInfo> SoftwareLicenseSourceTypeInfos { get; set; }
        public List<SoftwareLicenseTypeInfo> SoftwareLicenseTypeInfos { get; set; }
        public List<VendorInfo> VendorInfos { get; set; }
    }

    public enum CachedEntityType
    {
        PublisherInfoEntityType, SoftwareLicenseSourceTypeInfoEntityType, SoftwareLicenseTypeInfoEntityType
    }

}
