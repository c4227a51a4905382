// Stand-in for the host client's BrariVan.Core.BOM.Purchasing, written from the add-in's calls.
namespace BrariVan.Core.BOM.Purchasing
{
    public class PurchaseOrderInfo : BrariVan.Core.BOM.InfoObject
    {
        public PurchaseOrderInfo(string number) { Number = number; }
        public PurchaseOrderInfo() { }
        public string Number { get; set; }
    }

    public class PurchaseOrderInfoCollection : List<PurchaseOrderInfo>
    {
        /// <summary>The entry that stands for "no purchase order" in a list.</summary>
        public object GetNullRepresentation() { return new PurchaseOrderInfo(string.Empty) { Name = string.Empty }; }
    }

}
