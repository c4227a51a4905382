// Stand-in namespace: imported by the add-in, no type of it is used.
namespace BrariVan.Application.Framework.AOM.Events
{
    internal static class NamespaceMarker { }
}
