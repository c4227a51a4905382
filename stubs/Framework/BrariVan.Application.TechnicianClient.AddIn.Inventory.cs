// Stand-in for the host client's BrariVan.Application.TechnicianClient.AddIn.Inventory, written from the add-in's calls.
namespace BrariVan.Application.TechnicianClient.AddIn.Inventory
{
    [CommandHandler("GetAssetIdsFromDataRows")]
    public class GetAssetIdsFromDataRowsCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public GetAssetIdsFromDataRowsCommand(ApplicationModule owner) : base(owner) { }
        public GetAssetIdsFromDataRowsCommand() { }

        /// <summary>The asset ids (WS_NUM) of the search rows in Data (one row or an array of rows): an IdCollection in Result.</summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var ids = new IdCollection();
            foreach (BrariVanDataRow row in Data as BrariVanDataRow[] ?? new[] { (BrariVanDataRow)Data }) ids.Add(row["WS_NUM"]);
            Result = ids;
        }
        public override object Clone() { return MemberwiseClone(); }
    }

    [CommandHandler("GetMasterItemIdsFromDataRows")]
    public class GetMasterItemIdsFromDataRowsCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public GetMasterItemIdsFromDataRowsCommand(ApplicationModule owner) : base(owner) { }
        public GetMasterItemIdsFromDataRowsCommand() { }

        /// <summary>Result: the ids (Product_Id) of the master item rows in Data, a BrariVanDataRow[] or one BrariVanDataRow.</summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var ids = new IdCollection();
            foreach (BrariVanDataRow row in Data as BrariVanDataRow[] ?? new[] { (BrariVanDataRow)Data }) ids.Add((int)row["Product_Id"]);
            Result = ids;
        }
        public override object Clone() { return MemberwiseClone(); }
    }

    /// <summary>The Inventory add-in: its one module, which the host hands to other add-ins through TDE.Integration.</summary>
    public class InventoryAddIn : BrariVan.Application.Framework.AOM.ApplicationAddIn
    {
        public InventoryAddIn() { Instance = this; }

        public static InventoryAddIn Instance { get; private set; }
        public InventoryModule InventoryModule { get; private set; }

        public override void LoadModules()
        {
            InventoryModule = (InventoryModule)AddModule(new InventoryModule(this));
            TDE.Integration.InventoryModule = InventoryModule;
            TDE.Integration.OpenLookupAssetCommand = new OpenAssetCommand(InventoryModule);
        }
    }

    /// <summary>The Inventory module: its commands, its service and the pages of its master item dialog.</summary>
    public class InventoryModule : BrariVan.Application.Framework.AOM.ApplicationModule
    {
        public InventoryModule(ApplicationAddIn addIn) : base(typeof(InventoryModule).FullName, addIn)
        {
            MasterItemEditorPageRegistry = new EditorPageRegistry();
            Service = BrariVan.Business.Inventory.InventoryFactory.GetInstance(TDE.Credentials);
        }

        public EditorPageRegistry MasterItemEditorPageRegistry { get; private set; }
        public BrariVan.Business.Inventory.Inventory Service { get; private set; }

        protected override void LoadCommands()
        {
            Commands.Add(new GetAssetIdsFromDataRowsCommand(this));
            Commands.Add(new GetMasterItemIdsFromDataRowsCommand(this));
            Commands.Add(new NewMasterItemCommand(this));
            Commands.Add(new OpenAssetCommand(this));
            Commands.Add(new OpenInstalledFileCommand(this));
            Commands.Add(new OpenInstalledProgramCommand(this));
            Commands.Add(new OpenMasterItemCommand(this));
            Commands.Add(new ShowAssetPreviewCommand(this));
        }
    }

    /// <summary>The pages that other modules add to an editor; a page is known by its PageName.</summary>
    public class EditorPageRegistry : List<IEditorPage>
    {
        public bool Contains(string pageName) { return Exists(page => page.PageName == pageName); }
    }

    public class InventoryModuleErrorCode : BrariVan.Framework.ErrorHandling.ErrorCode
    {
        public static readonly InventoryModuleErrorCode SearchAssets = new InventoryModuleErrorCode("Module.Inventory.001");
        public InventoryModuleErrorCode(string code) : base(code) { }
    }

    /// <summary>The Inventory module's search definitions that other modules reuse.</summary>
    public static class InventorySearchItems
    {
        /// <summary>Column widths of the Inventory search dialogs' grids.</summary>
        public static readonly int[] SearchDialogColumnsWidths = { 120, 200, 120, 120 };

        /// <summary>The search of master items (products) over the vMasterItem view.</summary>
        public static EntitySearchItem CreateMasterItemsSearchItem(EntitySearchMetadata metadata, bool isVisible)
        {
            var item = new EntitySearchItem();
            item.Key = typeof(Product).FullName;
            item.IsVisible = isVisible;
            item.Module = InventoryAddIn.Instance.InventoryModule;
            item.EntitySearchMetadata = metadata;
            item.SearchCommandName = "SearchMasterItems";
            item.DataRowConversionCommandName = "GetMasterItemIdsFromDataRows";
            item.EditCommandName = "OpenMasterItem";
            item.CreateCommandName = "NewMasterItem";
            item.GridTableName = "vMasterItem";
            item.GridViewKey = "MasterItemSearchView";
            item.ColumnWidths = SearchDialogColumnsWidths;
            return item;
        }
    }

    /// <summary>The label ids of the Inventory search dialogs.</summary>
    public static class InventorySearchMetadata
    {
        public static readonly EntitySearchMetadata MasterItemsSearchMetadataIds = new EntitySearchMetadata();
    }

    /// <summary>
    /// The master item (product) dialog. When it loads it raises the administration module's
    /// EditorPageLoad for its HostName, so modules register their pages, then shows a tab for each
    /// page of the Inventory module's MasterItemEditorPageRegistry: a new instance of the page
    /// (IEditorPage.UserControl) with the product as its EntityObject and this dialog as its parent
    /// form (and so its session). OK saves the dirty pages in the dialog's session.
    /// </summary>
    public class MasterItemDialog : BrariVanDialog
    {
        public const string HostName = "MasterItemDialog";

        readonly TabControl _tabControl = new TabControl { Name = "pagesTabControl", Dock = DockStyle.Fill };
        readonly DialogButtonBar _dialogButtonBar = new DialogButtonBar { Name = "dialogButtonBar", Dock = DockStyle.Bottom, Height = 32, FormDefaultButtons = true };
        readonly List<IEditorPage> _pages = new List<IEditorPage>();

        public MasterItemDialog(Product product, EditableObjectChangeType editableObjectChangeType)
            : base(product, editableObjectChangeType)
        {
            Text = product.Name;
            Size = new Size(520, 520);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(_tabControl);
            Controls.Add(_dialogButtonBar);
            _dialogButtonBar.AcceptButtonClick += (sender, e) => SavePages();
        }

        /// <summary>The pages shown, in their tabs' order.</summary>
        public List<IEditorPage> Pages { get { return _pages; } }

        protected override void OnLoad(EventArgs e)
        {
            AdministrationAddIn.Instance.AdministrationModule.Events.OnEditorPageLoad(this, new EditorPageLoadEventArgs { HostName = HostName });
            var registered = new List<IEditorPage>(InventoryAddIn.Instance.InventoryModule.MasterItemEditorPageRegistry);
            registered.Sort((first, second) => first.PositionIndex.CompareTo(second.PositionIndex));
            foreach (IEditorPage registeredPage in registered)
            {
                UserControl control = registeredPage.UserControl;
                IEditorPage page = (IEditorPage)control;
                page.EntityObject = EditableObject;
                BrariVanPanel panel = control as BrariVanPanel;
                if (panel != null) panel.ParentBrariVanForm = this;
                control.Dock = DockStyle.Fill;
                var tabPage = new TabPage(page.LocalizedPageName) { Name = page.PageName };
                tabPage.Controls.Add(control);
                _tabControl.TabPages.Add(tabPage);
                _pages.Add(page);
            }
            base.OnLoad(e);
        }

        void SavePages()
        {
            foreach (IEditorPage page in _pages)
                if (page.IsDirty) page.Save(DBSession);
        }
    }

    [CommandHandler("NewMasterItem")]
    public class NewMasterItemCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public NewMasterItemCommand(ApplicationModule owner) : base(owner) { }
        public NewMasterItemCommand() { }
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args) { throw new NotImplementedException(); }
        public override object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// Opens the asset of InfoObject: the Inventory asset editor is not rebuilt, so a plain window
    /// shows the asset's row of the store's view vWorkstatWithUser.
    /// </summary>
    [CommandHandler("OpenAsset")]
    public class OpenAssetCommand : OpenLookupTableEntityCommand
    {
        public OpenAssetCommand(ApplicationModule owner) : base(owner) { }
        public OpenAssetCommand() { }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            ShowAsset(new Form { Name = "assetWindow" }, InfoObject.Id);
        }

        /// <summary>Shows the asset's row of the store in the window, titled with its identifier.</summary>
        internal static void ShowAsset(Form window, int assetId)
        {
            var row = new DataView(DataStore.GetView("vWorkstatWithUser")) { RowFilter = "[WS_NUM] = " + assetId };
            window.Text = row.Count == 0 ? "" : (string)row[0]["Identifier"];
            window.Size = new Size(700, 150);
            window.Controls.Clear();
            window.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = row, ReadOnly = true, Name = "assetRow" });
            window.Show();
        }

        public override object Clone() { return MemberwiseClone(); }
    }

    [CommandHandler("OpenInstalledFile")]
    public class OpenInstalledFileCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public OpenInstalledFileCommand(ApplicationModule owner) : base(owner) { }
        public object InstalledFileId { get; set; }

        /// <summary>Shows the installed file in its window; a cancelled window cancels the command.</summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args) { args.Cancel = !InstalledItemWindow.Edit("InstalledFile", InstalledFileId); }
        public override object Clone() { return MemberwiseClone(); }
    }

    [CommandHandler("OpenInstalledProgram")]
    public class OpenInstalledProgramCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public OpenInstalledProgramCommand(ApplicationModule owner) : base(owner) { }
        public object InstalledProgramId { get; set; }

        /// <summary>Shows the installed program in its window; a cancelled window cancels the command.</summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args) { args.Cancel = !InstalledItemWindow.Edit("InstalledProgram", InstalledProgramId); }
        public override object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// The Inventory module's window of an installed program or file, reduced to its stored row: each
    /// field in an editable grid (the key read-only); OK writes the fields back to the store.
    /// </summary>
    public class InstalledItemWindow : System.Windows.Forms.Form
    {
        readonly DataTable _fields;

        InstalledItemWindow(DataRow row)
        {
            Text = row.Table.TableName + " " + row[row.Table.PrimaryKey[0]];
            Size = new Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;
            _fields = row.Table.Clone();
            _fields.ImportRow(row);
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = _fields, AllowUserToAddRows = false };
            grid.DataBindingComplete += (sender, e) => grid.Columns[row.Table.PrimaryKey[0].ColumnName].ReadOnly = true;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            PlainWindow.Arrange(this, grid, ok, cancel);
            AcceptButton = ok;
        }

        /// <summary>Shows the stored row of that id (modal); true when the user saved it with OK.</summary>
        public static bool Edit(string table, object id)
        {
            DataRow row = DataStore.Find(table, id);
            if (row == null) throw new ObjectNotFoundException("No " + table + " has the id " + id + ".");
            using (var window = new InstalledItemWindow(row))
            {
                if (window.ShowDialog() != DialogResult.OK) return false;
                window.Validate();
                row.ItemArray = window._fields.Rows[0].ItemArray;
                return true;
            }
        }
    }

    [CommandHandler("OpenMasterItem")]
    public class OpenMasterItemCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public OpenMasterItemCommand(ApplicationModule owner) : base(owner) { }
        public OpenMasterItemCommand() { }

        /// <summary>Opens the master item dialog, modally, for each product id of ArgumentList.</summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            foreach (int productId in ArgumentList)
            {
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                Product product = InventoryAddIn.Instance.InventoryModule.Service.GetProduct(dbSession, productId);
                dbSession.Close();
                if (product == null) throw new ObjectNotFoundException("No master item has the id " + productId + ".");
                using (var dialog = new MasterItemDialog(product, EditableObjectChangeType.EditObject))
                    dialog.ShowDialog();
            }
        }
        public override object Clone() { return MemberwiseClone(); }
    }

    [CommandHandler("ShowAssetPreview")]
    public class ShowAssetPreviewCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public ShowAssetPreviewCommand(ApplicationModule owner) : base(owner) { }
        public ShowAssetPreviewCommand() { }

        /// <summary>Shows the asset of the row in Data in the preview window, opened once and reused.</summary>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Form preview = System.Windows.Forms.Application.OpenForms["assetPreview"] ?? new Form { Name = "assetPreview" };
            OpenAssetCommand.ShowAsset(preview, (int)((DataRow)Data)["WS_NUM"]);
        }
        public override object Clone() { return MemberwiseClone(); }
    }

}
