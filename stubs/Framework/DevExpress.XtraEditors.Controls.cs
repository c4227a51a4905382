// Stand-in for the DevExpress control suite's DevExpress.XtraEditors.Controls (commercial, not on NuGet), written from the add-in's calls on System.Windows.Forms.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default, Simple
    }

}
