// Stand-in for the DevExpress control suite's DevExpress.XtraGrid (commercial, not on NuGet), written from the add-in's calls on System.Windows.Forms.
namespace DevExpress.XtraGrid
{
    /// <summary>
    /// The grid control inside a BrariVanGrid: a read-only DataGridView showing the rows of its
    /// DataSource (a DataTable, filtered by its DefaultView) through its MainView.
    /// </summary>
    public class GridControl : System.Windows.Forms.DataGridView
    {
        public GridControl()
        {
            // Its own binding context binds the rows at once, before the grid is on a form.
            BindingContext = new BindingContext();
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataError += (sender, e) => e.ThrowException = false;
        }

        public BrariVanGridView MainView { get; internal set; }

        /// <summary>Raised by RefreshDataSource: the owner reads its data source again.</summary>
        internal event EventHandler DataSourceRefreshing;

        /// <summary>Raised for Enter, which the DataGridView would otherwise take to move down a row.</summary>
        internal event KeyEventHandler EnterKeyDown;

        /// <summary>Shows the data source's current content again (its objects may have changed).</summary>
        public void RefreshDataSource()
        {
            if (DataSourceRefreshing != null) DataSourceRefreshing(this, EventArgs.Empty);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Enter && EnterKeyDown != null)
            {
                EnterKeyDown(this, new KeyEventArgs(keyData));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
