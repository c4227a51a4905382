// Stand-in for the host client's BrariVan.Business.Cache, written from the add-in's calls.
namespace BrariVan.Business.Cache
{
    /// <summary>
    /// The client's cache of lookup lists, read from the data store on first use and again after
    /// SetRefreshCacheFlag marks a list stale.
    /// </summary>
    public class BOMEntityDataCache
    {
        readonly Dictionary<CachedEntityType, object> _lists = new Dictionary<CachedEntityType, object>();

        /// <summary>The list of that kind is read from the store again on its next use.</summary>
        public void SetRefreshCacheFlag(CachedEntityType entityType) { _lists.Remove(entityType); }

        TCollection Get<TCollection, TInfo>(CachedEntityType entityType, string table) where TCollection : List<TInfo>, new() where TInfo : InfoObject, new()
        {
            object list;
            if (!_lists.TryGetValue(entityType, out list))
            {
                var infos = new TCollection();
                foreach (DataRow row in DataStore.Data.Tables[table].Rows)
                    if (row.RowState != DataRowState.Deleted) infos.Add(new TInfo { Id = (int)row["Id"], Name = (string)row["Name"] });
                infos.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
                _lists[entityType] = list = infos;
            }
            return (TCollection)list;
        }

        public List<DepartmentInfo> DepartmentInfos { get { return Get<List<DepartmentInfo>, DepartmentInfo>(CachedEntityType.DepartmentInfoEntityType, "Department"); } }
        public List<LocationInfo> LocationInfos { get { return Get<List<LocationInfo>, LocationInfo>(CachedEntityType.LocationInfoEntityType, "Location"); } }
        public List<VendorInfo> VendorInfos { get { return Get<List<VendorInfo>, VendorInfo>(CachedEntityType.VendorInfoEntityType, "Vendor"); } }
        public PublisherInfoCollection PublisherInfos { get { return Get<PublisherInfoCollection, PublisherInfo>(CachedEntityType.PublisherInfoEntityType, "Publisher"); } }
        public List<SoftwareLicenseSourceTypeInfo> SoftwareLicenseSourceTypeInfos { get { return Get<List<SoftwareLicenseSourceTypeInfo>, SoftwareLicenseSourceTypeInfo>(CachedEntityType.SoftwareLicenseSourceTypeInfoEntityType, "LicenseSourceType"); } }
        public List<SoftwareLicenseTypeInfo> SoftwareLicenseTypeInfos { get { return Get<List<SoftwareLicenseTypeInfo>, SoftwareLicenseTypeInfo>(CachedEntityType.SoftwareLicenseTypeInfoEntityType, "LicenseType"); } }
    }

    public enum CachedEntityType
    {
        PublisherInfoEntityType, SoftwareLicenseSourceTypeInfoEntityType, SoftwareLicenseTypeInfoEntityType,
        DepartmentInfoEntityType, LocationInfoEntityType, VendorInfoEntityType
    }
}
