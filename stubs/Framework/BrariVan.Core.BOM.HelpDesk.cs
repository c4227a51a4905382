// Stand-in for the host client's BrariVan.Core.BOM.HelpDesk, written from the add-in's calls.
namespace BrariVan.Core.BOM.HelpDesk
{
    /// <summary>
    /// A work-order type, sub-type or category. A form binds the selection to the stored name, so
    /// the info equals that name too (a combo box finds its item by the name).
    /// </summary>
    public class WorkOrderTypeInfo : BrariVan.Core.BOM.InfoObject
    {
        public override bool Equals(object obj)
        {
            var info = obj as WorkOrderTypeInfo;
            return info != null ? info.Id == Id && info.Name == Name : obj is string && (string)obj == Name;
        }

        public override int GetHashCode() { return (Name ?? string.Empty).GetHashCode(); }
    }

}
