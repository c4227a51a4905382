// Stand-in for the host client's BrariVan.Application.TechnicianClient.AddIn.Administration, written from the add-in's calls.
using System.Linq;
using System.Reflection;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    /// <summary>
    /// The Administration add-in: the administration module (its commands, events and service),
    /// the lookup cache, the console's panel tree and the reporting module.
    /// </summary>
    public class AdministrationAddIn : BrariVan.Application.Framework.AOM.ApplicationAddIn
    {
        public AdministrationAddIn()
        {
            Instance = this;
            DataCache = new BOMEntityDataCache();
            ConfigurationPanelDescriptors = new Dictionary<string, ConfigurationPanelDescriptor>();
            ConfigurationPanelDescriptors["ModuleRootConfigurationPanel"] = new ConfigurationPanelDescriptor(null, "ModuleRootConfigurationPanel", 0, null);
            ConfigurationPanelDescriptors["BaseDataRootConfigurationPanel"] = new ConfigurationPanelDescriptor(null, "BaseDataRootConfigurationPanel", 0, null);
            ReportingModule = new ReportingModule(this);
        }

        public static AdministrationAddIn Instance { get; private set; }
        public AdministrationModule AdministrationModule { get; private set; }
        public Dictionary<string, ConfigurationPanelDescriptor> ConfigurationPanelDescriptors { get; private set; }
        public BOMEntityDataCache DataCache { get; private set; }
        public ReportingModule ReportingModule { get; private set; }

        public override void LoadModules()
        {
            AdministrationModule = (AdministrationModule)AddModule(new AdministrationModule(this));
        }
    }

    /// <summary>The administration module: its commands, the events other modules listen to, and its service.</summary>
    public class AdministrationModule : BrariVan.Application.Framework.AOM.ApplicationModule
    {
        public AdministrationModule(ApplicationAddIn addIn) : base(typeof(AdministrationModule).FullName, addIn)
        {
            Events = new AdministrationModuleEvents();
            Service = BrariVan.Business.Administration.AdministrationFactory.GetInstance(TDE.Credentials);
        }

        protected override void InitializeCore() { IsVisible = true; }

        protected override void LoadCommands()
        {
            Commands.Add(new DisplayAdministrationConsole(this));
            Commands.Add(new NewLookupEntityCommand<DepartmentInfo>(this, "NewDepartment", "Department", CachedEntityType.DepartmentInfoEntityType));
            Commands.Add(new NewLookupEntityCommand<LocationInfo>(this, "NewLocation", "Location", CachedEntityType.LocationInfoEntityType));
            Commands.Add(new NewLookupEntityCommand<VendorInfo>(this, "NewVendor", "Vendor", CachedEntityType.VendorInfoEntityType));
            Commands.Add(new OpenLookupEntityCommand<DepartmentInfo>(this, "OpenDepartment", "Department"));
            Commands.Add(new OpenLookupEntityCommand<LocationInfo>(this, "OpenLocation", "Location"));
            Commands.Add(new OpenLookupEntityCommand<VendorInfo>(this, "OpenVendor", "Vendor"));
        }

        /// <summary>Tools > Administration opens the administration console.</summary>
        public override void AddCommonMenuItems(CommandBarCollection commandBars)
        {
            MenuBarItem item = ((MainMenuBar)commandBars[CommandBarName.MainMenuBar])["Tools"].Add("Tools.Administration", 0);
            item.WindowsTag.Text = "&Administration...";
            item.Click += delegate { Commands["DisplayAdministrationConsole"].Execute(null); };
        }

        public AdministrationModuleEvents Events { get; private set; }
        public BrariVan.Business.Administration.Administration Service { get; private set; }
    }

    /// <summary>
    /// New department, location or vendor on the fly: stores one of the typed name (the console's
    /// editor is not rebuilt) and hands back its info object; no name cancels.
    /// </summary>
    public class NewLookupEntityCommand<TInfo> : CreateEntityCommand where TInfo : InfoObject, new()
    {
        readonly string _name, _table;
        readonly CachedEntityType _cachedEntityType;

        public NewLookupEntityCommand(ApplicationModule module, string name, string table, CachedEntityType cachedEntityType) : base(module)
        {
            _name = name;
            _table = table;
            _cachedEntityType = cachedEntityType;
        }

        public override string Name { get { return _name; } }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            if (string.IsNullOrEmpty(EntityName)) { args.Cancel = true; return; }
            DataRow row = DataStore.Data.Tables[_table].NewRow();
            row["Id"] = DataStore.NextId(_table);
            row["Name"] = EntityName;
            DataStore.Data.Tables[_table].Rows.Add(row);
            AdministrationAddIn.Instance.DataCache.SetRefreshCacheFlag(_cachedEntityType);
            NewEntityInfo = RefreshInfoObject(row["Id"]);
        }

        protected override object GetInfoObject(DBSession dbSession, int id) { return BrariVan.Business.SoftwareLicensing.SoftwareLicensing.Info<TInfo>(_table, id); }

        public override object Clone() { return new NewLookupEntityCommand<TInfo>(Module, _name, _table, _cachedEntityType); }
    }

    /// <summary>Open department, location or vendor: the console's editor is not rebuilt; hands back the stored entity's info object as it now is.</summary>
    public class OpenLookupEntityCommand<TInfo> : OpenLookupTableEntityCommand where TInfo : InfoObject, new()
    {
        readonly string _name, _table;

        public OpenLookupEntityCommand(ApplicationModule module, string name, string table) : base(module)
        {
            _name = name;
            _table = table;
        }

        public override string Name { get { return _name; } }

        public override InfoObject RetrieveLookupInfoObject(object id) { return BrariVan.Business.SoftwareLicensing.SoftwareLicensing.Info<TInfo>(_table, id); }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args) { ModifiedInfoObject = RetrieveLookupInfoObject(InfoObject.Id); }

        public override object Clone() { return new OpenLookupEntityCommand<TInfo>(Module, _name, _table); }
    }

    /// <summary>Raised when the administration console loads and when an editor asks for its pages.</summary>
    public class AdministrationModuleEvents
    {
        public event EventHandler<EventArgs> AdministrationConsoleLoad;
        public event EventHandler<EditorPageLoadEventArgs> EditorPageLoad;

        public void OnAdministrationConsoleLoad(object sender) { if (AdministrationConsoleLoad != null) AdministrationConsoleLoad(sender, EventArgs.Empty); }
        public void OnEditorPageLoad(object sender, EditorPageLoadEventArgs e) { if (EditorPageLoad != null) EditorPageLoad(sender, e); }
    }

    /// <summary>
    /// The reporting module: its Select Report command, and the printing of an entity report. A
    /// report renderer is not part of this client: the report window shows the report's name and
    /// the rows of the chosen entities.
    /// </summary>
    public class ReportingModule : BrariVan.Application.Framework.AOM.ApplicationModule
    {
        public ReportingModule(ApplicationAddIn addIn) : base(typeof(ReportingModule).FullName, addIn)
        {
            Commands.Add(new ReportingCommand(this));
        }

        /// <summary>Shows the report (the file its print output settings name) over the rows whose key column ("TABLE.COLUMN") holds one of the ids.</summary>
        public Form PrintEntityReport(string reportKey, string keyColumn, IdCollection ids)
        {
            string[] tableAndColumn = keyColumn.Split('.');
            DataView rows = new DataView(DataStore.GetView(tableAndColumn[0]));
            rows.RowFilter = ids.Count == 0 ? "false" : "[" + tableAndColumn[1] + "] IN (" + string.Join(",", ids) + ")";
            var window = new Form { Text = PrintOutputBaseConfigurationPanel.ReportFileOf(reportKey), Size = new Size(700, 400) };
            window.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = rows, ReadOnly = true, AllowUserToAddRows = false, Name = "reportRows" });
            window.Show();
            return window;
        }
    }

    public class AdministrationSecurableOperations
    {
        public static readonly SecurableOperation AddOnTheFlyDepartment = new SecurableOperation("AddOnTheFlyDepartment");
        public static readonly SecurableOperation AddOnTheFlyLocation = new SecurableOperation("AddOnTheFlyLocation");
        public static readonly SecurableOperation AddOnTheFlyVendor = new SecurableOperation("AddOnTheFlyVendor");
    }

    /// <summary>
    /// The administration console: the tree of the registered configuration panels (modules, base
    /// data) and, beside it, the panel that the chosen node's factory creates, with Save and Cancel.
    /// </summary>
    public class AdministrationConsole : Form
    {
        readonly TreeView _tree = new TreeView { Name = "panelTree", Dock = DockStyle.Left, Width = 260, HideSelection = false };
        readonly Panel _host = new Panel { Name = "panelHost", Dock = DockStyle.Fill, AutoScroll = true };

        public AdministrationConsole(params ConfigurationPanelDescriptor[] roots)
        {
            Text = "Administration";
            Size = new Size(900, 600);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Name = "cancelButton", Text = "Cancel" };
            var save = new Button { Name = "saveButton", Text = "Save" };
            cancel.Click += delegate { CancelPanel(); };
            save.Click += delegate { SavePanel(); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(save);
            Controls.Add(_host);
            Controls.Add(_tree);
            Controls.Add(buttons);
            foreach (ConfigurationPanelDescriptor root in roots) _tree.Nodes.Add(NodeOf(root));
            _tree.ExpandAll();
            _tree.AfterSelect += (sender, e) => ShowPanel((ConfigurationPanelDescriptor)e.Node.Tag);
        }

        /// <summary>The descriptor whose panel is shown, or null.</summary>
        public ConfigurationPanelDescriptor CurrentDescriptor { get; private set; }
        public IConfigurationPanel CurrentPanel { get; private set; }
        public TreeView Tree { get { return _tree; } }

        static TreeNode NodeOf(ConfigurationPanelDescriptor descriptor)
        {
            var node = new TreeNode(descriptor.Title) { Name = descriptor.PanelName, Tag = descriptor };
            foreach (ConfigurationPanelDescriptor child in descriptor.ChildConfigurationPanelDescriptors) node.Nodes.Add(NodeOf(child));
            return node;
        }

        /// <summary>Selects the node of that panel name and shows its panel; false when no node has it.</summary>
        public bool OpenPanel(string panelName)
        {
            TreeNode[] found = _tree.Nodes.Find(panelName, true);
            if (found.Length == 0) return false;
            _tree.SelectedNode = found[0];
            if (CurrentDescriptor != found[0].Tag) ShowPanel((ConfigurationPanelDescriptor)found[0].Tag);
            return true;
        }

        /// <summary>Puts the panel the descriptor's factory creates in place of the one shown (a root has none).</summary>
        void ShowPanel(ConfigurationPanelDescriptor descriptor)
        {
            foreach (Control old in _host.Controls.Cast<Control>().ToList()) old.Dispose();
            CurrentDescriptor = descriptor;
            CurrentPanel = descriptor.Factory == null ? null : descriptor.Factory.GetPanel(descriptor);
            var control = CurrentPanel as Control;
            if (control == null) return;
            control.Dock = DockStyle.Fill;
            _host.Controls.Add(control);
        }

        void SavePanel()
        {
            ValidateChildren();
            if (CurrentPanel != null) CurrentPanel.Save();
        }

        /// <summary>Drops the panel's edit and shows it again with its stored values.</summary>
        void CancelPanel()
        {
            if (CurrentPanel == null) return;
            CurrentPanel.Cancel();
            ShowPanel(CurrentDescriptor);
        }
    }

    /// <summary>Creates the Administration and Inventory add-ins' own base-data panels: read-only grids over the store's views.</summary>
    class AdministrationConfigurationPanelFactory : ConfigurationPanelFactory
    {
        internal static readonly AdministrationConfigurationPanelFactory Instance = new AdministrationConfigurationPanelFactory();

        static readonly string[][] Panels =
        {
            // panel name, title, view, key field
            new[] { "MasterItemBaseDataPanel", "Master Items", "vMasterItem", "Product_Id" },
            new[] { "UserBaseDataConfigurationPanel", "Users", "Technician", "Id" },
            new[] { "InstalledProgramsBaseDataPanel", "Installed Programs", "vIN_InstalledProgram", "Id" },
            new[] { "InstalledFilesBaseDataPanel", "Installed Files", "vSOFTWARE", "SoftwareId" },
        };

        /// <summary>Adds the panels' descriptors under the base-data root.</summary>
        internal static void Register(ConfigurationPanelDescriptor baseDataRoot)
        {
            foreach (string[] panel in Panels)
                baseDataRoot.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(Instance, panel[0], 0, null) { Title = panel[1] });
        }

        public override IConfigurationPanel GetPanel(ConfigurationPanelDescriptor descriptor)
        {
            string[] panel = Panels.First(p => p[0] == descriptor.PanelName);
            return new BaseDataConfigurationPanel(panel[0], panel[1], string.Empty, new ViewDefinition { TableName = panel[2] }, null, null, null, panel[3], null, null, 0);
        }
    }

    /// <summary>
    /// A base-data list: the grid of a view with New, Open (also a double-click) and Delete through
    /// the commands given; a command not given leaves its button out.
    /// </summary>
    public class BaseDataConfigurationPanel : System.Windows.Forms.UserControl, BrariVan.Application.TechnicianClient.AddIn.Administration.IConfigurationPanel
    {
        readonly BrariVanGrid _grid = new BrariVanGrid { Name = "baseDataGrid", Dock = DockStyle.Fill, MultiSelect = false };
        readonly CreateEntityCommand _newCommand;
        readonly OpenLookupTableEntityCommand _openCommand;
        readonly DeleteBaseDataCommand _deleteCommand;
        readonly string _keyField;

        public BaseDataConfigurationPanel(string panelName, string title, string description, ViewDefinition viewDefinition, CreateEntityCommand newCommand, OpenLookupTableEntityCommand openCommand, DeleteBaseDataCommand deleteCommand, string keyField, Bitmap largeImage, object smallIcon, int helpContextId)
        {
            Name = panelName;
            _newCommand = newCommand;
            _openCommand = openCommand;
            _deleteCommand = deleteCommand;
            _keyField = keyField;
            var tools = new ToolStrip { Name = "baseDataToolStrip", Dock = DockStyle.Top };
            if (newCommand != null) tools.Items.Add(new ToolStripButton("New", null, delegate { NewEntry(); }) { Name = "newButton" });
            if (openCommand != null) tools.Items.Add(new ToolStripButton("Open", null, delegate { OpenEntry(); }) { Name = "openButton" });
            if (deleteCommand != null) tools.Items.Add(new ToolStripButton("Delete", null, delegate { DeleteEntry(); }) { Name = "deleteButton" });
            _grid.ViewDefinitions.Add(viewDefinition);
            _grid.DoubleClick += delegate { OpenEntry(); };
            Controls.Add(_grid);
            Controls.Add(tools);
            Controls.Add(new Label { Name = "descriptionLabel", Text = String.IsNullOrEmpty(description) ? title : description, Dock = DockStyle.Top });
            _grid.InitializeGrid(TDE.Credentials);
        }

        public string ViewKey { get { return _grid.ViewKey; } set { _grid.ViewKey = value; } }
        public BrariVanGrid Grid { get { return _grid; } }

        /// <summary>The key of the selected row, or null.</summary>
        object SelectedId { get { return _grid.SelectedDataRow == null ? null : _grid.SelectedDataRow[_keyField]; } }

        void NewEntry()
        {
            _newCommand.EntityName = string.Empty;
            RunAndRefresh(_newCommand);
        }

        void OpenEntry()
        {
            if (_openCommand == null || SelectedId == null) return;
            _openCommand.InfoObject = _openCommand.RetrieveLookupInfoObject(SelectedId);
            RunAndRefresh(_openCommand);
        }

        void DeleteEntry()
        {
            if (SelectedId == null) return;
            _deleteCommand.Data = SelectedId;
            RunAndRefresh(_deleteCommand);
        }

        void RunAndRefresh(ApplicationCommand command)
        {
            var args = new CommandExecutionEventArgs(command.Name);
            command.Execute(this, args);
            if (!args.Cancel) _grid.RefreshData(null);
        }

        /// <summary>The dialogs save each entry: nothing is left to save or drop.</summary>
        public void Save() { }
        public void Cancel() { }
    }

    public class BaseDataDeleteEventArgs : System.EventArgs
    {
        public object Entity { get; set; }
    }

    /// <summary>
    /// A configuration panel of a module: the console creates it, it binds itself when it loads
    /// (Pre/Bind/PostBindPanelToData), DoPanelChanged keeps IsDirty, and Save and Cancel keep or drop its edit.
    /// </summary>
    public class BrariVanConfigurationPanel : System.Windows.Forms.UserControl, BrariVan.Application.TechnicianClient.AddIn.Administration.IConfigurationPanel
    {
        bool _bound;
        protected int _helpContextId;
        protected Image _largeImage;
        protected Icon _smallIcon;
        protected string _title;

        public MetadataIdCollection MetadataIds { get; } = new MetadataIdCollection();
        public bool IsDirty { get; set; }

        /// <summary>Raised when the panel is modified or saved.</summary>
        public event EventHandler PanelChanged;

        protected virtual void PreBindPanelToData() { }
        protected virtual void BindPanelToData() { }
        protected virtual void PostBindPanelToData() { }

        /// <summary>The designer's metadata ids are used as they are: nothing to merge.</summary>
        public void ConsolidateMetadataIds() { }

        /// <summary>Gives the component another label id than the designer's.</summary>
        public void SetMetadataId(Component component, int metadataId)
        {
            MetadataIds.RemoveAll(node => node is MetadataNode && ((MetadataNode)node).ThisComponent == component);
            MetadataIds.Add(new MetadataLeaf { Id = metadataId, ThisComponent = component });
        }

        public void DoPanelChanged(ConfigurationPanelChangeType changeType)
        {
            IsDirty = changeType == ConfigurationPanelChangeType.Modified;
            if (PanelChanged != null) PanelChanged(this, EventArgs.Empty);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!_bound)
            {
                _bound = true;
                MetadataApplier.Apply(MetadataIds, this);
                PreBindPanelToData();
                BindPanelToData();
                PostBindPanelToData();
            }
            base.OnLoad(e);
        }

        void IConfigurationPanel.Save() { }
        void IConfigurationPanel.Cancel() { }
    }

    public enum ConfigurationPanelChangeType
    {
        Modified, Saved
    }

    /// <summary>A node of the console's tree: its panel's name, title and icon, the factory that creates the panel, and its child nodes.</summary>
    public class ConfigurationPanelDescriptor
    {
        public ConfigurationPanelDescriptor(ConfigurationPanelFactory factory, string panelName, int titleMetadataId, object smallIcon)
        {
            Factory = factory;
            PanelName = panelName;
            TitleMetadataId = titleMetadataId;
            Title = titleMetadataId > 0 ? new Localizer()[titleMetadataId] : panelName;
            SmallIcon = smallIcon as Icon;
            ChildConfigurationPanelDescriptors = new List<ConfigurationPanelDescriptor>();
        }

        public ConfigurationPanelFactory Factory { get; private set; }
        public List<ConfigurationPanelDescriptor> ChildConfigurationPanelDescriptors { get; private set; }
        public string PanelName { get; set; }
        public Icon SmallIcon { get; set; }
        public string Title { get; set; }
        public int TitleMetadataId { get; set; }
    }

    public abstract class ConfigurationPanelFactory
    {
        public abstract IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor);
    }

    /// <summary>
    /// Deletes the selected base-data entry (its id in Data): the service that the factory type's
    /// GetInstance gives reads the entry and deletes it by the method names given, in one
    /// transaction; a refusal of the store is shown (the message id's text when given), and a
    /// deletion raises BaseDataDeleted with the entry. Administrators only.
    /// </summary>
    [CommandHandler("DeleteBaseData")]
    public class DeleteBaseDataCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        readonly Type _factoryType;
        readonly string _getMethodName;
        readonly string _deleteMethodName;
        readonly int _captionId;
        readonly int _inUseMessageId;

        public event EventHandler<BaseDataDeleteEventArgs> BaseDataDeleted;

        public DeleteBaseDataCommand(ApplicationModule module, Type factoryType, string getMethodName, string deleteMethodName, int captionId, int inUseMessageId)
            : base(module)
        {
            _factoryType = factoryType;
            _getMethodName = getMethodName;
            _deleteMethodName = deleteMethodName;
            _captionId = captionId;
            _inUseMessageId = inUseMessageId;
        }

        public DeleteBaseDataCommand(ApplicationModule module, Type factoryType, string getMethodName, string deleteMethodName)
            : this(module, factoryType, getMethodName, deleteMethodName, 0, 0) { }

        protected override void AuthorizeCommand()
        {
            IsAuthorized = IsAuthorized && TDE.Security.IsAdministrator();
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            var localizer = new Localizer();
            string caption = _captionId > 0 ? localizer[_captionId] : "Delete";
            if (TDE.ShowDialog("Delete the selected entry?", caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                args.Cancel = true;
                return;
            }
            object service = _factoryType.GetMethod("GetInstance").Invoke(null, new object[] { TDE.Credentials });
            int id = Convert.ToInt32(Data);
            object entity;
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session.Connect())
                {
                    session.BeginTransaction();
                    entity = Call(service, _getMethodName, session, id);
                    Call(service, _deleteMethodName, session, id);
                    session.CommitTransaction();
                    session.SaveChanges();
                }
            }
            catch (Exception e) when (e is InvalidOperationException || e is ObjectNotFoundException)
            {
                TDE.ShowDialog(_inUseMessageId > 0 && e is InvalidOperationException ? localizer[_inUseMessageId] : e.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                args.Cancel = true;
                return;
            }
            finally
            {
                // Closing rolls back a transaction left open by a refusal.
                session.Close();
            }
            if (BaseDataDeleted != null) BaseDataDeleted(this, new BaseDataDeleteEventArgs { Entity = entity });
        }

        /// <summary>Calls the service's method of that name that takes a session and an id.</summary>
        static object Call(object service, string methodName, DBSession session, int id)
        {
            MethodInfo method = service.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == 2);
            if (method == null) throw new MissingMethodException(service.GetType().FullName, methodName);
            try
            {
                return method.Invoke(service, new object[] { session, id });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public override object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// Opens the administration console: builds the panel tree afresh from new roots, registers the
    /// Administration and Inventory add-ins' base-data panels and lets the modules register theirs
    /// (AdministrationConsoleLoad), then shows the console at PanelToOpenName when one is given.
    /// </summary>
    [CommandHandler("DisplayAdministrationConsole")]
    public class DisplayAdministrationConsole : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public DisplayAdministrationConsole(ApplicationModule module) : base(module) { }
        public string PanelToOpenName { get; set; }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            AdministrationAddIn addIn = AdministrationAddIn.Instance;
            var moduleRoot = new ConfigurationPanelDescriptor(null, "ModuleRootConfigurationPanel", 0, null) { Title = "Modules" };
            var baseDataRoot = new ConfigurationPanelDescriptor(null, "BaseDataRootConfigurationPanel", 0, null) { Title = "Base Data" };
            addIn.ConfigurationPanelDescriptors.Clear();
            addIn.ConfigurationPanelDescriptors[moduleRoot.PanelName] = moduleRoot;
            addIn.ConfigurationPanelDescriptors[baseDataRoot.PanelName] = baseDataRoot;
            AdministrationConfigurationPanelFactory.Register(baseDataRoot);
            addIn.AdministrationModule.Events.OnAdministrationConsoleLoad(this);
            var console = new AdministrationConsole(moduleRoot, baseDataRoot);
            console.Show();
            if (!String.IsNullOrEmpty(PanelToOpenName)) console.OpenPanel(PanelToOpenName);
            PanelToOpenName = null;
            Result = console;
        }

        public override object Clone() { return MemberwiseClone(); }
    }

    /// <summary>A panel of the administration console; Save keeps its edit, Cancel drops it.</summary>
    public interface IConfigurationPanel
    {
        string Name { get; }
        void Save();
        void Cancel();
    }

    /// <summary>A landing page: heading, text, image and a link to each child panel.</summary>
    public class LandingConfigurationPanel : System.Windows.Forms.UserControl, BrariVan.Application.TechnicianClient.AddIn.Administration.IConfigurationPanel
    {
        public LandingConfigurationPanel(string panelName, string title, int helpContextId, string heading, string text, Bitmap largeImage, object smallIcon, List<ConfigurationPanelDescriptor> childConfigurationPanelDescriptors)
        {
            Name = panelName;
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false };
            layout.Controls.Add(new PictureBox { Image = largeImage, Size = new Size(48, 48) });
            layout.Controls.Add(new Label { Name = "headingLabel", Text = heading, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
            layout.Controls.Add(new Label { Name = "textLabel", Text = text, AutoSize = true });
            foreach (ConfigurationPanelDescriptor child in childConfigurationPanelDescriptors)
            {
                var link = new LinkLabel { Name = child.PanelName, Text = child.Title, AutoSize = true };
                link.LinkClicked += delegate { ((AdministrationConsole)FindForm()).OpenPanel(link.Name); };
                layout.Controls.Add(link);
            }
            Controls.Add(layout);
        }

        public void Save() { }
        public void Cancel() { }
    }

    /// <summary>
    /// The print output settings of a module's report: which report file prints it (the
    /// PrintOutput row of its report key; the report key itself by default). The reporting module
    /// prints with that file.
    /// </summary>
    public class PrintOutputBaseConfigurationPanel : System.Windows.Forms.UserControl, BrariVan.Application.TechnicianClient.AddIn.Administration.IConfigurationPanel
    {
        readonly string _moduleName;
        readonly string _reportKey;
        readonly TextBox _reportFile = new TextBox { Name = "reportFileTextBox", Dock = DockStyle.Top };

        public PrintOutputBaseConfigurationPanel(string panelName, string moduleName, string reportKey, int panelDescriptionMetadataId)
        {
            Name = panelName;
            _moduleName = moduleName;
            _reportKey = reportKey;
            Controls.Add(_reportFile);
            Controls.Add(new Label { Name = "reportFileLabel", Text = "Report file", Dock = DockStyle.Top });
            Controls.Add(new Label { Name = "descriptionLabel", Text = new Localizer()[panelDescriptionMetadataId], Dock = DockStyle.Top });
            Cancel();
        }

        public static object PrintOutputIcon { get; set; }

        /// <summary>The report file that prints the report of that key.</summary>
        public static string ReportFileOf(string reportKey)
        {
            return DataStore.NameOf("PrintOutput", reportKey, "ReportFile") as string ?? reportKey;
        }

        public void Save()
        {
            DataTable table = DataStore.Data.Tables["PrintOutput"];
            DataRow row = table.Rows.Find(_reportKey) ?? table.Rows.Add(_reportKey, _moduleName);
            row["ReportFile"] = _reportFile.Text.Trim().Length == 0 ? _reportKey : _reportFile.Text.Trim();
            DataStore.Data.AcceptChanges();
        }

        public void Cancel() { _reportFile.Text = ReportFileOf(_reportKey); }
    }

}
