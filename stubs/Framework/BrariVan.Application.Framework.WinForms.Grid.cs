// Stand-in for the host client's grid and search windows of BrariVan.Application.Framework.WinForms, written from the add-in's calls.
using System.Linq;
using System.Reflection;
using DevExpress.XtraGrid;

namespace BrariVan.Application.Framework.WinForms
{
    /// <summary>
    /// A grid of BrariVanDataRows on a DataGridView. InitializeGrid(credentials) shows the rows of the
    /// active view's TableName read from the data store (DataStore.GetView); InitializeGrid(credentials,
    /// collection) shows one row per business object, a column per public property and per unbound
    /// field. The active ViewDefinition gives the filter, the row limit and the columns shown.
    /// </summary>
    public class BrariVanGrid : System.Windows.Forms.UserControl, System.Configuration.IPersistComponentSettings
    {
        /// <summary>The hidden column that holds each row's business object.</summary>
        const string ItemColumnName = "\u0001Item";

        readonly GridControl _grid = new GridControl();
        readonly Label _status = new Label { Dock = DockStyle.Bottom, Height = 18, Visible = false };
        ViewDefinition _activeViewDefinition;
        IEnumerable _collection;
        DataTable _sourceTable;
        bool _loaded;
        int _selectionLock;
        DataGridViewRow _focusedRow;

        public BrariVanGrid()
        {
            ViewDefinitions = new List<ViewDefinition>();
            MetadataIds = new List<MetadataContainer>();
            Renderer = new BrariVanGridRenderer();
            _grid.Dock = DockStyle.Fill;
            _grid.MainView = new BrariVanGridView(this);
            Controls.Add(_grid);
            Controls.Add(_status);
            MultiSelect = true;
            ShowIndicator = true;
            _grid.SelectionChanged += (sender, e) => { if (_selectionLock == 0) OnSelectionChanged(); };
            _grid.CurrentCellChanged += (sender, e) => { if (_selectionLock == 0) OnFocusedRowChanged(); };
            _grid.DoubleClick += (sender, e) => OnDoubleClick(e);
            _grid.MouseDoubleClick += (sender, e) => OnMouseDoubleClick(e);
            _grid.Click += (sender, e) => OnClick(e);
            _grid.KeyDown += (sender, e) => OnKeyDown(e);
            _grid.EnterKeyDown += (sender, e) => OnKeyDown(e);
            _grid.DataSourceRefreshing += (sender, e) => LoadData();
            _grid.DataBindingComplete += (sender, e) => ShowColumns();
            // A column of objects shows each one's name (its Name, else its text), not its type.
            _grid.CellFormatting += (sender, e) =>
            {
                if (e.Value == null || _grid.Columns[e.ColumnIndex].ValueType != typeof(object)) return;
                e.Value = Convert.ToString(ReadPath(e.Value, "Name") ?? e.Value);
                e.FormattingApplied = true;
            };
            _grid.CellMouseDown += (sender, e) =>
            {
                // A right click acts on the row under the mouse, as the context menus expect.
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && !_grid.Rows[e.RowIndex].Selected)
                {
                    _grid.ClearSelection();
                    _grid.Rows[e.RowIndex].Selected = true;
                }
            };
        }

        public event EventHandler<GridDataChangedEventArgs> GridDataChanged;
        public event EventHandler<PreviewEventArgs> Previewing;
        public event EventHandler<RowChangedEventArgs> SelectedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        /// <summary>Raised when another view is made active (a ViewComboBox follows it).</summary>
        internal event EventHandler ActiveViewDefinitionChanged;

        public List<ViewDefinition> ViewDefinitions { get; private set; }

        /// <summary>The view shown: the one set, else the first of ViewDefinitions. Setting another reloads a loaded grid.</summary>
        public ViewDefinition ActiveViewDefinition
        {
            get { return _activeViewDefinition ?? ViewDefinitions.FirstOrDefault(); }
            set
            {
                if (value == ActiveViewDefinition) return;
                _activeViewDefinition = value;
                if (_loaded) LoadData();
                if (ActiveViewDefinitionChanged != null) ActiveViewDefinitionChanged(this, EventArgs.Empty);
            }
        }

