// Stand-in for the host client's BrariVan.Core.BOM.Inventory, written from the add-in's calls.
namespace BrariVan.Core.BOM.Inventory
{
    public class AssetInfo : BrariVan.Core.BOM.InfoObject
    {
    }

    public class AssetPermissionCollection : List<AssetPermission>, System.IDisposable
    {
        public void Dispose() { }
    }

    public class AssetPermission
    {
        public int Id { get; set; }
        public bool CanBeViewed { get; set; }
        public bool CanBeModified { get; set; }
    }

    public class File
    {
    }

    public class InstalledSoftware
    {
    }

    public class Product : BrariVan.Core.BOM.BusinessObject
    {
        public ProductSummaryInfo SummaryInfo { get; set; }
    }

    public class ProductSummaryInfo : BrariVan.Core.BOM.InfoObject
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public ProductTypeInfo Type { get; set; }
    }


    /// <summary>A master item of a title: receiving the product creates LicenseCount licences, or one group licence.</summary>
    public class ProductReceiveRule
    {
        public int Id { get; set; }
        public int LicenseCount { get; set; }
        public bool CreateGroupLicenses { get; set; }
        public ProductRelationship ProductRelationship { get; set; }
    }

    /// <summary>A master item (product) as a title's master items tab shows it.</summary>
    public class ProductRelationship
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Manufacturer { get; set; }
        public string Type { get; set; }
        public string PartNumber { get; set; }
        public string Version { get; set; }
        public string Vendor { get; set; }
        public decimal Price { get; set; }
        public string Warrenty { get; set; }
        public string Support { get; set; }
        public string MaintenanceVendor { get; set; }
        public string Contact { get; set; }
        public string Comments { get; set; }
    }

    public class ProductRelationshipCollection : List<ProductRelationship>
    {

    }

    public class ProductTypeInfoCollection : List<ProductTypeInfo>
    {
    }

    public class ProductTypeInfo : BrariVan.Core.BOM.InfoObject
    {
        public int ProductTypeId { get; set; }
    }

}
