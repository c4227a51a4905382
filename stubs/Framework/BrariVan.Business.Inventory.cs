// Stand-in for the host client's BrariVan.Business.Inventory, written from the add-in's calls.
namespace BrariVan.Business.Inventory
{
    /// <summary>The inventory service on the data store: assets, their permissions, master items and their search.</summary>
    public class Inventory : System.IDisposable
    {
        static readonly ConfigurationManager _configurationManager = new ConfigurationManager();

        public static ConfigurationManager ConfigurationManager { get { return _configurationManager; } }

        public void Dispose() { }

        public ProductTypeInfoCollection FindProductTypesByName(DBSession dbSession, object name)
        {
            var types = new ProductTypeInfoCollection();
            foreach (DataRow row in DataStore.Data.Tables["ProductType"].Rows)
                if (row.RowState != DataRowState.Deleted && string.Equals((string)row["Name"], (string)name, StringComparison.OrdinalIgnoreCase))
                    types.Add(new ProductTypeInfo { Id = (int)row["Id"], ProductTypeId = (int)row["Id"], Name = (string)row["Name"] });
            return types;
        }

        /// <summary>The asset of that id; throws ObjectNotFoundException for an unknown one.</summary>
        public AssetInfo GetAssetInfo(DBSession dbSession, object assetId)
        {
            DataRow row = DataStore.Find("Asset", assetId);
            if (row == null) throw new ObjectNotFoundException("No asset has the id " + assetId + ".");
            return new AssetInfo { Id = (int)row["Id"], Name = (string)row["Identifier"] };
        }

        /// <summary>The technician may view the stored assets among the ids when he may view assets, and edit them when he may edit assets.</summary>
        public AssetPermissionCollection GetAssetPermissions(DBSession dbSession, IdCollection assetIds)
        {
            var permissions = new AssetPermissionCollection();
            foreach (int id in assetIds)
                if (DataStore.Find("Asset", id) != null)
                    permissions.Add(new AssetPermission { Id = id, CanBeViewed = TDE.Security.IsAuthorizedForExecution(InventorySecurableOperations.ViewAsset), CanBeModified = TDE.Security.IsAuthorizedForExecution(InventorySecurableOperations.EditAsset) });
            return permissions;
        }

        /// <summary>The master item of that id, or null.</summary>
        public Product GetProduct(DBSession session, object id)
        {
            DataRow row = DataStore.Find("Product", id);
            if (row == null) return null;
            var type = new ProductTypeInfo { Id = (int)row["ProductTypeId"], ProductTypeId = (int)row["ProductTypeId"], Name = DataStore.NameOf("ProductType", row["ProductTypeId"]) as string };
            return new Product { Id = (int)row["Id"], Name = (string)row["Name"], SummaryInfo = new ProductSummaryInfo { Id = (int)row["Id"], Name = (string)row["Name"], Type = type } };
        }

        /// <summary>A text search of the assets (vWorkstatWithUser).</summary>
        public SearchHandler SearchInventory(DBSession dbSession, string searchString) { return new SearchHandler("vWorkstatWithUser", searchString, "Identifier", "Name", "UserName", "Department", "Location"); }

        /// <summary>A text search of the master items (vMasterItem).</summary>
        public SearchHandler SearchMasterItems(DBSession dbSession, string searchString) { return new SearchHandler("vMasterItem", searchString, "Name", "Manufacturer", "PartNumber", "Vendor"); }
    }

    /// <summary>The inventory configuration.</summary>
    public class ConfigurationManager
    {
        public ConfigurationManager() { General = new GeneralConfiguration { AllowExternalPONumbers = true }; }
        public GeneralConfiguration General { get; private set; }
    }

    public class GeneralConfiguration
    {
        /// <summary>Whether a licence may name a purchase order number the purchasing module does not know.</summary>
        public bool AllowExternalPONumbers { get; set; }
    }

    public class InventoryFactory
    {
        public static Inventory GetInstance(object credentials) { return new Inventory(); }
    }

    public class InventorySecurableOperations
    {
        public static readonly SecurableOperation EditAsset = new SecurableOperation("EditAsset");
        public static readonly SecurableOperation ViewAsset = new SecurableOperation("ViewAsset");
    }
}
