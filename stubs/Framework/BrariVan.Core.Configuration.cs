// Stand-in namespace: imported by the add-in, no type of it is used.
namespace BrariVan.Core.Configuration
{
    internal static class NamespaceMarker { }
}
