// Stand-in for the DevExpress control suite's DevExpress.XtraTab (commercial, not on NuGet), written from the add-in's calls on System.Windows.Forms.
namespace DevExpress.XtraTab
{
    public enum TabPageImagePosition
    {
        Near
    }

}
