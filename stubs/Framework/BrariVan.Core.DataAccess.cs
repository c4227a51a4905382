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

        /// <summary>Reads the entity's stored values again: each property named as a column of its row (an installed program or file, or the table of its type's name).</summary>
        public void Refresh(object entity)
        {
            string table = entity is ProgramRelationship ? "InstalledProgram" : entity is FileRelationship ? "InstalledFile" : entity.GetType().Name;
            object id = entity.GetType().GetProperty("Id").GetValue(entity, null);
            DataRow row = DataStore.Find(table, id);
            if (row == null) throw new ObjectNotFoundException("No " + table + " has the id " + id + ".");
            foreach (DataColumn column in row.Table.Columns)
            {
                var property = entity.GetType().GetProperty(column.ColumnName);
                if (property != null && property.CanWrite && row[column] != DBNull.Value && property.PropertyType.IsAssignableFrom(column.DataType))
                    property.SetValue(entity, row[column], null);
            }
        }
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

        /// <summary>
        /// A named view of the store (a grid's TableName), computed afresh from the stored rows;
        /// a name that is no view gives a copy of the stored table of that name. The reports name
        /// the titles SL_SOFTWARETITLE.
        /// </summary>
        public static DataTable GetView(string name)
        {
            switch (name)
            {
                case "vSL_SoftwareTitle$All":
                case "SL_SOFTWARETITLE": return TitlesView();
                case "vMasterItem_Title": return MasterItemTitlesView();
                case "SL_LicenseType": return BaseDataView("LicenseType", "LicenseTypeId");
                case "SL_LicenseSourceType": return BaseDataView("LicenseSourceType", "LicenseSourceTypeId");
                case "SL_Publisher": return BaseDataView("Publisher", "PublisherId");
                case "vIN_InstalledProgram": return InstalledProgramsView();
                case "vSOFTWARE": return InstalledFilesView();
                case "vWorkstatWithUser": return AssetsView();
                case "vMasterItem": return MasterItemsView();
            }
            if (!Data.Tables.Contains(name)) throw new ArgumentException("The data store has no view or table named " + name + ".", "name");
            DataTable copy = Data.Tables[name].Copy();
            copy.CaseSensitive = false;
            return copy;
        }

        /// <summary>The technician whose session holds the title open, or null.</summary>
        public static int? TitleLockHolder(int titleId)
        {
            DataRow row = Data.Tables["TitleLock"].Rows.Find(titleId);
            return row == null ? (int?)null : (int)row["TechnicianId"];
        }

        /// <summary>A title may be changed unless it is retired or another technician holds it open.</summary>
        public static bool PermitModifyTitle(int titleId, int technicianId)
        {
            DataRow title = Data.Tables["SoftwareTitle"].Rows.Find(titleId);
            int? holder = TitleLockHolder(titleId);
            return title != null && !(bool)title["IsRetired"] && (holder == null || holder == technicianId);
        }

        /// <summary>A title may be deleted unless another technician holds it open or one of its licences is assigned to an asset.</summary>
        public static bool PermitDeleteTitle(int titleId, int technicianId)
        {
            int? holder = TitleLockHolder(titleId);
            if (holder != null && holder != technicianId) return false;
            foreach (DataRow license in Rows("License", "TitleId", titleId))
                if (Rows("LicenseAsset", "LicenseId", license["Id"]).Length > 0) return false;
            return true;
        }

        /// <summary>The ids of the assets on which one of the title's programs or files is installed.</summary>
        public static HashSet<int> AssetsWithTitleInstalled(int titleId)
        {
            var assets = new HashSet<int>();
            foreach (DataRow program in Rows("TitleProgram", "TitleId", titleId))
                foreach (DataRow installed in Rows("AssetProgram", "ProgramId", program["ProgramId"])) assets.Add((int)installed["AssetId"]);
            foreach (DataRow file in Rows("TitleFile", "TitleId", titleId))
                foreach (DataRow installed in Rows("AssetFile", "SoftwareId", file["SoftwareId"])) assets.Add((int)installed["AssetId"]);
            return assets;
        }

        /// <summary>The rows of a stored table whose column holds the value.</summary>
        public static DataRow[] Rows(string table, string column, object value)
        {
            var rows = new List<DataRow>();
            foreach (DataRow row in Data.Tables[table].Rows)
                if (row.RowState != DataRowState.Deleted && row[column].Equals(value)) rows.Add(row);
            return rows.ToArray();
        }

        /// <summary>The stored row of that id, or null.</summary>
        public static DataRow Find(string table, object id)
        {
            return id == null || id == DBNull.Value ? null : Data.Tables[table].Rows.Find(id);
        }

        /// <summary>The name column of the stored row of that id, or DBNull.</summary>
        public static object NameOf(string table, object id, string column = "Name")
        {
            DataRow row = Find(table, id);
            return row == null ? DBNull.Value : row[column];
        }

        /// <summary>The next free id of a table.</summary>
        public static int NextId(string table)
        {
            int max = 0;
            foreach (DataRow row in Data.Tables[table].Rows)
                if (row.RowState != DataRowState.Deleted) max = Math.Max(max, (int)row[0]);
            return max + 1;
        }

        static DataTable View(string name, params object[] columns)
        {
            var view = new DataTable(name) { CaseSensitive = false };
            for (int i = 0; i < columns.Length; i += 2)
                view.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            view.PrimaryKey = new[] { view.Columns[0] };
            return view;
        }

        static DataTable TitlesView()
        {
            Type i = typeof(int), s = typeof(string), b = typeof(bool);
            DataTable view = View("vSL_SoftwareTitle$All", "TitleID", i, "Name", s, "Publisher", s, "PublisherId", i, "IsRetired", b,
                "StatusDescription_LOCAL", s, "LicenseOwned", i, "AuthorizedCount", i, "AuthorizedWithLicense", i, "InstalledCount", i,
                "AvailableCount", i, "COMPFLAG", b, "IsTracked", b, "WOforOverUsage", b, "WOforCriticalPercentage", i, "Comments", s,
                "CreateDate", typeof(DateTime), "LastUserName", s, "SessionId", i, "LockedBy", s, "PermitDelete", b, "PermitModify", b,
                "SoftwareTitleStatusId", i);
            int technicianId = TDE.Credentials == null ? 0 : TDE.Credentials.TechnicianId;
            foreach (DataRow title in Data.Tables["SoftwareTitle"].Rows)
            {
                if (title.RowState == DataRowState.Deleted) continue;
                int id = (int)title["Id"];
                int owned = 0, licensed = 0;
                foreach (DataRow license in Rows("License", "TitleId", id))
                {
                    if ((int)license["StatusId"] != 1) continue;
                    owned += (int)license["LicenseCount"];
                    licensed += Rows("LicenseAsset", "LicenseId", license["Id"]).Length;
                }
                int installed = AssetsWithTitleInstalled(id).Count;
                int? holder = TitleLockHolder(id);
                bool retired = (bool)title["IsRetired"];
                view.Rows.Add(id, title["Name"], NameOf("Publisher", title["PublisherId"]), title["PublisherId"], retired,
                    retired ? "Retired" : "Active", owned, licensed, licensed, installed, owned - licensed,
                    // The compliance flag: more installations than licences owned.
                    installed > owned, title["IsTracked"], title["WOforOverUsage"], title["WOforCriticalPercentage"], title["Comments"],
                    title["CreatedDate"], NameOf("Technician", title["LastModifiedBy"]),
                    holder == null ? DBNull.Value : (object)holder.Value, holder == null ? DBNull.Value : NameOf("Technician", holder.Value),
                    PermitDeleteTitle(id, technicianId), PermitModifyTitle(id, technicianId), retired ? 2 : 1);
            }
            return view;
        }

        static DataTable MasterItemTitlesView()
        {
            Type i = typeof(int);
            DataTable view = View("vMasterItem_Title", "Id", i, "TitleId", i, "Product_Id", i, "name", typeof(string), "LicenseCount", i,
                "LicenseCreationMethod", typeof(bool), "IsRetired", typeof(bool), "publisherName", typeof(string));
            foreach (DataRow rule in Data.Tables["TitleProduct"].Rows)
            {
                if (rule.RowState == DataRowState.Deleted) continue;
                DataRow title = Find("SoftwareTitle", rule["TitleId"]);
                view.Rows.Add(rule["Id"], rule["TitleId"], rule["ProductId"], title["Name"], rule["LicenseCount"],
                    rule["CreateGroupLicenses"], title["IsRetired"], NameOf("Publisher", title["PublisherId"]));
            }
            return view;
        }

        static DataTable BaseDataView(string table, string key)
        {
            DataTable view = View("SL_" + table, key, typeof(int), "Name", typeof(string), "CreatedDate", typeof(DateTime),
                "LastModifiedDate", typeof(DateTime), "LastModifiedBy", typeof(string));
            foreach (DataRow row in Data.Tables[table].Rows)
                if (row.RowState != DataRowState.Deleted)
                    view.Rows.Add(row["Id"], row["Name"], row["CreatedDate"], row["LastModifiedDate"], NameOf("Technician", row["LastModifiedBy"]));
            return view;
        }

        /// <summary>The title of that relation table's row naming the item, or DBNull.</summary>
        static object TitleOf(string relation, string column, object itemId)
        {
            DataRow[] rows = Rows(relation, column, itemId);
            return rows.Length == 0 ? DBNull.Value : NameOf("SoftwareTitle", rows[0]["TitleId"]);
        }

        static DataTable InstalledProgramsView()
        {
            Type s = typeof(string);
            DataTable view = View("vIN_InstalledProgram", "Id", typeof(int), "Name", s, "Publisher", s, "Version", s, "InstallCount", typeof(int), "SoftwareTitle", s);
            foreach (DataRow row in Data.Tables["InstalledProgram"].Rows)
                if (row.RowState != DataRowState.Deleted)
                    view.Rows.Add(row["Id"], row["Name"], row["Publisher"], row["Version"], Rows("AssetProgram", "ProgramId", row["Id"]).Length,
                        TitleOf("TitleProgram", "ProgramId", row["Id"]));
            return view;
        }

        static DataTable InstalledFilesView()
        {
            Type s = typeof(string), i = typeof(int);
            DataTable view = View("vSOFTWARE", "SoftwareId", i, "Name", s, "Description", s, "Extension", s, "ProductName", s, "ProductVersion", s,
                "Vendor", s, "FileVersion", s, "Size", i, "InstallCount", i, "SoftwareTitle", s);
            foreach (DataRow row in Data.Tables["InstalledFile"].Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                var values = new List<object>(row.ItemArray);
                values.Add(Rows("AssetFile", "SoftwareId", row["SoftwareId"]).Length);
                values.Add(TitleOf("TitleFile", "SoftwareId", row["SoftwareId"]));
                view.Rows.Add(values.ToArray());
            }
            return view;
        }

        static DataTable AssetsView()
        {
            Type s = typeof(string);
            DataTable view = View("vWorkstatWithUser", "WS_NUM", typeof(int), "Identifier", s, "Name", s, "AssetType", s, "UserName", s,
                "Department", s, "DepartmentNumber", s, "Location", s, "LastAuditDate", typeof(DateTime));
            foreach (DataRow row in Data.Tables["Asset"].Rows)
                if (row.RowState != DataRowState.Deleted)
                    view.Rows.Add(row["Id"], row["Identifier"], row["Name"], row["AssetType"], row["UserName"], NameOf("Department", row["DepartmentId"]),
                        NameOf("Department", row["DepartmentId"], "Number"), NameOf("Location", row["LocationId"]), row["LastAuditDate"]);
            return view;
        }

        static DataTable MasterItemsView()
        {
            Type s = typeof(string);
            DataTable view = View("vMasterItem", "Product_Id", typeof(int), "Name", s, "Manufacturer", s, "Type", s, "PartNumber", s, "Version", s,
                "Vendor", s, "Price", typeof(decimal));
            foreach (DataRow row in Data.Tables["Product"].Rows)
                if (row.RowState != DataRowState.Deleted)
                    view.Rows.Add(row["Id"], row["Name"], row["Manufacturer"], NameOf("ProductType", row["ProductTypeId"]), row["PartNumber"],
                        row["Version"], NameOf("Vendor", row["VendorId"]), row["Price"]);
            return view;
        }

        /// <summary>Empties the store.</summary>
        public static void Clear() { _data = CreateSchema(); }

        static DataSet CreateSchema()
        {
            Type i = typeof(int), s = typeof(string), b = typeof(bool), d = typeof(DateTime);
            var data = new DataSet("Store");
            Table(data, "Technician", "Id", i, "LoginName", s, "Name", s, "IsAdministrator", b, "Operations", s);
            // Software licensing: publishers, licence base data, titles and their licences.
            foreach (string baseData in new[] { "Publisher", "LicenseType", "LicenseSourceType" })
                Table(data, baseData, "Id", i, "Name", s, "CreatedDate", d, "LastModifiedDate", d, "LastModifiedBy", i);
            Table(data, "LicenseStatus", "Id", i, "Description", s);
            Table(data, "LicenseOrigin", "Id", i, "Name", s);
            Table(data, "SoftwareTitle", "Id", i, "Name", s, "PublisherId", i, "Comments", s, "IsRetired", b, "IsTracked", b,
                "WOforOverUsage", b, "WOforCriticalPercentage", i, "CreatedDate", d, "LastModifiedDate", d, "LastModifiedBy", i);
            // The technician whose session holds a title open for editing.
            Table(data, "TitleLock", "TitleId", i, "TechnicianId", i, "LockedDate", d);
            Table(data, "License", "Id", i, "TitleId", i, "Description", s, "SerialNumber", s, "ActivationKey", s, "LicenseCount", i,
                "TypeId", i, "SourceTypeId", i, "StatusId", i, "OriginId", i, "DepartmentId", i, "LocationId", i, "VendorId", i,
                "PurchaseOrderNumber", s, "PurchaseOrderDate", d, "ExpirationDate", d, "Comments", s, "PreviousLicenseId", i,
                "CreatedDate", d, "LastModifiedDate", d, "LastModifiedBy", i);
            Table(data, "LicenseAsset", "Id", i, "LicenseId", i, "AssetId", i, "CreatedDate", d, "LastModifiedDate", d, "LastModifiedBy", i);
            Table(data, "LicenseAttachment", "Id", i, "LicenseId", i, "Name", s, "Repository", s);
            Table(data, "TitleProgram", "Id", i, "TitleId", i, "ProgramId", i, "CreatedDate", d, "LastModifiedDate", d, "LastModifiedBy", i);
            Table(data, "TitleFile", "Id", i, "TitleId", i, "SoftwareId", i, "CreatedDate", d, "LastModifiedDate", d, "LastModifiedBy", i);
            // A title's master items: receiving the product creates LicenseCount licences (one group licence when CreateGroupLicenses).
            Table(data, "TitleProduct", "Id", i, "TitleId", i, "ProductId", i, "LicenseCount", i, "CreateGroupLicenses", b);
            // Inventory: what the audits found, the assets and the master items.
            Table(data, "InstalledProgram", "Id", i, "Name", s, "Publisher", s, "Version", s);
            Table(data, "InstalledFile", "SoftwareId", i, "Name", s, "Description", s, "Extension", s, "ProductName", s,
                "ProductVersion", s, "Vendor", s, "FileVersion", s, "Size", i);
            Table(data, "Asset", "Id", i, "Identifier", s, "Name", s, "AssetType", s, "UserName", s, "DepartmentId", i, "LocationId", i, "LastAuditDate", d);
            Table(data, "AssetProgram", "Id", i, "AssetId", i, "ProgramId", i);
            Table(data, "AssetFile", "Id", i, "AssetId", i, "SoftwareId", i);
            Table(data, "ProductType", "Id", i, "Name", s);
            Table(data, "Product", "Id", i, "Name", s, "Manufacturer", s, "ProductTypeId", i, "PartNumber", s, "Version", s, "VendorId", i,
                "Price", typeof(decimal), "Warranty", s, "Support", s, "MaintenanceVendor", s, "Contact", s, "Comments", s);
            // Administration, purchasing and help desk lookups.
            Table(data, "Department", "Id", i, "Name", s, "Number", s);
            Table(data, "Location", "Id", i, "Name", s);
            Table(data, "Vendor", "Id", i, "Name", s);
            Table(data, "PurchaseOrder", "Id", i, "Number", s, "VendorId", i, "OrderDate", d);
            Table(data, "Priority", "Id", i, "Name", s);
            Table(data, "UserLookup1", "Id", i, "Value", s);
            Table(data, "UserLookup2", "Id", i, "Value", s);
            Table(data, "WorkOrderType", "Id", i, "Category", s, "TaskType", s, "SubTaskType", s);
            // The help desk's work-order templates of the licence events, by configuration key.
            Table(data, "WorkOrderTemplate", "Key", s, "IsWorkOrderGenerationEnabled", b, "WorkOrderSummary", s, "Description", s,
                "Category", s, "TaskType", s, "SubTaskType", s, "PriorityId", i, "TechnicianId", i, "UserLookup1Id", i, "UserLookup2Id", i,
                "NotifyDaysPend", i, "NotifyUsageLevel", i);
            // The report file that prints a module's report, by report key (print output settings).
            Table(data, "PrintOutput", "ReportKey", s, "ModuleName", s, "ReportFile", s);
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

    /// <summary>No stored entity has the id asked for.</summary>
    public class ObjectNotFoundException : System.Exception
    {
        public ObjectNotFoundException() { }
        public ObjectNotFoundException(string message) : base(message) { }
    }

}
