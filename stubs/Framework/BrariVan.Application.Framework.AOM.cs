// Stand-in for the host client's BrariVan.Application.Framework.AOM, written from the add-in's calls.
namespace BrariVan.Application.Framework.AOM
{
    public class AddInErrorCode : BrariVan.Framework.ErrorHandling.ErrorCode
    {
        public static readonly AddInErrorCode ModuleNotInitialized = new AddInErrorCode("AddIn.001");
        public AddInErrorCode(string code) : base(code) { }
    }

    /// <summary>
    /// An add-in of the client: the host registers it, initializes it, asks it to load its
    /// modules and disposes it on shutdown.
    /// </summary>
    public abstract class ApplicationAddIn : IDisposable
    {
        readonly List<ApplicationModule> _modules = new List<ApplicationModule>();

        protected ApplicationAddIn() { Localizer = new Localizer(); }

        public virtual string Key { get { return GetType().FullName; } }
        public virtual int NameMetadataId { get { return 0; } }
        public Localizer Localizer { get; private set; }
        public IList<ApplicationModule> Modules { get { return _modules; } }

        public void Initialize() { InitializeCore(); }
        protected virtual void InitializeCore() { }
        public virtual void LoadModules() { }

        public ApplicationModule AddModule(ApplicationModule module)
        {
            _modules.Add(module);
            return module;
        }

        public DialogResult ShowDialog(int messageMetadataId, int captionMetadataId, MessageBoxButtons buttons, MessageBoxIcon icon, params object[] args)
        {
            return TDE.ShowDialog(string.Format(Localizer[messageMetadataId], args), Localizer[captionMetadataId], buttons, icon);
        }

        public void Dispose()
        {
            foreach (ApplicationModule module in _modules) module.Dispose();
            _modules.Clear();
            DisposeCore();
        }

        protected virtual void DisposeCore() { }
    }

    /// <summary>Label texts by metadata id or resource key, read from the label file of the data folder.</summary>
    public class Localizer
    {
        static Dictionary<string, string> _labels;

        /// <summary>The label file; set by the host before the first lookup.</summary>
        public static string LabelFile { get; set; }

        static Dictionary<string, string> Labels
        {
            get
            {
                if (_labels == null)
                {
                    _labels = new Dictionary<string, string>();
                    if (LabelFile != null && System.IO.File.Exists(LabelFile))
                        foreach (string line in System.IO.File.ReadAllLines(LabelFile))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0) _labels[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n");
                        }
                }
                return _labels;
            }
        }

        /// <summary>The text of a key; a key with no text shows as itself in brackets.</summary>
        public string this[string key]
        {
            get { string text; return Labels.TryGetValue(key, out text) ? text : "[" + key + "]"; }
        }

        public string this[int metadataId] { get { return this[metadataId.ToString()]; } }
        public string GetLabelLocalized(int metadataId) { return this[metadataId]; }

        public string GetLabelLocalized(int metadataId, string defaultText)
        {
            string text;
            return Labels.TryGetValue(metadataId.ToString(), out text) ? text : defaultText;
        }

