// Stand-in for the host client's BrariVan.Core.Search, written from the add-in's calls.
namespace BrariVan.Core.Search
{
    /// <summary>Follows a search: completed once its handler has results.</summary>
    public class SearchEventHandler
    {
        readonly SearchHandler _searchHandler;

        public SearchEventHandler(SearchHandler searchHandler) { _searchHandler = searchHandler; }
        public SearchEventHandler() { }

        public bool IsCompleted { get { return _searchHandler != null && _searchHandler.IsCompleted; } }
    }

    /// <summary>
    /// A text search over a view of the data store: Search keeps the view's rows where one of the
    /// searched columns contains the text (all rows for an empty text), in Result's one table.
    /// </summary>
    public class SearchHandler
    {
        readonly string[] _columns;

        /// <param name="columns">The columns searched; none means every text column.</param>
        public SearchHandler(string viewName, string searchText, params string[] columns)
        {
            ViewName = viewName;
            SearchText = (searchText ?? string.Empty).Trim().Trim('*', '%');
            _columns = columns;
        }

        public string ViewName { get; private set; }
        public string SearchText { get; private set; }
        public bool IsCompleted { get; private set; }
        public bool IsAborted { get; private set; }
        /// <summary>The rows found; null until the search completes.</summary>
        public DataSet Result { get; private set; }

        public void Search()
        {
            DataTable view = DataStore.GetView(ViewName);
            foreach (DataRow row in view.Select())
                if (!Matches(row)) row.Delete();
            view.AcceptChanges();
            var result = new DataSet();
            result.Tables.Add(view);
            Result = result;
            IsCompleted = !IsAborted;
        }

        /// <summary>Stops the search; it then has no result.</summary>
        public void AbortSearch()
        {
            IsAborted = true;
            IsCompleted = false;
            Result = null;
        }

        bool Matches(DataRow row)
        {
            if (SearchText.Length == 0) return true;
            foreach (DataColumn column in row.Table.Columns)
            {
                if (_columns.Length > 0 ? Array.IndexOf(_columns, column.ColumnName) < 0 : column.DataType != typeof(string)) continue;
                if (row[column].ToString().IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) >= 0) return true;
            }
            return false;
        }
    }
}
