/*
 * Runs the editor window for one software title. The window holds a header panel, two tab controls
 * with six detail panels, a main menu, toolbars and a status strip. The constructor stores the
 * title and decides read-only state from the change type, the lock and security checks, then
 * builds the toolbars, caption and identifier. The base window later calls PreApplyMetadata,
 * PostApplyMetadata and PostBindFormToData in turn: these create the panels, fill the tabs and
 * bind the new, delete, retire and print commands to their menu items and buttons. Persist writes
 * the title and its license attachments in one transaction, locks the title again and recomputes
 * read-only state; DisposeCore unlocks the title and disposes every helper.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using BrariVan.Core.BOM.Common;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.AOM.Events;
using BrariVan.Application.Framework.BOM.Common;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Business.SoftwareLicensing;
using Administration = BrariVan.Application.TechnicianClient.AddIn.Administration;
using HelpDesk = BrariVan.Application.TechnicianClient.AddIn.HelpDesk;


using Properties = BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Detail window for a software title
    /// </summary>
    public class TitleDetailWindow : BrariVanDetailWindow
    {
        #region Fields

        //Panel Names
        protected const string licenseTabName = "softwareLicense";
        /// <summary>
        /// Each tab name is used as both the page name and the page text in AddTabPage.
        /// LoadTabPanels also uses these names to pick the preferred page of each tab control.
        /// </summary>
        protected const string commentsTabName = "comments";
        protected const string assetsTabName = "assets";
        protected const string filesTabName = "files";
        protected const string programsTabName = "programs";
        protected const string masterItemsTabName = "masterItems";

        /// <summary>
        /// Key handed to the search tool strip panel in the constructor, under which that panel
        /// keeps its settings.
        /// </summary>
        private const string SearchToolStripSettingsKey = "TitleDetailWindowSearchToolStrip";

        /// <summary>
        /// Label metadata ids that LoadTabPanels applies to each tab page so its title is
        /// localized.
        /// </summary>
        private const int licensePanelMetaID = 2067;
        private const int commentsPanelMetaID = 2071;
        private const int assetsTabTitleMetaID = 2438;
        private const int filesTabTitleMetaID = 2842;
        private const int programsTabTitleMetaID = 2073;
        private const int masterItemsTabTitleMetaID = 2079;
        
        /// <summary>
        /// Label id of the status text shown only after OnAddLicense reports a license was added.
        /// </summary>
        private const int AddedLicenseStatusbarId = 2703;
     
        /// <summary>
        /// Label ids for the caption's type prefix and for the object name shown while the title is
        /// unsaved.
        /// </summary>
        private const int SoftwareTitleMetadataid = 2060;
        private const int NewMetadataId = 3457;

        /// <summary>
        /// The Main tab control.
        /// </summary>
        protected const BrariVanTabControlPair.TabControlsPresent TabLocationMain = BrariVanTabControlPair.TabControlsPresent.TabControl1;

        /// <summary>
        /// The Secondary tab control
        /// </summary>
        protected const BrariVanTabControlPair.TabControlsPresent TabLocationSecondary = BrariVanTabControlPair.TabControlsPresent.TabControl2;

        /// <summary>
        /// Both toolbar panels and their manager are created in the constructor and disposed in
        /// DisposeCore.
        /// </summary>
        private BrariVanSearchToolStripPanel _searchToolStripPanel;

        private TitleDetailWindowStandardToolStripPanel _standardToolStripPanel;
        private ToolbarManager _toolbarManager;

        /// <summary>
        /// The tab panels stay null until SetupTabPanels runs from PreApplyMetadata, so DisposeCore
        /// checks each one for null before disposing it.
        /// </summary>
        private LicensePanel _licensePanel;
        private CommentsPanel _commentsPanel;
        private AssetsPanel _assetsPanel;
        private TitleFilesPanel _filesPanel;
        private TitleProgramsPanel _programsPanel;
        private MasterItemsPanel _masterItemsPanel;

        /// <summary>
        /// The title being edited, read by almost every method here. It is set in the constructor
        /// and cleared in DisposeCore only after it has been unlocked.
        /// </summary>
        private BrariVan.Core.BOM.SoftwareLicensing.SoftwareTitle _title;

        #endregion

        #region Controls

        /// <summary>
        /// Designer container, disposed in Dispose(bool); PostApplyMetadata also passes it to
        /// GetTabMenu.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TitleDetailHeaderPanel titleDetailHeaderPanel;
        private BrariVanMenuStrip titleDetailMainMenu;
        private BrariVanToolStripMenuItem fileMenuItem;
        private BrariVanToolStripMenuItem newMenuItem;
        private BrariVanToolStripMenuItem newTitleMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private BrariVanToolStripMenuItem saveMenuItem;
        private BrariVanToolStripMenuItem saveAndCloseMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private BrariVanToolStripMenuItem deleteMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private BrariVanToolStripMenuItem printMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private BrariVanToolStripMenuItem closeMenuItem;
        private BrariVanToolStripMenuItem viewMenuItem;
        private BrariVanToolStripMenuItem toolbarsMenuItem;
        private BrariVanToolStripMenuItem actionsMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private BrariVanToolStripMenuItem searchMenuItem;
        private BrariVanToolStripMenuItem helpMenuItem;
        private BrariVanToolStripMenuItem brariVanHelpMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private BrariVanToolStripMenuItem aboutMenuItem;
        private ToolStripContainer toolStripContainer1;
        private BrariVanTabControlPair tabControlPair;
        private BrariVanStatusStrip titleDetailWindowStatusStrip;
        private BrariVanToolStripStatusLabel titleDetailStatusLabel;
        private BrariVanToolStripMenuItem retireMenuItem;
        private BrariVanToolStripMenuItem tabsMenuItem;
        private BrariVanToolStripMenuItem addLicenseMenuItem;
        private ContextMenuStrip tabsContextMenuStrip;

        #endregion

        #region Properties

        /// <summary>
        /// The business entity that corresponds to this window
        /// </summary>
        public override ApplicationEntity Entity
        {
            // Builds a new wrapper on every read and tags it as an edit, whatever change type the
            // window was opened with.
            get { return new SoftwareLicensingEntity(this.Title, EditableObjectChangeType.Edit); }
        }

        /// <summary>
        /// Null until PreApplyMetadata has created the panels, and null again after DisposeCore.
        /// </summary>
        public LicensePanel LicensePanel
        {
            get { return _licensePanel; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters here: the title and read-only state come first, then the designer
        /// controls, then the toolbars that need toolStripContainer1, and last the identifier and
        /// caption, which read both the title and ReadOnly.
        /// </summary>
        public TitleDetailWindow(IEditableObject editableObject, EditableObjectChangeType editableObjectChangeType)
            : base(editableObject, editableObjectChangeType)
        {
            // The title must be stored before SetReadOnlyFlag and SetFormCaption run, because both
            // read it.
            this.Title = editableObject as SoftwareTitle;
            this.SetReadOnlyFlag(editableObjectChangeType);

            InitializeComponent();
            this.Icon = Properties.Resources.SoftwareTitleWindowIcon;

            _standardToolStripPanel = new TitleDetailWindowStandardToolStripPanel(this);
            // The search strip is preset to the titles search item, so searches started from this
            // window look for titles.
            _searchToolStripPanel = new BrariVanSearchToolStripPanel(TitleDetailWindow.SearchToolStripSettingsKey);
            _searchToolStripPanel.SelectedEntitySearchItem = SoftwareLicensingSearchItems.TitlesSearchItem;
            // The manager works inside toolStripContainer1, so InitializeComponent must already
            // have created that container.
            _toolbarManager = new ToolbarManager(toolStripContainer1);
            _toolbarManager.BuildToolbar(this.toolbarsMenuItem, _standardToolStripPanel, _searchToolStripPanel);

            this.titleDetailHeaderPanel.ParentBrariVanForm = this;            

            // CreateWindowIdentifier and SetFormCaption both assign WindowIdentifier. For an
            // unsaved title each call stamps a new tick count, so the value written by
            // SetFormCaption is the one kept.
            this.CreateWindowIdentifier();
            this.SetFormCaption();
        }
               
        /// <summary>
        /// A new title (Add) is always editable and lock or security checks are skipped; any other
        /// change type goes through UpdateReadOnlyFlag.
        /// </summary>
        private void SetReadOnlyFlag(EditableObjectChangeType editableObjectChangeType)
        {
            if (editableObjectChangeType == EditableObjectChangeType.Add)
            {
                this.ReadOnly = false;
            }
            else
            {
                this.UpdateReadOnlyFlag();
            }

            // The notice appears only when WasLocked is false and LockedBy holds a name. An
            // unlocked title with an empty LockedBy shows nothing.
            if (!this.Title.WasLocked && !String.IsNullOrEmpty(this.Title.LockedBy))
            {
                NotifyUserOfSoftwareTitleLockedByOtherUser();
            }
        }

        /// <summary>
        /// Shows an information dialog built from two localized ids, passing the title name and the
        /// lock holder as its arguments; does nothing when no title is set.
        /// </summary>
        public void NotifyUserOfSoftwareTitleLockedByOtherUser()
        {
            if (this.Title != null)
            {
                SoftwareLicensingAddIn.Instance.ShowDialog(4754, 4753,
                    MessageBoxButtons.OK, MessageBoxIcon.Information, this.Title.Name, this.Title.LockedBy);
            }
        }

        /// <summary>
        /// The window is read-only if any one of these holds: the title was not locked, ModifyTitle
        /// execution is denied, TitleCommand denies modifying this title, or the title is retired.
        /// For example, a locked, unretired title that passes both checks is editable, while a
        /// retired title stays read-only even when locked.
        /// </summary>
        private void UpdateReadOnlyFlag()
        {
            bool canCreate = TDE.Security.IsAuthorizedForExecution(SoftwareLicensingSecurableOperations.ModifyTitle);
            bool canModify = TitleCommand.IsAuthorizedToModifyTitle(this._title);

            this.ReadOnly = !_title.WasLocked || !canCreate || !canModify || this._title.IsRetired;
        }
      
        public BrariVan.Core.BOM.SoftwareLicensing.SoftwareTitle Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Builds a caption of the form "type - name" plus an optional read-only suffix. For an
        /// existing title with Id 42 opened read-only the caption reads "&lt;type&gt; - 42 -
        /// &lt;read-only text&gt;".
        /// </summary>
        private void SetFormCaption()
        {
            string type = string.Empty;
            string windowDescriptors = string.Empty;

            type = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(TitleDetailWindow.SoftwareTitleMetadataid);

            string objectName = this._title.Id.ToString();

            // The read-only suffix is added only for saved titles. An unsaved title shows the
            // localized New label (falling back to "New") in place of its id.
            if (this._title.Id != UiConstants.NewTitleId)
            {
                if (this.ReadOnly == true)
                {
                    windowDescriptors = String.Format(" - {0}", this.ReadOnlyLocalizedString);
                }
            }
            else
            {
                objectName = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(NewMetadataId, "New");
            }

            this.WindowCaption = String.Format("{0} - {1}{2}", type, objectName, windowDescriptors);
            // The identifier is rebuilt here too, so callers of SetFormCaption also refresh
            // WindowIdentifier.
            this.WindowIdentifier = TitleDetailWindow.BuildIdentifier(this.Title.Id);
        }

        public override void CreateWindowIdentifier()
        {
            this.WindowIdentifier = TitleDetailWindow.BuildIdentifier(this._title.Id);
        }

        /// <summary>
        /// A positive id gives a stable key such as "Title-42" for id 42. Zero or a negative id
        /// gives "NewTitle-" followed by the current tick count, so windows for unsaved titles
        /// normally get different keys.
        /// </summary>
        public static string BuildIdentifier(int titleId)
        {
            string windowIdentifer = null;

            if (titleId > 0)
            {
                windowIdentifer = String.Format("Title-{0}", titleId);
            }
            else
            {
                windowIdentifer = String.Format("{0}Title-{1}", "New", DateTime.Now.Ticks);
            }

            return windowIdentifer;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Releases the title lock, then disposes the toolbar manager, both toolbar panels and the
        /// six tab panels, setting each field to null so a second call skips them.
        /// </summary>
        protected override void DisposeCore()
        {
            // The unlock must run before _title is cleared, because it needs the title reference.
            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Unlock(this._title);
            this._title = null;

            if (_toolbarManager != null)
            {
                _toolbarManager.Dispose();
                _toolbarManager = null;
            }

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

            if (_licensePanel != null)
            {
                _licensePanel.Dispose();
                _licensePanel = null;
            }

            if (_commentsPanel != null)
            {
                _commentsPanel.Dispose();
                _commentsPanel = null;
            }

            if (_assetsPanel != null)
            {
                _assetsPanel.Dispose();
                _assetsPanel = null;
            }

            if (_filesPanel != null)
            {
                _filesPanel.Dispose();
                _filesPanel = null;
            }

            if (_programsPanel != null)
            {
                _programsPanel.Dispose();
                _programsPanel = null;
            }
            
            if (_masterItemsPanel != null)
            {
                _masterItemsPanel.Dispose();
                _masterItemsPanel = null;
            }
        }

        /// <summary>
        /// The panels must be created before LoadTabPanels puts them into tab pages; SetupMainMenu
        /// has no dependency on either step.
        /// </summary>
        protected override void PreApplyMetadata()
        {
            this.SetupMainMenu();
            this.SetupTabPanels();
            this.LoadTabPanels();
            
        }

        protected override void PostApplyMetadata()
        {
            // Runs after the tab pages exist, so the Tabs menu built by the tab control pair lists
            // every page. It replaces the empty designer context strip.
            tabsMenuItem.DropDown = this.tabControlPair.GetTabMenu(this.components);
        }

        protected override void PostBindFormToData()
        {
            // Base binding runs first; the status label and the command bindings are wired
            // afterwards.
            base.PostBindFormToData();
            this.StatusLabel = this.titleDetailStatusLabel;
            this.SetupCommands();
        }

        /// <summary>
        /// Enables the save and add-license controls only when the window is editable and the user
        /// may add (for Add) or modify (for Edit) titles. Any other change type leaves them
        /// disabled. It then binds four module commands to this window.
        /// </summary>
        private void SetupCommands()
        {
            bool isAuthorized = false;

            if (!this.ReadOnly)
            {
                if (this.EditableObjectChangeType == EditableObjectChangeType.Add)
                {
                    isAuthorized = TDE.Security.IsAuthorizedForExecution(SoftwareLicensingSecurableOperations.AddTitle);
                }
                else if (this.EditableObjectChangeType == EditableObjectChangeType.Edit)
                {
                    isAuthorized = TDE.Security.IsAuthorizedForExecution(SoftwareLicensingSecurableOperations.ModifyTitle);
                }
            }

            this.saveMenuItem.Enabled = isAuthorized;
            this.saveAndCloseMenuItem.Enabled = isAuthorized;
            this._standardToolStripPanel.saveToolStripMenuItem.Enabled = isAuthorized;
            this._standardToolStripPanel.saveAndCloseToolStripMenuItem.Enabled = isAuthorized;
            this._standardToolStripPanel.saveToolStripSplitButton.Enabled = isAuthorized;
            this._standardToolStripPanel.addLicenseButton.Enabled = isAuthorized;
            this.addLicenseMenuItem.Enabled = isAuthorized;

            // Each command is looked up by key, bound to this window and added to EditorCommands.
            // Its observer is stored under the same key, which Delete, OnRetire, OnPrint and
            // newTitleMenuItem_Click later use to look the command up.
            ApplicationCommand newTitleCommand = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["NewTitle"];
            newTitleCommand.ApplicationWindow = this;
            this.EditorCommands.Add(newTitleCommand);

            CommandObserver newTitleCommandObserver = new CommandObserver(newTitleCommand);
            newTitleCommandObserver.Add(this.newTitleMenuItem);
            this.EditorCommandObservers.Add("NewTitle", newTitleCommandObserver);

            ApplicationCommand deleteTitleCommand = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["DeleteTitle"];
            deleteTitleCommand.ApplicationWindow = this;
            this.EditorCommands.Add(deleteTitleCommand);

            CommandObserver deleteTitleCommandObserver = new CommandObserver(deleteTitleCommand);
            deleteTitleCommandObserver.Add(this._standardToolStripPanel.deleteToolStripButton);
            deleteTitleCommandObserver.Add(this.deleteMenuItem);
            this.EditorCommandObservers.Add("DeleteTitle", deleteTitleCommandObserver);

            ApplicationCommand retireTitleCommand = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["RetireTitle"];
            retireTitleCommand.ApplicationWindow = this;
            this.EditorCommands.Add(retireTitleCommand);

            CommandObserver retireTitleCommandObserver = new CommandObserver(retireTitleCommand);
            retireTitleCommandObserver.Add(this._standardToolStripPanel.retireToolStripButton);
            retireTitleCommandObserver.Add(this.retireMenuItem);
            this.EditorCommandObservers.Add("RetireTitle", retireTitleCommandObserver);

            ApplicationCommand printTitleCommand = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["PrintTitle"];
            printTitleCommand.ApplicationWindow = this;
            this.EditorCommands.Add(printTitleCommand);

            CommandObserver printTitleCommandObserver = new CommandObserver(printTitleCommand);
            printTitleCommandObserver.Add(this._standardToolStripPanel.printToolStripButton);
            printTitleCommandObserver.Add(this.printMenuItem);
            this.EditorCommandObservers.Add("PrintTitle", printTitleCommandObserver);
        }

        /// <summary>
        /// Gives each menu item its localization metadata id under its parent menu item.
        /// CausesValidation makes focused controls validate when the main menu is used.
        /// </summary>
        private void SetupMainMenu()
        {
            this.titleDetailMainMenu.CausesValidation = true;

            this.SetMetadataId(this.fileMenuItem, 513);
            this.fileMenuItem.SetMetadataId(this.newMenuItem, 520);
            this.newMenuItem.SetMetadataId(this.newTitleMenuItem, 2699);
            this.fileMenuItem.SetMetadataId(this.saveMenuItem, 549);
            this.fileMenuItem.SetMetadataId(this.saveAndCloseMenuItem, 550);
            this.fileMenuItem.SetMetadataId(this.deleteMenuItem, 526);
            this.fileMenuItem.SetMetadataId(this.printMenuItem, 523);
            this.fileMenuItem.SetMetadataId(this.closeMenuItem, 551);

            this.SetMetadataId(this.viewMenuItem, 515);
            this.viewMenuItem.SetMetadataId(this.toolbarsMenuItem, 534);
            this.viewMenuItem.SetMetadataId(this.tabsMenuItem, 4735);

            this.SetMetadataId(this.actionsMenuItem, 519);
            this.actionsMenuItem.SetMetadataId(this.searchMenuItem, 536);
            this.actionsMenuItem.SetMetadataId(this.addLicenseMenuItem, 4875);

            this.SetMetadataId(this.helpMenuItem, 518);
            this.helpMenuItem.SetMetadataId(this.brariVanHelpMenuItem, 547);
            this.helpMenuItem.SetMetadataId(this.aboutMenuItem, 548);

            this.SetMetadataId(this.retireMenuItem, 2700);
        }

        /// <summary>
        /// Each panel receives this window as its owner; the panels are added to tabs in
        /// LoadTabPanels.
        /// </summary>
        private void SetupTabPanels()
        {
            this._licensePanel = new LicensePanel(this);
            this._commentsPanel = new CommentsPanel(this);
            this._assetsPanel = new AssetsPanel(this);
            this._filesPanel = new TitleFilesPanel(this);
            this._programsPanel = new TitleProgramsPanel(this);
            this._masterItemsPanel = new MasterItemsPanel(this);
        }

        private void LoadTabPanels()
        {
            // Tab layout is stored under the key "TitleDetailWindow". The main control prefers the
            // programs page and the secondary control prefers the license page.
            this.tabControlPair.UserSettingsKey = typeof(TitleDetailWindow).Name;
            this.tabControlPair.MainTabControl.PreferredTabPageName = TitleDetailWindow.programsTabName;
            this.tabControlPair.SecondaryTabControl.PreferredTabPageName = TitleDetailWindow.licenseTabName;
            
            // Files and programs go to the main tab control; license, comments, master items and
            // assets go to the secondary one. Pages are added in this order within each control.
            BrariVanTabPage licensePage = this.AddTabPage(this._licensePanel, TitleDetailWindow.licenseTabName, BrariVanTabControlPair.TabControlsPresent.TabControl2);
            BrariVanTabPage filesPage = this.AddTabPage(this._filesPanel, TitleDetailWindow.filesTabName,BrariVanTabControlPair.TabControlsPresent.TabControl1);
            BrariVanTabPage programsPage = this.AddTabPage(this._programsPanel, TitleDetailWindow.programsTabName, BrariVanTabControlPair.TabControlsPresent.TabControl1);
            BrariVanTabPage commentsPage = this.AddTabPage(this._commentsPanel, TitleDetailWindow.commentsTabName, BrariVanTabControlPair.TabControlsPresent.TabControl2);
            BrariVanTabPage masterItemsPage = this.AddTabPage(this._masterItemsPanel, TitleDetailWindow.masterItemsTabName, BrariVanTabControlPair.TabControlsPresent.TabControl2);
            BrariVanTabPage assetsPage = this.AddTabPage(this._assetsPanel, TitleDetailWindow.assetsTabName, BrariVanTabControlPair.TabControlsPresent.TabControl2);

            // Each page then gets its own localized title id from the constants above.
            if (licensePage != null)
            {
                this.SetMetadataId(licensePage, TitleDetailWindow.licensePanelMetaID);
            }
            if (commentsPage != null)
            {
                this.SetMetadataId(commentsPage, TitleDetailWindow.commentsPanelMetaID);
            }
            if (assetsPage != null)
            {
                this.SetMetadataId(assetsPage, TitleDetailWindow.assetsTabTitleMetaID);                
            }
            if (filesPage != null)
            {
                this.SetMetadataId(filesPage, TitleDetailWindow.filesTabTitleMetaID);
            }
            if (programsPage != null)
            {
                this.SetMetadataId(programsPage, TitleDetailWindow.programsTabTitleMetaID);
            }
            if (masterItemsPage != null)
            {
                this.SetMetadataId(masterItemsPage, TitleDetailWindow.masterItemsTabTitleMetaID);
            }
        }

        /// <summary>
        /// Builds a page that uses tabName as both its name and its text, turns validation on for
        /// it, and adds it to the chosen tab control.
        /// </summary>
        private BrariVanTabPage AddTabPage(BrariVanPanel tabPanel, string tabName, BrariVanTabControlPair.TabControlsPresent tabControlSelection)
        {
            BrariVanTabPage tabPage = new BrariVanTabPage(tabName, tabName, tabPanel);
            tabPage.CausesValidation=true;
                        
            tabControlPair.AddPage(tabPage, tabControlSelection);

            return tabPage;
        }

        /// <summary>
        /// Stamps the last-modified fields, then saves the title and its license attachments in one
        /// transaction. Any failure rolls back and is rethrown. After a successful commit it locks
        /// the title again, refreshes the command states and reapplies control read-only state only
        /// if ReadOnly changed.
        /// </summary>
        public override void Persist()
        {
            // The stamp is set before the transaction starts, so after a rollback the in-memory
            // title still carries the new modifier and date.
            this.SetLastModifiedValues(this.DBSession, this._title);

            try
            {
                this.DBSession.BeginTransaction();
                SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.PersistSoftwareTitle(this.DBSession, this._title);
                this.SynchronizeLicenseAttachments();
                this.DBSession.CommitTransaction();
            }
            catch (Exception)
            {
                this.DBSession.RollbackTransaction();
                throw;
            }

            // Locking again after the commit is what sets the lock state that UpdateReadOnlyFlag
            // reads a few lines below.
            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.LockSoftwareTitle(this.DBSession, this.Title);

            this.EditorCommands.ValidateCommandsState();

            // The old value is kept so that SetControlsReadOnly runs only when the flag actually
            // changes.
            bool readOnly = this.ReadOnly;
            this.UpdateReadOnlyFlag();
            if (readOnly != this.ReadOnly)
            {
                this.SetControlsReadOnly(this);
            }
        }

        /// <summary>
        /// Uploads each license attachment that has a LocalName into the license attachment
        /// repository under the license id. Any failure is wrapped in an ApplicationErrorException,
        /// which Persist's catch then turns into a rollback.
        /// </summary>
        private void SynchronizeLicenseAttachments()
        {
            try
            {
                IAttachmentHandler attachmentHandler = new AttachmentHandler();

                foreach (SoftwareLicense license in _title.Licenses)
                {
                    foreach (BaseAttachment attachment in license.Attachments)
                    {
                        // Attachments with a null or empty LocalName are skipped.
                        if (!String.IsNullOrEmpty(attachment.LocalName))
                        {
                            attachmentHandler.CreateAttachment(license.Id, LicenseAttachmentsPanel.SlamRepositoryName, attachment.LocalName, attachment.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, WinFormErrorCode.CreateAttachment, this._title.Name);
            }
        }

        /// <summary>
        /// The modifier is fetched through the administration service for the current session's
        /// client id. The date is local time.
        /// </summary>
        private void SetLastModifiedValues(BrariVan.Core.DataAccess.DBSession dbSession, SoftwareTitle title)
        {
            int technicianId = TDE.Session.ClientIdentifier;
            title.LastModifiedBy = Administration.AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo(dbSession, technicianId);
            title.LastModifiedDate = DateTime.Now;
        }

        #endregion

        /// <summary>
        /// Notification received that the form's editable object was changed.
        /// </summary>
        /// <param name="editableObjectChangeType"><b>EditableObjectChangeType</b></param>
        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            // Publishes a TitlesUpdated event with the title and change type, then rebuilds the
            // caption and identifier. A title whose Id is no longer NewTitleId then shows its id
            // instead of New.
            TitleChangeEventArgs e = new TitleChangeEventArgs(this._title, editableObjectChangeType);
            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Events.TitlesUpdated(this, e);

            this.SetFormCaption();
        }
        
        /// <summary>
        /// Cancel runs before Close, so the window closes with pending edits discarded.
        /// </summary>
        internal void CancelAndClose()
        {
            this.Cancel();
            this.Close();
        }

        /// <summary>
        /// An unsaved title (Add) has nothing to delete, so the window just cancels and closes.
        /// Otherwise the DeleteTitle command runs and the window closes only if the command did not
        /// set Cancel on the arguments.
        /// </summary>
        public void Delete()
        {
            if (this._formConversationManager.EditableObjectChangeType == EditableObjectChangeType.Add)
            {
                this.CancelAndClose();
                return;
            }

            CommandExecutionEventArgs args = new CommandExecutionEventArgs("DeleteTitle");
            this.EditorCommands["DeleteTitle"].Execute(this, args);

            if (!args.Cancel)
            {
                this.CancelAndClose();
            }
        }

        internal void OnSave(object sender, EventArgs e)
        {
            this.Save();
        }

        internal void OnSaveAndClose(object sender, EventArgs e)
        {
            this.SaveAndClose();
        }

        internal void OnPrint(object sender, EventArgs e)
        {
            this.EditorCommands["PrintTitle"].Execute(this);
        }

        private void newTitleMenuItem_Click(object sender, EventArgs e)
        {
            this.EditorCommands["NewTitle"].Execute(this);
        }
        
        internal void OnDelete(object sender, EventArgs e)
        {
            this.Delete();
        }

        /// <summary>
        /// Retiring is refused, with an error dialog, while the title is unsaved or has unsaved
        /// changes. Otherwise the RetireTitle command runs and the window closes only when its
        /// Result is the boolean true; any other result leaves it open.
        /// </summary>
        internal void OnRetire(object sender, EventArgs e)
        {
            if (this._title.Id == UiConstants.NewTitleId
                || this.IsDirty == true)
            {
                TDE.ShowDialog(SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(2833),
                    SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(2832), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);

                return;
            }

            ApplicationCommand retireCommand = this.EditorCommands["RetireTitle"];
            retireCommand.Execute(this);
            object result = retireCommand.Result;
            if (result is Boolean && ((bool)result))
            {
                this.Close();
            }
        }
       
        #region ActionMenuItems
        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        private void saveAndCloseMenuItem_Click(object sender, EventArgs e)
        {
            this.SaveAndClose();
        }

        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            this.Delete();
        }

        private void retireMenuItem_Click(object sender, EventArgs e)
        {
            this.OnRetire(sender, e);
        }

        private void searchMenuItem_Click(object sender, EventArgs e)
        {
            this.Search();
        }

        /// <summary>
        /// Repaints the window, then opens a modeless title search dialog while a wait cursor
        /// shows. The wait cursor ends once Show returns. Any failure is rethrown as a title search
        /// error.
        /// </summary>
        private void Search()
        {
            try
            {
                // The repaint happens before the wait cursor appears.
                this.Refresh();

                using (WaitCursor waitcursor = new WaitCursor())
                {
                    ModuleSearchDialog dialog = new ModuleSearchDialog();
                    dialog.EntitySearchItem = SoftwareLicensingSearchItems.TitlesSearchItem;

                    dialog.Show();
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, SoftwareLicensingModuleErrorCode.SearchTitles);
            }
        }

        private void printMenuItem_Click(object sender, EventArgs e)
        {
            this.EditorCommands["PrintTitle"].Execute(this);
        }
        #endregion

        #region Overrides help menu items

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            TDE.Integration.ShowHelpAboutDialog();
        }

        internal void OnHelp(object sender, EventArgs e)
        {
            this.Help();
        }

        #endregion

        private void closeMenuItem_Click(object sender, EventArgs e)
        {
           this.Close();
        }

        /// <summary>
        /// The status text is shown only when AddLicense reports success; a false result shows
        /// nothing.
        /// </summary>
        internal void OnAddLicense(object sender, EventArgs e)
        {
            if (SoftwareLicensingCommon.AddLicense(this.DBSession, this))
            {
                this.ShowStatus(SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(TitleDetailWindow.AddedLicenseStatusbarId));
            }
        }

        private void brariVanHelpMenuItem_Click(object sender, EventArgs e)
        {
            this.Help();
        }       

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the panels and toolbars are released in
            // DisposeCore.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the designer controls and their layout. It also attaches metadata leaves and
        /// containers: the leaves map component names in the header panel and status strip to
        /// localization ids, and the containers group them under this window. The tab control pair
        /// fills the space below the header and gives the main tab control half the width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf mmlStatusBarText = new MetadataLeaf();
            MetadataLeaf mmlTitleName = new MetadataLeaf();
            MetadataLeaf mmlLicensesOwned = new MetadataLeaf();
            MetadataLeaf mmlLicensesAssigned = new MetadataLeaf();
            MetadataLeaf mmlAssetsWithoutLicense = new MetadataLeaf();
            MetadataLeaf mmlStatus = new MetadataLeaf();
            MetadataLeaf mmlPublisher = new MetadataLeaf();
            MetadataLinkableContainer mlcFileMenu = new MetadataLinkableContainer();
            MetadataLinkableContainer mlcViewMenu = new MetadataLinkableContainer();
            MetadataLinkableContainer mlcActionsMenu = new MetadataLinkableContainer();
            MetadataLinkableContainer mlcHelpMenu = new MetadataLinkableContainer();
            MetadataContainer mcTitleDetailWindowStatusStrip = new MetadataContainer();
            MetadataContainer mcTitleDetailWindowHeaderPanel = new MetadataContainer();
            MetadataContainer mcTitleDetailWindowMainMenu = new MetadataContainer();
            MetadataContainer mcSoftwareLicensingHeaderPanel = new MetadataContainer();
            this.titleDetailStatusLabel = new BrariVanToolStripStatusLabel();
            this.fileMenuItem = new BrariVanToolStripMenuItem();
            this.newMenuItem = new BrariVanToolStripMenuItem();
            this.newTitleMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveMenuItem = new BrariVanToolStripMenuItem();
            this.saveAndCloseMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.closeMenuItem = new BrariVanToolStripMenuItem();
            this.viewMenuItem = new BrariVanToolStripMenuItem();
            this.tabsMenuItem = new BrariVanToolStripMenuItem();
            this.toolbarsMenuItem = new BrariVanToolStripMenuItem();
            this.actionsMenuItem = new BrariVanToolStripMenuItem();
            this.retireMenuItem = new BrariVanToolStripMenuItem();
            this.addLicenseMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.searchMenuItem = new BrariVanToolStripMenuItem();
            this.helpMenuItem = new BrariVanToolStripMenuItem();
            this.brariVanHelpMenuItem = new BrariVanToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutMenuItem = new BrariVanToolStripMenuItem();
            this.titleDetailWindowStatusStrip = new BrariVanStatusStrip();
            this.titleDetailHeaderPanel = new TitleDetailHeaderPanel();
            this.titleDetailMainMenu = new BrariVanMenuStrip();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tabControlPair = new BrariVan.Application.Framework.WinForms.BrariVanTabControlPair();
            this.tabsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.titleDetailWindowStatusStrip.SuspendLayout();
            this.titleDetailMainMenu.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleDetailStatusLabel
            // 
            this.titleDetailStatusLabel.Name = "titleDetailStatusLabel";
            this.titleDetailStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.toolStripSeparator1,
            this.saveMenuItem,
            this.saveAndCloseMenuItem,
            this.toolStripSeparator2,
            this.deleteMenuItem,
            this.toolStripSeparator3,
            this.printMenuItem,
            this.toolStripSeparator4,
            this.closeMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileMenuItem.Text = "File";
            // 
            // newMenuItem
            // 
            this.newMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTitleMenuItem});
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.Size = new System.Drawing.Size(214, 22);
            this.newMenuItem.Text = "New";
            // 
            // newTitleMenuItem
            // 
            this.newTitleMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.NewSoftwareTitle_16x16;
            this.newTitleMenuItem.Name = "newTitleMenuItem";
            this.newTitleMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newTitleMenuItem.Size = new System.Drawing.Size(133, 22);
            this.newTitleMenuItem.Text = "Title";
            this.newTitleMenuItem.Click += new System.EventHandler(this.newTitleMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(211, 6);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.Save_16x16;
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveMenuItem.Size = new System.Drawing.Size(214, 22);
            this.saveMenuItem.Text = "Save";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // saveAndCloseMenuItem
            // 
            this.saveAndCloseMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.Save_And_Close;
            this.saveAndCloseMenuItem.Name = "saveAndCloseMenuItem";
            this.saveAndCloseMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this.saveAndCloseMenuItem.Size = new System.Drawing.Size(214, 22);
            this.saveAndCloseMenuItem.Text = "Save and Close";
            this.saveAndCloseMenuItem.Click += new System.EventHandler(this.saveAndCloseMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(211, 6);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.title_detail_delete;
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.deleteMenuItem.Size = new System.Drawing.Size(214, 22);
            this.deleteMenuItem.Text = "Delete";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(211, 6);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.title_detail_print;
            this.printMenuItem.Name = "printMenuItem";
            this.printMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printMenuItem.Size = new System.Drawing.Size(214, 22);
            this.printMenuItem.Text = "Print";
            this.printMenuItem.Click += new System.EventHandler(this.printMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(211, 6);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            this.closeMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.closeMenuItem.Size = new System.Drawing.Size(214, 22);
            this.closeMenuItem.Text = "Close";
            this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabsMenuItem,
            this.toolbarsMenuItem});
            this.viewMenuItem.Name = "viewMenuItem";
            this.viewMenuItem.Size = new System.Drawing.Size(42, 20);
            this.viewMenuItem.Text = "View";
            // 
            // tabsMenuItem
            // 
            this.tabsMenuItem.DropDown = this.tabsContextMenuStrip;
            this.tabsMenuItem.Name = "tabsMenuItem";
            this.tabsMenuItem.Size = new System.Drawing.Size(118, 22);
            this.tabsMenuItem.Text = "Tabs";
            // 
            // toolbarsMenuItem
            // 
            this.toolbarsMenuItem.Name = "toolbarsMenuItem";
            this.toolbarsMenuItem.Size = new System.Drawing.Size(118, 22);
            this.toolbarsMenuItem.Text = "Toolbars";
            // 
            // actionsMenuItem
            // 
            this.actionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.retireMenuItem,
            this.addLicenseMenuItem,
            this.toolStripSeparator14,
            this.searchMenuItem});
            this.actionsMenuItem.Name = "actionsMenuItem";
            this.actionsMenuItem.Size = new System.Drawing.Size(54, 20);
            this.actionsMenuItem.Text = "Actions";
            // 
            // retireMenuItem
            // 
            this.retireMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.RetireSoftwareTitle_16x16;
            this.retireMenuItem.Name = "retireMenuItem";
            this.retireMenuItem.Size = new System.Drawing.Size(154, 22);
            this.retireMenuItem.Text = "Retire";
            this.retireMenuItem.Click += new System.EventHandler(this.retireMenuItem_Click);
            // 
            // addLicenseMenuItem
            // 
            this.addLicenseMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.AddLicense;
            this.addLicenseMenuItem.Name = "addLicenseMenuItem";
            this.addLicenseMenuItem.Size = new System.Drawing.Size(154, 22);
            this.addLicenseMenuItem.Text = "Add License";
            this.addLicenseMenuItem.Click += new System.EventHandler(this.OnAddLicense);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(151, 6);
            // 
            // searchMenuItem
            // 
            this.searchMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.search_16x16;
            this.searchMenuItem.Name = "searchMenuItem";
            this.searchMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.searchMenuItem.Size = new System.Drawing.Size(154, 22);
            this.searchMenuItem.Text = "Search...";
            this.searchMenuItem.Click += new System.EventHandler(this.searchMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.brariVanHelpMenuItem,
            this.toolStripSeparator11,
            this.aboutMenuItem});
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(41, 20);
            this.helpMenuItem.Text = "Help";
            // 
            // brariVanHelpMenuItem
            // 
            this.brariVanHelpMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.title_detail_help;
            this.brariVanHelpMenuItem.Name = "brariVanHelpMenuItem";
            this.brariVanHelpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.brariVanHelpMenuItem.Size = new System.Drawing.Size(201, 22);
            this.brariVanHelpMenuItem.Text = "DORVIMEX BrariVan! Help";
            this.brariVanHelpMenuItem.Click += new System.EventHandler(this.brariVanHelpMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(198, 6);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Image = global::BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing.Properties.Resources.BrariVan_16x16;
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(201, 22);
            this.aboutMenuItem.Text = "About DORVIMEX BrariVan!";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // titleDetailWindowStatusStrip
            // 
            this.titleDetailWindowStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.titleDetailStatusLabel});
            this.titleDetailWindowStatusStrip.Location = new System.Drawing.Point(0, 484);
            mmlStatusBarText.ComponentName = null;
            mmlStatusBarText.Id = -1;
            mmlStatusBarText.ThisComponent = this.titleDetailStatusLabel;
            this.titleDetailWindowStatusStrip.MetadataIds.Add(mmlStatusBarText);
            this.titleDetailWindowStatusStrip.Name = "titleDetailWindowStatusStrip";
            this.titleDetailWindowStatusStrip.Size = new System.Drawing.Size(850, 22);
            this.titleDetailWindowStatusStrip.TabIndex = 7;
            this.titleDetailWindowStatusStrip.Text = "brariVanStatusStrip1";
            // 
            // titleDetailHeaderPanel
            // 
            this.titleDetailHeaderPanel.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.titleDetailHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleDetailHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.titleDetailHeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            mmlTitleName.ComponentName = "titleNameTextBox";
            mmlTitleName.Id = 2061;
            mmlLicensesOwned.ComponentName = "licensesOwnedTextBox";
            mmlLicensesOwned.Id = 2063;
            mmlLicensesAssigned.ComponentName = "licensesAssignedTextBox";
            mmlLicensesAssigned.Id = 2064;
            mmlAssetsWithoutLicense.ComponentName = "assetsWithoutALicenseTextBox";
            mmlAssetsWithoutLicense.Id = 2065;
            mmlStatus.ComponentName = "statusTextBox";
            mmlStatus.Id = 2066;
            mmlPublisher.ComponentName = "publisherComboBox";
            mmlPublisher.Id = 2062;
            this.titleDetailHeaderPanel.MetadataIds.Add(mmlTitleName);
            this.titleDetailHeaderPanel.MetadataIds.Add(mmlLicensesOwned);
            this.titleDetailHeaderPanel.MetadataIds.Add(mmlLicensesAssigned);
            this.titleDetailHeaderPanel.MetadataIds.Add(mmlAssetsWithoutLicense);
            this.titleDetailHeaderPanel.MetadataIds.Add(mmlStatus);
            this.titleDetailHeaderPanel.MetadataIds.Add(mmlPublisher);
            this.titleDetailHeaderPanel.Name = "titleDetailHeaderPanel";
            this.titleDetailHeaderPanel.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.titleDetailHeaderPanel.Size = new System.Drawing.Size(850, 95);
            this.titleDetailHeaderPanel.TabIndex = 0;
            this.titleDetailHeaderPanel.ConsolidateMetadataIds();
            // 
            // titleDetailMainMenu
            // 
            this.titleDetailMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.viewMenuItem,
            this.actionsMenuItem,
            this.helpMenuItem});
            this.titleDetailMainMenu.Location = new System.Drawing.Point(0, 0);
            mlcFileMenu.ComponentName = null;
            mlcFileMenu.Id = -1;
            mlcFileMenu.ThisComponent = this.fileMenuItem;
            mlcViewMenu.ComponentName = null;
            mlcViewMenu.Id = -1;
            mlcViewMenu.ThisComponent = this.viewMenuItem;
            mlcActionsMenu.ComponentName = null;
            mlcActionsMenu.Id = -1;
            mlcActionsMenu.ThisComponent = this.actionsMenuItem;
            mlcHelpMenu.ComponentName = null;
            mlcHelpMenu.Id = -1;
            mlcHelpMenu.ThisComponent = this.helpMenuItem;
            this.titleDetailMainMenu.MetadataIds.Add(mlcFileMenu);
            this.titleDetailMainMenu.MetadataIds.Add(mlcViewMenu);
            this.titleDetailMainMenu.MetadataIds.Add(mlcActionsMenu);
            this.titleDetailMainMenu.MetadataIds.Add(mlcHelpMenu);
            this.titleDetailMainMenu.Name = "titleDetailMainMenu";
            this.titleDetailMainMenu.Size = new System.Drawing.Size(850, 24);
            this.titleDetailMainMenu.TabIndex = 2;
            this.titleDetailMainMenu.Text = "brariVanMenuStrip1";
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControlPair);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.titleDetailWindowStatusStrip);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.titleDetailHeaderPanel);
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(850, 506);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(850, 531);
            this.toolStripContainer1.TabIndex = 3;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // tabControlPair
            // 
            this.tabControlPair.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPair.Location = new System.Drawing.Point(0, 95);
            this.tabControlPair.MainControlWidthPercentage = 50;
            this.tabControlPair.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlPair.Name = "tabControlPair";
            this.tabControlPair.Padding = new System.Windows.Forms.Padding(10, 15, 0, 10);
            this.tabControlPair.Size = new System.Drawing.Size(850, 389);
            this.tabControlPair.TabIndex = 1;
            this.tabControlPair.UserSettingsKey = "";
            // 
            // tabsContextMenuStrip
            // 
            this.tabsContextMenuStrip.Name = "tabsContextMenuStrip";
            this.tabsContextMenuStrip.Size = new System.Drawing.Size(153, 26);
            // 
            // TitleDetailWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 555);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.titleDetailMainMenu);
            this.HelpContextId = 6005;
            mcTitleDetailWindowStatusStrip.ComponentName = "titleDetailWindowStatusStrip";
            mcTitleDetailWindowStatusStrip.MetadataIds.Add(mmlStatusBarText);
            mcTitleDetailWindowStatusStrip.ThisComponent = this.titleDetailWindowStatusStrip;
            mcTitleDetailWindowHeaderPanel.ComponentName = "TitleDetailHeaderPanel";
            mcTitleDetailWindowHeaderPanel.MetadataIds.Add(mmlTitleName);
            mcTitleDetailWindowHeaderPanel.MetadataIds.Add(mmlLicensesOwned);
            mcTitleDetailWindowHeaderPanel.MetadataIds.Add(mmlLicensesAssigned);
            mcTitleDetailWindowHeaderPanel.MetadataIds.Add(mmlAssetsWithoutLicense);
            mcTitleDetailWindowHeaderPanel.MetadataIds.Add(mmlStatus);
            mcTitleDetailWindowHeaderPanel.MetadataIds.Add(mmlPublisher);
            mcTitleDetailWindowHeaderPanel.ThisComponent = this.titleDetailHeaderPanel;
            mcTitleDetailWindowMainMenu.ComponentName = "titleDetailMainMenu";
            mcTitleDetailWindowMainMenu.MetadataIds.Add(mlcFileMenu);
            mcTitleDetailWindowMainMenu.MetadataIds.Add(mlcViewMenu);
            mcTitleDetailWindowMainMenu.MetadataIds.Add(mlcActionsMenu);
            mcTitleDetailWindowMainMenu.MetadataIds.Add(mlcHelpMenu);
            mcTitleDetailWindowMainMenu.ThisComponent = this.titleDetailMainMenu;
            mcSoftwareLicensingHeaderPanel.ComponentName = "SoftwareLicensingHeaderPanel";
            mcSoftwareLicensingHeaderPanel.ThisComponent = null;
            this.MetadataIds.Add(mcTitleDetailWindowStatusStrip);
            this.MetadataIds.Add(mcTitleDetailWindowHeaderPanel);
            this.MetadataIds.Add(mcTitleDetailWindowMainMenu);
            this.MetadataIds.Add(mcSoftwareLicensingHeaderPanel);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "TitleDetailWindow";
            this.Text = "SoftwareLicensingDetailWindow";
            this.WindowCaption = "SoftwareLicensingDetailWindow";
            this.titleDetailWindowStatusStrip.ResumeLayout(false);
            this.titleDetailWindowStatusStrip.PerformLayout();
            this.titleDetailMainMenu.ResumeLayout(false);
            this.titleDetailMainMenu.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
