// Stand-in namespace: imported by the add-in, no type of it is used.
namespace BrariVan.Application.Framework.WinForms.Controls.AOM.ApplicationConsole
{
    internal static class NamespaceMarker { }
}
