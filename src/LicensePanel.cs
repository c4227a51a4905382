/*
 * Shows the licenses of one software title in a grid with six filtered views, and sends add,
 * delete, open, retire, upgrade and renew requests from buttons, context menus, the Delete and
 * Return keys and double-clicks to the licensing service and the shared SoftwareLicensingCommon
 * helpers. The constructor builds the controls, assigns metadata ids to the menu items and takes
 * the title from the parent editable object. Afterwards the binding hooks create the commands,
 * configure the grid and then wire events and compute enable state. PostBindPanelToData reads the
 * commands that PreBindPanelToData creates, so PreBindPanelToData has to run first. Each selection
 * or view change recomputes command state from the form's read-only flag and from per-license
 * permissions cached by license id.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using System.Collections.Generic;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
	public class LicensePanel : BrariVanPanel
	{
		#region Constants

		/// <summary>
		/// Metadata ids passed to SetMetadataId; the retire, upgrade and renew ids are each given
		/// to two menu items, one in the grid menu and one in the action menu.
		/// </summary>
		private const int RetireLicenseContextMenuID = 2386;
		private const int UpgradeLicenseContextMenuID = 2387;
		private const int RenewLicenseContextMenuID = 2388;
        private const int DeleteLicensesDialogCaptionId = 2546;
        private const int DeleteLicensesDialogMessageId = 2547;
        private const int AddLicenseContextMenuID = 2566;
        private const int OpenLicenseContextMenuID = 2567;
        private const int DeleteLicenseContextMenuID = 2568;
        
        /// <summary>
        /// Label ids resolved through the add-in Localizer for status-bar text; a label that
        /// localizes to blank or whitespace suppresses the status message entirely.
        /// </summary>
        private const int DeleteLicenseStatusbarId = 2704;
        private const int RetireLicenseStatusbarId = 2705;
        private const int UpgradeLicenseStatusbarId = 2706;
        private const int RenewLicenseStatusbarId = 2707;
        /// <summary>
        /// Message and caption ids for the dialog shown when upgrade or renew is attempted while
        /// the parent form has unsaved changes.
        /// </summary>
        private const int TitleMustBeSavedCaptionId = 2832;
        private const int TitleMustBeSavedMessageId = 2833;

        private const int AddedLicenseStatusbarId = 2703;

		/// <summary>
		/// TableName of the sixth view definition, the one filtered to retired licenses.
		/// </summary>
		private const string retiredView = "RetiredLicenses"; 

		#endregion		

		#region Member Fields

        /// <summary>
        /// Set in the form constructor by casting ParentEditableObject; the parameterless
        /// constructor leaves it null. It is passed to every service and helper call and supplies
        /// the grid's data.
        /// </summary>
        private SoftwareTitle _softwareTitle = null;

        /// <summary>
        /// Owns the observers created in SetupCommands; disposed and cleared in Dispose.
        /// </summary>
        private CommandObserverCollection _commandObservers = null;
        
        /// <summary>
        /// Created in SetupCommands and tied through observers to the buttons and menu items listed
        /// there; OpenLicense and the key handler also read Enabled as a permission gate.
        /// </summary>
        private BasicCommand _addCommand = null;
        private BasicCommand _deleteCommand = null;
        private BasicCommand _editCommand = null;
        private BasicCommand _renewCommand = null;
        private BasicCommand _upgradeCommand = null;
        private BasicCommand _retireCommand = null;

		/// <summary>
		/// Lazy per-license permission cache keyed by license Id; an entry of null means no
		/// permission record was returned and is queried again on next use.
		/// </summary>
		private Dictionary<int, SoftwareLicensePermission> _licensePermissions = null;

		/// <summary>
		/// Cleared at the start of every OpenLicense call; if something sets it while the detail
		/// dialog is open, OpenLicense opens that license next once the dialog closes.
		/// </summary>
		private SoftwareLicense _licenseToOpen = null;

		#endregion

		#region Properties

		/// <summary>
		/// Lets code running during the license dialog request a follow-up license to open; see
		/// OpenLicense.
		/// </summary>
		public SoftwareLicense LicenseToOpen
		{
			get { return _licenseToOpen; }
			set { _licenseToOpen = value; }
		}

		#endregion

		#region Methods

		#region Initialization

		/// <summary>
		/// Grid setup runs after the base binding; it needs _softwareTitle.Licenses, so the panel
		/// must have been built with the form constructor.
		/// </summary>
		protected override void BindPanelToData()
		{
			base.BindPanelToData();
			
			SetupGrid();
		}

		/// <summary>
		/// Commands must exist before PostBindPanelToData enables them and before any handler reads
		/// their Enabled flag.
		/// </summary>
		protected override void  PreBindPanelToData()
		{
			base.PreBindPanelToData();

			SetupCommands();
		}

		/// <summary>
		/// Events are attached only after binding, so selection changes during grid initialization
		/// do not reach SetControlsEnabledAndDisabled.
		/// </summary>
		protected override void PostBindPanelToData()
		{
			base.PostBindPanelToData();

			SetEventHandlers();
			SetControlsEnabledAndDisabled();
		}

		/// <summary>
		/// Attaches the grid events that InitializeComponent does not wire; the selection handler
		/// keeps command state in step with the current row.
		/// </summary>
		protected void SetEventHandlers()
		{
			this.licenseGrid.DoubleClick += new EventHandler(this.licenseGrid_DoubleClick);
			this.licenseGrid.KeyDown += new KeyEventHandler(this.licenseGrid_KeyDown);
			this.licenseGrid.SelectedRowChanged += new EventHandler<RowChangedEventArgs>(this.licenseGrid_SelectedRowChanged);
		}

		/// <summary>
		/// The action-menu items reuse the ids of the matching grid-menu items, so both menus show
		/// the same metadata-driven text.
		/// </summary>
		private void SetupContextMenus()
		{
			this.SetMetadataId(this.addLicenseContextMenu, LicensePanel.AddLicenseContextMenuID);
			this.SetMetadataId(this.deleteLicenseContextMenu, LicensePanel.DeleteLicenseContextMenuID);
			this.SetMetadataId(this.openLicenseContextMenu, LicensePanel.OpenLicenseContextMenuID);
			this.SetMetadataId(this.retireLicenseContextMenu, LicensePanel.RetireLicenseContextMenuID);
			this.SetMetadataId(this.upgradeLicenseContextMenu, LicensePanel.UpgradeLicenseContextMenuID);
			this.SetMetadataId(this.renewLicenseContextMenu, LicensePanel.RenewLicenseContextMenuID);

			
			this.SetMetadataId(this.retireLicenseActionContextMenu, LicensePanel.RetireLicenseContextMenuID);
			this.SetMetadataId(this.upgradeLicenseActionContextMenu, LicensePanel.UpgradeLicenseContextMenuID);
			this.SetMetadataId(this.renewLicenseActionContextMenu, LicensePanel.RenewLicenseContextMenuID);
		}

        /// <summary>
        /// Unbound, key and hidden fields are all added to view 0 and copied to the other views
        /// before InitializeGrid binds the title's Licenses, so every view has them when data first
        /// appears.
        /// </summary>
        private void SetupGrid()
		{
			this.SetUnboundColumns();
			this.SetKeyField();
			this.SetHiddenFields();
			
			this.InitLicenseGrid();
		}

		private void InitLicenseGrid()
		{
			this.licenseGrid.InitializeGrid(TDE.Credentials, _softwareTitle.Licenses);
		}

		/// <summary>
		/// View 0 is the template: its list is filled here and CopyItems adds it to views 1 to 5,
		/// which already hide IsRetired from the designer. The object-valued columns such as
		/// Location and Vendor are hidden, and their readable values come from the unbound columns
		/// added in SetUnboundColumns.
		/// </summary>
		private void SetHiddenFields()
		{
			//define hidden fields and copy over for only the licenses grid
			this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("Location"));
			this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("Department"));
			this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("PurchaseInformation"));
			this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("PreviousLicenseId"));
			this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("Attachments"));
			this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("AssociatedAssets"));
			this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("WasLocked"));
            this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("LockedBy"));
            this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("Vendor"));
            this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("Title"));
            this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("Origin"));
            this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("Type"));
            this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("SourceType"));
            this.licenseGrid.ViewDefinitions[0].HiddenFields.Add(new FieldObject("Status"));

			for (int viewIndex = 1; viewIndex < this.licenseGrid.ViewDefinitions.Count; viewIndex++)
			{
				this.licenseGrid.ViewDefinitions[viewIndex].HiddenFields.CopyItems(this.licenseGrid.ViewDefinitions[0].HiddenFields);
			}
		}

		/// <summary>
		/// Each unbound column is a name, a string type and a property path; for example
		/// LocationName is filled from Location.Name of each license row, and StatusName from
		/// Status.Description. The loop copies the set from view 0 to every other view.
		/// </summary>
		private void SetUnboundColumns()
		{
			this.licenseGrid.ViewDefinitions[0].UnboundFields.Add(new UnboundFieldObject("PurchaseOrderNumber", UnboundColumnType.String, "PurchaseInformation.PurchaseOrderNumber"));
			this.licenseGrid.ViewDefinitions[0].UnboundFields.Add(new UnboundFieldObject("LocationName", UnboundColumnType.String, "Location.Name"));
			this.licenseGrid.ViewDefinitions[0].UnboundFields.Add(new UnboundFieldObject("DepartmentName", UnboundColumnType.String, "Department.Name"));
			this.licenseGrid.ViewDefinitions[0].UnboundFields.Add(new UnboundFieldObject("TitleName", UnboundColumnType.String, "Title.Name"));
			this.licenseGrid.ViewDefinitions[0].UnboundFields.Add(new UnboundFieldObject("VendorName", UnboundColumnType.String, "Vendor.Name"));
			this.licenseGrid.ViewDefinitions[0].UnboundFields.Add(new UnboundFieldObject("OriginType", UnboundColumnType.String, "Origin.LocalizedName"));
			this.licenseGrid.ViewDefinitions[0].UnboundFields.Add(new UnboundFieldObject("TypeName", UnboundColumnType.String, "Type.Name"));
			this.licenseGrid.ViewDefinitions[0].UnboundFields.Add(new UnboundFieldObject("SourceTypeName", UnboundColumnType.String, "SourceType.Name"));
			this.licenseGrid.ViewDefinitions[0].UnboundFields.Add(new UnboundFieldObject("StatusName", UnboundColumnType.String, "Status.Description"));
			
			for (int viewIndex = 1; viewIndex < this.licenseGrid.ViewDefinitions.Count; viewIndex++)
			{
				this.licenseGrid.ViewDefinitions[viewIndex].UnboundFields.CopyItems(this.licenseGrid.ViewDefinitions[0].UnboundFields);
			}
		}
		//set the key field for each view
		private void SetKeyField()
		{
			// Id identifies each license row; views 1 onward receive the same key through
			// CopyItems.
			this.licenseGrid.ViewDefinitions[0].KeyFields.Add(new FieldObject("Id", true));
			for (int viewIndex = 1; viewIndex < this.licenseGrid.ViewDefinitions.Count; viewIndex++)
			{
				this.licenseGrid.ViewDefinitions[viewIndex].KeyFields.CopyItems(this.licenseGrid.ViewDefinitions[0].KeyFields);
			}
		}

		/// <summary>
		/// Add and delete are bound to a button and a menu item, open to one menu item, and retire,
		/// renew and upgrade to one item in each menu. The action button has no observer;
		/// SetActionCommandEnabledAndDisabled enables it by hand.
		/// </summary>
		private void SetupCommands() 
		{
			this._commandObservers = new CommandObserverCollection();

            this._addCommand = new BasicCommand("AddLicense");
            this._deleteCommand = new BasicCommand("DeleteLicense");
            this._editCommand = new BasicCommand("EditLicense");
            this._renewCommand = new BasicCommand("RenewLicense");
            this._retireCommand = new BasicCommand("RetireLicense");
            this._upgradeCommand = new BasicCommand("UpgradeLicense");

            UiUtils.CreateCommandObserver(this._addCommand, this._commandObservers, this.addButton, this.addLicenseContextMenu);
            UiUtils.CreateCommandObserver(this._deleteCommand, this._commandObservers, this.deleteButton, this.deleteLicenseContextMenu);
            UiUtils.CreateCommandObserver(this._editCommand, this._commandObservers, this.openLicenseContextMenu);
            UiUtils.CreateCommandObserver(this._retireCommand, this._commandObservers, this.retireLicenseContextMenu, this.retireLicenseActionContextMenu);
            UiUtils.CreateCommandObserver(this._renewCommand, this._commandObservers, this.renewLicenseActionContextMenu, this.renewLicenseContextMenu);
            UiUtils.CreateCommandObserver(this._upgradeCommand, this._commandObservers, this.upgradeLicenseActionContextMenu, this.upgradeLicenseContextMenu);
        }

		#endregion

		#region Constructors

        /// <summary>
        /// Calls SetupContextMenus before the title is read because it only touches controls that
        /// InitializeComponent has just created.
        /// </summary>
        public LicensePanel(BrariVanForm brariVanForm) : base(brariVanForm)
        {
            this.InitializeComponent();
            this.SetupContextMenus();

            this._softwareTitle = (SoftwareTitle)this.ParentEditableObject;
        }

        /// <summary>
        /// Builds only the controls: no context-menu metadata, and _softwareTitle stays null.
        /// </summary>
        public LicensePanel()
        {
            this.InitializeComponent();
        }

		#endregion
		
		#region Dispose

		/// <summary>
		/// Releases the permission cache and the command observers after the base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released before the base disposal; when called with
			// disposing false, the method returns after the base call and leaves managed fields
			// untouched.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
			if (!disposing)
			{
				return;
			}
			
			if (this._licensePermissions != null) 
			{
				this._licensePermissions.Clear();
				this._licensePermissions = null;
			}
			
			if (this._commandObservers != null) 
			{				
				this._commandObservers.Dispose();
				this._commandObservers = null;
			}
		}

		#endregion

		#region Licenses Grid
		
		/// <summary>
		/// Works on the single selected license only and does nothing when none is selected.
		/// Confirmation is requested only when assets are attached, and the asset count is passed
		/// to the message; for example, a license with 3 assets prompts, while one with 0 deletes
		/// at once. The delete runs in a fresh DB session with a one-element collection. Any
		/// exception, including one from the status display, is rethrown as
		/// ApplicationErrorException with the DeleteLicense code.
		/// </summary>
		private void DeleteLicense()
		{
            SoftwareLicense currentLicense = this.GetSelectedLicenseFromGrid();
			if (currentLicense == null)
			{
				return;
			}

			if (currentLicense.AssociatedAssets.Count > 0)
			{
                if (!SoftwareLicensingCommon.GetConfirmationFromUser(LicensePanel.DeleteLicensesDialogMessageId, LicensePanel.DeleteLicensesDialogCaptionId, currentLicense.AssociatedAssets.Count))
				{
					return;
				}
			}

            try
            {
                using (WaitCursor waitCursor = new WaitCursor())
                {
                    SoftwareLicenseCollection licensesToBeDeleted = new SoftwareLicenseCollection();
                    using (DBSession dbSession = this.ParentDBSession.Connect())
                    {
                        licensesToBeDeleted.Add(currentLicense);
                           
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.DeleteSoftwareLicenses(dbSession, this._softwareTitle, licensesToBeDeleted);
                    }
                    this.ShowLicenseStatus(LicensePanel.DeleteLicenseStatusbarId, currentLicense);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, SoftwareLicensingModuleErrorCode.DeleteLicense);
            }
		}

		private void OpenLicense()
		{
			this.OpenLicense(this.GetSelectedLicenseFromGrid());
		}

		/// <summary>
		/// A clone taken before the dialog opens gives HandleLicenseChanged a before-and-after
		/// pair, but only when the dialog returns OK. The rights check reads _editCommand.Enabled,
		/// which reflects the grid's selected row rather than the license passed in. Once the wait
		/// cursor is released, a license set in _licenseToOpen while the dialog was open is opened
		/// recursively; each nested call clears the field first, so the chain stops when no further
		/// license is requested.
		/// </summary>
		public void OpenLicense(SoftwareLicense license)
		{
			this._licenseToOpen = null;
			if (license == null)
			{
				return;
			}
			if (!this._editCommand.Enabled)
			{
				this.ShowInsufficientRightsToOpenLicenseDialog();
				return;
			}
            using (WaitCursor waitCursor = new WaitCursor())
            {
                SoftwareLicense cloneLicenseBasicData = null;
                DialogResult dialogResult = DialogResult.None;
                try
                {
                    cloneLicenseBasicData = license.Clone(true, false) as SoftwareLicense;

                    using (LicenseDetailWindow licenseWindow = new LicenseDetailWindow(this.ParentBrariVanForm as TitleDetailWindow,
                                                                                   license, this.ParentDBSession, this._softwareTitle))
                    {
                        dialogResult = licenseWindow.ShowDialog(this);
                    }
                }
                catch (Exception ex)
                {
                    throw new ApplicationErrorException(ex, SoftwareLicensingModuleErrorCode.OpenLicense);
                }

			    if (dialogResult == DialogResult.OK)
                {
                    using (DBSession dbSession = this.ParentDBSession.Connect())
                    {
                        try
                        {
                            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.HandleLicenseChanged(dbSession, this._softwareTitle, cloneLicenseBasicData,
                                                                                                                      license);
                        }
                        catch (Exception ex)
                        {
                            throw new ApplicationErrorException(ex, SoftwareLicensingModuleErrorCode.OpenLicense);
                        }
                    }
                }
			}
            if (this._licenseToOpen != null)
            {
                this.OpenLicense(this._licenseToOpen);
            }
			return;
		}

		private void RetireLicense()
		{
			this.RetireLicense(this.GetSelectedLicenseFromGrid());
		}

		/// <summary>
		/// Returns false without touching the UI when the helper declines; otherwise it recomputes
		/// the action commands for that license, which disables them if it is now marked retired,
		/// and reports the associated asset count.
		/// </summary>
		public bool RetireLicense(SoftwareLicense license)
		{
            if (!SoftwareLicensingCommon.RetireLicense(this.ParentDBSession, this._softwareTitle, license))
            {
                return false;
            }

            this.SetActionCommandEnabledAndDisabled(license);
            this.ShowLicenseStatus(LicensePanel.RetireLicenseStatusbarId, license);

            return true;
        }

		private void UpgradeLicense()
		{
			this.UpgradeLicense(this.GetSelectedLicenseFromGrid());
		}

		/// <summary>
		/// Refuses with a dialog and returns null while the parent form is dirty. A null result
		/// from the helper also returns null with no UI change; otherwise the action commands
		/// follow the upgraded license.
		/// </summary>
		public SoftwareLicense UpgradeLicense(SoftwareLicense licenseToUpgrade)
		{
			if (this._parentBrariVanForm.IsDirty)
			{
				this.ShowLocalizedDialog(LicensePanel.TitleMustBeSavedMessageId, LicensePanel.TitleMustBeSavedCaptionId);
				return null;
			}
            SoftwareLicense upgradedLicense = SoftwareLicensingCommon.UpgradeLicense(this.ParentDBSession, this._softwareTitle, licenseToUpgrade);
            if (upgradedLicense != null)
            {
                this.SetActionCommandEnabledAndDisabled(upgradedLicense);
                this.ShowLicenseStatus(LicensePanel.UpgradeLicenseStatusbarId, upgradedLicense);
            }
            return upgradedLicense;
		}

		private void RenewLicense()
		{
			this.RenewLicense(this.GetSelectedLicenseFromGrid(), true);
		}

		/// <summary>
		/// Uses the same dirty-form rule as UpgradeLicense. The status message is shown before the
		/// renewed license is opened, and command state is recomputed only after its dialog closes.
		/// </summary>
		public SoftwareLicense RenewLicense(SoftwareLicense licenseToRenew, bool openNewLicense)
		{
			if (this._parentBrariVanForm.IsDirty)
			{
				this.ShowLocalizedDialog(LicensePanel.TitleMustBeSavedMessageId, LicensePanel.TitleMustBeSavedCaptionId);
				return null;
			}
            SoftwareLicense renewedLicense = SoftwareLicensingCommon.RenewLicense(this.ParentDBSession, this._softwareTitle, licenseToRenew);
            if (renewedLicense != null)
            {
                this.ShowLicenseStatus(LicensePanel.RenewLicenseStatusbarId, renewedLicense);
                // When openNewLicense is false, no command state is updated; the caller takes over
                // that work.
                if (openNewLicense)
                {
                    this.OpenLicense(renewedLicense);
                    this.SetActionCommandEnabledAndDisabled(renewedLicense);
                }
            }
            return renewedLicense;
		}

		/// <summary>
		/// Returns null unless an active data row exists and exactly one row is selected; for
		/// example, a selection count of 0 or 2 yields null.
		/// </summary>
		private SoftwareLicense GetSelectedLicenseFromGrid()
		{
			SoftwareLicense license = null;
			if (this.licenseGrid.IsDataRowActive && this.licenseGrid.SelectedRowCount == 1)
			{
				license = (SoftwareLicense) this.licenseGrid.SelectedRow;
			}
			return license;
		}

		/// <summary>
		/// Builds a new collection from the grid's selected rows; when SelectedRows is null the
		/// result is an empty collection, never null.
		/// </summary>
		private SoftwareLicenseCollection GetSelectedLicensesFromGrid()
		{
			SoftwareLicenseCollection selectedLicenses = new SoftwareLicenseCollection();
			object[] selectedRows = this.licenseGrid.SelectedRows;
			if (selectedRows != null)
			{
				foreach (SoftwareLicense license in selectedRows)
				{
					selectedLicenses.Add(license);
				}
			}
			return selectedLicenses;
		}

		/// <summary>
		/// Shows the localized label as-is, skipping labels that are empty after trimming.
		/// </summary>
		private void ShowLicenseStatus(int licenseStatusID)
		{
			string licenseStatus = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(licenseStatusID);
			if (licenseStatus.Trim().Length == 0)
			{
				return;
			}

			this.ShowStatus(licenseStatus);
		}

		/// <summary>
		/// Also skips the status when the license or its AssociatedAssets is null; otherwise the
		/// asset count is passed to ShowStatus with the text.
		/// </summary>
		private void ShowLicenseStatus(int licenseStatusID, SoftwareLicense license)
		{
			string licenseStatus = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(licenseStatusID);
			if (licenseStatus.Trim().Length == 0 || license == null || license.AssociatedAssets == null)
			{
				return;
			}
			
			this.ShowStatus(licenseStatus, license.AssociatedAssets.Count);
			return;		

		}

		/// <summary>
		/// Add needs only a writable form; delete also needs an active row and delete rights; open
		/// needs only view rights, so licenses can still be opened on a read-only form.
		/// </summary>
		private void SetControlsEnabledAndDisabled()
		{
			SoftwareLicense selectedLicense = this.GetSelectedLicenseFromGrid();
			bool isLicenseActive = this.licenseGrid.IsDataRowActive;

			this._addCommand.Enabled = !this.ParentBrariVanForm.ReadOnly;
            this._deleteCommand.Enabled = !this.ParentBrariVanForm.ReadOnly && isLicenseActive && this.HasRightsToDeleteLicense(selectedLicense);

			this._editCommand.Enabled = this.HasRightsToViewLicense(selectedLicense);
			this.SetActionCommandEnabledAndDisabled(selectedLicense);
		}

		/// <summary>
		/// One rule covers retire, upgrade and renew: each is enabled only for a non-retired
		/// license on a writable form with modify rights and exactly one selected row. The action
		/// button is enabled if any of the three is.
		/// </summary>
		private void SetActionCommandEnabledAndDisabled(SoftwareLicense selectedLicense)
		{
			if (selectedLicense == null || selectedLicense.IsRetired || 
                this.ParentBrariVanForm.ReadOnly == true || this.HasRightsToModifyLicense(selectedLicense) == false)
			{
				this._retireCommand.Enabled = false;
				this._upgradeCommand.Enabled = false;
				this._renewCommand.Enabled = false;
			}
			else
			{
				this._retireCommand.Enabled = this.licenseGrid.SelectedRowCount == 1;
				this._upgradeCommand.Enabled = this.licenseGrid.SelectedRowCount == 1;
				this._renewCommand.Enabled = this.licenseGrid.SelectedRowCount == 1;
			}
			this.actionButton.Enabled = this._retireCommand.Enabled || this._upgradeCommand.Enabled || this._renewCommand.Enabled;
		}

		/// <summary>
		/// A null license has no rights. When no permission record exists, access defaults to
		/// allowed; for example, an empty service result makes this return true.
		/// </summary>
		private bool HasRightsToViewLicense(SoftwareLicense license)
		{
			bool hasRights = true;
			if (license == null)
			{
				return false;
			}
			SoftwareLicensePermission permission = this.GetSoftwareLicensePermission(license);
            hasRights = permission != null ? permission.CanBeViewed : true;

			return hasRights;
		}

		/// <summary>
		/// Same rule as view rights, but reads CanBeModified.
		/// </summary>
		private bool HasRightsToModifyLicense(SoftwareLicense license)
		{
			bool hasRights = true;
			if (license == null)
			{
				return false;
			}
			SoftwareLicensePermission permission = this.GetSoftwareLicensePermission(license);
            hasRights = permission != null ? permission.CanBeModified : true;

			return hasRights;
		}

        /// <summary>
        /// Same rule again, reading CanBeDeleted.
        /// </summary>
        private bool HasRightsToDeleteLicense(SoftwareLicense license)
        {
            bool hasRights = true;
            if (license == null)
            {
                return false;
            }
            SoftwareLicensePermission permission = this.GetSoftwareLicensePermission(license);
            hasRights = permission != null ? permission.CanBeDeleted : true;

            return hasRights;
        }

		/// <summary>
		/// Expects a non-null license, since all callers filter null first. On a cache miss, or a
		/// cached null, it queries the service for this single id in a new DB session and stores
		/// the first result, or null when the result is empty, so licenses without a record are
		/// fetched again on every call.
		/// </summary>
		private SoftwareLicensePermission GetSoftwareLicensePermission(SoftwareLicense license)
		{
			if (this._licensePermissions == null)
			{
				this._licensePermissions = new Dictionary<int, SoftwareLicensePermission>();
			}

			if (!this._licensePermissions.ContainsKey(license.Id) || this._licensePermissions[license.Id] == null)
			{
				using (DBSession session = this.ParentDBSession.Connect())
				{
					IdCollection licenseIds = new IdCollection();
					licenseIds.Add(license.Id);
					using (SoftwareLicensePermissionCollection permissions = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicensePermissions(session, licenseIds))
					{
						this._licensePermissions[license.Id] = permissions.Count > 0 ? permissions[0] : null;
					}
				}
			}
			return this._licensePermissions[license.Id];
		}

		/// <summary>
		/// Takes the message id first and the caption id second, and resolves both through the
		/// add-in Localizer.
		/// </summary>
		private DialogResult ShowLocalizedDialog(int messageMetadataId, int captionMetadataId)
		{
			string message = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(messageMetadataId);
			string caption = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(captionMetadataId);

			return TDE.ShowDialog(message, caption);
			
		}

		#endregion

		#region Events

		#region Buttons

		private void addButton_Click(object sender, System.EventArgs e)
		{
			this.AddLicense();
		}


		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			this.DeleteLicense();
		}

		#endregion

		#region Contextmenu Events
		private void addLicenseContextMenu_Click(object sender, System.EventArgs e)
		{
			this.AddLicense();
		}

		/// <summary>
		/// Uses the parent form's own DBSession and casts that form to TitleDetailWindow; the
		/// status appears only when the helper reports success.
		/// </summary>
		private void AddLicense()
		{
			if (SoftwareLicensingCommon.AddLicense(this.ParentBrariVanForm.DBSession, (TitleDetailWindow)this.ParentBrariVanForm))
			{
				this.ShowStatus(SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(LicensePanel.AddedLicenseStatusbarId));
			}
		}

		private void deleteLicenseContextMenu_Click(object sender, System.EventArgs e)
		{
			this.DeleteLicense();
		}

		private void editLicenseContextMenu_Click(object sender, System.EventArgs e)
		{
			this.OpenLicense();
		}


		private void retireLicenseContextMenu_Click(object sender, System.EventArgs e)
		{
			this.RetireLicense();
		}

		private void upgradeLicenseContextMenu_Click(object sender, System.EventArgs e)
		{
			this.UpgradeLicense();
		}

		private void renewLicenseContextMenu_Click(object sender, System.EventArgs e)
		{
			this.RenewLicense();
		}
		#endregion	

		#region Licenses Grid Events

		/// <summary>
		/// Delete and Return are consumed only when the matching command is enabled. If Return is
		/// pressed without edit rights, the rights dialog is shown and the key is left unhandled.
		/// </summary>
		private void licenseGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete) 
			{
				if (this._deleteCommand.Enabled)
				{
					e.Handled = true;
					this.DeleteLicense();
				}
			}
			else if (e.KeyCode == Keys.Return) 
			{
				if (this._editCommand.Enabled)
				{
					e.Handled = true;
					this.OpenLicense();
				}
				else
				{
					this.ShowInsufficientRightsToOpenLicenseDialog();
				}
			}
		}


		#endregion

		#region Details Grid Events

		/// <summary>
		/// Shared by the Return key path and by OpenLicense when the edit command is disabled.
		/// </summary>
		private void ShowInsufficientRightsToOpenLicenseDialog()
		{
			SoftwareLicensingAddIn.Instance.ShowDialog(UiConstants.InsufficientRightsToOpenDialogMessage, UiConstants.InsufficientRightsToOpenDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		#endregion

		#endregion

		private void retireLicenseActionContextMenu_Click(object sender, EventArgs e)
		{
			this.RetireLicense();
		}

		private void upgradeLicenseActionContextMenu_Click(object sender, EventArgs e)
		{
			this.UpgradeLicense();
		}

		private void renewLicenseActionContextMenu_Click(object sender, EventArgs e)
		{
			this.RenewLicense();
		}

		private void actionButton_Click(object sender, EventArgs e)
		{
			// Drops the action menu just below the button, at x 0 and y equal to the button's
			// height.
			this.actionContextMenu.Show(this.actionButton, 0, ((Control)sender).Height);
		}

		private void licenseGrid_DoubleClick(object sender, EventArgs e)
		{
			this.OpenLicense();
		}

		/// <summary>
		/// Every row change re-evaluates selection and permissions, which can trigger a permission
		/// lookup for a license that is not yet cached.
		/// </summary>
		private void licenseGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
		{
			this.SetControlsEnabledAndDisabled();
		}

		/// <summary>
		/// Switching views changes which rows are visible and selected, so command state is
		/// recomputed.
		/// </summary>
		private void licenseStatusViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetControlsEnabledAndDisabled();
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrariVanGrid licenseGrid;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private BrariVanButton deleteButton;
		private BrariVanButton addButton;
		private TableLayoutOrganizer tableLayoutOrganizer1;
		private BrariVanContextMenuStrip licenseContextMenu;
		private BrariVanToolStripMenuItem addLicenseContextMenu;
		private BrariVanToolStripMenuItem deleteLicenseContextMenu;
		private BrariVanToolStripMenuItem openLicenseContextMenu;
		private BrariVanButton actionButton;
		private BrariVanContextMenuStrip actionContextMenu;
		private BrariVanToolStripMenuItem retireLicenseActionContextMenu;
		private BrariVanToolStripMenuItem upgradeLicenseActionContextMenu;
		private BrariVanToolStripMenuItem renewLicenseActionContextMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private BrariVanToolStripMenuItem retireLicenseContextMenu;
		private BrariVanToolStripMenuItem upgradeLicenseContextMenu;
		private BrariVanToolStripMenuItem renewLicenseContextMenu;
		private ViewComboBox licenseStatusViewComboBox;

		/// <summary>
		/// Defines six views that share the AllLicenses metadata key and differ only in their
		/// filters: all licenses, active, fully assigned (AvailableCount 0), none assigned (fewer
		/// than 1 asset), partially assigned, and retired. The view combo box is bound to the grid,
		/// and saved grid settings are loaded at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			MetadataContainer metadataContainer1 = new MetadataContainer();
			MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
			ViewDefinition viewDefinition1 = new ViewDefinition();
			ViewDefinition viewDefinition2 = new ViewDefinition();
			FieldObject fieldObject1 = new FieldObject();
			ViewDefinition viewDefinition3 = new ViewDefinition();
			FieldObject fieldObject2 = new FieldObject();
			ViewDefinition viewDefinition4 = new ViewDefinition();
			FieldObject fieldObject3 = new FieldObject();
			ViewDefinition viewDefinition5 = new ViewDefinition();
			FieldObject fieldObject4 = new FieldObject();
			ViewDefinition viewDefinition6 = new ViewDefinition();
			FieldObject fieldObject5 = new FieldObject();
			MetadataLinkableContainer metadataLinkableContainer2 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer3 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer4 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer5 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer6 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer7 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer8 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer9 = new MetadataLinkableContainer();
			MetadataLinkableContainer metadataLinkableContainer10 = new MetadataLinkableContainer();
			MetadataContainer metadataContainer2 = new MetadataContainer();
			MetadataLeaf metadataLeaf1 = new MetadataLeaf();
			MetadataLeaf metadataLeaf2 = new MetadataLeaf();
			MetadataLeaf metadataLeaf3 = new MetadataLeaf();
			this.addLicenseContextMenu = new BrariVanToolStripMenuItem();
			this.deleteLicenseContextMenu = new BrariVanToolStripMenuItem();
			this.openLicenseContextMenu = new BrariVanToolStripMenuItem();
			this.retireLicenseContextMenu = new BrariVanToolStripMenuItem();
			this.upgradeLicenseContextMenu = new BrariVanToolStripMenuItem();
			this.renewLicenseContextMenu = new BrariVanToolStripMenuItem();
			this.retireLicenseActionContextMenu = new BrariVanToolStripMenuItem();
			this.upgradeLicenseActionContextMenu = new BrariVanToolStripMenuItem();
			this.renewLicenseActionContextMenu = new BrariVanToolStripMenuItem();
			this.licenseGrid = new BrariVanGrid();
			this.licenseContextMenu = new BrariVanContextMenuStrip(this.components);
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteButton = new BrariVanButton();
			this.addButton = new BrariVanButton();
			this.actionButton = new BrariVanButton();
			this.actionContextMenu = new BrariVanContextMenuStrip(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.licenseStatusViewComboBox = new ViewComboBox();
			this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
			this.licenseContextMenu.SuspendLayout();
			this.actionContextMenu.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// addLicenseContextMenu
			// 
			this.addLicenseContextMenu.Name = "addLicenseContextMenu";
			this.addLicenseContextMenu.Size = new System.Drawing.Size(164, 22);
			this.addLicenseContextMenu.Text = "Add License";
			this.addLicenseContextMenu.Click += new System.EventHandler(this.addLicenseContextMenu_Click);
			// 
			// deleteLicenseContextMenu
			// 
			this.deleteLicenseContextMenu.Name = "deleteLicenseContextMenu";
			this.deleteLicenseContextMenu.Size = new System.Drawing.Size(164, 22);
			this.deleteLicenseContextMenu.Text = "Delete License";
			this.deleteLicenseContextMenu.Click += new System.EventHandler(this.deleteLicenseContextMenu_Click);
			// 
			// openLicenseContextMenu
			// 
			this.openLicenseContextMenu.Name = "openLicenseContextMenu";
			this.openLicenseContextMenu.Size = new System.Drawing.Size(164, 22);
			this.openLicenseContextMenu.Text = "Open License";
			this.openLicenseContextMenu.Click += new System.EventHandler(this.editLicenseContextMenu_Click);
			// 
			// retireLicenseContextMenu
			// 
			this.retireLicenseContextMenu.Name = "retireLicenseContextMenu";
			this.retireLicenseContextMenu.Size = new System.Drawing.Size(164, 22);
			this.retireLicenseContextMenu.Text = "Retire License";
			this.retireLicenseContextMenu.Click += new System.EventHandler(this.retireLicenseContextMenu_Click);
			// 
			// upgradeLicenseContextMenu
			// 
			this.upgradeLicenseContextMenu.Name = "upgradeLicenseContextMenu";
			this.upgradeLicenseContextMenu.Size = new System.Drawing.Size(164, 22);
			this.upgradeLicenseContextMenu.Text = "Upgrade License";
			this.upgradeLicenseContextMenu.Click += new System.EventHandler(this.upgradeLicenseContextMenu_Click);
			// 
			// renewLicenseContextMenu
			// 
			this.renewLicenseContextMenu.Name = "renewLicenseContextMenu";
			this.renewLicenseContextMenu.Size = new System.Drawing.Size(164, 22);
			this.renewLicenseContextMenu.Text = "Renew License";
			this.renewLicenseContextMenu.Click += new System.EventHandler(this.renewLicenseContextMenu_Click);
			// 
			// retireLicenseActionContextMenu
			// 
			this.retireLicenseActionContextMenu.Name = "retireLicenseActionContextMenu";
			this.retireLicenseActionContextMenu.Size = new System.Drawing.Size(164, 22);
			this.retireLicenseActionContextMenu.Text = "Retire License";
			this.retireLicenseActionContextMenu.Click += new System.EventHandler(this.retireLicenseActionContextMenu_Click);
			// 
			// upgradeLicenseActionContextMenu
			// 
			this.upgradeLicenseActionContextMenu.Name = "upgradeLicenseActionContextMenu";
			this.upgradeLicenseActionContextMenu.Size = new System.Drawing.Size(164, 22);
			this.upgradeLicenseActionContextMenu.Text = "Upgrade License";
			this.upgradeLicenseActionContextMenu.Click += new System.EventHandler(this.upgradeLicenseActionContextMenu_Click);
			// 
			// renewLicenseActionContextMenu
			// 
			this.renewLicenseActionContextMenu.Name = "renewLicenseActionContextMenu";
			this.renewLicenseActionContextMenu.Size = new System.Drawing.Size(164, 22);
			this.renewLicenseActionContextMenu.Text = "Renew License";
			this.renewLicenseActionContextMenu.Click += new System.EventHandler(this.renewLicenseActionContextMenu_Click);
			// 
			// licenseGrid
			// 
			this.licenseGrid.AllowPreviewing = false;
			this.licenseGrid.AllowViewManagement = false;
			this.tableLayoutPanel1.SetColumnSpan(this.licenseGrid, 2);
			this.licenseGrid.ContextMenuStrip = this.licenseContextMenu;
			this.licenseGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.licenseGrid.Location = new System.Drawing.Point(0, 37);
			this.licenseGrid.Margin = new System.Windows.Forms.Padding(0, 10, 5, 0);
			metadataContainer1.ComponentName = "internalMenuStrip";
			metadataLinkableContainer1.ComponentName = null;
			metadataLinkableContainer1.Id = -1;
			metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
			this.licenseGrid.MetadataIds.Add(metadataContainer1);
			this.licenseGrid.MultiSelect = false;
			this.licenseGrid.Name = "licenseGrid";
			this.licenseGrid.Renderer.Source = null;
			this.licenseGrid.SaveSettings = true;
			this.licenseGrid.ShowAutoFilterRow = false;
			this.licenseGrid.ShowGroupPanel = false;
			this.licenseGrid.ShowIndicator = false;
			this.licenseGrid.ShowStatus = true;
			this.licenseGrid.Size = new System.Drawing.Size(583, 260);
			this.licenseGrid.StoreFilter = false;
			this.licenseGrid.TabIndex = 1;
			viewDefinition1.MetaDataKey = "AllLicenses";
			viewDefinition1.TableName = "AllLicenses";
			viewDefinition2.Filter = "[IsRetired] = false";
			fieldObject1.FieldName = "IsRetired";
			viewDefinition2.HiddenFields.Add(fieldObject1);
			viewDefinition2.MetaDataKey = "AllLicenses";
			viewDefinition2.TableName = "ActiveLicenses";
			viewDefinition3.Filter = "[IsRetired] = false AND [AvailableCount] = 0";
			fieldObject2.FieldName = "IsRetired";
			viewDefinition3.HiddenFields.Add(fieldObject2);
			viewDefinition3.MetaDataKey = "AllLicenses";
			viewDefinition3.TableName = "FullyAssignedLicenses";
			viewDefinition4.Filter = "[IsRetired] = false AND [AssociatedAssetsCount] < 1";
			fieldObject3.FieldName = "IsRetired";
			viewDefinition4.HiddenFields.Add(fieldObject3);
			viewDefinition4.MetaDataKey = "AllLicenses";
			viewDefinition4.TableName = "NoneAssignedLicenses";
			viewDefinition5.Filter = "[IsRetired] = false AND [AvailableCount] <> 0 AND [AssociatedAssetsCount] >= 1";
			fieldObject4.FieldName = "IsRetired";
			viewDefinition5.HiddenFields.Add(fieldObject4);
			viewDefinition5.MetaDataKey = "AllLicenses";
			viewDefinition5.TableName = "PartialAssignedLicense";
			viewDefinition6.Filter = "[IsRetired] = true";
			fieldObject5.FieldName = "IsRetired";
			viewDefinition6.HiddenFields.Add(fieldObject5);
			viewDefinition6.MetaDataKey = "AllLicenses";
			viewDefinition6.TableName = retiredView;
			this.licenseGrid.ViewDefinitions.Add(viewDefinition1);
			this.licenseGrid.ViewDefinitions.Add(viewDefinition2);
			this.licenseGrid.ViewDefinitions.Add(viewDefinition3);
			this.licenseGrid.ViewDefinitions.Add(viewDefinition4);
			this.licenseGrid.ViewDefinitions.Add(viewDefinition5);
			this.licenseGrid.ViewDefinitions.Add(viewDefinition6);
			this.licenseGrid.ViewKey = "LicensePanelLicenses";
			this.licenseGrid.ConsolidateMetadataIds();
			// 
			// licenseContextMenu
			// 
			this.licenseContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.addLicenseContextMenu,
				this.deleteLicenseContextMenu,
				this.openLicenseContextMenu,
				this.toolStripSeparator1,
				this.retireLicenseContextMenu,
				this.upgradeLicenseContextMenu,
				this.renewLicenseContextMenu});
			metadataLinkableContainer2.ComponentName = null;
			metadataLinkableContainer2.Id = -1;
			metadataLinkableContainer2.ThisComponent = this.addLicenseContextMenu;
			metadataLinkableContainer3.ComponentName = null;
			metadataLinkableContainer3.Id = -1;
			metadataLinkableContainer3.ThisComponent = this.deleteLicenseContextMenu;
			metadataLinkableContainer4.ComponentName = null;
			metadataLinkableContainer4.Id = -1;
			metadataLinkableContainer4.ThisComponent = this.openLicenseContextMenu;
			metadataLinkableContainer5.ComponentName = null;
			metadataLinkableContainer5.Id = -1;
			metadataLinkableContainer5.ThisComponent = this.retireLicenseContextMenu;
			metadataLinkableContainer6.ComponentName = null;
			metadataLinkableContainer6.Id = -1;
			metadataLinkableContainer6.ThisComponent = this.upgradeLicenseContextMenu;
			metadataLinkableContainer7.ComponentName = null;
			metadataLinkableContainer7.Id = -1;
			metadataLinkableContainer7.ThisComponent = this.renewLicenseContextMenu;
			this.licenseContextMenu.MetadataIds.Add(metadataLinkableContainer2);
			this.licenseContextMenu.MetadataIds.Add(metadataLinkableContainer3);
			this.licenseContextMenu.MetadataIds.Add(metadataLinkableContainer4);
			this.licenseContextMenu.MetadataIds.Add(metadataLinkableContainer5);
			this.licenseContextMenu.MetadataIds.Add(metadataLinkableContainer6);
			this.licenseContextMenu.MetadataIds.Add(metadataLinkableContainer7);
			this.licenseContextMenu.Name = "brariVanContextMenuStrip1";
			this.licenseContextMenu.Size = new System.Drawing.Size(165, 142);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
			// 
			// deleteButton
			// 
			this.deleteButton.AutoSize = true;
			this.deleteButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.deleteButton.Location = new System.Drawing.Point(423, 0);
			this.deleteButton.Margin = new System.Windows.Forms.Padding(0);
			this.deleteButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.deleteButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(75, 23);
			this.deleteButton.TabIndex = 4;
			this.deleteButton.Text = "Delete";
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// addButton
			// 
			this.addButton.AutoSize = true;
			this.addButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.addButton.Location = new System.Drawing.Point(338, 0);
			this.addButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.addButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.addButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.TabIndex = 3;
			this.addButton.Text = "Add";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// actionButton
			// 
			this.actionButton.AllowDrop = true;
			this.actionButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.actionButton.AutoSize = true;
			this.actionButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.actionButton.ContextMenuStrip = this.actionContextMenu;
			this.actionButton.Location = new System.Drawing.Point(5, 307);
			this.actionButton.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.actionButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.actionButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.actionButton.Name = "actionButton";
			this.actionButton.Size = new System.Drawing.Size(75, 23);
			this.actionButton.TabIndex = 2;
			this.actionButton.Text = "Action";
			this.actionButton.UseVisualStyleBackColor = true;
			this.actionButton.Click += new System.EventHandler(this.actionButton_Click);
			// 
			// actionContextMenu
			// 
			this.actionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.retireLicenseActionContextMenu,
				this.upgradeLicenseActionContextMenu,
				this.renewLicenseActionContextMenu});
			metadataLinkableContainer8.ComponentName = null;
			metadataLinkableContainer8.Id = -1;
			metadataLinkableContainer8.ThisComponent = this.retireLicenseActionContextMenu;
			metadataLinkableContainer9.ComponentName = null;
			metadataLinkableContainer9.Id = -1;
			metadataLinkableContainer9.ThisComponent = this.upgradeLicenseActionContextMenu;
			metadataLinkableContainer10.ComponentName = null;
			metadataLinkableContainer10.Id = -1;
			metadataLinkableContainer10.ThisComponent = this.renewLicenseActionContextMenu;
			this.actionContextMenu.MetadataIds.Add(metadataLinkableContainer8);
			this.actionContextMenu.MetadataIds.Add(metadataLinkableContainer9);
			this.actionContextMenu.MetadataIds.Add(metadataLinkableContainer10);
			this.actionContextMenu.Name = "actionContextMenu";
			this.actionContextMenu.Size = new System.Drawing.Size(165, 70);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.licenseGrid, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.actionButton, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.licenseStatusViewComboBox, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(588, 330);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.deleteButton);
			this.flowLayoutPanel1.Controls.Add(this.addButton);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(85, 307);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5, 10, 5, 0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(498, 23);
			this.flowLayoutPanel1.TabIndex = 3;
			this.flowLayoutPanel1.WrapContents = false;
			// 
			// licenseStatusViewComboBox
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.licenseStatusViewComboBox, 2);
			this.licenseStatusViewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.licenseStatusViewComboBox.FormattingEnabled = true;
			this.licenseStatusViewComboBox.Grid = this.licenseGrid;
			this.licenseStatusViewComboBox.Location = new System.Drawing.Point(3, 3);
			this.licenseStatusViewComboBox.Name = "licenseStatusViewComboBox";
			this.licenseStatusViewComboBox.Size = new System.Drawing.Size(203, 21);
			this.licenseStatusViewComboBox.TabIndex = 0;
			this.licenseStatusViewComboBox.SelectedIndexChanged += new System.EventHandler(this.licenseStatusViewComboBox_SelectedIndexChanged);
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// LicensePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			metadataContainer2.ComponentName = "BrariVanGrid";
			metadataContainer2.MetadataIds.Add(metadataContainer1);
			metadataContainer2.ThisComponent = this.licenseGrid;
			metadataLeaf1.ComponentName = "deleteButton";
			metadataLeaf1.Id = 2070;
			metadataLeaf1.ThisComponent = this.deleteButton;
			metadataLeaf2.ComponentName = "addButton";
			metadataLeaf2.Id = 2069;
			metadataLeaf2.ThisComponent = this.addButton;
			metadataLeaf3.ComponentName = "actionButton";
			metadataLeaf3.Id = 2389;
			metadataLeaf3.ThisComponent = this.actionButton;
			this.MetadataIds.Add(metadataContainer2);
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataLeaf2);
			this.MetadataIds.Add(metadataLeaf3);
			this.Name = "LicensePanel";
			this.Size = new System.Drawing.Size(588, 330);
			this.ConsolidateMetadataIds();
			((System.Configuration.IPersistComponentSettings)(this.licenseGrid)).LoadComponentSettings();
			this.licenseContextMenu.ResumeLayout(false);
			this.actionContextMenu.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
