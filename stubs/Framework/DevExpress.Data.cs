// Stand-in for the DevExpress control suite's DevExpress.Data (commercial, not on NuGet), written from the add-in's calls on System.Windows.Forms.
namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : System.EventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>The type of an unbound column's values.</summary>
    public enum UnboundColumnType
    {
        Boolean, DateTime, Decimal, Integer, String
    }

}
