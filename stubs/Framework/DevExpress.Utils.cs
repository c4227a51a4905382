// Stand-in for the DevExpress control suite's DevExpress.Utils (commercial, not on NuGet), written from the add-in's calls on System.Windows.Forms.
namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Near
    }

}
