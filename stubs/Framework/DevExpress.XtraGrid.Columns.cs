// Stand-in namespace: imported by the add-in, no type of it is used.
namespace DevExpress.XtraGrid.Columns
{
    internal static class NamespaceMarker { }
}
