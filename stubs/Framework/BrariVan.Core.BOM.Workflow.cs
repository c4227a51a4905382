// Stand-in namespace: imported by the add-in, no type of it is used.
namespace BrariVan.Core.BOM.Workflow
{
    internal static class NamespaceMarker { }
}
