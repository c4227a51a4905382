// Stand-in for the host client's BrariVan.Business.Administration, written from the add-in's calls.
namespace BrariVan.Business.Administration
{
    /// <summary>The administration service on the data store: technicians, priorities, user lookups, departments and locations.</summary>
    public class Administration : System.IDisposable
    {
        public void Dispose() { }

        static TCollection All<TCollection, TInfo>(string table, Func<DataRow, TInfo> info) where TCollection : List<TInfo>, new()
        {
            var infos = new TCollection();
            foreach (DataRow row in DataStore.Data.Tables[table].Rows) if (row.RowState != DataRowState.Deleted) infos.Add(info(row));
            return infos;
        }

        public PriorityInfoCollection GetAllPriorityInfos(DBSession session) { return All<PriorityInfoCollection, PriorityInfo>("Priority", row => new PriorityInfo { Id = (int)row["Id"], Name = (string)row["Name"] }); }
        public TechnicianInfoCollection GetAllTechnicianInfos(DBSession session) { return All<TechnicianInfoCollection, TechnicianInfo>("Technician", row => new TechnicianInfo { Id = (int)row["Id"], Name = (string)row["Name"] }); }
        public UserLookup1InfoCollection GetAllUserLookup1Infos(DBSession session) { return All<UserLookup1InfoCollection, UserLookup1Info>("UserLookup1", row => new UserLookup1Info { Id = (int)row["Id"], Name = (string)row["Value"], Value = (string)row["Value"] }); }
        public UserLookup2InfoCollection GetAllUserLookup2Infos(DBSession session) { return All<UserLookup2InfoCollection, UserLookup2Info>("UserLookup2", row => new UserLookup2Info { Id = (int)row["Id"], Name = (string)row["Value"], Value = (string)row["Value"] }); }

        /// <summary>The technician of that id, or null.</summary>
        public TechnicianInfo GetTechnicianInfo(DBSession dbSession, int technicianId) { return BrariVan.Business.SoftwareLicensing.SoftwareLicensing.Info<TechnicianInfo>("Technician", technicianId); }
        public DepartmentInfo GetDepartmentInfo(DBSession dbSession, int id) { return BrariVan.Business.SoftwareLicensing.SoftwareLicensing.Info<DepartmentInfo>("Department", id); }
        public LocationInfo GetLocationInfo(DBSession dbSession, int id) { return BrariVan.Business.SoftwareLicensing.SoftwareLicensing.Info<LocationInfo>("Location", id); }
        public Department Convert(DBSession dbSession, DepartmentInfo info) { return info == null ? null : BrariVan.Business.SoftwareLicensing.SoftwareLicensing.Entity<Department>("Department", info.Id); }
        public Location Convert(DBSession dbSession, LocationInfo info) { return info == null ? null : BrariVan.Business.SoftwareLicensing.SoftwareLicensing.Entity<Location>("Location", info.Id); }
        public VendorInfo GetVendorInfo(DBSession dbSession, int id) { return BrariVan.Business.SoftwareLicensing.SoftwareLicensing.Info<VendorInfo>("Vendor", id); }
    }

    public class AdministrationFactory
    {
        public static Administration GetInstance(object credentials) { return new Administration(); }
    }
}
