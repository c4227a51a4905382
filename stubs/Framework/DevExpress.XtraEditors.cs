// Stand-in namespace: imported by the add-in, no type of it is used.
namespace DevExpress.XtraEditors
{
    internal static class NamespaceMarker { }
}
