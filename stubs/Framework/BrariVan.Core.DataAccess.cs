// Stand-in for the host client's BrariVan.Core.DataAccess, written from the add-in's calls.
namespace BrariVan.Core.DataAccess
{
    /// <summary>A row of a BrariVanDataTable; its columns are found by name whatever their case.</summary>
    public class BrariVanDataRow : System.Data.DataRow
    {
        public BrariVanDataRow(DataRowBuilder builder) : base(builder) { }
    }

    /// <summary>A table whose rows are BrariVanDataRows and whose string comparisons ignore case.</summary>
    public class BrariVanDataTable : System.Data.DataTable
    {
        public BrariVanDataTable() { CaseSensitive = false; }

        /// <summary>A copy of the table's columns and of its rows that pass the filter, at most maxRows of them (none: all).</summary>
        public static BrariVanDataTable Copy(DataTable source, string filter, int maxRows)
        {
            var table = new BrariVanDataTable { TableName = source.TableName };
            foreach (DataColumn column in source.Columns) table.Columns.Add(column.ColumnName, column.DataType);
            foreach (DataRow row in string.IsNullOrEmpty(filter) ? source.Select() : source.Select(filter))
            {
                if (maxRows > 0 && table.Rows.Count >= maxRows) break;
                table.Rows.Add(row.ItemArray);
            }
            table.AcceptChanges();
            return table;
        }

        protected override Type GetRowType() { return typeof(BrariVanDataRow); }
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BrariVanDataRow(builder); }
        protected override DataTable CreateInstance() { return new BrariVanDataTable(); }
    }

    /// <summary>
    /// A technician's session on the data store. Connect opens a connection (disposing it closes
    /// it again); a transaction keeps a copy of the store, which a rollback puts back.
    /// </summary>
    public class DBSession : IDisposable
    {
        int _connections;
        bool _closed;
        DataSet _transactionCopy;

        DBSession(Credentials credentials) { Credentials = credentials; }

        public static DBSession OpenNew(Credentials credentials)
        {
            if (credentials == null) throw new InvalidOperationException("No technician is signed in.");
            return new DBSession(credentials);
        }

        public Credentials Credentials { get; private set; }
        public bool IsOpen { get { return !_closed; } }
        public bool IsConnected { get { return _connections > 0; } }
        public object CurrentTransaction { get { return _transactionCopy; } }

        public DBSession Connect()
        {
            if (_closed) throw new InvalidOperationException("The session is closed.");
            _connections++;
            return this;
        }

        public void Dispose() { if (_connections > 0) _connections--; }

        /// <summary>Ends the session; a transaction still open is rolled back.</summary>
        public void Close()
        {
            if (_transactionCopy != null) RollbackTransaction();
            _connections = 0;
            _closed = true;
        }

        public void BeginTransaction()
        {
            if (_transactionCopy != null) throw new InvalidOperationException("A transaction is already open.");
            _transactionCopy = DataStore.Data.Copy();
        }

        public void CommitTransaction()
        {
            if (_transactionCopy == null) throw new InvalidOperationException("No transaction is open.");
            _transactionCopy = null;
        }

        public void RollbackTransaction()
        {
            if (_transactionCopy == null) throw new InvalidOperationException("No transaction is open.");
            DataStore.Restore(_transactionCopy);
            _transactionCopy = null;
        }

        /// <summary>Makes the store's changes final.</summary>
        public void SaveChanges() { DataStore.Data.AcceptChanges(); }

        /// <summary>Objects read from the store are copies of its rows, so they stay usable after the session: nothing to detach.</summary>
        public void Detach(object entity) { }

        public void Refresh(object entity) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// The client's database: one in-memory DataSet per process. Its tables are defined here and
    /// filled from a seed file (Load) or by tests.
    /// </summary>
    public static class DataStore
    {
        static DataSet _data;

        public static DataSet Data { get { if (_data == null) _data = CreateSchema(); return _data; } }

        /// <summary>Empties the store and fills it from an XML seed file.</summary>
        public static void Load(string seedFile)
        {
            _data = CreateSchema();
            _data.ReadXml(seedFile, XmlReadMode.IgnoreSchema);
            _data.AcceptChanges();
        }

        /// <summary>Puts back the content of a copy of the store, in the same DataSet.</summary>
        public static void Restore(DataSet copy)
        {
            Data.Clear();
            Data.Merge(copy);
        }

        /// <summary>A named view of the store (a grid's TableName), computed afresh from the stored rows.</summary>
        public static DataTable GetView(string name) { throw new NotImplementedException(); }

        /// <summary>Empties the store.</summary>
        public static void Clear() { _data = CreateSchema(); }

        static DataSet CreateSchema()
        {
            var data = new DataSet("Store");
            Table(data, "Technician", "Id", typeof(int), "LoginName", typeof(string), "Name", typeof(string), "IsAdministrator", typeof(bool), "Operations", typeof(string));
            return data;
        }

        /// <summary>Adds a table of (name, type) column pairs; the first column is the key.</summary>
        static DataTable Table(DataSet data, string name, params object[] columns)
        {
            DataTable table = data.Tables.Add(name);
            for (int i = 0; i < columns.Length; i += 2)
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            table.PrimaryKey = new[] { table.Columns[0] };
            return table;
        }
    }

    public class ObjectNotFoundException : System.Exception
    {
    }

}
