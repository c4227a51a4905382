// Stand-in for the host client's BrariVan.Core.BOM.HelpDesk, written from the add-in's calls.
namespace BrariVan.Core.BOM.HelpDesk
{
    public class WorkOrderTypeInfo : BrariVan.Core.BOM.InfoObject
    {
    }

}