        public string GetLocalizedString(int metadataId) { return this[metadataId]; }
    }

    /// <summary>
    /// An action of a module. Execute checks the technician's rights (AuthorizeCommand), then runs
    /// ExecuteCore; Enabled follows IsEnablingPrerequisiteMet and tells its observers.
    /// </summary>
    public abstract class ApplicationCommand : ICloneable
    {
        bool _enabled = true;

        protected ApplicationCommand() { }
        protected ApplicationCommand(ApplicationModule module) { Module = module; }

        /// <summary>The name of the command's [CommandHandler] attribute.</summary>
        public virtual string Name
        {
            get
            {
                var attribute = (CommandHandlerAttribute)Attribute.GetCustomAttribute(GetType(), typeof(CommandHandlerAttribute));
                return attribute != null ? attribute.Name : GetType().Name;
            }
        }

        public ApplicationModule Module { get; set; }
        public ContainerControl ApplicationWindow { get; set; }
        public List<int> ArgumentList { get; set; }
        public object Data { get; set; }
        public object Result { get; set; }
        public bool IsAuthorized { get; set; }
        protected virtual ErrorCode ErrorCode { get { return null; } }
        protected virtual bool IsEnablingPrerequisiteMet { get { return true; } }

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (EnabledChanged != null) EnabledChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Sets Enabled from the command's prerequisite.</summary>
        public void ValidateState() { Enabled = IsEnablingPrerequisiteMet; }

        public void Execute(ContainerControl owner) { Execute(owner, new CommandExecutionEventArgs(Name)); }

        /// <summary>Runs the command for the sender; the window it works on is ApplicationWindow, set by whoever binds it.</summary>
        public void Execute(ContainerControl owner, CommandExecutionEventArgs eventArgs)
        {
            IsAuthorized = true;
            AuthorizeCommand();
            if (!IsAuthorized)
            {
                TDE.ShowDialog("You are not authorized to perform this operation.", Name);
                return;
            }
            ExecuteCore(owner, eventArgs);
        }

        protected virtual void AuthorizeCommand() { }
        protected abstract void ExecuteCore(object sender, CommandExecutionEventArgs args);

        /// <summary>Clears IsAuthorized when the signed-in technician may not run the operation.</summary>
        public void ValidateExecutionAuthorization(SecurableOperation operation)
        {
            IsAuthorized = IsAuthorized && TDE.Security.IsAuthorizedForExecution(operation);
        }

        public abstract object Clone();

        public void CloneProperties(ApplicationCommand command)
        {
            command.Module = Module;
            command.Data = Data;
            command.ArgumentList = ArgumentList;
            command.ApplicationWindow = ApplicationWindow;
        }
    }

    /// <summary>A module's commands, each under its [CommandHandler] name.</summary>
    public class CommandCollection : System.Collections.ObjectModel.KeyedCollection<string, ApplicationCommand>
    {
        protected override string GetKeyForItem(ApplicationCommand item) { return item.Name; }

        /// <summary>Sets each command's Enabled from its prerequisite.</summary>
        public void ValidateCommandsState()
        {
            foreach (ApplicationCommand command in this) command.ValidateState();
        }
    }

    /// <summary>
    /// A module's commands by their [CommandHandler] name. Each window binds the command it gets
    /// to itself (ApplicationWindow, observers, arguments), so a lookup hands out a copy of the
    /// registered command.
    /// </summary>
    public class ModuleCommandCollection : CommandCollection
    {
        public new ApplicationCommand this[string name] { get { return (ApplicationCommand)base[name].Clone(); } }
    }

    /// <summary>
    /// A business object opened in its editor; Activate brings forward the editor that is open for
    /// it or creates one.
    /// </summary>
    public abstract class ApplicationEntity
    {
        IEditor _editor;

        protected ApplicationEntity(object bomObject, EditableObjectChangeType changeType)
        {
            BomObject = bomObject;
            ChangeType = changeType;
        }

        public object BomObject { get; set; }
        public EditableObjectChangeType ChangeType { get; set; }

        public void Activate()
        {
            if (_editor == null) _editor = CreateEditorCore();
            _editor.Activate();
        }

        protected abstract IEditor CreateEditorCore();
    }

    public class ApplicationErrorException : BrariVan.Framework.ErrorHandling.BaseException
    {
        public ApplicationErrorException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters) { }
        public ApplicationErrorException(ErrorCode code, params object[] parameters) : base(code, parameters) { }
    }

    /// <summary>
    /// A module of an add-in. The host initializes it (InitializeCore, LoadCommands,
    /// RegisterSecureableOperations), asks it for its menu items, navigation bar item and explorer,
    /// and disposes it on shutdown.
    /// </summary>
    public abstract class ApplicationModule : IDisposable
    {
        protected ApplicationModule(string key, ApplicationAddIn addIn)
        {
            Key = key;
            AddIn = addIn;
            IsVisible = true;
            Commands = new ModuleCommandCollection();
            EntitySearchItems = new EntitySearchItemCollection();
            MenuItemsCommands = new Dictionary<string, ApplicationCommand>();
            MenuItemsCommandObservers = new Dictionary<string, CommandObserver>();
        }

        public string Key { get; private set; }
        public ApplicationAddIn AddIn { get; private set; }
        public string Name { get { return AddIn.Localizer[NameMetadataId]; } }
        public ModuleCommandCollection Commands { get; private set; }
        public EntitySearchItemCollection EntitySearchItems { get; private set; }
        public Dictionary<string, ApplicationCommand> MenuItemsCommands { get; private set; }
        public Dictionary<string, CommandObserver> MenuItemsCommandObservers { get; private set; }
        public bool IsVisible { get; set; }
        public virtual int MenuNameMetadataId { get { return NameMetadataId; } }
        public virtual int NameMetadataId { get { return 0; } }
        public IEnumerable<SecurableOperation> SecureableOperations { get; set; }

        public void Initialize()
        {
            InitializeCore();
            LoadCommands();
            RegisterSecureableOperations();
        }

        protected virtual void InitializeCore() { }
        protected virtual void LoadCommands() { }
        public virtual void RegisterSecureableOperations() { }
        public virtual void AddCommonMenuItems(CommandBarCollection commandBars) { }
        public virtual IExplorer CreateExplorer(CommandBarCollection commandBars) { return null; }
        public virtual NavigationBarItem CreateNavigationBarItem() { return null; }

        /// <summary>The key of a menu command of one console.</summary>
        public string FormatMenuCommandKey(object consoleIdentifier, string commandName)
        {
            return consoleIdentifier + "." + Key + "." + commandName;
        }

        public void Dispose()
        {
            foreach (CommandObserver observer in MenuItemsCommandObservers.Values) observer.Dispose();
            MenuItemsCommandObservers.Clear();
            MenuItemsCommands.Clear();
            DisposeCore();
        }

        protected virtual void DisposeCore() { }
    }

    /// <summary>A command that only carries a name and an Enabled state for the controls that observe it.</summary>
    public class BasicCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        readonly string _name;

        public BasicCommand(string name) { _name = name; }
        public BasicCommand() { }

        public override string Name { get { return _name ?? base.Name; } }

        public void CreateCommandObserver(CommandObserverCollection commandObservers, params object[] controls)
        {
            var observer = new CommandObserver(this);
            foreach (object control in controls) observer.Add(control);
            commandObservers.Add(observer);
        }

        public void Dispose() { }
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args) { }
        public override object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// The bars of one client window (console): its main menu bar and navigation bar, the tool
    /// strip area the toolbar manager fills, the window itself and its console identifier.
    /// </summary>
    public class CommandBarCollection
    {
        readonly Dictionary<CommandBarName, object> _bars = new Dictionary<CommandBarName, object>();

        public CommandBarCollection(object consoleIdentifier, Form parentForm, MainMenuBar menuBar, MainNavigationBar navigationBar, ToolStripContainer toolStripContainer)
        {
            ConsoleIdentifier = consoleIdentifier;
            ParentForm = parentForm;
            ToolStripContainer = toolStripContainer;
            _bars[CommandBarName.MainMenuBar] = menuBar;
            _bars[CommandBarName.MainNavigationBar] = navigationBar;
        }

        public object ConsoleIdentifier { get; private set; }
        public Form ParentForm { get; private set; }
        public ToolStripContainer ToolStripContainer { get; private set; }
        public object this[CommandBarName name] { get { return _bars[name]; } }
    }

    /// <summary>The client's command bars. Main is the main menu bar: the module adds its common menu items there.</summary>
    public enum CommandBarName
    {
        MainMenuBar, Main = MainMenuBar, MainNavigationBar
    }

    public class CommandErrorCode : BrariVan.Framework.ErrorHandling.ErrorCode
    {
        public static readonly CommandErrorCode InvalidPropertyValue = new CommandErrorCode("Command.001");
        public CommandErrorCode(string code) : base(code) { }
    }

    public class CommandExecutionEventArgs : EventArgs
    {
        public CommandExecutionEventArgs(string commandName) { CommandName = commandName; }
        public string CommandName { get; private set; }
        public bool Cancel { get; set; }
    }

    /// <summary>Names a command class: the key of the command in its module's Commands.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string name, string description) { Name = name; Description = description; }
        public CommandHandlerAttribute(string name) : this(name, name) { }
        public string Name { get; private set; }
        public string Description { get; private set; }
    }

    /// <summary>
    /// Keeps controls in step with a command: each added button, menu item or other observer is
    /// enabled while the command is.
    /// </summary>
    public class CommandObserver : IDisposable
    {
        readonly List<object> _observers = new List<object>();

        public CommandObserver(ApplicationCommand command)
        {
            Command = command;
            if (command != null) command.EnabledChanged += Command_EnabledChanged;
        }

        public CommandObserver() { }

        public ApplicationCommand Command { get; private set; }

        public void Add(object observer)
        {
            if (observer == null) return;
            _observers.Add(observer);
            Update(observer, Command == null || Command.Enabled);
        }

        public void Remove(object observer) { _observers.Remove(observer); }

        void Command_EnabledChanged(object sender, EventArgs e) { SetEnabled(Command.Enabled); }

        void SetEnabled(bool enabled)
        {
            foreach (object observer in _observers.ToArray()) Update(observer, enabled);
        }

        static void Update(object observer, bool enabled)
        {
            if (observer is ToolStripItem) ((ToolStripItem)observer).Enabled = enabled;
            else if (observer is Control) ((Control)observer).Enabled = enabled;
            else if (observer is CommandObserver) ((CommandObserver)observer).SetEnabled(enabled);
        }

        public void Dispose()
        {
            if (Command != null) Command.EnabledChanged -= Command_EnabledChanged;
            _observers.Clear();
        }
    }

    public class CommandObserverCollection : List<CommandObserver>
    {
        public void Dispose()
        {
            foreach (CommandObserver observer in this) observer.Dispose();
            Clear();
        }
    }

    /// <summary>An editable object that changed, and how.</summary>
    public class EditableObjectChangeEventArgs : System.EventArgs
    {
        public EditableObjectChangeEventArgs(object editableObject, EditableObjectChangeType changeType)
        {
            EditableObject = editableObject;
            ChangeType = changeType;
        }

        public EditableObjectChangeEventArgs() { }
        public object EditableObject { get; set; }
        public EditableObjectChangeType ChangeType { get; set; }
    }

    /// <summary>
    /// What is done to an edited object. The add-in names one state by several names: a new
    /// object is Add, Added or New; an existing one is Edit, Modified or EditObject.
    /// </summary>
    public enum EditableObjectChangeType
    {
        Add, Added = Add, New = Add, Edit, Modified = Edit, EditObject = Edit, Delete
    }

    /// <summary>The ids of the objects selected in a browser.</summary>
    public class EditableObjectSelectionChangeEventArgs : System.EventArgs
    {
        public EditableObjectSelectionChangeEventArgs() { SelectedObjectIds = new List<int>(); }
        public void Add(int id) { SelectedObjectIds.Add(id); }
        public List<int> SelectedObjectIds { get; private set; }
    }

    public class EditorPageLoadEventArgs : System.EventArgs
    {
        public string HostName { get; set; }
    }

    public class EntityCollection : List<ApplicationEntity>
    {
    }

    public enum HelpContextId
    {
        SearchTitles
    }

    /// <summary>A window that edits one entity, known by its window identifier.</summary>
    public interface IEditor
    {
        string WindowIdentifier { get; }
        void Activate();
        void Close();
    }

    /// <summary>
    /// A page that a module adds to another module's editor. The host shows a new instance from
    /// UserControl (in PositionIndex order, captioned LocalizedPageName), hands it the edited
    /// entity through EntityObject, and calls Save with its session when the page is dirty.
    /// </summary>
    public interface IEditorPage
    {
        object EntityObject { get; set; }
        bool IsDirty { get; }
        string LocalizedPageName { get; }
        string PageName { get; }
        int PositionIndex { get; }
        void Save(DBSession dbSession);
        UserControl UserControl { get; }
    }

    public interface IExplorer
    {
    }

    /// <summary>The client's main menu (File, Edit, View, Tools, Help), each a MenuBarItem by key.</summary>
    public class MainMenuBar
    {
        readonly Dictionary<string, MenuBarItem> _menus = new Dictionary<string, MenuBarItem>();

        public MainMenuBar(MenuStrip menuStrip)
        {
            MenuStrip = menuStrip;
        }

        public MenuStrip MenuStrip { get; private set; }

        /// <summary>Adds a top-level menu.</summary>
        public MenuBarItem Add(string key, int metadataId, string text)
        {
            var menu = new MenuBarItem(key, metadataId, text);
            _menus[key] = menu;
            MenuStrip.Items.Add(menu.WindowsTag);
            return menu;
        }

        public MenuBarItem this[string key] { get { return _menus[key]; } }
    }

    /// <summary>
    /// The client's navigation bar: one item for each module, and under the chosen one the
    /// module's own panel (its container control).
    /// </summary>
    public class MainNavigationBar
    {
        readonly List<NavigationBarItem> _items = new List<NavigationBarItem>();
        readonly Dictionary<NavigationBarItem, Control> _containers = new Dictionary<NavigationBarItem, Control>();

        public void Add(NavigationBarItem item) { _items.Add(item); }

        /// <summary>The item of the module with that name.</summary>
        public NavigationBarItem this[string name] { get { return _items.Find(item => item.Name == name); } }

        public void AddContainerControl(NavigationBarItem item, Control container) { _containers[item] = container; }

        /// <summary>The panel a module put under its item, or null.</summary>
        public Control GetContainerControl(NavigationBarItem item)
        {
            Control container;
            return _containers.TryGetValue(item, out container) ? container : null;
        }
    }

    /// <summary>
    /// A menu of the main menu bar or one of its items; WindowsTag is its WinForms menu item. An
    /// item that a command observes is enabled through CommandObserver.
    /// </summary>
    public class MenuBarItem
    {
        readonly List<MenuBarItem> _items = new List<MenuBarItem>();
        ToolStripSeparator _separator;

        public MenuBarItem(string key, int metadataId, string text)
        {
            Key = key;
            MetadataId = metadataId;
            WindowsTag = new BrariVanToolStripMenuItem { Name = key, Text = text };
            WindowsTag.Click += (sender, e) => { if (Click != null) Click(this, e); };
            CommandObserver = new CommandObserver();
            CommandObserver.Add(WindowsTag);
        }

        MenuBarItem(string key) { Key = key; _separator = new ToolStripSeparator { Name = key }; }

        public event EventHandler Click;
        public string Key { get; private set; }
        public int MetadataId { get; private set; }
        public BrariVanToolStripMenuItem WindowsTag { get; private set; }
        public CommandObserver CommandObserver { get; private set; }
        public List<MenuBarItem> Items { get { return _items; } }

        public Keys ShortcutKeys
        {
            get { return WindowsTag.ShortcutKeys; }
            set { WindowsTag.ShortcutKeys = value; }
        }

        public MenuBarItem this[string key] { get { return _items.Find(item => item.Key == key); } }

        public MenuBarItem Add(string key, int metadataId) { return Add(key, metadataId, null, -1); }
        public MenuBarItem Add(string key, int metadataId, Image image) { return Add(key, metadataId, image, -1); }

        /// <summary>Adds an item with the label of the metadata id, at the position given (-1: at the end).</summary>
        public MenuBarItem Add(string key, int metadataId, Image image, int index)
        {
            var item = new MenuBarItem(key, metadataId, new Localizer()[metadataId]);
            item.WindowsTag.Image = image;
            Insert(item, item.WindowsTag, index);
            return item;
        }

        public void AddSeparator(string key) { AddSeparator(key, -1); }
        public void AddSeparator(string key, int index) { var item = new MenuBarItem(key); Insert(item, item._separator, index); }

        void Insert(MenuBarItem item, ToolStripItem windowsItem, int index)
        {
            _items.Add(item);
            ToolStripItemCollection dropDown = WindowsTag.DropDownItems;
            if (index < 0 || index > dropDown.Count) dropDown.Add(windowsItem);
            else dropDown.Insert(index, windowsItem);
        }

        public void Remove(string key)
        {
            MenuBarItem item = this[key];
            if (item == null) return;
            _items.Remove(item);
            WindowsTag.DropDownItems.Remove(item.WindowsTag ?? (ToolStripItem)item._separator);
        }
    }

    /// <summary>A module's button in the client's navigation bar.</summary>
    public class NavigationBarItem
    {
        public NavigationBarItem(ApplicationModule owner, Icon icon)
        {
            Owner = owner;
            Icon = icon;
        }

        public ApplicationModule Owner { get; private set; }
        public Icon Icon { get; private set; }
        public string Name { get { return Owner.Name; } }
    }

    /// <summary>
    /// Lets the technician pick a report for the window it is bound to. The client's report
    /// designer and renderer are not part of this client: a plain stand-in that says so.
    /// </summary>
    [CommandHandler("SelectReport")]
    public class ReportingCommand : BrariVan.Application.Framework.AOM.ApplicationCommand
    {
        public ReportingCommand(ApplicationModule module) : base(module) { }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            TDE.ShowDialog("No reports are installed on this client.", "Select Report");
        }

        public override object Clone()
        {
            var command = new ReportingCommand(Module);
            CloneProperties(command);
            return command;
        }
    }

    /// <summary>
    /// The running client: its add-ins, the signed-in technician and session, security, the
    /// licence check, the modules other add-ins integrate, dialogs and open editors.
    /// </summary>
    public static class TDE
    {
        static TDE()
        {
            AddIns = new AddInRegistry();
            Integration = new ModuleIntegration();
            Licensing = new LicenseManager();
            Security = new SecurityManager();
            Session = new ClientSession();
            ActiveApplicationConsole = new ApplicationConsole();
        }

        public static bool IsRunning { get; set; }
        public static AddInRegistry AddIns { get; private set; }
        public static Credentials Credentials { get; set; }
        public static ClientSession Session { get; private set; }
        public static SecurityManager Security { get; private set; }
        public static LicenseManager Licensing { get; private set; }
        public static ModuleIntegration Integration { get; private set; }
        public static ApplicationConsole ActiveApplicationConsole { get; set; }

        public static DialogResult ShowDialog(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(message, caption, buttons, icon);
        }

        public static DialogResult ShowDialog(string message, string caption)
        {
            return ShowDialog(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The open editor window whose identifier is given, or null.</summary>
        public static IEditor FindOpenedEditor(string windowIdentifier)
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
            {
                IEditor editor = form as IEditor;
                if (editor != null && editor.WindowIdentifier == windowIdentifier) return editor;
            }
            return null;
        }
    }

    /// <summary>The registered add-ins by key; an unknown key gives null.</summary>
    public class AddInRegistry : IEnumerable<ApplicationAddIn>
    {
        readonly Dictionary<string, ApplicationAddIn> _addIns = new Dictionary<string, ApplicationAddIn>();

        public ApplicationAddIn this[string key]
        {
            get { ApplicationAddIn addIn; return _addIns.TryGetValue(key, out addIn) ? addIn : null; }
        }

        public void Register(ApplicationAddIn addIn) { _addIns[addIn.Key] = addIn; }
        public void Clear() { _addIns.Clear(); }
        public IEnumerator<ApplicationAddIn> GetEnumerator() { return _addIns.Values.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The client's session: the signed-in technician's id.</summary>
    public class ClientSession
    {
        public int ClientIdentifier { get { return TDE.Credentials == null ? 0 : TDE.Credentials.TechnicianId; } }
    }

    /// <summary>A window of the client that hosts explorers and menus; it is told apart by its identifier.</summary>
    public class ApplicationConsole
    {
        public ApplicationConsole() { Identifier = Guid.NewGuid().ToString("N"); }
        public object Identifier { get; set; }
    }

    /// <summary>The modules and commands of other add-ins that this client has loaded; null where absent.</summary>
    public class ModuleIntegration
    {
        public ApplicationModule InventoryModule { get; set; }
        public ApplicationModule PurchasingModule { get; set; }
        public ApplicationCommand OpenLookupAssetCommand { get; set; }
        public ApplicationCommand OpenLookupPurchaseOrderCommand { get; set; }

        public void ShowHelpAboutDialog()
        {
            TDE.ShowDialog(System.Windows.Forms.Application.ProductName + " " + System.Windows.Forms.Application.ProductVersion, "About");
        }
    }

}
