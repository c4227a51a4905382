/*
 * Plugs software licensing into the host application: it decides from a security check whether the
 * module is visible and registers commands, search items, a File menu entry, configuration panels
 * and a master item editor page with the host. Initialization subscribes to two administration
 * module events, and those handlers later build the configuration panel tree and add the editor
 * page; disposal removes the subscriptions and disposes the service and events objects, which are
 * created lazily. Opening a title first looks for an editor already open under the title's
 * identifier and activates it, or else builds an entity from a supplied or freshly fetched title.
 * Each database call opens its own session and closes it in a finally block. A count check
 * validates asset and license selections and reports failures through localized dialogs.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms.Controls.AOM.ApplicationConsole;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Software Licensing module is responsible for loading related <see cref = "ApplicationCommand">commands</see>, 
    /// registering <see cref = "SecurableOperation">secureablity</see>, etc.
    /// </summary>
    public sealed class SoftwareLicensingModule : ApplicationModule
    {
        #region Constants

        /// <summary>
        /// Metadata ids returned by the NameMetadataId and MenuNameMetadataId overrides.
        /// </summary>
        private const int NameMetadataIdValue = 3278;
        private const int MenuNameMetadataIdValue = 3277;

        /// <summary>
        /// Title metadata ids handed to the ConfigurationPanelDescriptor constructors in
        /// RegisterConfigurationPanels, one per work order template panel plus the two landing
        /// panels.
        /// </summary>
        private const int _assetLicenseRevokedPanelMetaDataID = 2175;
        private const int _unauthorizedInstallPanelMetaDataID = 2187;
        private const int _licenseDeletedPanelMetaDataID = 2199;
        private const int _licenseExpiredPanelMetaDataID = 2211;
        private const int _licenseExpiringPanelMetaDataID = 2223;
        private const int _licenseRetiredPanelMetaDataID = 2237;
        private const int _licenseUsageCriticalLevelPanelMetaDataID = 2249;
        private const int _underLicensedTitlePanelMetaDataID = 2263;
        private const int _generatedWorkOrdersPanelTitleMetaDataID = 2799;
        private const int _softwareLicenseManagementPanelTitleMetaDataID = 2798;
        /// <summary>
        /// Compared with EditorPageLoadEventArgs.HostName so that the software title page is added
        /// only to this host.
        /// </summary>
        private const string MasterItemDialogHostName = "MasterItemDialog";
        /// <summary>
        /// Label ids that CheckLicensedAssets resolves through AddIn.Localizer for the message and
        /// caption of its two failure dialogs.
        /// </summary>
        private const int InvalidAssetSelectionMessage = 4807;
        private const int InvalidAssetSelectionCaption = 4806;
        private const int TooManyAssetsSelectedMessage = 4810;
        private const int TooManyAssetsSelectedCaption = 4809;

        #endregion

        #region Public Fields
        /// <summary>
        /// The type's full name, passed to the base constructor as this module's key.
        /// </summary>
        public static readonly string Key = typeof(SoftwareLicensingModule).FullName;
        /// <summary>
        /// Created on first read of Service and disposed and cleared in DisposeCore.
        /// </summary>
        private BrariVan.Business.SoftwareLicensing.SoftwareLicensing _service;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the software licensing service.
        /// </summary>
        /// <value>The service.</value>
        public BrariVan.Business.SoftwareLicensing.SoftwareLicensing Service
        {
            get
            {
                // Built with the credentials current at first access. Later reads reuse that
                // instance until DisposeCore sets it back to null.
                if (_service == null)
                {
                    _service = SoftwareLicensingFactory.GetInstance(TDE.Credentials);
                }
                return _service;
            }
        }
        
        /// <summary>
        /// Created on first read of Events. DisposeCore disposes it and clears it, so a read after
        /// disposal creates a new object.
        /// </summary>
        SoftwareLicensingModuleEvents _moduleEvents;
        public SoftwareLicensingModuleEvents Events
        {
            get
            {
                if(_moduleEvents == null)
                {
                    _moduleEvents = new SoftwareLicensingModuleEvents();
                }
                   
                return _moduleEvents;
            }
        }
        #endregion


        #region Public Properties

        public override int NameMetadataId
        {
            get { return NameMetadataIdValue; }
        }

        public override int MenuNameMetadataId
        {
            get { return MenuNameMetadataIdValue; }
        }

        #endregion

        #region Constructors
        public SoftwareLicensingModule(ApplicationAddIn addIn)
            : base(Key, addIn)
        {
        }
        #endregion

        #region ApplicationModule Members
        protected override void InitializeCore()
        {
            // IsVisible is set from the ViewTitle permission. When it is false, no search items
            // are loaded and CreateExplorer returns null, but the navigation bar item is still
            // created.
            IsVisible = TDE.Security.IsAuthorizedForExecution(SoftwareLicensingSecurableOperations.ViewTitle);

            if (IsVisible)
            {
                LoadEntitySearchItems();
            }
            // These subscriptions happen whether or not the module is visible, so the
            // administration panels and the editor page are registered for every user. DisposeCore
            // removes them with new delegate instances, which works because delegates compare
            // equal by target and method.
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad += new EventHandler<EventArgs>(Events_AdministrationConsoleLoad);
            AdministrationAddIn.Instance.AdministrationModule.Events.EditorPageLoad += new EventHandler<EditorPageLoadEventArgs>(Events_EditorPageLoad);

        }

        private void Events_EditorPageLoad(object sender, EditorPageLoadEventArgs e)
        {
            RegisterEditorPages(e);
        }

        private void Events_AdministrationConsoleLoad(object sender, EventArgs e)
        {
            RegisterConfigurationPanels();
        }

        /// <summary>
        /// Builds the panel tree bottom up: eight template panels under the generated work orders
        /// landing panel, which goes with the title print output panel under the software license
        /// management landing panel, which is then attached to the host's module root. Children are
        /// added before each parent is attached.
        /// </summary>
        private void RegisterConfigurationPanels()
        {
            ConfigurationPanelDescriptor generatedWorkOrdersConfigurationPanelDescriptor = new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "GeneratedWorkOrdersLandingConfigurationPanel", _generatedWorkOrdersPanelTitleMetaDataID, Resources.WOGeneration_16x16);
            generatedWorkOrdersConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SLaMWorkOrderTemplateAssetLicenseRevokedConfigurationPanel", _assetLicenseRevokedPanelMetaDataID, Resources._5_SLaM___asset_disassociate_small_icon));
            generatedWorkOrdersConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SLaMWorkOrderTemplateUnauthorizedInstallConfigurationPanel", _unauthorizedInstallPanelMetaDataID, Resources._1_SLaM___SLaM_button_small__icon));
            generatedWorkOrdersConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SLaMWorkOrderTemplateLicenseDeletedConfigurationPanel", _licenseDeletedPanelMetaDataID, Resources._7_SLaM___License_Deleted_small_icon));
            generatedWorkOrdersConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SLaMWorkOrderTemplateLicenseExpiredConfigurationPanel", _licenseExpiredPanelMetaDataID, Resources._4_SLaM_License_Expired_small_icon));
            generatedWorkOrdersConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SLaMWorkOrderTemplateLicenseExpiringConfigurationPanel", _licenseExpiringPanelMetaDataID, Resources._9_SLaM___Expiration_Pending_small_icon));
            generatedWorkOrdersConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SLaMWorkOrderTemplateLicenseRetiredConfigurationPanel", _licenseRetiredPanelMetaDataID, Resources._3_SLaM_License_Expired_small_icon));
            generatedWorkOrdersConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SLaMWorkOrderTemplateLicenseUsageCriticalLevelConfigurationPanel", _licenseUsageCriticalLevelPanelMetaDataID, Resources._6_SLaM_mission_critical_small_icon));
            generatedWorkOrdersConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SLaMWorkOrderTemplateUnderLicensedTitleConfigurationPanel", _underLicensedTitlePanelMetaDataID, Resources._8_SLaM_underlicensed_small_icon));

            ConfigurationPanelDescriptor softwareLicenseManagementConfigurationPanelDescriptor = new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SoftwareLicenseManagementLandingConfigurationPanel", _softwareLicenseManagementPanelTitleMetaDataID, Resources.SoftwareLicenseManagement_16x16);
            softwareLicenseManagementConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(generatedWorkOrdersConfigurationPanelDescriptor);
            softwareLicenseManagementConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(TitlePrintOutputConfigurationPanel.GetDescriptor());


            // Indexer lookup by name, so the administration add-in must already hold a descriptor
            // under this key.
            ConfigurationPanelDescriptor moduleRootConfigurationPanelDescriptor = AdministrationAddIn.Instance.ConfigurationPanelDescriptors["ModuleRootConfigurationPanel"];
            moduleRootConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(softwareLicenseManagementConfigurationPanelDescriptor);

            // Base data panels are registered together with the configuration panels whenever the
            // administration console load event fires.
            RegisterBaseDataPanels();
        }

        /// <summary>
        /// Registers 28 commands, each given this module. AddCommonMenuItems reads
        /// Commands["NewTitle"], so the new title command must be in this list before menus are
        /// built.
        /// </summary>
        protected override void LoadCommands()
        {
            Commands.Add(new AssignLicenseCommand(this));
            Commands.Add(new DeleteTitleCommand(this));
            Commands.Add(new GetFileIdsFromDataRowsCommand(this));
            Commands.Add(new GetProgramIdsFromDataRowsCommand(this));
            Commands.Add(new GetTitleIdsFromDataRowsCommand(this));
            Commands.Add(new NewPublisherCommand(this));
            Commands.Add(new NewSoftwareLicenseSourceTypeCommand(this));
            Commands.Add(new NewSoftwareLicenseTypeCommand(this));
            Commands.Add(new NewTitleCommand(this));
            Commands.Add(new OpenPublisherCommand(this));
            Commands.Add(new OpenSoftwareLicenseSourceTypeCommand(this));
            Commands.Add(new OpenSoftwareLicenseTypeCommand(this));
            Commands.Add(new OpenTitleCommand(this));
            Commands.Add(new PrintTitleCommand(this));
            Commands.Add(new RetireTitleCommand(this));
            Commands.Add(new RevokeLicenseCommand(this));
            Commands.Add(new SearchInstalledFilesCommand(this));
            Commands.Add(new SearchInstalledProgramsCommand(this));
            Commands.Add(new SearchMasterItemsCommand(this));
            Commands.Add(new SearchTitlesCommand(this));
            Commands.Add(new SelectSoftwareTitleCommand(this));
            Commands.Add(new SearchAssetsCommand(this));
            Commands.Add(new OpenMasterItemCommand(this));
            Commands.Add(new NewMasterItemCommand(this));
            Commands.Add(new GetMasterItemIdsFromDataRowsCommand(this));
            Commands.Add(new OpenAssetCommand(this));
            Commands.Add(new GetAssetIdsFromDataRowsCommand(this));
            Commands.Add(new ShowAssetPreviewCommand(this));
        }

        public override void AddCommonMenuItems(CommandBarCollection commandBars)
        {
            // Casts the main command bar to MainMenuBar and walks File, then File.New, to reach
            // the submenu that receives the new title item.
            MainMenuBar rootMenuBar = (MainMenuBar)commandBars[CommandBarName.Main];

            MenuBarItem fileMenu = rootMenuBar["File"];
            MenuBarItem newMenu = fileMenu["File.New"];
            MenuBarItem newTitleMenuItem = newMenu.Add("File.NewTitle", SoftwareLicensingMenuBarKeys.NewTitleId, Resources.NewSoftwareTitle_16x16);
            newTitleMenuItem.Click += TitleMenu_NewTitleClicked;
            // Shortcut is Ctrl+Shift+N.
            newTitleMenuItem.ShortcutKeys = (Keys.N | Keys.Shift | Keys.Control);

            ApplicationCommand commonNewTitleCommand = Commands["NewTitle"];
            // The observer ties the command to the menu item's observer, so the item follows the
            // command's state.
            CommandObserver commonNewTitleCommandObserver = new CommandObserver(commonNewTitleCommand);
            commonNewTitleCommandObserver.Add(newTitleMenuItem.CommandObserver);

            // The key combines the console identifier with "NewTitle", so each console that builds
            // menus gets its own command and observer entry. Adding the same console twice would
            // reuse a key already in the dictionaries.
            string key = FormatMenuCommandKey(commandBars.ConsoleIdentifier, "NewTitle");
            MenuItemsCommands.Add(key, commonNewTitleCommand);
            MenuItemsCommandObservers.Add(key, commonNewTitleCommandObserver);
        }

        private void TitleMenu_NewTitleClicked(object sender, EventArgs e)
        {
            // Rebuilds the key from the active console's identifier, so a click runs the entry
            // registered for whichever console is active, with a null parameter.
            string key = FormatMenuCommandKey(TDE.ActiveApplicationConsole.Identifier, "NewTitle");
            MenuItemsCommands[key].Execute(null);
        }

        /// <summary>
        /// Adds four search items in every case; only the titles item is created with true. The
        /// assets item is added only when the host exposes an inventory module.
        /// </summary>
        public void LoadEntitySearchItems()
        {
            EntitySearchItems.Add(SoftwareLicensingSearchItems.CreateInstalledProgramsForTitleSearchItem(this, false));
            EntitySearchItems.Add(SoftwareLicensingSearchItems.CreateInstalledFilesForTitleSearchItem(this, false));
            EntitySearchItems.Add(SoftwareLicensingSearchItems.CreateMasterItemsSearchItem(this, false));
            EntitySearchItems.Add(SoftwareLicensingSearchItems.CreateTitlesSearchItem(this, true));

            if (TDE.Integration.InventoryModule != null)
            {
                EntitySearchItems.Add(SoftwareLicensingSearchItems.CreateAssetsForLicenseSearchItem(this, false));
            }
        }

        /// <summary>
        /// Attaches a software licensing parent panel with three children, for license types,
        /// source types and publishers, to the host's base data root. The label ids are passed as
        /// literals here, not taken from the constants above.
        /// </summary>
        private void RegisterBaseDataPanels()
        {
            ConfigurationPanelDescriptor baseDataConfigurationPanelDescriptor = AdministrationAddIn.Instance.ConfigurationPanelDescriptors["BaseDataRootConfigurationPanel"];
            ConfigurationPanelDescriptor softwareLicensingBaseDataConfigurationPanelDescriptor = new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SoftwareLicensingBaseDataPanel", 2804, Resources.SoftwareLicenseManagement_16x16);
            softwareLicensingBaseDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SoftwareLicenseTypeBaseDataPanel", 2743, Resources.SoftwareLicenseTypes_16x16));
            softwareLicensingBaseDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "SoftwareLicenseSourceTypeBaseDataPanel", 2742, Resources.SoftwareLicenseSources_16x16));
            softwareLicensingBaseDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(new ConfigurationPanelDescriptor(SoftwareLicensingConfigurationPanelFactory.Instance, "PublisherBaseDataPanel", 2744, Resources.SoftwarePublishers_16x16));

            baseDataConfigurationPanelDescriptor.ChildConfigurationPanelDescriptors.Add(softwareLicensingBaseDataConfigurationPanelDescriptor);
        }

        public override void RegisterSecureableOperations()
        {
            // Takes the operation list from the shared operations instance, stores it in
            // SecureableOperations, and registers the same list with the security service.
            SecureableOperations = SoftwareLicensingSecurableOperations.Instance.Operations;
            TDE.Security.RegisterSecurableOperations(SecureableOperations);
        }

        public override IExplorer CreateExplorer(CommandBarCollection commandBars)
        {
            // An invisible module contributes no explorer; callers get null.
            if (!IsVisible)
                return null;

            return new SoftwareLicensingExplorer(this, commandBars);
        }

        public override NavigationBarItem CreateNavigationBarItem()
        {
            return new NavigationBarItem(this, Resources.SoftwareLicensing_24x24);
        }

        /// <summary>
        /// The administration handlers are detached here. The service and the events object are
        /// disposed only if they were ever created.
        /// </summary>
        protected override void DisposeCore()
        {
            AdministrationAddIn.Instance.AdministrationModule.Events.AdministrationConsoleLoad -= new EventHandler<EventArgs>(Events_AdministrationConsoleLoad);
            AdministrationAddIn.Instance.AdministrationModule.Events.EditorPageLoad -= new EventHandler<EditorPageLoadEventArgs>(Events_EditorPageLoad);

            // Fields are checked directly rather than through the properties, which would
            // otherwise create objects only to dispose them.
            if (_moduleEvents != null)
            {
                _moduleEvents.Dispose();
                _moduleEvents = null;
            }

            if (_service != null)
            {
                _service.Dispose();
                _service = null;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates a new title and opens a detail window to allow the user to edit it.
        /// </summary>
        public void NewTitle()
        {
            // A new title gets the local current time as its creation date and is opened as Added,
            // so it does not go through the open-editor lookup that OpenTitle uses.
            SoftwareTitle newSoftwareTitle = new SoftwareTitle();
            newSoftwareTitle.CreatedDate = DateTime.Now;
            DoOpenTitle(newSoftwareTitle, EditableObjectChangeType.Added);
        }

        /// <summary>
        /// Opens a specified software title in a title detail window.
        /// </summary>
        /// <param name="title">The title to open.</param>
        /// <remarks>The <see cref = "SoftwareTitle">title</see> object passed to this method must contain
        /// all relevant data for displaying in a title detail window.  This method should only be used
        /// when opening titles from a grid when all of the data <b>is</b> present in the passed object.
        /// Otherwise the other <see cref = "OpenTitle(int)">OpenTitle</see> overload should be used,
        /// which will fetch the title's details from the database using the Id.</remarks>
        public void OpenTitle(SoftwareTitle title)
        {
            // Editors are found by an identifier built from the title id, so a title that is
            // already open is brought forward instead of being opened a second time.
            IEditor editor = TDE.FindOpenedEditor(TitleDetailWindow.BuildIdentifier(title.Id));

            if (editor != null)
            {
                editor.Activate();
            }
            else
            {
                // The passed object is used as is and marked Modified. No data is fetched, so it
                // must already hold everything the detail window shows.
                DoOpenTitle(title, EditableObjectChangeType.Modified);
            }
        }

        /// <summary>
        /// Opens a specified software title in a title detail window.
        /// </summary>
        /// <param name="titleId">The unique identifier for the title to open.</param>
        public void OpenTitle(int titleId)
        {
            IEditor editor = TDE.FindOpenedEditor(TitleDetailWindow.BuildIdentifier(titleId));

            if (editor != null)
            {
                editor.Activate();
            }
            else
            {
                // Fetches the full title from the database before opening. If the fetch yields
                // null, DoOpenTitle does nothing and no window appears.
                DoOpenTitle(FetchTitle(titleId), EditableObjectChangeType.Modified);
            }
        }

        /// <summary>
        /// Opens a dedicated session, connects inside a using block and asks the service to unlock
        /// the title. The session is closed in finally even if connecting or unlocking throws. The
        /// service is reached through the add-in's module instance rather than this object.
        /// </summary>
        internal void Unlock(SoftwareTitle softwareTitle)
        {
            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (session.Connect())
                {
                    SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.UnlockSoftwareTitle(session, softwareTitle);
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Runs two checks in order and shows at most one dialog. First, selecting more assets than
        /// selected licenses fails. Second, the assets selected must reach totalAssets +
        /// selectedLicensesCount - totalLicenses. Example: 10 assets, 12 licenses and 5 selected
        /// licenses give a minimum of 3. Selecting 2 assets fails the second check, 3 to 5 pass,
        /// and 6 fails the first. When the minimum is zero or less, any count up to the selected
        /// licenses passes.
        /// </summary>
        internal bool CheckLicensedAssets(int totalAssets, int selectedAssetsCount, int totalLicenses, int selectedLicensesCount)
        {
            string message;

            if (selectedAssetsCount > selectedLicensesCount)
             {
                 message = string.Format(AddIn.Localizer.GetLabelLocalized(TooManyAssetsSelectedMessage), selectedLicensesCount, totalLicenses);
                 TDE.ShowDialog(message, AddIn.Localizer.GetLabelLocalized(TooManyAssetsSelectedCaption));
                 return false;
             }

            int minimumAssetsRequired = totalAssets + selectedLicensesCount - totalLicenses;
            bool valid = selectedAssetsCount >= minimumAssetsRequired;

            if (!valid)
             {
                message = string.Format(AddIn.Localizer.GetLabelLocalized(InvalidAssetSelectionMessage), totalAssets, selectedLicensesCount, totalLicenses, minimumAssetsRequired);
                TDE.ShowDialog(message, AddIn.Localizer.GetLabelLocalized(InvalidAssetSelectionCaption));
             }

            return valid;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// A null title is ignored silently. Otherwise the entity is created with the given change
        /// type and activated, and the time taken by those two steps is logged with the title id.
        /// </summary>
        private void DoOpenTitle(SoftwareTitle title, EditableObjectChangeType changeType)
        {
            if (title != null)
            {
                Stopwatch stopwatch = new Stopwatch();
                SoftwareLicensingEntity entity = new SoftwareLicensingEntity(title, changeType);
                entity.Activate();

                Stopwatch span = stopwatch.Stop();

                Log.Timing(span, "Opened software title {0} by reference.", title.Id);
            }
        }

        /// <summary>
        /// Static helper that loads a title through the add-in's module service inside a fresh
        /// session. The session is closed and cleared in finally whether or not the load succeeds.
        /// </summary>
        private static SoftwareTitle FetchTitle(int titleId)
        {
            SoftwareTitle title;

            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            {
                // The variable is replaced with the result of Connect, so the finally block closes
                // whichever session that call returned.
                using (session = session.Connect())
                {
                    title = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareTitle(session, titleId, true);
                    // The title is detached from the session inside the connection scope and
                    // returned only after the session has been closed.
                    session.Detach(title);
                }
            }
            finally
            {
                session.Close();
                session = null;
            }

            return title;
        }

        /// <summary>
        /// Acts only for the master item dialog host and only when the inventory module is present
        /// as an InventoryModule. The Contains check on the page key stops repeated page load
        /// events from adding the software title panel twice.
        /// </summary>
        private void RegisterEditorPages(EditorPageLoadEventArgs e)
        {
            if (e.HostName == MasterItemDialogHostName)
            {
                InventoryModule inventoryModule = TDE.Integration.InventoryModule as InventoryModule;
                if (inventoryModule != null && !inventoryModule.MasterItemEditorPageRegistry.Contains("masterItemSoftwareTitlePanel"))
                {
                    inventoryModule.MasterItemEditorPageRegistry.Add(new MasterItemSoftwareTitlePanel());
                }
            }
        }
        #endregion
    }
}
