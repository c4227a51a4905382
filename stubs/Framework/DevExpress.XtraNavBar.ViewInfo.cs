// Stand-in for the DevExpress control suite's DevExpress.XtraNavBar.ViewInfo (commercial, not on NuGet), written from the add-in's calls on System.Windows.Forms.
namespace DevExpress.XtraNavBar.ViewInfo
{
    public class XPExplorerBarViewInfoRegistrator
    {
    }

}
