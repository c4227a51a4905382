// Stand-in namespace: imported by the add-in, no type of it is used.
namespace BrariVan.Business.Administration
{
    internal static class NamespaceMarker { }
}
