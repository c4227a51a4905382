// Stand-in for the host client's BrariVan.Core.BOM.Administration, written from the add-in's calls.
namespace BrariVan.Core.BOM.Administration
{
    public class PriorityInfo : BrariVan.Core.BOM.InfoObject
    {
    }

    public class PriorityInfoCollection : List<PriorityInfo>
    {

    }

    public class TechnicianInfo : BrariVan.Core.BOM.InfoObject
    {
    }

    public class TechnicianInfoCollection : List<TechnicianInfo>
    {

    }

    public class UserLookup1Info : BrariVan.Core.BOM.InfoObject
    {
        public string Value { get; set; }
    }

    public class UserLookup1InfoCollection : List<UserLookup1Info>
    {

    }

    public class UserLookup2Info : BrariVan.Core.BOM.InfoObject
    {
        public string Value { get; set; }
    }

    public class UserLookup2InfoCollection : List<UserLookup2Info>
    {

    }

    public class DepartmentInfo : BrariVan.Core.BOM.InfoObject
    {
    }

    public class LocationInfo : BrariVan.Core.BOM.InfoObject
    {
    }

    public class VendorInfo : BrariVan.Core.BOM.InfoObject
    {
    }

    public class Department : BrariVan.Core.BOM.BusinessObject
    {
    }

    public class Location : BrariVan.Core.BOM.BusinessObject
    {
    }
}
