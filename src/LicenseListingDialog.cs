/*
 * Shows a collection of software licenses in a grid and lets the user choose one to associate with
 * an asset. The base dialog's binding overrides hook the grid's row-change event, activate the
 * grid's single view with two extra columns read from nested properties, load the passed
 * collection, and then set the accept button's state. Each selection change re-runs that enable
 * check. Pressing accept copies the selected row into SelectedLicense.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.SoftwareLicensing;

#endregion Using Directives

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public partial class LicenseListingDialog : BrariVanDialog
    {
        #region Private Members

        /// <summary>
        /// Set only by the collection constructor; the parameterless constructor leaves it null,
        /// and it is passed to InitializeGrid as it stands.
        /// </summary>
        private SoftwareLicenseCollection _licenses;
        /// <summary>
        /// Stays null until the accept button is clicked, so a cancelled dialog leaves
        /// SelectedLicense null.
        /// </summary>
        private SoftwareLicense _selectedLicense;

        #endregion Private Variables

        #region Public Properties

        public SoftwareLicense SelectedLicense
        {
            get
            {
                return _selectedLicense;
            }
        }

        #endregion Public Properties

        #region Constructors

        public LicenseListingDialog()
        {
            InitializeComponent();
        }

        public LicenseListingDialog(SoftwareLicenseCollection licenseCollection)
        {
            InitializeComponent();

            _licenses = licenseCollection;
        }

        #endregion Constructors

        #region Protected Methods

        protected override void PreBindFormToData()
        {
            base.PreBindFormToData();

            licenseGrid.SelectedRowChanged += new EventHandler<RowChangedEventArgs>(licenseGrid_SelectedRowChanged);
        }

        protected override void BindFormToData()
        {
            base.BindFormToData();

            // The one view defined on the grid limits rows to AvailableCount > 0, not retired and
            // not expired, with at most 5000 rows.
            licenseGrid.ActiveViewDefinition = licenseGrid.ViewDefinitions[0];
            // Each unbound column reads a nested property path, so PONumber shows
            // PurchaseInformation.PurchaseOrderNumber and SourceName shows SourceType.Name.
            UnboundFieldObject poNumber = new UnboundFieldObject("PONumber", DevExpress.Data.UnboundColumnType.String, "PurchaseInformation.PurchaseOrderNumber");
            UnboundFieldObject sourceName = new UnboundFieldObject("SourceName", DevExpress.Data.UnboundColumnType.String, "SourceType.Name");
            licenseGrid.ActiveViewDefinition.UnboundFields.Add(poNumber);
            licenseGrid.ActiveViewDefinition.UnboundFields.Add(sourceName);

            licenseGrid.InitializeGrid(TDE.Credentials, _licenses); 
        }

        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            EnableAndDisableControls();
        }

        #endregion Protected Methods

        #region Private Methods

        private void AssignLicense()
        {
            // The as-cast gives null when the selected row is not a SoftwareLicense.
            _selectedLicense = licenseGrid.SelectedRow as SoftwareLicense;
        }

        private void EnableAndDisableControls()
        {
            bool isDataRowActive = licenseGrid.IsDataRowActive;
            bool isSingleRowSelected = licenseGrid.SelectedDataRowCount == 1;

            bool isLicenseNotRetired = false;
            bool isLicenseNotExpired = false;
            bool isLicenseAvailable = false;

            // All three license flags stay false unless exactly one data row is selected, so no
            // selection or a multi-row selection leaves accept disabled.
            if (isDataRowActive && isSingleRowSelected)
            {
                SoftwareLicense license = licenseGrid.SelectedRow as SoftwareLicense;

                isLicenseNotRetired = !license.IsRetired;
                isLicenseNotExpired = !license.IsExpired;
                isLicenseAvailable = license.AvailableCount > 0;
            }

            // Re-checks the view filter's conditions for the selected row; for example, a license
            // with AvailableCount 0 keeps accept disabled.
            dialogButtonBar.AcceptButton.Enabled =
                isDataRowActive &&
                isSingleRowSelected &&
                isLicenseNotRetired &&
                isLicenseNotExpired &&
                isLicenseAvailable;
        }

        private void licenseGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            EnableAndDisableControls();
        }

        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            AssignLicense();
        }

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            this.Help();
        }

        private void LicenseListingDialog_Load(object sender, EventArgs e)
        {
            // Shown non-modally, the dialog throws as soon as it loads.
            if (!this.Modal) throw new ApplicationException("License Listing Dialog can only be opened modally.");
        }

        #endregion Private Methods
    }
}
