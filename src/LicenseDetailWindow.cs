using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Displays license detail information.
    /// </summary>
    public partial class LicenseDetailWindow : BrariVanDialog
    {
        // Constants.
        private const int GeneralTabId = 2365;
        private const int AssetsTabId = 2366;
        private const int CommentsTabId = 2367;
        private const int AttachmentsTabId = 2368;
        private const string LicenseDetailTabKey = "LicenseDetailWindow";
        private const int TitleMustBeSavedCaptionId = 2832;
        private const int TitleMustBeSavedMessageId = 2833;

        // Data object.
        private SoftwareLicense _license;

        // Parent title.
        private SoftwareTitle _parentSoftwareTitle;

        // Tab panels.
        private LicenseGeneralPanel _generalPanel;
        private LicenseAssetsPanel _assetsPanel;
        private LicenseCommentsPanel _commentsPanel;
        private LicenseAttachmentsPanel _attachmentsPanel;

        // Original attachments.
        private BaseAttachmentCollection _originalAttachments;

        // Constants used for retrieving tab panels
        private const string GeneralTabName = "generalTab";
        private const string AssetsTabName = "assetsTab";
        private const string CommentsTabName = "commentsTab";
        private const string AttachmentsTabName = "attachmentsTabName";

        // Reference to Title detail window.
        private TitleDetailWindow _titleDetailWindow;

        #region Constructors

        /// <summary>
        /// Construct the window.
        /// </summary>
        /// <param name="titleDetailWindow"></param>
        /// <param name="license"></param>
        /// <param name="dbSession"></param>
        /// <param name="parentSoftwareTitle"></param>
        public LicenseDetailWindow(TitleDetailWindow titleDetailWindow, SoftwareLicense license, DBSession dbSession, SoftwareTitle parentSoftwareTitle)
            : base(license, dbSession)
        {
            this.License = license;
            _titleDetailWindow = titleDetailWindow;
            _parentSoftwareTitle = parentSoftwareTitle;

            // This must run before InitializeComponent so that ReadOnly is already set when the
            // controls are built. It reads _parentSoftwareTitle and License, so it must also
            // follow the assignments above. It opens its own database connection to check licence
            // permissions.
            UpdateReadOnlyFlag();
            InitializeComponent();

            headerPanel.ParentBrariVanForm = this;
            // This needs the toolbar buttons, so it can only run after InitializeComponent. It
            // depends on ReadOnly, which was computed before the controls existed.
            SetCommandsEnabledDisabled();
            tabControl.ShowTabHeader = true;
            tabControl.TabSelectionMenuVisible = false;

            // Save what we have loaded in the attachments.
            StoreOriginalAttachments();
        }

        /// <summary>
        /// Store the attachments that we currently have.
        /// </summary>
        private void StoreOriginalAttachments()
        {
            // Loop through all of the original attachments.
            foreach (BaseAttachment attachment in License.Attachments)
            {
                // This is a snapshot of references taken at construction time. On cancel,
                // RevertLicenseAttachmentsToOriginal compares against it and restores from it.
                OriginalAttachments.Add(attachment);
            }
        }

        /// <summary>
        /// Update whether or not this window is read-only.
        /// </summary>
        private void UpdateReadOnlyFlag()
        {
            // If the current user does not have permission to modify titles then the window cannot be edited.
            bool modifyTitleAllowed = TDE.Security.IsAuthorizedForExecution(SoftwareLicensingSecurableOperations.ModifyTitle);
            // The rights check is made against this specific title, on top of the general
            // ModifyTitle operation above.
            bool userWritableOwner = TitleCommand.IsAuthorizedToModifyTitle(_parentSoftwareTitle);

            // The user may not be permitted to modify this license.
            bool modifyLicenseAllowed = IsAuthorizedToModifyLicense();

            // If the user cannot open for edit or if the title or the license
            // items have already been retired then they are read only.
            bool titleOrLicenseRetired = _license.IsRetired || _parentSoftwareTitle.IsRetired;

            // If the Title was able to be locked or it is new then it doesn't matter if we could lock the title.
            bool canLockTitle = ( _parentSoftwareTitle.WasLocked || _parentSoftwareTitle.Id == UiConstants.NewTitleId );

            // The window is read only if the user was denied for the correct privilege or if the database wasn't writable.
            ReadOnly = !modifyTitleAllowed
                        || !userWritableOwner
                        || !modifyLicenseAllowed
                        || titleOrLicenseRetired
                        || !canLockTitle;
        }

        /// <summary>
        /// Set the commands either enabled or disabled depending on the parent software title.
        /// </summary>
        private void SetCommandsEnabledDisabled()
        {
            // Set add asset button enable or disable.
            addAssetButton.Enabled = !ReadOnly;

            // If the title is new or the license is new then the license can never be upgraded or renewed. The
            // license must also be in the collection of licenses of the title for retiring to be enabled.
            bool isNewLicence = ( _parentSoftwareTitle.Id == UiConstants.NewTitleId || _license.Id == SoftwareLicensingCommon.NewUnsavedLicenseId );
            // Retire stays disabled for a licence that has not yet been added to the title's
            // Licenses collection. This is so even when the window is editable.
            retireLicenseButton.Enabled = ( !ReadOnly && _parentSoftwareTitle.Licenses.Contains( _license ) );
            // Upgrade and renew need both the title and the licence to be saved (Id not 0), as
            // well as write access.
            upgradeLicenseButton.Enabled = (!ReadOnly && (!isNewLicence));
            renewLicenseButton.Enabled = (!ReadOnly && (!isNewLicence));
        }

        /// <summary>
        /// Set the read-only flag based on various objects.
        /// </summary>
        private void SetReadOnlyFlag()
        {
            // Update the read only flag.
            bool oldReadOnly = ReadOnly;
            // UpdateReadOnlyFlag overwrites ReadOnly, so the old value has to be captured first to
            // detect a change.
            UpdateReadOnlyFlag();

            // If there was a change then update the state of any controls that need to be updated based on that change.
            if (oldReadOnly != ReadOnly)
            {
                // Controls and buttons are refreshed only when the flag actually flips, which
                // avoids redundant UI work on repeated calls.
                SetControlsReadOnly(this);

                SetCommandsEnabledDisabled();
            }
        }

        /// <summary>
        /// Determines whether the user is authorized to modify this license.
        /// </summary>
        private bool IsAuthorizedToModifyLicense()
        {
            bool canBeModified = true;
            using (DBSession dbSession = DBSession.Connect())
            {
                // For a licence not yet saved, License.Id is 0 here.
                IdCollection licenseIds = new IdCollection { License.Id };
                using (SoftwareLicensePermissionCollection licensePermissions = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicensePermissions(dbSession, licenseIds))
                {
                    // If no permission row comes back, the licence counts as modifiable. Only the
                    // first row is read, because exactly one id was requested.
                    canBeModified = licensePermissions.Count > 0 ? licensePermissions[0].CanBeModified : true;
                }
            }

            return canBeModified;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Initializes the tab panels
        /// </summary>
        protected override void PreApplyMetadata()
        {
            // Panels must exist before LoadTabPanels adds them as pages. The accept button state
            // depends on ReadOnly, which was set in the constructor.
            SetupTabPanels();
            LoadTabPanels();
            EnableOrDisableAcceptButton();
        }

        /// <summary>
        /// Set up the tab panels to be displayed.
        /// </summary>
        private void SetupTabPanels()
        {
            // Create the tab panels.
            _generalPanel = new LicenseGeneralPanel(this);
            _assetsPanel = new LicenseAssetsPanel(this);
            _commentsPanel = new LicenseCommentsPanel(this);

            // If attachments are licensed then the attachments tab can be created.
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.Attachments))
            {
                _attachmentsPanel = new LicenseAttachmentsPanel(this);
            }
        }
        
        /// <summary>
        /// Loads the tab panels
        /// </summary>
        private void LoadTabPanels()
        {
            // The settings key must be set before LoadComponentSettings, or the saved tab layout
            // is read under the wrong key.
            tabControl.UserSettingsKey = LicenseDetailTabKey;
            // The General tab is the preferred page; it is looked up by its page name.
            tabControl.PreferredTabPageName = GeneralTabName;

            // After the User Settings Key has been set, Load Settings
            tabControl.LoadComponentSettings();
            
            AddTabPage(_generalPanel, SoftwareLicensingAddIn.Instance.Localizer[GeneralTabId], GeneralTabName);
            AddTabPage(_assetsPanel, SoftwareLicensingAddIn.Instance.Localizer[AssetsTabId], AssetsTabName);
            AddTabPage(_commentsPanel, SoftwareLicensingAddIn.Instance.Localizer[CommentsTabId], CommentsTabName);

            // _attachmentsPanel is null when the Attachments item is not licensed, so no tab is
            // added in that case.
            if (_attachmentsPanel != null)
            {
                AddTabPage( _attachmentsPanel, SoftwareLicensingAddIn.Instance.Localizer[AttachmentsTabId], AttachmentsTabName );
            }
        }

        /// <summary>
        /// Add Tab Page to Tab Control
        /// </summary>
        /// <param name="tabPanel"></param>
        /// <param name="localizedName"></param>
        /// <param name="tabName"></param>
        /// <returns></returns>
        private BrariVanTabPage AddTabPage(BrariVanPanel tabPanel, string localizedName, string tabName)
        {
            BrariVanTabPage tabPage = new BrariVanTabPage(localizedName, tabName, tabPanel);
            // Each page validates when focus leaves it, so invalid input on one tab is caught
            // before switching tabs.
            tabPage.CausesValidation = true;
            tabControl.AddPage(tabPage, true);

            return tabPage;
        }

        /// <summary>
        /// Enable or disable the accept button depending on if the window is read only or not.
        /// </summary>
        private void EnableOrDisableAcceptButton()
        {
            dialogButtonBar.AcceptButton.Enabled = !ReadOnly;
        }

        /// <summary>
        /// Save the License.
        /// </summary>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            // First make sure the attachment panel is available and synchronize the attachments so that
            // the actual attachments are synchronized with the attachments in the grid before the object is saved.
            if (_attachmentsPanel != null)
            {
                // The grid's edits must be pushed into License.Attachments before SaveAndClose, or
                // attachment changes would not be saved. The panel is absent when attachments are
                // unlicensed.
                _attachmentsPanel.SynchronizeAttachments();
            }

            SaveAndClose();
        }
        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        #endregion

        /// <summary>
        /// closing the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Save Control settings
            tabControl.SaveComponentSettings();

            // Check if data on form is Dirty
            if (IsDirty)
            {
                // Prompt for Save on exit.
                PromptToSave(e);
            }
            else
            {
                // With nothing to save, closing always proceeds.
                e.Cancel = false;
            }

            // if we are going to be closing...
            if (this.DialogResult == DialogResult.Cancel && (!e.Cancel))
            {
                // Revert the file attachments.
                RevertLicenseAttachmentsToOriginal();
            }
        }

        #region Private Methods

        /// <summary>
        /// Click the help button to access the help.
        /// </summary>
        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }

        /// <summary>
        /// Retire the license.
        /// </summary>
        private void retireButton_Click(object sender, EventArgs e)
        {
            // Can only retire the license if the platform command returns true.
            if (_titleDetailWindow.LicensePanel.RetireLicense(_license))
            {
                // Manually set the dirty flag to false so that the window isn't prompted to be canceled.
                IsDirty = false;
                // IsDirty was just cleared, so OnFormClosing skips PromptToSave. The retire has
                // already been carried out through the title window's licence panel.
                Close();
            }
        }

        /// <summary>
        /// Upgrade the license.
        /// </summary>
        private void upgradeLicenseButton_Click(object sender, EventArgs e)
        {
            // Check the dirty flag on the title before seeing if we are able to upgrade the license.
            if (!CheckWindowDirtyFlag())
            {
                // Upgrade is refused while either this window or the title window has unsaved
                // changes. The user is told that the title must be saved first.
                return;
            }

            // A null result means the upgrade did not produce a licence, and the window stays
            // open.
            SoftwareLicense upgradedLicense = _titleDetailWindow.LicensePanel.UpgradeLicense(_license);

            // If the upgrade returned a valid license then show the license detail for the new license.
            if (upgradedLicense != null)
            {
                // Set the license to open after the grid has refreshed.
                _titleDetailWindow.LicensePanel.LicenseToOpen = upgradedLicense;

                // Manually set the dirty flag to false so that the window isn't prompted to be canceled.
                IsDirty = false;

                // Close the window
                Close();
            }
        }

        /// <summary>
        /// Renew the license.
        /// </summary>
        private void renewLicenseButton_Click(object sender, EventArgs e)
        {
            // Check the dirty flag on the title before seeing if we are able to upgrade/renew the license.
            if (!CheckWindowDirtyFlag())
            {
                return;
            }

            // A null result means no renewal was produced, and the window stays open unchanged.
            SoftwareLicense renewedLicense = _titleDetailWindow.LicensePanel.RenewLicense(_license, false);

            // If the renewal returned a valid license then show the license detail for the new license.
            if (renewedLicense != null)
            {
                // Set the license to open after the grid has refreshed.
                _titleDetailWindow.LicensePanel.LicenseToOpen = renewedLicense;
                
                // Manually set the dirty flag to false so that the window isn't prompted to be canceled.
                IsDirty = false;

                // Close the window
                Close();
            }
        }

        /// <summary>
        /// Add an asset to this license.
        /// </summary>
        private void addAssetButton_Click(object sender, EventArgs e)
        {
            // Delegate to the common function.
            if (SoftwareLicensingCommon.AddLicensedAsset(_titleDetailWindow.DBSession, _license, _parentSoftwareTitle))
            {
                // The assets grid is refreshed only when the panel's control has been created. A
                // tab that has never been shown has nothing to refresh yet.
                if ( _assetsPanel != null && _assetsPanel.Created )
                {
                    _assetsPanel.RefreshAssetsGrid();
                }
            }
        }

        /// <summary>
        /// Reverts the LicenseAttachments collection to the way it was originally when loaded.
        /// </summary>
        private void RevertLicenseAttachmentsToOriginal()
        {
            // The collections are treated as equal when their counts match and every original item
            // is still present. For example, original {A, B} and current {A, C} have equal counts,
            // but B is missing, so a revert happens.
            bool revert = false;

            // If the Original and Current Attachment Collections are different then revert the attachment 
            // collection to exactly match the original.
            if (OriginalAttachments.Count != License.Attachments.Count)
            {
                revert = true;
            }
            else
            {
                // Loop through the original attachments collection to find the record
                foreach (BaseAttachment originalAttachment in OriginalAttachments)
                {
                    if ( ( !License.Attachments.Contains( originalAttachment ) ) )
                    {
                        revert = true;
                        break;
                    }
                }
            }
            // Rebuilding from the snapshot restores the original order as well as the original
            // membership. When nothing differs, the collection is left untouched.
            if (revert)
            {
                // Clear the attachments collection and refill it with original items
                License.Attachments.Clear();
                foreach (BaseAttachment originalAttachment in OriginalAttachments)
                {
                    License.Attachments.Add(originalAttachment);
                }
            }
        }

        /// <summary>
        /// Checks the WindowDirtyFlag for the associated windows and prompts the user if needed.
        /// </summary>
        /// <returns></returns>
        private bool CheckWindowDirtyFlag()
        {
            // Check the dirty flag on the title before seeing if we are able to upgrade the license.
            if ( _titleDetailWindow.ShouldPromptToSave(false) || this.IsDirty )
            {
                // Upgrade and renew share this guard. Returning false stops the caller before any
                // licence command runs.
                SoftwareLicensingCommon.ShowLocalizedDialog(TitleMustBeSavedMessageId, TitleMustBeSavedCaptionId);
                return false; 
            }

            return true;
        }

        #endregion

        #region overrides

        /// <summary>
        /// Cleanup
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Clean up tab panels
            if (_generalPanel != null)
            {
                // Each reference is nulled after Dispose so that a later pass through here cannot
                // dispose the same object twice.
                _generalPanel.Dispose();
                _generalPanel = null;
            }
            if (_assetsPanel != null)
            {
                _assetsPanel.Dispose();
                _assetsPanel = null;
            }
            if (_commentsPanel != null)
            {
                _commentsPanel.Dispose();
                _commentsPanel = null;
            }
            if (_attachmentsPanel != null)
            {
                _attachmentsPanel.Dispose();
                _attachmentsPanel = null;
            }
            // Clean up attachment tracking collection.
            if (_originalAttachments != null)
            {
                // Only the tracking collection created by OriginalAttachments is disposed here,
                // not License.Attachments.
                _originalAttachments.Dispose();
                _originalAttachments = null;
            }

            // Dispose of the header panel
            headerPanel.ParentBrariVanForm = null;
            // The back-reference to this form is cleared first, so the header panel does not point
            // at a window being torn down.
            headerPanel.Dispose();

            // This removes the FormClosing handler that InitializeComponent attached.
            FormClosing -= OnFormClosing;

            // Continue
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Retrieve the License.
        /// </summary>
        public SoftwareLicense License
        {
            get
            {
                return _license;
            }
            set
            {
                _license = value;
            }
        }

        /// <summary>
        /// Provide access to the OriginalAttachments list for this window.
        /// </summary>
        private BaseAttachmentCollection OriginalAttachments
        {
            get
            {
                if (_originalAttachments == null)
                {
                    // The collection is created lazily on first access, so
                    // StoreOriginalAttachments and the revert logic can use it without a null
                    // check. After OnHandleDestroyed clears the field, the next access creates a
                    // new, empty collection.
                    _originalAttachments = new BaseAttachmentCollection();
                }

                return _originalAttachments;
            }
        }

        /// <summary>
        /// ParentSoftwareTitle - provide access to the parent title for this window.
        /// </summary>
        internal SoftwareTitle ParentSoftwareTitle
        {
            get 
            { 
                return _parentSoftwareTitle; 
            }
        }

        #endregion



    }
}
