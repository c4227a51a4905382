// Stand-in namespace: imported by the add-in, no type of it is used.
namespace DevExpress.XtraGrid.Views.Base
{
    internal static class NamespaceMarker { }
}
