// Stand-in for the host client's BrariVan.Application.Framework.WinForms.Controls, written from the add-in's calls.
namespace BrariVan.Application.Framework.WinForms.Controls
{
    public abstract class BrariVanApplicationExplorer : System.Windows.Forms.UserControl, BrariVan.Application.Framework.AOM.IExplorer
    {
        protected ToolbarManager _toolbarManager;
        public BrariVanApplicationExplorer(ApplicationModule module, CommandBarCollection commandBars) { }
        protected virtual void ActivateCore() { }
        protected virtual void CloseCore() { }
        protected virtual void DeactivateCore() { }
        protected virtual void DisposeCore() { }
        public void ExecuteCommand(string arg1) { throw new NotImplementedException(); }
        protected virtual void InitializeCore() { }
        public void RegisterMenuItem(MenuBarItem fileMenu, string arg2, int arg3, Bitmap open_16x16, string arg5, MulticastDelegate onOpenTitle, Keys arg7, int arg8) { throw new NotImplementedException(); }
        public void UnRegisterMenuItem(MenuBarItem fileMenu, string arg2, string arg3, MulticastDelegate onOpenTitle) { throw new NotImplementedException(); }
        public void ValidateCommandsState(object count) { throw new NotImplementedException(); }
        public virtual UserControl BrowseControl { get; }
        public virtual object BrowseGrid { get; }
        public BrariVanApplicationExplorer_CommandBars CommandBars { get; set; }
        public virtual EntityCollection Entities { get; }
        public BrariVanApplicationExplorer_ExplorerCommandObservers ExplorerCommandObservers { get; set; }
        public BrariVanApplicationExplorer_ExplorerCommands ExplorerCommands { get; set; }
        public BrariVanApplicationExplorer_Form Form { get; set; }
        public int HelpContextId { get; set; }
        public BrariVanApplicationExplorer_Module Module { get; set; }
        public NavigationBarItem NavigationBarItem { get; set; }
        public virtual UserControl NavigationBarPanel { get; }
        public EventHandler OnHelp { get; set; }
        public virtual EntityCollection SelectedEntities { get; }
        public virtual ExplorerViewCollection Views { get; }
        public BrariVanApplicationExplorer() { }
    }

    public class BrariVanApplicationExplorer_CommandBars
    {
        public object ConsoleIdentifier { get; set; }
        public object ParentForm { get; set; }
        public object this[CommandBarName mainNavigationBar] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public class BrariVanApplicationExplorer_ExplorerCommandObservers
    {
        public void Add(string arg1, CommandObserver newTitleCommandObserver) { throw new NotImplementedException(); }
        public BrariVanApplicationExplorer_ExplorerCommandObservers_Item this[string arg1] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public class BrariVanApplicationExplorer_ExplorerCommandObservers_Item
    {
        public void Add(object newTitleMenuItem) { throw new NotImplementedException(); }
        public void Remove(ToolStripItem newToolStripSplitButton) { throw new NotImplementedException(); }
    }

    public class BrariVanApplicationExplorer_ExplorerCommands
    {
        public void Add(ApplicationCommand newTitleCommand) { throw new NotImplementedException(); }
        public void ValidateCommandsState() { throw new NotImplementedException(); }
        public BrariVanApplicationExplorer_ExplorerCommands_Item this[string arg1] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public class BrariVanApplicationExplorer_ExplorerCommands_Item
    {
        public void Execute(BrariVanPanel owner) { throw new NotImplementedException(); }
    }

    public class BrariVanApplicationExplorer_Form
    {
        public void ApplyMetadata(BrariVanToolStripMenuItem newTitleToolStripMenuItem, int arg2) { throw new NotImplementedException(); }
    }

    public class BrariVanApplicationExplorer_Module
    {
        public string FormatMenuCommandKey(object consoleIdentifier, string arg2) { throw new NotImplementedException(); }
        public BrariVanApplicationExplorer_Module_Commands Commands { get; set; }
        public BrariVanApplicationExplorer_Module_MenuItemsCommands MenuItemsCommands { get; set; }
        public object Name { get; set; }
    }

    public class BrariVanApplicationExplorer_Module_Commands
    {
        public ApplicationCommand this[string arg1] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public class BrariVanApplicationExplorer_Module_MenuItemsCommands
    {
        public ApplicationCommand this[string newTitleKey] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }

    public class ExplorerViewCollection
    {
    }

    public class ItemEventArgs : System.EventArgs
    {
    }

    public class ToolbarManager : System.IDisposable
    {
        public ToolbarManager(ToolStripContainer toolStripContainer1) { }
        public void BuildToolbar(BrariVanToolStripMenuItem toolbarsMenuItem, BrariVanToolStripPanel standardToolStripPanel, BrariVanSearchToolStripPanel searchToolStripPanel) { throw new NotImplementedException(); }
        public void BuildToolbar(BrariVanToolStripPanel standardToolStripPanel, BrariVanSearchToolStripPanel searchToolStripPanel) { throw new NotImplementedException(); }
        public void BuildViewToolbarsMenu(BrariVanToolStripMenuItem arg1) { throw new NotImplementedException(); }
        public void CleanUp() { throw new NotImplementedException(); }
        public void Dispose() { throw new NotImplementedException(); }
        public ToolbarManager() { }
    }

}