        public string ViewKey { get; set; }
        public GridControl Grid { get { return _grid; } }
        public BrariVanGridView ActiveView { get { return _grid.MainView; } }
        public List<MetadataContainer> MetadataIds { get; private set; }
        public BrariVanGridRenderer Renderer { get; private set; }
        public bool AllowAutoRefresh { get; set; }
        public bool AllowPreviewing { get; set; }
        public bool AllowViewManagement { get; set; }
        public ViewManagementType ViewManagementType { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool StoreFilter { get; set; }

        public bool MultiSelect { get { return _grid.MultiSelect; } set { _grid.MultiSelect = value; } }
        public bool ShowIndicator { get { return _grid.RowHeadersVisible; } set { _grid.RowHeadersVisible = value; } }

        /// <summary>Shows a line with the number of rows under the grid.</summary>
        public bool ShowStatus { get { return _status.Visible; } set { _status.Visible = value; } }

        public bool ShowBestFitAllColumns
        {
            get { return _grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.AllCells; }
            set { _grid.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.AllCells : DataGridViewAutoSizeColumnsMode.None; }
        }

        /// <summary>The menu items that switch to each view, the active one checked.</summary>
        public ToolStripItem[] ViewMenuItems
        {
            get
            {
                return ViewDefinitions.Select(view =>
                {
                    var item = new ToolStripMenuItem(view.ToString()) { Checked = view == ActiveViewDefinition };
                    item.Click += (sender, e) => ActiveViewDefinition = view;
                    return (ToolStripItem)item;
                }).ToArray();
            }
        }

        /// <summary>Shows the rows of the active view's TableName from the data store.</summary>
        public void InitializeGrid(object credentials)
        {
            _collection = null;
            _sourceTable = null;
            LoadData();
        }

        /// <summary>Shows one row per object of the collection.</summary>
        public void InitializeGrid(object credentials, object collection)
        {
            Follow((IEnumerable)collection);
            _sourceTable = null;
            LoadData();
        }

        /// <summary>Shows the rows of a table (a search result).</summary>
        internal void InitializeGrid(DataTable table)
        {
            _collection = null;
            _sourceTable = table;
            LoadData();
        }

        /// <summary>
        /// Reads the rows again, keeping the selection. A collection given to a grid of objects
        /// becomes its new content; anything else (true/false, an id, ids, null) reloads all rows.
        /// </summary>
        public void RefreshData(object data)
        {
            if (_collection != null && data is IEnumerable) Follow((IEnumerable)data);
            LoadData();
        }

        /// <summary>Shows the collection; a bindable one (IBindingList) is followed: its adds and removes reload the rows.</summary>
        void Follow(IEnumerable collection)
        {
            var followed = _collection as IBindingList;
            if (followed != null) followed.ListChanged -= Collection_ListChanged;
            _collection = collection;
            var list = collection as IBindingList;
            if (list != null) list.ListChanged += Collection_ListChanged;
        }

        void Collection_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (IsDisposed) ((IBindingList)sender).ListChanged -= Collection_ListChanged;
            else if (_loaded && sender == _collection) LoadData();
        }

        /// <summary>Removes the rows whose primary key field holds one of the ids.</summary>
        public void DeleteRows(int[] ids)
        {
            DataTable table = Table;
            string keyField = PrimaryKeyField;
            if (table == null || keyField == null || !table.Columns.Contains(keyField)) return;
            foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
                if (!(row[keyField] is DBNull) && ids.Contains(Convert.ToInt32(row[keyField]))) table.Rows.Remove(row);
            OnGridDataChanged();
        }

        internal void DeleteSelectedRows()
        {
            var list = _collection as IList;
            foreach (BrariVanDataRow row in SelectedDataRows.ToList())
            {
                if (list != null && !list.IsReadOnly && !list.IsFixedSize) list.Remove(row[ItemColumnName]);
                row.Table.Rows.Remove(row);
            }
            OnGridDataChanged();
        }

        internal DataTable Table { get { return _grid.DataSource as DataTable; } }

        /// <summary>The row selected and focused, else the first selected row; null when no row is selected.</summary>
        public BrariVanDataRow SelectedDataRow
        {
            get
            {
                DataGridViewRow current = _grid.CurrentRow;
                return current != null && current.Selected ? RowOf(current) : SelectedDataRows.FirstOrDefault();
            }
        }

        public IEnumerable<BrariVanDataRow> SelectedDataRows
        {
            get
            {
                return _grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(row => row.Index)
                    .Select(RowOf).Where(row => row != null).ToList();
            }
        }

        public int SelectedDataRowCount { get { return SelectedDataRows.Count(); } }
        public int SelectedRowCount { get { return SelectedDataRowCount; } }

        /// <summary>True when a data row is selected.</summary>
        public bool IsDataRowActive { get { return SelectedDataRow != null; } }

        /// <summary>The selected row's business object (a grid of objects) or data row.</summary>
        public object SelectedRow { get { return ItemOf(SelectedDataRow); } }

        /// <summary>The selected rows' business objects (a grid of objects) or data rows; never null.</summary>
        public object[] SelectedRows { get { return SelectedDataRows.Select(ItemOf).ToArray(); } }

        /// <summary>The value of a field of the selected row; null when no row is selected.</summary>
        public object SelectedValue(string fieldName)
        {
            BrariVanDataRow row = SelectedDataRow;
            return row == null ? null : row[fieldName];
        }

        /// <summary>Metadata of the grid's menus are applied by the form through MetadataIds; nothing to merge here.</summary>
        public void ConsolidateMetadataIds() { }

        #region IPersistComponentSettings: the stand-in keeps no user settings (see BrariVanSettingsProvider).
        public bool SaveSettings { get; set; }
        public string SettingsKey { get { return ViewKey; } set { ViewKey = value; } }
        public void LoadComponentSettings() { }
        public void SaveComponentSettings() { }
        public void ResetComponentSettings() { }
        #endregion

