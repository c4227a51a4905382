using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Defines our Software Licensing module application explorer.
    /// </summary>
    public class SoftwareLicensingExplorer : BrariVanApplicationExplorer
    {
        /// <summary>
        /// The settings key of the search tool strip of the Software Licensing module explorer.
        /// </summary>
        private const string SearchToolStripSettingsKey = "SoftwareLicensingExplorerSearchToolStrip";

        /// <summary>
        /// Created on the first activation, not in the constructor, so it stays null until
        /// ActivateCore has run; BrowseGrid dereferences it without a check.
        /// </summary>
        private SoftwareLicensingBrowsePanel _titleBrowser;

        /// <summary>
        /// Built lazily on the first toolbar setup and reused across activations; only DisposeCore
        /// releases it.
        /// </summary>
        private SoftwareLicensingExplorerStandardToolStripPanel _standardToolStripPanel;

        /// <summary>
        /// Built lazily with the titles search item preselected, then reused on every activation.
        /// </summary>
        private BrariVanSearchToolStripPanel _searchToolStripPanel;

        /// <summary>
        /// Replaced each time the View menu is rebuilt, so it only refers to the item from the most
        /// recent rebuild.
        /// </summary>
        private MenuBarItem _toolbarsMenuItem;

        /// <summary>
        /// Created lazily by NavigationBarPanel; InitializeCore reads that property, so it exists
        /// from initialization onward.
        /// </summary>
        private UserControl _navigationBarPanel;
        
        #region  Properties
        /// <summary>
        /// Gets the Navigation Bar Panel, this one is used for setting up the filters.
        /// </summary>
        /// <value>The navigation bar panel.</value>
        public override UserControl NavigationBarPanel
        {
            // InitializeCore and the base class may both read this property, so the panel has to
            // be created once and shared; a second instance would be a separate control.
            get
            {
                //If the navigation bar panel was never created, we need to create it.
                if (_navigationBarPanel == null)
                {
                    _navigationBarPanel = new SoftwareLicensingNavigationBar(this);
                }

                return _navigationBarPanel;
            }
        }
        #endregion
        /// <summary>
        /// Constructor, initializes the new Software Licensing explorer.
        /// </summary>
        /// <param name="module">The module owning the explorer.</param>
        /// <param name="commandBars">A collection of CommandBar defining the main window layout.</param>
        internal SoftwareLicensingExplorer(ApplicationModule module, CommandBarCollection commandBars)
            : base(module, commandBars)
        {
            // Help topic used when help is requested while this explorer is active.
            HelpContextId = 6000;
        }

        /// <summary>
        /// Initializes the titles browser explorer.
        /// </summary>
        protected override void InitializeCore()
        {
            // Commands must be registered before the navigation bar and menus use them, because
            // the observers and ExplorerCommands are filled here.
            SetUpCommands();

            //
            // Setup the navigation bar.
            //
            MainNavigationBar navigationBar = CommandBars[CommandBarName.MainNavigationBar] as MainNavigationBar;
            // Throws or returns null if the navigation bar has no item under the module's name, so
            // the module has to be registered there first.
            NavigationBarItem = navigationBar[Module.Name];

            //
            // Add the browser panel to the navigation bar.  Note that we do it here since the activate event might
            // not have happened yet. Remember the initialize command is only called once to insert in the correct order.
            //
            navigationBar.AddContainerControl(NavigationBarItem, NavigationBarPanel);         
        }

        /// <summary>
        /// Setups commands.
        /// </summary>
        private void SetUpCommands()
        {
            //
            // New Title. 
            //
            string newTitleKey = Module.FormatMenuCommandKey(CommandBars.ConsoleIdentifier, "NewTitle");
            // Unlike the others, New Title comes from the console-specific menu command table
            // under a key built from the console identifier, not from Module.Commands.
            ApplicationCommand newTitleCommand = Module.MenuItemsCommands[newTitleKey];
            // Each command is tied to this window so it runs against this explorer's selection;
            // the observer keys below must match the names passed to ExecuteCommand.
            newTitleCommand.ApplicationWindow = this;
            CommandObserver newTitleCommandObserver = new CommandObserver(newTitleCommand);
            ExplorerCommands.Add(newTitleCommand);
            // Adding the same key twice to the observer collection, for example if SetUpCommands
            // runs again, would most likely throw; InitializeCore runs it once.
            ExplorerCommandObservers.Add("NewTitle", newTitleCommandObserver);

            //
            // New Publisher.
            //
            ApplicationCommand newPublisherCommand = Module.Commands["NewPublisher"];
            newPublisherCommand.ApplicationWindow = this;
            CommandObserver newPublisherCommandObserver = new CommandObserver(newPublisherCommand);
            ExplorerCommands.Add(newPublisherCommand);
            ExplorerCommandObservers.Add("NewPublisher", newPublisherCommandObserver);

            //
            // Open LicenseTitle.
            //
            ApplicationCommand openTitleCommand = Module.Commands["OpenTitle"];
            openTitleCommand.ApplicationWindow = this;
            CommandObserver openTitleCommandObserver = new CommandObserver(openTitleCommand);
            ExplorerCommands.Add(openTitleCommand);
            ExplorerCommandObservers.Add("OpenTitle", openTitleCommandObserver);

            //
            // Open Publisher.
            //
            ApplicationCommand openPublisherCommand = Module.Commands["OpenPublisher"];
            openPublisherCommand.ApplicationWindow = this;
            CommandObserver openPublisherCommandObserver = new CommandObserver(openPublisherCommand);
            ExplorerCommands.Add(openPublisherCommand);
            ExplorerCommandObservers.Add("OpenPublisher", openPublisherCommandObserver);

            //
            // Delete LicenseTitle.
            //
            ApplicationCommand deleteTitleCommand = Module.Commands["DeleteTitle"];
            deleteTitleCommand.ApplicationWindow = this;
            CommandObserver deleteTitleCommandObserver = new CommandObserver(deleteTitleCommand);
            ExplorerCommands.Add(deleteTitleCommand);
            ExplorerCommandObservers.Add("DeleteTitle", deleteTitleCommandObserver);

            //
            // Print LicenseTitle.
            //
            ApplicationCommand printTitleCommand = Module.Commands["PrintTitle"];
            printTitleCommand.ApplicationWindow = this;
            CommandObserver printTitleCommandObserver = new CommandObserver(printTitleCommand);
            ExplorerCommands.Add(printTitleCommand);
            ExplorerCommandObservers.Add("PrintTitle", printTitleCommandObserver);

            //
            // Select Report.
            //
            ReportingCommand selectReportCommand = (ReportingCommand)
                    AdministrationAddIn.Instance.ReportingModule.Commands["SelectReport"];
            // This command belongs to the reporting module of the administration add-in, but it is
            // bound to this window so the report uses this explorer's context.
            selectReportCommand.ApplicationWindow = this;
            CommandObserver selectReportCommandObserver = new CommandObserver(selectReportCommand);
            ExplorerCommands.Add(selectReportCommand);
            ExplorerCommandObservers.Add("SelectReport", selectReportCommandObserver);

            //
            // Retire Title.
            //
            ApplicationCommand retireTitleCommand = Module.Commands["RetireTitle"];
            retireTitleCommand.ApplicationWindow = this;
            CommandObserver retireTitleCommandObserver = new CommandObserver(retireTitleCommand);
            ExplorerCommands.Add(retireTitleCommand);
            ExplorerCommandObservers.Add("RetireTitle", retireTitleCommandObserver);

            //
            // Search Titles.
            //
            ApplicationCommand searchTitlesCommand = Module.Commands["SearchTitles"];
            searchTitlesCommand.ApplicationWindow = this;
            CommandObserver searchTitleCommandObserver = new CommandObserver(searchTitlesCommand);
            ExplorerCommands.Add(searchTitlesCommand);
            ExplorerCommandObservers.Add("SearchTitles", searchTitleCommandObserver);
        }

        /// <summary>
        /// Activates our Menus, Toolbars, Framework Menus and command dependencies in the MainForm.
        /// </summary>
        protected override void ActivateCore()
        {
            //
            // Initialize the Main Form's menu bar items (File, Edit, View, Tools...).
            //
            SetupFileMenuItems(true);
            // Order matters: the File, Edit and Tools items come before the browser is created,
            // and the View menu needs the browser's grid items, so it is set up afterwards.
            SetupEditMenuItems(true);
            SetupToolsMenuItems(true);

            //
            // Since the title browser is initialized in the activate core and not at creation, we need
            // to check for null in case this is the first time the explorer's activated since it has been created...
            //
            if (_titleBrowser == null)
            {
                // The selection handler is attached only once, when the browser is created, so
                // repeated activations do not stack handlers.
                _titleBrowser = new SoftwareLicensingBrowsePanel(this);
                _titleBrowser.TitleSelectionChange += new EventHandler<EditableObjectSelectionChangeEventArgs>(_titleBrowser_TitleSelectionChange);
            }

            SetupViewMenuItems(true);
            SetupToolbarItems(true);

            // Refreshes the enabled state once the menus and toolbars for this explorer are in
            // place.
            ExplorerCommands.ValidateCommandsState();
        }

        /// <summary>
        /// Deactivates our Menus, Toolbars, Framework Menus and command dependencies in the MainForm.
        /// </summary>
        protected override void DeactivateCore()
        {
            //
            // Remove the Main Form's menu bar items (File, Edit, View, Tools...).
            //
            SetupFileMenuItems(false);
            // The order of removal mirrors ActivateCore only loosely; each step undoes one setup
            // method on its own.
            SetupEditMenuItems(false);
            SetupViewMenuItems(false);
            SetupToolsMenuItems(false);
            SetupToolbarItems(false);
        }

        /// <summary>
        /// Initializes the File Menu Items.
        /// </summary>
        /// <param name="doAdd">Determines if we need to add or remove the menu items.</param>
        private void SetupFileMenuItems(bool doAdd)
        {
            //
            // Add/Remove the menu items from the File menu.
            //
            MainMenuBar mainMenu = CommandBars[CommandBarName.MainMenuBar] as MainMenuBar;
            // The last argument of RegisterMenuItem is an insert position: 1 for Open, 2 for the
            // separator, 3 for Print, 4 for Report keeps them together at the top of the File
            // menu.
            MenuBarItem fileMenu = mainMenu["File"];

            if (doAdd)
            {
                // Open Title
                RegisterMenuItem(fileMenu, "Edit.Open", SoftwareLicensingMenuBarKeys.OpenId, Properties.Resources.Open_16x16, "OpenTitle", OnOpenTitle, Keys.Control | Keys.O, 1);

                // Separator
                fileMenu.AddSeparator("PrintSolutionSeparator", 2);

                // Print Title
                RegisterMenuItem(fileMenu, "File.PrintDefault", SoftwareLicensingMenuBarKeys.PrintDefaultId, Properties.Resources.title_detail_print, "PrintTitle", OnPrintTitle, Keys.Control | Keys.P, 3);

                
                // Select Report
                int insertIndex = 4;
                RegisterMenuItem(fileMenu, "File.PrintReport", SoftwareLicensingMenuBarKeys.PrintReportId, Properties.Resources.printerreport_16, "SelectReport", OnSelectReport, Keys.None, insertIndex);
            }
            else
            {
                UnRegisterMenuItem(fileMenu, "Edit.Open", "OpenTitle", OnOpenTitle);
                // Separator names must match the AddSeparator calls exactly, or the separator
                // stays behind after deactivation.
                fileMenu.Remove("PrintSolutionSeparator");

                UnRegisterMenuItem(fileMenu, "File.PrintDefault", "PrintTitle", OnPrintTitle);
                UnRegisterMenuItem(fileMenu, "File.PrintReport", "SelectReport", OnSelectReport);     
            }
        }

        /// <summary>
        /// Initializes the Edit Menu Items.
        /// </summary>
        /// <param name="doAdd">Determines if we need to add or remove the menu items.</param>
        private void SetupEditMenuItems(bool doAdd)
        {
            //
            // Add/Remove the menu items from the Edit menu.
            //
            MainMenuBar mainMenu = CommandBars[CommandBarName.MainMenuBar] as MainMenuBar;
            // Edit items are added with position -1, after any existing items.
            MenuBarItem editMenu = mainMenu["Edit"];

            if (doAdd)
            {
                //
                // Add the various items to the Edit menu.
                //
                RegisterMenuItem(editMenu, "Edit.Delete", SoftwareLicensingMenuBarKeys.DeleteId, Properties.Resources.title_detail_delete, "DeleteTitle", OnDeleteTitle, Keys.Delete, -1);
                RegisterMenuItem(editMenu, "Edit.RetireTitle", SoftwareLicensingMenuBarKeys.RetireTitleId, Properties.Resources.RetireSoftwareTitle_16x16, "RetireTitle", OnRetireTitle, Keys.None, -1);
            }
            else
            {
                //
                // Remove the items individually from the Edit Menu.
                //
                UnRegisterMenuItem(editMenu, "Edit.Delete", "DeleteTitle", OnDeleteTitle);
                UnRegisterMenuItem(editMenu, "Edit.RetireTitle", "RetireTitle", OnRetireTitle);
            }

        }

        /// <summary>
        /// Initializes the View Menu Items.
        /// </summary>
        /// <param name="doAdd">Determines if we need to add the menu items.</param>
        private void SetupViewMenuItems(bool doAdd)
        {
            //
            // We need to reinitialize the items here since we don't know if all activated windows will add
            // items here.  Possibles ones are add-in windows where things might simply be in their own menus.
            // If we didn't do that, their items would stay in our menus...
            //
            MainMenuBar mainMenu = CommandBars[CommandBarName.MainMenuBar] as MainMenuBar;
            // The View menu is shared by every explorer, so it is cleared and rebuilt instead of
            // having items removed one by one.
            MenuBarItem viewMenu = mainMenu["View"];

            //
            // Clear current items, both in the AOM and WinForms layer in case it has been populated by us.
            //
            viewMenu.Items.Clear();
            (viewMenu.WindowsTag as BrariVanToolStripMenuItem).DropDownItems.Clear();
            (viewMenu.WindowsTag as BrariVanToolStripMenuItem).DropDownOpening -= ViewMenu_DropDownOpening;

            if (doAdd)
            {
                //
                // Fill it up again.
                //
                if (_titleBrowser != null)
                {
                    (viewMenu.WindowsTag as BrariVanToolStripMenuItem).DropDownItems.AddRange(_titleBrowser.TitleGrid.ViewMenuItems);
                }

                // Activation and each dropdown opening rebuild the whole menu, including this
                // separator and the toolbars item.
                viewMenu.AddSeparator("ViewToolbarsSeparator");
                _toolbarsMenuItem = viewMenu.Add("View.Toolbars", 534);
                // Rebuilding the toolbars submenu picks up toolbars that other windows may have
                // added since the last build.
                _toolbarManager.BuildViewToolbarsMenu(_toolbarsMenuItem.WindowsTag as BrariVanToolStripMenuItem);

                (viewMenu.WindowsTag as BrariVanToolStripMenuItem).DropDownOpening += ViewMenu_DropDownOpening;

                // If the parent is not a BrariVanForm, the metadata and mnemonics are skipped and
                // the menu still works without them.
                BrariVanForm parentForm = CommandBars.ParentForm as BrariVanForm;
                if (parentForm != null)
                {
                    //
                    // Manually apply metadata since it's been added after the parent form has been initialized. In the
                    // case of toolbars, it only affects the metadata used for configuration, not the automatic mnemonics
                    // assigned to the toolbars menu like File, Edit, View, Details, etc.
                    //
                    parentForm.ApplyMetadata(_toolbarsMenuItem.WindowsTag as BrariVanToolStripMenuItem, _toolbarsMenuItem.MetadataId);

                    // Now we'll assign ourselves some nice reusable mnemonics.
                    (viewMenu.WindowsTag as BrariVanToolStripMenuItem).AutomaticallyAssignReusableMnemonics(parentForm.AutomaticMnemonics);
                }
            }
        }

        /// <summary>
        /// Setup the Tools Menu Items.
        /// </summary>
        /// <param name="doAdd">Determines if we need to add or remove the menu items.</param>
        private void SetupToolsMenuItems(bool doAdd)
        {
            //
            // Add/Remove the menu items from the Tools menu.
            //
            MainMenuBar mainMenu = CommandBars[CommandBarName.MainMenuBar] as MainMenuBar;
            // The separator and the search item are added and removed as a pair, so the separator
            // names must stay the same in both branches.
            MenuBarItem toolsMenu = mainMenu["Tools"];

            if (doAdd)
            {
                //
                // Set up the menu items.
                //
                toolsMenu.AddSeparator("SearchSeparator");
                // Search opens a non-modal dialog and does not execute a command through
                // ExecuteCommand.
                RegisterMenuItem(toolsMenu, "Tools.Search",  SoftwareLicensingMenuBarKeys.searchTitlesId, Properties.Resources.search_16x16, "SearchTitles", new EventHandler<ItemEventArgs>(searchSoftwareLicensing_Click), Keys.F | Keys.Control, -1);
            }
            else
            {
                //
                // Remove the items.
                //
                toolsMenu.Remove("SearchSeparator");
                // A new delegate instance is passed here; removing it still works because
                // delegates compare equal when they have the same target and method.
                UnRegisterMenuItem(toolsMenu, "Tools.Search", "SearchTitles", new EventHandler<ItemEventArgs>(searchSoftwareLicensing_Click));
            }
        }

        /// <summary>
        /// Setup the Toolbar Items.
        /// </summary>
        /// <param name="doAdd">Determines if we need to add or remove toolbar items.</param>
        private void SetupToolbarItems(bool doAdd)
        {
            if (doAdd)
            {
                if (_standardToolStripPanel == null)
                {
                    _standardToolStripPanel = new SoftwareLicensingExplorerStandardToolStripPanel(this);
                }

                if (_searchToolStripPanel == null)
                {
                    _searchToolStripPanel = new BrariVanSearchToolStripPanel(SearchToolStripSettingsKey);
                    _searchToolStripPanel.SelectedEntitySearchItem = SoftwareLicensingSearchItems.TitlesSearchItem;
                }

                // Both panels are built again on each activation because deactivation calls
                // CleanUp on the toolbar manager.
                _toolbarManager.BuildToolbar(_standardToolStripPanel, _searchToolStripPanel);
            }
            else
            {
                _toolbarManager.CleanUp();
            }
        }

        /// <summary>
        /// Called to cleanup our browse explorer.
        /// </summary>
        protected override void CloseCore()
        {
            //
            // Close our parent form.
            //
            if (ParentForm != null)
            {
                // Closing the parent form happens before Dispose, so the form is shut while the
                // panels still exist.
                ParentForm.Close();
            }

            //
            // Undo all that has been made in Initialize().
            //
            Dispose();
        }

        /// <summary>
        /// This will do all the clean up that we need to do.
        /// </summary>
        protected override void DisposeCore()
        {
            // The base class is disposed first, and then the panels this class created lazily;
            // fields are set to null so a second call does nothing.
            base.DisposeCore();

            if (_searchToolStripPanel != null)
            {
                _searchToolStripPanel.Dispose();
                _searchToolStripPanel = null;
            }

            if (_standardToolStripPanel != null)
            {
                _standardToolStripPanel.Dispose();
                _standardToolStripPanel = null;
            }

            if (_navigationBarPanel != null)
            {
                _navigationBarPanel.Dispose();
                _navigationBarPanel = null;
            }

            if (_titleBrowser != null)
            {
                // The handler is detached before disposal so the disposed browser holds no
                // reference back to this explorer.
                _titleBrowser.TitleSelectionChange -= new EventHandler<EditableObjectSelectionChangeEventArgs>(_titleBrowser_TitleSelectionChange);
                _titleBrowser.Dispose();
                _titleBrowser = null;
            }
        }

        /// <summary>
        /// Gets the titles browse panel.
        /// </summary>
        /// <value>The titles browse panel.</value>
        public override System.Windows.Forms.UserControl BrowseControl
        {
            get
            {
                // Null before the first activation.
                return _titleBrowser;
            }
        }

        /// <summary>
        /// Gets the titles browse grid.
        /// </summary>
        /// <value>The titles browse grid.</value>
        public override object BrowseGrid
        {
            // Throws NullReferenceException if read before the first activation.
            get { return _titleBrowser.TitleGrid; }
        }

        /// <summary>
        /// Gets the entities in the explorer from a database perspective.
        /// </summary>
        /// <value>The entities.</value>
        public override EntityCollection Entities
        {
            // These collection members always throw, so callers must not read them on this
            // explorer.
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Gets the entities selected from a database perspective.
        /// </summary>
        /// <value>The entities.</value>
        public override EntityCollection SelectedEntities
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Gets the views of the explorer.
        /// </summary>
        /// <value>The views.</value>
        public override ExplorerViewCollection Views
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Called when our command to open a LicenseTitle is executed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        internal void OnOpenTitle(object sender, EventArgs e)
        {
            // The name must match a key registered in SetUpCommands.
            ExecuteCommand("OpenTitle");
        }

        /// <summary>
        /// Called when our command to print a LicenseTitle is executed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        internal void OnPrintTitle(object sender, EventArgs e)
        {
            ExecuteCommand("PrintTitle");
        }

        /// <summary>
        /// Called when our command to Select a Report to print is executed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        internal void OnSelectReport(object sender, EventArgs e)
        {
            ExecuteCommand("SelectReport");
        }

        /// <summary>
        /// Called when our command to delete a LicenseTitle is executed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        internal void OnDeleteTitle(object sender, EventArgs e)
        {
            ExecuteCommand("DeleteTitle");
        }

        /// <summary>
        /// Called when our command to create a new title is executed
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        internal void OnNewTitle(object sender, EventArgs e)
        {
            ExecuteCommand("NewTitle");
        }

        /// <summary>
        /// Called when our command to retire a title is executed
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        internal void OnRetireTitle(object sender, EventArgs e)
        {
            ExecuteCommand("RetireTitle");
        }

        /// <summary>
        /// Called when our command to create a new Publisher is executed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        internal void OnNewPublisher(object sender, EventArgs e)
        {
            ExecuteCommand("NewPublisher");
        }

        #region Events

        /// <summary>
        /// Opens the search dialog for software titles.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void searchSoftwareLicensing_Click(object sender, ItemEventArgs e)
        {
            try
            {
                //Pass the module search item for software title
                ModuleSearchDialog dialog = new ModuleSearchDialog();
                dialog.EntitySearchItem = SoftwareLicensingSearchItems.TitlesSearchItem;
                dialog.Show();
            }
            catch (Exception ex)
            {
                // Any failure while opening the search dialog is wrapped under the SearchTitles
                // error code.
                throw new ApplicationErrorException(ex, SoftwareLicensingModuleErrorCode.SearchTitles);
            }
        }

        /// <summary>
        ///  Called when the title selection changes to validate the state of the commands.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        private void _titleBrowser_TitleSelectionChange(object sender, EditableObjectSelectionChangeEventArgs e)
        {
            // Command availability depends only on how many titles are selected; zero selected
            // disables the commands that need a selection.
            ValidateCommandsState(e.SelectedObjectIds.Count);
        }

        /// <summary>
        /// Resetups the toolbar panel if some windows added items to the view toolbars item.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        private void ViewMenu_DropDownOpening(object sender, EventArgs e)
        {
            // Rebuilding on every opening keeps the menu up to date when other windows change the
            // toolbars list; SetupViewMenuItems unhooks this handler before hooking it again, so
            // it is never attached twice.
            SetupViewMenuItems(true);
        }

        #endregion
    }
}
