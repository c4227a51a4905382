// Stand-in for the host client's BrariVan.Business.Inventory, written from the add-in's calls.
namespace BrariVan.Business.Inventory
{
    public class Inventory : System.IDisposable
    {
        public void Dispose() { throw new NotImplementedException(); }
        public ProductTypeInfoCollection FindProductTypesByName(DBSession dbSession, object name) { throw new NotImplementedException(); }
        public AssetInfo GetAssetInfo(DBSession dbSession, object assetId) { throw new NotImplementedException(); }
        public AssetPermissionCollection GetAssetPermissions(DBSession dbSession, IdCollection assetIds) { throw new NotImplementedException(); }
        public Product GetProduct(DBSession session, object id) { throw new NotImplementedException(); }
        public static Inventory_ConfigurationManager ConfigurationManager { get; set; }
    }

    public class Inventory_ConfigurationManager
    {
        public Inventory_ConfigurationManager_General General { get; set; }
    }

    public class Inventory_ConfigurationManager_General
    {
        public bool AllowExternalPONumbers { get; set; }
    }

    public class InventoryFactory
    {
        public static Inventory GetInstance(object credentials) { throw new NotImplementedException(); }
    }

    public class InventorySecurableOperations
    {
        public static readonly SecurableOperation EditAsset = new SecurableOperation("EditAsset");
        public static readonly SecurableOperation ViewAsset = new SecurableOperation("ViewAsset");
    }

}
