// Stand-in namespace: imported by the add-in, no type of it is used.
namespace DevExpress.XtraGrid.Views.Grid
{
    internal static class NamespaceMarker { }
}
