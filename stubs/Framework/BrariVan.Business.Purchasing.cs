// Stand-in for the host client's BrariVan.Business.Purchasing, written from the add-in's calls.
namespace BrariVan.Business.Purchasing
{
    public class Purchasing : System.IDisposable
    {
        public void Dispose() { throw new NotImplementedException(); }
        public PurchaseOrderInfoCollection GetAllPurchaseOrderInfos(DBSession session) { throw new NotImplementedException(); }
    }

    public class PurchasingFactory
    {
        public static Purchasing GetInstance(object credentials) { throw new NotImplementedException(); }
    }

}
