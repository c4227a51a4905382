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
        public bool CanBeViewed { get; set; }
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


    public class ProductReceiveRule
    {
        public bool CreateGroupLicenses { get; set; }
        public ProductRelationship ProductRelationship { get; set; }
    }

    public class ProductRelationship
    {
        public int Id { get; set; }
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
