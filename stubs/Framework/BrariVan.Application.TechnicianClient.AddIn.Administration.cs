// Stand-in for the host client's BrariVan.Application.TechnicianClient.AddIn.Administration, written from the add-in's calls.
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

        protected override void LoadCommands()
        {
            Commands.Add(new DisplayAdministrationConsole(this));
        }

        public AdministrationModuleEvents Events { get; private set; }
        public BrariVan.Business.Administration.Administration Service { get; private set; }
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

        /// <summary>Shows the report over the rows whose key column ("TABLE.COLUMN") holds one of the ids.</summary>
        public Form PrintEntityReport(string reportKey, string keyColumn, IdCollection ids)
        {
            string[] tableAndColumn = keyColumn.Split('.');
            DataView rows = new DataView(DataStore.GetView(tableAndColumn[0]));
            rows.RowFilter = ids.Count == 0 ? "false" : "[" + tableAndColumn[1] + "] IN (" + string.Join(",", ids) + ")";
            var window = new Form { Text = reportKey, Size = new Size(700, 400) };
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

    public class BaseDataConfigurationPanel : System.Windows.Forms.UserControl, BrariVan.Application.TechnicianClient.AddIn.Administration.IConfigurationPanel
    {
        public BaseDataConfigurationPanel(object panelName, object title, object labelLocalized, ViewDefinition viewDefinition, CreateEntityCommand arg5, OpenLookupTableEntityCommand arg6, DeleteBaseDataCommand deleteBaseDataCommand, string arg8, Bitmap softwareLicenseTypes_48x48, object smallIcon, int arg11) { }
        public string ViewKey { get; set; }
        public BaseDataConfigurationPanel() { }
    }

    public class BaseDataDeleteEventArgs : System.EventArgs
    {
        public object Entity { get; set; }
    }

    public class BrariVanConfigurationPanel : System.Windows.Forms.UserControl, BrariVan.Application.TechnicianClient.AddIn.Administration.IConfigurationPanel
    {
        protected virtual void BindPanelToData() { }
        public void ConsolidateMetadataIds() { throw new NotImplementedException(); }
        public void DoPanelChanged(object modified) { throw new NotImplementedException(); }
        protected virtual void PostBindPanelToData() { }
        protected virtual void PreBindPanelToData() { }
        public void SetMetadataId(BrariVanLabel slamDescriptionLabel, int panelTextMetataDataId) { throw new NotImplementedException(); }
        public int _helpContextId { get; set; }
        public Image _largeImage { get; set; }
        public Icon _smallIcon { get; set; }
        public object _title { get; set; }
        public bool IsDirty { get; set; }
        public BrariVanConfigurationPanel_MetadataIds MetadataIds { get; set; }
    }

    public class BrariVanConfigurationPanel_MetadataIds
    {
        public void Add(MetadataLeaf metadataLeaf) { throw new NotImplementedException(); }
    }

    public enum ConfigurationPanelChangeType
    {
        Modified, Saved
    }

    public class ConfigurationPanelDescriptor
    {
        public ConfigurationPanelDescriptor(ConfigurationPanelFactory instance, string arg2, int generatedWorkOrdersPanelTitleMetaDataID, object wOGeneration_16x16) { }
        public ConfigurationPanelDescriptor_ChildConfigurationPanelDescriptors ChildConfigurationPanelDescriptors { get; set; }
        public string PanelName { get; set; }
        public Icon SmallIcon { get; set; }
        public object Title { get; set; }
        public int TitleMetadataId { get; set; }
        public ConfigurationPanelDescriptor() { }
    }

    public class ConfigurationPanelDescriptor_ChildConfigurationPanelDescriptors
    {
        public void Add(ConfigurationPanelDescriptor configurationPanelDescriptor) { throw new NotImplementedException(); }
    }

    public abstract class ConfigurationPanelFactory
    {
        public virtual IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor) { throw new NotImplementedException(); }
    }

    [CommandHandler("DeleteBaseData")]
    public class DeleteBaseDataCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public event EventHandler<BaseDataDeleteEventArgs> BaseDataDeleted;
        public DeleteBaseDataCommand(ApplicationModule softwareLicensingModule, Type arg2, string arg3, string arg4, int arg5, int arg6) { }
        public DeleteBaseDataCommand(ApplicationModule softwareLicensingModule, Type arg2, string arg3, string arg4) { }
        public DeleteBaseDataCommand() { }
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args) { throw new NotImplementedException(); }
        public override object Clone() { return MemberwiseClone(); }
    }

    [CommandHandler("DisplayAdministrationConsole")]
    public class DisplayAdministrationConsole : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public DisplayAdministrationConsole(ApplicationModule module) : base(module) { }
        public string PanelToOpenName { get; set; }
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args) { throw new NotImplementedException(); }
        public override object Clone() { return MemberwiseClone(); }
    }

    public interface IConfigurationPanel
    {
        string Name { get; }
    }

    public class LandingConfigurationPanel : System.Windows.Forms.UserControl, BrariVan.Application.TechnicianClient.AddIn.Administration.IConfigurationPanel
    {
        public LandingConfigurationPanel(object panelName, object title, int arg3, object labelLocalized, object labelLocalized2, Bitmap wOGeneration_48x48, object smallIcon, object childConfigurationPanelDescriptors) { }
        public LandingConfigurationPanel() { }
    }

    public class PrintOutputBaseConfigurationPanel : System.Windows.Forms.UserControl, BrariVan.Application.TechnicianClient.AddIn.Administration.IConfigurationPanel
    {
        public PrintOutputBaseConfigurationPanel(string arg1, string arg2, string arg3, int panelDescriptionMetadataId) { }
        public static object PrintOutputIcon { get; set; }
        public PrintOutputBaseConfigurationPanel() { }
    }

}
