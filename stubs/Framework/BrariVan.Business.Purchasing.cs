// Stand-in for the host client's BrariVan.Business.Purchasing, written from the add-in's calls.
namespace BrariVan.Business.Purchasing
{
    /// <summary>The purchasing service on the data store.</summary>
    public class Purchasing : System.IDisposable
    {
        public void Dispose() { }

        public PurchaseOrderInfoCollection GetAllPurchaseOrderInfos(DBSession session)
        {
            var orders = new PurchaseOrderInfoCollection();
            foreach (DataRow row in DataStore.Data.Tables["PurchaseOrder"].Rows)
                if (row.RowState != DataRowState.Deleted) orders.Add(new PurchaseOrderInfo((string)row["Number"]) { Id = (int)row["Id"], Name = (string)row["Number"] });
            return orders;
        }
    }

    public class PurchasingFactory
    {
        public static Purchasing GetInstance(object credentials) { return new Purchasing(); }
    }
}
