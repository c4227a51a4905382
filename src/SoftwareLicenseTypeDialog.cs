namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Application.TechnicianClient.AddIn.Administration;
    using BrariVan.Core.BOM.SoftwareLicensing;

    /// <summary>
    /// This class is the license type form used for create and edit
    /// </summary>
    public partial class SoftwareLicenseTypeDialog : BrariVanDialog
    {
        private const int ZeroTicks = 0;

        /// <summary>
        /// Const for "License Type must be unique in the database"
        /// </summary>
        private const int SoftwareLicenseTypeNameNotUniqueErrorMessageId = 2839;

        /// <summary>
        /// The Software License Type associated with this window
        /// </summary>
        private SoftwareLicenseType _softwareLicenseType;

        /// <summary>
        /// Create instance for software license type window
        /// </summary>
        /// <param name="softwareLicenseType">SoftwareLicenseType Object</param>
        /// <param name="editableObjectChangeType">Change type for license type object</param>
        public SoftwareLicenseTypeDialog(SoftwareLicenseType softwareLicenseType, EditableObjectChangeType editableObjectChangeType)
            : base(softwareLicenseType, editableObjectChangeType)
        {
            this.InitializeComponent();

            this._softwareLicenseType = softwareLicenseType;
            // Administrators may edit any record; other technicians may only fill in a new one, so
            // an existing record opens read-only for them.
            bool adminOrAdd = ((TDE.Security.IsAdministrator()) || (editableObjectChangeType == EditableObjectChangeType.Added));

            this.ReadOnly = !adminOrAdd;
        }

        /// <inheritdoc/>
        protected override void BindFormToData()
        {
            base.BindFormToData();

            // Zero ticks means the date was never set (DateTime.MinValue), which marks a new
            // record. Existing records keep their original creation date.
            if (this._softwareLicenseType.CreatedDate.Ticks == ZeroTicks)
            {
                this._softwareLicenseType.CreatedDate = DateTime.Now;
            }

            // The binding source gets the record only after the creation date is stamped, so the
            // bound controls show the record's final values.
            this.softwareLicenseTypeBindingSource.DataSource = this._softwareLicenseType;
        }

        /// <inheritdoc/>
        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // Registered after the base binding has run, so the uniqueness check is tied to the
            // name box on the bound form and shows message 2839 on failure.
            ValidatorManager.RegisterCustomValidator(
                this, 
                this.licenseTypeNameTextBox, 
                SoftwareLicenseTypeNameNotUniqueErrorMessageId, 
                this.licenseTypeNameValidator_Validating);
        }

        /// <inheritdoc/>
        public override void Persist()
        {
            base.Persist();

            // Stamped just before saving, so every save records the current time and technician,
            // after the base Persist has run.
            SetLastModifiedValues(this.DBSession, this._softwareLicenseType);
            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.PersistSoftwareLicenseType(this.DBSession, this._softwareLicenseType);
        }

        /// <summary>
        /// This method is to set LastModifiedDate and LastModifiedBy
        /// </summary>
        /// <param name="dbSession">dBSession</param>
        /// <param name="softwareLicenseType">object of SoftwareLicenseType</param>
        public static void SetLastModifiedValues(BrariVan.Core.DataAccess.DBSession dbSession, SoftwareLicenseType softwareLicenseType)
        {
            int technicianId = TDE.Session.ClientIdentifier;
            // The technician is read through the same session that saves the record.
            BrariVan.Core.BOM.Administration.TechnicianInfo technician = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo(dbSession, technicianId);
            softwareLicenseType.LastModifiedDate = DateTime.Now;
            softwareLicenseType.LastModifiedBy = technician;
        }

        /// <summary>
        /// Notify the client that the item has changed
        /// </summary>
        /// <param name="editableObjectChangeType">What has been chaned in the object</param>
        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);
            // Raised after the base notification so listeners get this record together with the
            // kind of change made.
            SoftwareLicenseTypeChangeEventArgs e = new SoftwareLicenseTypeChangeEventArgs(this._softwareLicenseType, editableObjectChangeType);
            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Events.SoftwareLicenseTypeChanged(this, e);
        }

        /// <summary>
        /// Validating License Type Name By DB if it is null or empty
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">ValidatingCancelEventArgs</param>
        private void licenseTypeNameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            String licenseTypeName = this.licenseTypeNameTextBox.Text.Trim();
            // Only a non-empty trimmed name is checked, so a blank name costs no query and gets no
            // duplicate error here. Surrounding spaces are ignored, so " Site " is looked up as
            // "Site".
            if (licenseTypeName != string.Empty && IsDuplicate(licenseTypeName))
            {
                e.ValidationStatus = ControlValidationStatus.Error;
            }
        }

        /// <summary>
        /// Validate License Type by name with database
        /// </summary>
        /// <param name="licenseTypeName">License Type name</param>
        /// <returns>status of license type similarity</returns>
        private bool IsDuplicate(string licenseTypeName)
        {
            SoftwareLicenseTypeCollection collection = null;

            BrariVan.Core.DataAccess.DBSession session = BrariVan.Core.DataAccess.DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    collection = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.FindSoftwareLicenseTypesByName(session, licenseTypeName);
                }
            }
            finally
            {
                // Closes the session even when Connect or the lookup throws.
                session.Close();
            }

            if (collection != null)
            {
                switch (collection.Count)
                {
                    case 0: // no results – continue on and save (NAME IS UNIQUE IN THE DATABASE)
                        return false;
                    case 1: // if only 1 result – identify it (NAME ALREADY EXIST IN THE DATABASE), check if IDs are the same (will let user save)
                        SoftwareLicenseType foundlicenseType = collection[0];
                        // A single match on this record's own Id is not a duplicate, so renaming a
                        // type to its current name still passes.
                        return !(this._softwareLicenseType.Id == foundlicenseType.Id);
                    default: // if there are more than 1 – NAME ALREADY EXIST IN THE DATABASE
                        // Two or more records with this name are a duplicate whatever this
                        // record's Id is.
                        return true;
                }
            }

            // A null result counts as unique and lets the save go on.
            return false;
        }

        /// <summary>
        /// Saves and Close the form.
        /// </summary>
        /// <param name="sender">Object that triggered the event</param>
        /// <param name="e">The EventArgs of this event</param>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            this.SaveAndClose();
        }

        /// <summary>
        /// Cancels and closes the form.
        /// </summary>
        /// <param name="sender">Object that triggered the event</param>
        /// <param name="e">The EventArgs of this event</param>
        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            this.CancelAndClose();
        }

        /// <summary>
        /// Display the form's help file content.
        /// </summary>
        /// <param name="sender">The object that fires this event.</param>
        /// <param name="e">The event argument.</param>
        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            this.Help();
        }
    }
}