        string PrimaryKeyField
        {
            get
            {
                ViewDefinition view = ActiveViewDefinition;
                FieldObject key = view == null ? null : view.KeyFields.FirstOrDefault(keyField => keyField.IsPrimaryKey) ?? view.KeyFields.FirstOrDefault();
                if (key != null) return key.FieldName;
                DataTable table = Table;
                return table != null && table.Columns.Count > 0 ? table.Columns[0].ColumnName : null;
            }
        }

        static BrariVanDataRow RowOf(DataGridViewRow row)
        {
            var item = row.DataBoundItem as DataRowView;
            return item == null ? null : item.Row as BrariVanDataRow;
        }

        static object ItemOf(BrariVanDataRow row)
        {
            if (row == null) return null;
            return row.Table.Columns.Contains(ItemColumnName) ? row[ItemColumnName] : row;
        }

        /// <summary>Builds the table of the active view, shows it and selects again the rows selected before.</summary>
        void LoadData()
        {
            ViewDefinition view = ActiveViewDefinition ?? new ViewDefinition();
            List<object> selected = SelectedDataRows.Select(KeyOf).ToList();
            object focused = _grid.CurrentRow == null ? null : KeyOf(RowOf(_grid.CurrentRow));

            BrariVanDataTable table;
            if (_collection != null) table = TableOfObjects(_collection, view);
            else if (_sourceTable != null) table = BrariVanDataTable.Copy(_sourceTable, view.Filter, view.MaxRows);
            else table = BrariVanDataTable.Copy(DataStore.GetView(view.TableName), view.Filter, view.MaxRows);
            table.DefaultView.RowFilter = view.Filter ?? string.Empty;

            _selectionLock++;
            try
            {
                _grid.DataSource = table;
                ShowColumns();
                _grid.ClearSelection();
                foreach (DataGridViewRow row in _grid.Rows)
                {
                    object key = KeyOf(RowOf(row));
                    if (focused != null && Equals(key, focused) && _grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible) != null)
                        _grid.CurrentCell = row.Cells[_grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index];
                    if (selected.Contains(key)) row.Selected = true;
                }
                // The current row is selected on the first load, on each load of a single-select grid, and when the rows selected before are gone.
                if (_grid.SelectedRows.Count == 0 && _grid.CurrentRow != null && (!MultiSelect || !_loaded || selected.Count > 0)) _grid.CurrentRow.Selected = true;
            }
            finally { _selectionLock--; }
            _loaded = true;
            OnGridDataChanged();
            OnSelectionChanged();
            OnFocusedRowChanged();
        }

        /// <summary>Shows the columns of the active view (again after the DataGridView made its columns anew).</summary>
        void ShowColumns()
        {
            ViewDefinition view = ActiveViewDefinition ?? new ViewDefinition();
            foreach (DataGridViewColumn column in _grid.Columns) column.Visible = IsShown(view, column.DataPropertyName, _collection != null);
        }

        /// <summary>What identifies a row across reloads: its object, else its primary key value.</summary>
        object KeyOf(BrariVanDataRow row)
        {
            if (row == null) return null;
            if (row.Table.Columns.Contains(ItemColumnName)) return row[ItemColumnName];
            string keyField = PrimaryKeyField;
            return keyField != null && row.Table.Columns.Contains(keyField) ? row[keyField] : null;
        }

        /// <summary>A grid of objects hides a property only by its name as written (a data view's fields match whatever their case).</summary>
        static bool IsShown(ViewDefinition view, string fieldName, bool ofObjects)
        {
            bool hidden = ofObjects ? view.HiddenFields.Exists(field => field.FieldName == fieldName) : view.HiddenFields.Contains(fieldName);
            if (fieldName == ItemColumnName || hidden) return false;
            if (view.HideKeyFields && view.KeyFields.Contains(fieldName)) return false;
            return view.DefaultFields.Count == 0 || view.DefaultFields.Contains(fieldName);
        }

        /// <summary>One row per object: a column per public property, then one per unbound field (read along its property path).</summary>
        static BrariVanDataTable TableOfObjects(IEnumerable collection, ViewDefinition view)
        {
            List<object> items = collection.Cast<object>().ToList();
            PropertyInfo indexer = collection.GetType().GetProperties()
                .FirstOrDefault(property => property.GetIndexParameters().Length == 1 && property.GetIndexParameters()[0].ParameterType == typeof(int));
            Type itemType = indexer != null && indexer.PropertyType != typeof(object) ? indexer.PropertyType
                : items.Count > 0 && items[0] != null ? items[0].GetType() : typeof(object);
            PropertyInfo[] properties = itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property.CanRead && property.GetIndexParameters().Length == 0
                    && !view.UnboundFields.Contains(property.Name)).ToArray();

            var table = new BrariVanDataTable { TableName = view.TableName };
            foreach (PropertyInfo property in properties) table.Columns.Add(property.Name, ColumnType(property.PropertyType));
            foreach (UnboundFieldObject field in view.UnboundFields) table.Columns.Add(field.FieldName, ColumnType(field.UnboundType));
            table.Columns.Add(ItemColumnName, typeof(object));

            foreach (object item in items)
            {
                DataRow row = table.NewRow();
                foreach (PropertyInfo property in properties) row[property.Name] = ColumnValue(ReadPath(item, property.Name), table.Columns[property.Name].DataType);
                foreach (UnboundFieldObject field in view.UnboundFields) row[field.FieldName] = ColumnValue(ReadPath(item, field.DisplayMember), table.Columns[field.FieldName].DataType);
                row[ItemColumnName] = item;
                table.Rows.Add(row);
            }
            table.AcceptChanges();
            return table;
        }

        /// <summary>The value at a property path ("SourceType.Name") of an object; null where the path breaks.</summary>
        static object ReadPath(object item, string path)
        {
            foreach (string name in (path ?? string.Empty).Split('.'))
            {
                if (item == null) return null;
                PropertyInfo property = item.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || property.GetIndexParameters().Length > 0) return null;
                try { item = property.GetValue(item, null); }
                catch (TargetInvocationException) { return null; }
            }
            return item;
        }

        static readonly Type[] SimpleTypes = { typeof(string), typeof(bool), typeof(int), typeof(long), typeof(short), typeof(byte), typeof(decimal), typeof(double), typeof(float), typeof(DateTime), typeof(Guid) };

        static Type ColumnType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum) return typeof(string);
            return SimpleTypes.Contains(type) ? type : typeof(object);
        }

        static Type ColumnType(UnboundColumnType type)
        {
            switch (type)
            {
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.Integer: return typeof(int);
                default: return typeof(string);
            }
        }

        static object ColumnValue(object value, Type columnType)
        {
            if (value == null) return DBNull.Value;
            if (columnType == typeof(object) || columnType.IsInstanceOfType(value)) return value;
            if (columnType == typeof(string)) return value.ToString();
            try { return Convert.ChangeType(value, columnType); }
            catch (Exception exception) when (exception is InvalidCastException || exception is FormatException || exception is OverflowException) { return DBNull.Value; }
        }

        internal void OnSelectionChanged()
        {
            if (SelectionChanged != null) SelectionChanged(this, new SelectionChangedEventArgs());
        }

        void OnFocusedRowChanged()
        {
            DataGridViewRow current = _grid.CurrentRow;
            if (current == _focusedRow) return;
            _focusedRow = current;
            if (SelectedRowChanged != null) SelectedRowChanged(this, new RowChangedEventArgs());
            if (AllowPreviewing && current != null && current.Selected && Previewing != null) Previewing(this, new PreviewEventArgs());
        }

        void OnGridDataChanged()
        {
            _status.Text = string.Format("{0} row(s)", _grid.Rows.Count);
            if (GridDataChanged != null) GridDataChanged(this, new GridDataChangedEventArgs());
        }

        internal void BeginSelection() { _selectionLock++; }

        internal void EndSelection()
        {
            if (--_selectionLock == 0) { OnSelectionChanged(); OnFocusedRowChanged(); }
        }

        /// <summary>A grid of objects first shown (such as one on a tab page never opened) reads its collection as it is now.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (_loaded && _collection != null) LoadData();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            _grid.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }
    }

    /// <summary>The main view of a grid: its selection by row handle (the index of a row as shown).</summary>
    public class BrariVanGridView
    {
        readonly BrariVanGrid _owner;

        internal BrariVanGridView(BrariVanGrid owner) { _owner = owner; }

        /// <summary>Holds back the selection events until EndSelection, which raises them once.</summary>
        public void BeginSelection() { _owner.BeginSelection(); }
        public void EndSelection() { _owner.EndSelection(); }
        public void ClearSelection() { _owner.Grid.ClearSelection(); }
        public void SelectRow(int rowHandle) { _owner.Grid.Rows[rowHandle].Selected = true; }
        public void DeleteSelectedRows() { _owner.DeleteSelectedRows(); }

        /// <summary>The handle of the row of the data source's row at that index; -1 when it is not shown.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            DataTable table = _owner.Table;
            if (table == null || dataSourceIndex < 0 || dataSourceIndex >= table.Rows.Count) return -1;
            DataRow row = table.Rows[dataSourceIndex];
            foreach (DataGridViewRow gridRow in _owner.Grid.Rows)
            {
                var item = gridRow.DataBoundItem as DataRowView;
                if (item != null && item.Row == row) return gridRow.Index;
            }
            return -1;
        }
    }

    /// <summary>The grid's renderer settings (kept, not used by the stand-in).</summary>
    public class BrariVanGridRenderer
    {
        public object Source { get; set; }
    }

    /// <summary>User settings of grids. The stand-in keeps none, so a reset has nothing to clear.</summary>
    public class BrariVanSettingsProvider
    {
        public void Reset(object context) { }
    }

    /// <summary>A field of a view: a column name, and whether it is the row's primary key.</summary>
    public class FieldObject
    {
        public FieldObject() { }
        public FieldObject(string fieldName) { FieldName = fieldName; }
        public FieldObject(string fieldName, bool isPrimaryKey) { FieldName = fieldName; IsPrimaryKey = isPrimaryKey; }
        public string FieldName { get; set; }
        public bool IsPrimaryKey { get; set; }
    }

    /// <summary>A column that is no property of the row's object: its value is read along DisplayMember, a property path.</summary>
    public class UnboundFieldObject : FieldObject
    {
        public UnboundFieldObject() { UnboundType = UnboundColumnType.String; }

        public UnboundFieldObject(string fieldName, UnboundColumnType unboundType, string displayMember) : base(fieldName)
        {
            UnboundType = unboundType;
            DisplayMember = displayMember;
        }

        public UnboundColumnType UnboundType { get; set; }
        public string DisplayMember { get; set; }
    }

    /// <summary>The fields of a view; names match whatever their case.</summary>
    public class FieldObjectCollection<T> : List<T> where T : FieldObject
    {
        public bool Contains(string fieldName)
        {
            return this.Any(field => string.Equals(field.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds the fields of another collection that this one lacks.</summary>
        public void CopyItems(IEnumerable<T> fields)
        {
            foreach (T field in fields.ToList())
                if (!Contains(field.FieldName)) Add(field);
        }
    }

    /// <summary>
    /// A view of a grid: the named table (TableName, read from the data store) or the name of a view of
    /// objects, a DataView.RowFilter (Filter), a row limit (MaxRows, 0: none) and which fields show.
    /// </summary>
    public class ViewDefinition
    {
        public ViewDefinition()
        {
            KeyFields = new FieldObjectCollection<FieldObject>();
            HiddenFields = new FieldObjectCollection<FieldObject>();
            DefaultFields = new FieldObjectCollection<FieldObject>();
            UnboundFields = new FieldObjectCollection<UnboundFieldObject>();
            HideKeyFields = true;
        }

        public string TableName { get; set; }
        public string Filter { get; set; }
        public int MaxRows { get; set; }
        public int MaxFilterValues { get; set; }
        public string MetaDataKey { get; set; }
        /// <summary>Key fields are hidden unless this is false.</summary>
        public bool HideKeyFields { get; set; }
        public FieldObjectCollection<FieldObject> KeyFields { get; private set; }
        public FieldObjectCollection<FieldObject> HiddenFields { get; private set; }
        /// <summary>When it has fields, only these (and no others) are shown.</summary>
        public FieldObjectCollection<FieldObject> DefaultFields { get; private set; }
        public FieldObjectCollection<UnboundFieldObject> UnboundFields { get; private set; }

        public override string ToString() { return TableName; }
    }

    public enum ViewManagementType
    {
        Default, None, SpecifiedStatic
    }

    /// <summary>Lists a grid's views by the label text of their names; choosing one makes it the grid's active view, which reloads the grid.</summary>
    public class ViewComboBox : System.Windows.Forms.ComboBox
    {
        BrariVanGrid _grid;
        bool _filling;

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            var view = e.ListItem as ViewDefinition;
            if (view != null) e.Value = new Localizer()[view.TableName];
            base.OnFormat(e);
        }

        public BrariVanGrid Grid
        {
            get { return _grid; }
            set
            {
                if (_grid != null) _grid.ActiveViewDefinitionChanged -= Grid_ActiveViewDefinitionChanged;
                _grid = value;
                if (_grid != null) _grid.ActiveViewDefinitionChanged += Grid_ActiveViewDefinitionChanged;
                FillViews();
            }
        }

        void Grid_ActiveViewDefinitionChanged(object sender, EventArgs e) { FillViews(); }

        void FillViews()
        {
            _filling = true;
            try
            {
                Items.Clear();
                if (_grid == null) return;
                Items.AddRange(_grid.ViewDefinitions.ToArray());
                SelectedItem = _grid.ActiveViewDefinition;
            }
            finally { _filling = false; }
        }

        protected override void OnCreateControl()
        {
            // Views added to the grid after it was set here show up too.
            if (_grid != null && Items.Count != _grid.ViewDefinitions.Count) FillViews();
            base.OnCreateControl();
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (_grid != null && Items.Count != _grid.ViewDefinitions.Count) FillViews();
            base.OnDropDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (_filling) return;
            var view = SelectedItem as ViewDefinition;
            if (_grid != null && view != null) _grid.ActiveViewDefinition = view;
            base.OnSelectedIndexChanged(e);
        }
    }

    public class GridDataChangedEventArgs : System.EventArgs
    {
    }

    public class PreviewEventArgs : System.EventArgs
    {
        public bool Handled { get; set; }
    }

    public class RowChangedEventArgs : System.EventArgs
    {
    }

    /// <summary>
    /// The search box and result grid of the search dialogs: Search runs the search item's
    /// SearchCommandName command of its module and shows the first table of its Result (a DataSet).
    /// </summary>
    internal class EntitySearchPanel : System.Windows.Forms.UserControl
    {
        internal readonly TextBox SearchTextBox = new TextBox { Dock = DockStyle.Fill };
        internal readonly Button SearchButton = new Button { Text = "Search", Dock = DockStyle.Right, Width = 80 };
        internal readonly BrariVanGrid ResultGrid = new BrariVanGrid { Dock = DockStyle.Fill, ShowStatus = true };
        EntitySearchItem _item;

        internal EntitySearchPanel()
        {
            var searchBar = new Panel { Dock = DockStyle.Top, Height = 26, Padding = new Padding(0, 0, 0, 3) };
            searchBar.Controls.Add(SearchTextBox);
            searchBar.Controls.Add(SearchButton);
            Controls.Add(ResultGrid);
            Controls.Add(searchBar);
            SearchButton.Click += (sender, e) => Search();
            SearchTextBox.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = e.SuppressKeyPress = true; Search(); } };
            ResultGrid.Previewing += (sender, e) => RunCopy(_item.ShowItemPreviewCommandName, FindForm(), command => command.Data = ResultGrid.SelectedDataRow);
        }

        internal Dictionary<string, object> SearchAttributes { get; set; }

        /// <summary>The label text of a metadata id of the item's EntitySearchMetadata (none: the fallback).</summary>
        internal string Label(Func<EntitySearchMetadata, int> id, string fallback)
        {
            EntitySearchMetadata metadata = _item == null ? null : _item.EntitySearchMetadata;
            return metadata != null && id(metadata) > 0 ? new Localizer()[id(metadata)] : fallback;
        }

        internal EntitySearchItem EntitySearchItem
        {
            get { return _item; }
            set
            {
                _item = value;
                SearchButton.Text = Label(metadata => metadata.SearchButtonId, "Search");
                var view = new ViewDefinition { TableName = value.GridTableName, MetaDataKey = value.MetaDataKey };
                foreach (string hiddenField in value.HiddenFields) view.HiddenFields.Add(new FieldObject(hiddenField));
                ResultGrid.ViewDefinitions.Clear();
                ResultGrid.ViewDefinitions.Add(view);
                ResultGrid.ViewKey = value.GridViewKey;
                ResultGrid.AllowPreviewing = value.AllowPreviewing && value.ShowItemPreviewCommandName != null;
            }
        }

        /// <summary>Runs the search for the text in the box; a search that gives no DataSet leaves the grid empty.</summary>
        internal void Search()
        {
            var command = (SearchCommand)RunCopy(_item.SearchCommandName, FindForm(), command2 =>
            {
                var search = (SearchCommand)command2;
                search.SearchString = SearchTextBox.Text;
                search.SearchAttributes = SearchAttributes ?? new Dictionary<string, object>();
            });
            var result = command.Result as DataSet;
            ResultGrid.InitializeGrid(result != null && result.Tables.Count > 0 ? result.Tables[0] : new DataTable());
        }

        /// <summary>
        /// Runs a copy of a command, set up first, and returns it: the item's module's command of that
        /// name, else the first loaded module's (an item may name another module's command).
        /// </summary>
        internal ApplicationCommand RunCopy(string commandName, Form owner, Action<ApplicationCommand> setUp)
        {
            CommandCollection commands = _item.Module.Commands.Contains(commandName) ? _item.Module.Commands
                : TDE.AddIns.SelectMany(addIn => addIn.Modules).Select(module => module.Commands).First(moduleCommands => moduleCommands.Contains(commandName));
            var command = (ApplicationCommand)commands[commandName].Clone();
            setUp(command);
            command.Execute(owner);
            return command;
        }
    }

    /// <summary>Lays out a plain window: its content above a bar of its accept and cancel buttons.</summary>
    internal static class PlainWindow
    {
        internal static void Arrange(Form window, Control content, Button accept, Button cancel)
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(accept);
            window.Controls.Add(content);
            window.Controls.Add(buttons);
            window.CancelButton = cancel;
        }
    }

    /// <summary>
    /// The non-modal search window of a module (Tools > Search, the search tool strip): searches with
    /// the item's search command and opens the chosen rows with its EditCommandName command, which
    /// gets their ids (each row converted by DataRowConversionCommandName) in ArgumentList.
    /// </summary>
    public class ModuleSearchDialog : System.Windows.Forms.Form
    {
        readonly EntitySearchPanel _panel = new EntitySearchPanel { Dock = DockStyle.Fill };
        readonly Button _openButton = new Button { Text = "Open" };
        readonly Button _closeButton = new Button { Text = "Close", DialogResult = DialogResult.Cancel };

        public ModuleSearchDialog()
        {
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;
            PlainWindow.Arrange(this, _panel, _openButton, _closeButton);
            _closeButton.Click += (sender, e) => Close();
            _openButton.Click += (sender, e) => OpenSelected();
            _panel.ResultGrid.DoubleClick += (sender, e) => OpenSelected();
            _panel.ResultGrid.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; OpenSelected(); } };
            _panel.ResultGrid.SelectionChanged += (sender, e) => _openButton.Enabled = _panel.ResultGrid.IsDataRowActive;
            _openButton.Enabled = false;
        }

        public EntitySearchItem EntitySearchItem
        {
            get { return _panel.EntitySearchItem; }
            set
            {
                _panel.EntitySearchItem = value;
                Text = _panel.Label(metadata => metadata.FormId, Convert.ToString(value.DisplayName));
                _openButton.Text = _panel.Label(metadata => metadata.AcceptButtonIdForModuleSearch, "Open");
                _closeButton.Text = _panel.Label(metadata => metadata.CancelButtonId, "Close");
            }
        }

        internal BrariVanGrid ResultGrid { get { return _panel.ResultGrid; } }

        /// <summary>Searches for the text (as typed in the box and Search clicked).</summary>
        internal void Search(string searchString)
        {
            _panel.SearchTextBox.Text = searchString;
            _panel.Search();
        }

        void OpenSelected()
        {
            List<BrariVanDataRow> rows = _panel.ResultGrid.SelectedDataRows.ToList();
            if (rows.Count == 0 || string.IsNullOrEmpty(EntitySearchItem.EditCommandName)) return;
            List<int> ids = rows.Select(row => Convert.ToInt32(
                _panel.RunCopy(EntitySearchItem.DataRowConversionCommandName, this, command => command.Data = row).Result)).ToList();
            _panel.RunCopy(EntitySearchItem.EditCommandName, this, command => { command.Data = null; command.ArgumentList = ids; });
        }
    }

    /// <summary>
    /// The modal search dialog that picks entities: OK runs the item's DataRowConversionCommandName
    /// command on the selected rows (Data: a BrariVanDataRow[] when the item allows several rows,
    /// else the one BrariVanDataRow) and hands its Result on in SelectedEntity.
    /// </summary>
    public class EntitySearchDialog : System.Windows.Forms.Form
    {
        readonly EntitySearchPanel _panel = new EntitySearchPanel { Dock = DockStyle.Fill };
        readonly Button _okButton = new Button { Text = "OK" };
        readonly Button _cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public EntitySearchDialog()
        {
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            PlainWindow.Arrange(this, _panel, _okButton, _cancelButton);
            SearchAttributes = new Dictionary<string, object>();
            _okButton.Click += (sender, e) => Accept();
            _panel.ResultGrid.DoubleClick += (sender, e) => Accept();
            _panel.ResultGrid.SelectionChanged += (sender, e) => _okButton.Enabled = _panel.ResultGrid.IsDataRowActive;
            _okButton.Enabled = false;
        }

        public EntitySearchItem EntitySearchItem
        {
            get { return _panel.EntitySearchItem; }
            set
            {
                _panel.EntitySearchItem = value;
                _panel.ResultGrid.MultiSelect = value.MultiSelectOnEntitySearchDialog;
                Text = _panel.Label(metadata => metadata.FormId, Convert.ToString(value.DisplayName));
                _okButton.Text = _panel.Label(metadata => metadata.AcceptButtonIdForEntitySearch, "OK");
                _cancelButton.Text = _panel.Label(metadata => metadata.CancelButtonId, "Cancel");
            }
        }

        public Dictionary<string, object> SearchAttributes { get; set; }
        public SecurableOperation AddOnTheFlySecurableOperation { get; set; }
        public int HelpContextId { get; set; }
        public object SelectedEntity { get; private set; }

        internal BrariVanGrid ResultGrid { get { return _panel.ResultGrid; } }

        internal void Search(string searchString)
        {
            _panel.SearchTextBox.Text = searchString;
            _panel.SearchAttributes = SearchAttributes;
            _panel.Search();
        }

        /// <summary>An item that shows all results on startup is searched for "*" (any text) as the dialog opens.</summary>
        protected override void OnLoad(EventArgs e)
        {
            _panel.SearchAttributes = SearchAttributes;
            if (EntitySearchItem.ShowAllResultsOnStartupOnEntitySearchDialog) Search("*");
            base.OnLoad(e);
        }

        void Accept()
        {
            BrariVanDataRow[] rows = _panel.ResultGrid.SelectedDataRows.ToArray();
            if (rows.Length == 0) return;
            object data = EntitySearchItem.MultiSelectOnEntitySearchDialog ? (object)rows : rows[0];
            SelectedEntity = _panel.RunCopy(EntitySearchItem.DataRowConversionCommandName, this, command => command.Data = data).Result;
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// A labelled text box with a list of values and a search button: the button opens the
    /// EntitySearchDialog of EntitySearchItem and puts the found entity's DisplayMember in the box; a
    /// hyperlink caption runs EditEntityCommand.
    /// </summary>
    public class EntitySearchControl : System.Windows.Forms.UserControl
    {
        readonly LinkLabel _caption = new LinkLabel { Dock = DockStyle.Top, Height = 16 };
        readonly ComboBox _comboBox = new ComboBox { Dock = DockStyle.Fill };
        readonly Button _searchButton = new Button { Text = "...", Dock = DockStyle.Right, Width = 26, Visible = false };
        EntitySearchItem _entitySearchItem;

        public EntitySearchControl()
        {
            var box = new Panel { Dock = DockStyle.Top, Height = 22 };
            box.Controls.Add(_comboBox);
            box.Controls.Add(_searchButton);
            Controls.Add(box);
            Controls.Add(_caption);
            _comboBox.TextChanged += (sender, e) => OnTextChanged(e);
            _searchButton.Click += (sender, e) => SearchEntity();
            _caption.LinkClicked += (sender, e) => { if (EditEntityCommand != null) EditEntityCommand.Execute(FindForm()); };
            IsHyperLink = false;
        }

        public string Caption { get { return _caption.Text; } set { _caption.Text = value; } }
        public override string Text { get { return _comboBox.Text; } set { _comboBox.Text = value; } }
        public object DataSource { get { return _comboBox.DataSource; } set { _comboBox.DataSource = value; } }
        public string DisplayMember { get { return _comboBox.DisplayMember; } set { _comboBox.DisplayMember = value; } }
        public string ValueMember { get { return _comboBox.ValueMember; } set { _comboBox.ValueMember = value; } }
        public ComboBoxStyle DropDownStyle { get { return _comboBox.DropDownStyle; } set { _comboBox.DropDownStyle = value; } }

        /// <summary>Shows the caption as a link that runs EditEntityCommand.</summary>
        public bool IsHyperLink
        {
            get { return _caption.LinkArea.Length > 0; }
            set { _caption.LinkArea = value ? new LinkArea(0, int.MaxValue / 2) : new LinkArea(0, 0); }
        }

        public EntitySearchItem EntitySearchItem
        {
            get { return _entitySearchItem; }
            set { _entitySearchItem = value; _searchButton.Visible = value != null; }
        }

        public OpenLookupTableEntityCommand EditEntityCommand { get; set; }
        public string ButtonAccessibleDefaultActionDescription { get { return _searchButton.AccessibleDefaultActionDescription; } set { _searchButton.AccessibleDefaultActionDescription = value; } }
        public string ButtonAccessibleDescription { get { return _searchButton.AccessibleDescription; } set { _searchButton.AccessibleDescription = value; } }
        public string ButtonAccessibleName { get { return _searchButton.AccessibleName; } set { _searchButton.AccessibleName = value; } }
        public AccessibleRole ButtonAccessibleRole { get { return _searchButton.AccessibleRole; } set { _searchButton.AccessibleRole = value; } }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public object FormKey { get; set; }
        public bool HasPaddingForErrorIcon { get; set; }
        public bool IsValidationEnabled { get; set; }

        void SearchEntity()
        {
            using (var dialog = new EntitySearchDialog())
            {
                dialog.EntitySearchItem = EntitySearchItem;
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK || dialog.SelectedEntity == null) return;
                object entity = dialog.SelectedEntity;
                PropertyInfo display = string.IsNullOrEmpty(DisplayMember) ? null : entity.GetType().GetProperty(DisplayMember);
                Text = Convert.ToString(display != null ? display.GetValue(entity, null) : entity);
            }
        }
    }

    /// <summary>
    /// Waits for a running search: shown (modal) only while the search is not completed, closed as
    /// soon as it is; Cancel sets DialogCanceled. The constructor returns when the wait is over.
    /// </summary>
    public class SearchWaitDialog : System.Windows.Forms.Form
    {
        public SearchWaitDialog(Form parentForm, SearchEventHandler searchEventHandler)
        {
            if (searchEventHandler.IsCompleted) return;
            Text = "Searching";
            Size = new Size(260, 110);
            StartPosition = FormStartPosition.CenterParent;
            var cancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom };
            cancel.Click += (sender, e) => { DialogCanceled = true; Close(); };
            Controls.Add(new Label { Text = "Searching...", Dock = DockStyle.Fill });
            Controls.Add(cancel);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) => { if (searchEventHandler.IsCompleted) Close(); };
            timer.Start();
            try { ShowDialog(parentForm); }
            finally { timer.Dispose(); }
        }

        public bool DialogCanceled { get; private set; }
    }

    /// <summary>The search tool strip: a text box and a Search button that show SelectedEntitySearchItem's results in a ModuleSearchDialog.</summary>
    public class BrariVanSearchToolStripPanel : BrariVan.Application.Framework.WinForms.BrariVanToolStripPanel
    {
        readonly BrariVanToolStrip _toolStrip = new BrariVanToolStrip();
        readonly ToolStripTextBox _searchTextBox = new ToolStripTextBox();
        readonly ToolStripButton _searchButton = new ToolStripButton("Search");

        public BrariVanSearchToolStripPanel()
        {
            // Mono sizes a tool strip's text box to its text: it keeps its own width.
            _searchTextBox.TextBox.MinimumSize = _searchTextBox.Size;
            _toolStrip.Items.Add(_searchTextBox);
            _toolStrip.Items.Add(_searchButton);
            _toolStrip.Dock = DockStyle.Fill;
            Controls.Add(_toolStrip);
            Height = _toolStrip.Height;
            _searchButton.Click += (sender, e) => Search();
            _searchTextBox.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = e.SuppressKeyPress = true; Search(); } };
        }

        public BrariVanSearchToolStripPanel(string settingsKey) : this() { SettingsKey = settingsKey; }

        public string SettingsKey { get; set; }
        public EntitySearchItem SelectedEntitySearchItem { get; set; }
        public override BrariVanToolStrip ToolStrip { get { return _toolStrip; } }

        /// <summary>Runs the search for the text and shows its results in a new ModuleSearchDialog, which it returns.</summary>
        internal ModuleSearchDialog Search()
        {
            if (SelectedEntitySearchItem == null) return null;
            var dialog = new ModuleSearchDialog();
            dialog.EntitySearchItem = SelectedEntitySearchItem;
            dialog.Show();
            dialog.Search(_searchTextBox.Text);
            return dialog;
        }
    }

}
