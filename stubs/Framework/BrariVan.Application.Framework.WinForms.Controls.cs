// Stand-in for the host client's BrariVan.Application.Framework.WinForms.Controls, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms.Controls
{
    /// <summary>
    /// A module's explorer in a client window: the host creates it, initializes it once, and
    /// activates it when its module is chosen (it then shows its browse control) or deactivates it.
    /// Its commands are bound to it, and observers keep its menu items and buttons in step.
    /// </summary>
    public abstract class BrariVanApplicationExplorer : System.Windows.Forms.UserControl, BrariVan.Application.Framework.AOM.IExplorer
    {
        protected ToolbarManager _toolbarManager;
        bool _initialized;
        bool _disposed;

        protected BrariVanApplicationExplorer(ApplicationModule module, CommandBarCollection commandBars)
        {
            Module = module;
            CommandBars = commandBars;
            ExplorerCommands = new CommandCollection();
            ExplorerCommandObservers = new Dictionary<string, CommandObserver>();
            _toolbarManager = new ToolbarManager(commandBars.ToolStripContainer);
            Dock = DockStyle.Fill;
        }

        protected BrariVanApplicationExplorer() { }

        public ApplicationModule Module { get; private set; }
        public CommandBarCollection CommandBars { get; private set; }
        public CommandCollection ExplorerCommands { get; private set; }
        public Dictionary<string, CommandObserver> ExplorerCommandObservers { get; private set; }
        public BrariVanForm Form { get { return CommandBars.ParentForm as BrariVanForm; } }
        public int HelpContextId { get; set; }
        public NavigationBarItem NavigationBarItem { get; set; }
        public bool IsActive { get; private set; }

        public virtual UserControl BrowseControl { get { return null; } }
        public virtual object BrowseGrid { get { return null; } }
        public virtual EntityCollection Entities { get { return null; } }
        public virtual EntityCollection SelectedEntities { get { return null; } }
        public virtual ExplorerViewCollection Views { get { return null; } }
        public virtual UserControl NavigationBarPanel { get { return null; } }

        public void Initialize()
        {
            if (_initialized) return;
            InitializeCore();
            _initialized = true;
        }

        /// <summary>Lets the explorer set up its menus and tool bars, then shows its browse control.</summary>
        public void Activate()
        {
            ActivateCore();
            IsActive = true;
            UserControl browseControl = BrowseControl;
            if (browseControl != null && browseControl.Parent != this)
            {
                browseControl.Dock = DockStyle.Fill;
                Controls.Add(browseControl);
            }
        }

        public void Deactivate()
        {
            if (!IsActive) return;
            DeactivateCore();
            IsActive = false;
        }

        public void Close() { CloseCore(); }

        protected virtual void InitializeCore() { }
        protected virtual void ActivateCore() { }
        protected virtual void DeactivateCore() { }
        protected virtual void CloseCore() { }

        protected virtual void DisposeCore()
        {
            if (_toolbarManager != null)
            {
                _toolbarManager.Dispose();
                _toolbarManager = null;
            }
            foreach (CommandObserver observer in ExplorerCommandObservers.Values) observer.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_disposed)
            {
                _disposed = true;
                DisposeCore();
            }
            base.Dispose(disposing);
        }

        /// <summary>Runs one of the explorer's commands for this explorer.</summary>
        public void ExecuteCommand(string commandName)
        {
            ExplorerCommands[commandName].Execute(this);
        }

        /// <summary>Sets the explorer's commands' state after the selection changed.</summary>
        public void ValidateCommandsState(int selectedCount)
        {
            ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Adds an item to a menu of the main menu bar at a position (-1: at the end); a click calls
        /// the handler, and the command's observer keeps the item enabled with the command.
        /// </summary>
        public void RegisterMenuItem(MenuBarItem menu, string key, int metadataId, Image image, string commandName, MulticastDelegate handler, Keys shortcutKeys, int index)
        {
            MenuBarItem item = menu.Add(key, metadataId, image, index);
            item.ShortcutKeys = shortcutKeys;
            item.Click += (sender, e) => handler.DynamicInvoke(sender, handler is EventHandler<ItemEventArgs> ? new ItemEventArgs() : e);
            ExplorerCommandObservers[commandName].Add(item.CommandObserver);
        }

        public void UnRegisterMenuItem(MenuBarItem menu, string key, string commandName, MulticastDelegate handler)
        {
            MenuBarItem item = menu[key];
            if (item == null) return;
            ExplorerCommandObservers[commandName].Remove(item.CommandObserver);
            menu.Remove(key);
        }

        /// <summary>Help for the explorer's topic (HelpContextId). The host's help viewer is not part of this client: a plain stand-in.</summary>
        public void OnHelp(object sender, EventArgs e) { }
    }

    public class ExplorerViewCollection
    {
    }

    public class ItemEventArgs : System.EventArgs
    {
    }

    /// <summary>
    /// Puts the tool strips of a window's tool strip panels side by side into its tool strip container, takes
    /// them out again, and lists them in a View > Toolbars menu where each can be shown or hidden.
    /// </summary>
    public class ToolbarManager : System.IDisposable
    {
        readonly ToolStripContainer _container;
        readonly List<ToolStrip> _toolStrips = new List<ToolStrip>();

        public ToolbarManager(ToolStripContainer toolStripContainer) { _container = toolStripContainer; }

        public void BuildToolbar(BrariVanToolStripMenuItem toolbarsMenuItem, params BrariVanToolStripPanel[] panels)
        {
            BuildToolbar(panels);
            BuildViewToolbarsMenu(toolbarsMenuItem);
        }

        public void BuildToolbar(params BrariVanToolStripPanel[] panels)
        {
            foreach (BrariVanToolStripPanel panel in panels)
            {
                ToolStrip toolStrip = panel.ToolStrip;
                if (toolStrip == null || _toolStrips.Contains(toolStrip)) continue;
                _toolStrips.Add(toolStrip);
                // Undocked, the strip sits in the area's row beside the one before it (Mono's rows follow TabIndex).
                toolStrip.Dock = DockStyle.None;
                toolStrip.TabIndex = _toolStrips.Count;
                if (_container != null) _container.TopToolStripPanel.Controls.Add(toolStrip);
            }
        }

        public void BuildViewToolbarsMenu(BrariVanToolStripMenuItem toolbarsMenuItem)
        {
            toolbarsMenuItem.DropDownItems.Clear();
            foreach (ToolStrip toolStrip in _toolStrips)
            {
                ToolStrip shown = toolStrip;
                var item = new ToolStripMenuItem(string.IsNullOrEmpty(shown.Text) ? shown.Name : shown.Text) { Checked = shown.Visible, CheckOnClick = true };
                item.CheckedChanged += (sender, e) => shown.Visible = item.Checked;
                toolbarsMenuItem.DropDownItems.Add(item);
            }
        }

        /// <summary>Takes the tool strips out of the container.</summary>
        public void CleanUp()
        {
            foreach (ToolStrip toolStrip in _toolStrips)
                if (toolStrip.Parent != null) toolStrip.Parent.Controls.Remove(toolStrip);
            _toolStrips.Clear();
        }

        public void Dispose() { CleanUp(); }
    }

}
