#region Using


using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Localization;


#endregion
namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary> Represents a dialog for modifying an BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicenseSourceType</summary>
    public partial class OtherLicenseInformationDialog : BrariVanDialog
    {
        #region Constants


        /// <summary>
        /// Message shown by the custom validator on the text box when the entered name is already
        /// in use.
        /// </summary>
        private const int OtherLicenseInformationNotUniqueErrorMessageId = 2977;

        /// <summary>
        /// A DateTime that was never assigned holds default(DateTime), whose Ticks is 0. This
        /// constant detects that unset state.
        /// </summary>
        private const int ZeroTicks = 0;


        #endregion

        #region Variables

        /// <summary>
        /// Typed view of the object passed to the base dialog. It is null if that object is not a
        /// SoftwareLicenseSourceType.
        /// </summary>
        private SoftwareLicenseSourceType _softwareLicenseSourceType;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledTextBox otherLicenseInformationTextBox;
        private BrariVanLabel descriptionLabel;
        private DialogButtonBar dialogButtonBar;
        private BindingSource softwareLicenseSourceTypeBindingSource;
        #endregion

        #region Constructors

        /// <summary>
        /// The constructor for a OtherLicenseInformationDialog
        /// </summary>
        /// <param name="softwareLicenseSourceType">The SoftwareLicenseSourceType this dialog pertains to</param>
        /// <param name="editableObjectChangeType">The action being performed on the SoftwareLicenseSourceType</param>
        public OtherLicenseInformationDialog(IEditableObject softwareLicenseSourceType, EditableObjectChangeType editableObjectChangeType)
            : base(softwareLicenseSourceType, editableObjectChangeType)
        {

            InitializeComponent();

            // The argument must be a SoftwareLicenseSourceType. Otherwise the "as" cast yields
            // null, and BindFormToData and Persist fail with a NullReferenceException.
            _softwareLicenseSourceType = softwareLicenseSourceType as SoftwareLicenseSourceType;

            // Editing is enabled when the current user is an administrator or when the change type
            // is New. In every other case the dialog is read-only.
            bool canEdit = TDE.Security.IsAdministrator() || editableObjectChangeType == EditableObjectChangeType.New;


            this.ReadOnly = !canEdit;

        }


        #endregion

        #region Properties

        /// <summary> The error code associated with this dialog's save action </summary>
        protected override ErrorCode SaveErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.SaveOtherLicenseInformation; }
        }

        /// <summary> The error code associated with this dialog's close action </summary>
        protected override ErrorCode CloseErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.CloseOtherLicenseInformation; }
        }


        #endregion

        /// <summary>
        /// This method binds data to the form. 
        /// </summary>
        protected override void BindFormToData()
        {
            // The base binding runs first, so the object is fully set up before its dates are
            // checked and it is handed to the binding source.
            base.BindFormToData();

            // Set the created date to now when the object is boud to the form if it's new
            // and not handled fro mthe SP
            if (_softwareLicenseSourceType.CreatedDate.Ticks == ZeroTicks)
            {
                // Only an unset date (0 ticks) is replaced. A date already loaded from storage is
                // kept as it is.
                _softwareLicenseSourceType.CreatedDate = DateTime.Now;
            }

            // Assigning the instance replaces the design-time type placeholder. After this, the
            // text box's Name binding reads and writes this object.
            softwareLicenseSourceTypeBindingSource.DataSource = _softwareLicenseSourceType;
        }

        /// <summary>
        /// Called by the AOM to indicate that the contents of the form have been successfully
        /// bound to the negotiated object. Do any additional work necessary to finish the 
        /// setup of the form.
        /// </summary>
        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // Registered after binding so the validator checks the bound text box. A failing check
            // shows message 2977.
            ValidatorManager.RegisterCustomValidator(this, otherLicenseInformationTextBox, OtherLicenseInformationNotUniqueErrorMessageId, otherLicenseInformationValidator_Validating);
        }

        /// <summary>
        /// Flags the name as an error when another license source type already has it. A blank
        /// name is not checked, and surrounding spaces are ignored.
        /// </summary>
        private void otherLicenseInformationValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            string sourceTypeName = otherLicenseInformationTextBox.Text.Trim();
            foreach (SoftwareLicenseSourceTypeInfo sourceTypeInfo in AdministrationAddIn.Instance.DataCache.SoftwareLicenseSourceTypeInfos)
            {
                if (sourceTypeName != string.Empty && sourceTypeInfo.Id != _softwareLicenseSourceType.Id && string.Equals(sourceTypeInfo.Name, sourceTypeName, StringComparison.OrdinalIgnoreCase))
                {
                    e.ValidationStatus = ControlValidationStatus.Error;
                }
            }
        }

        /// <summary>
        /// This method gets called when the dialog's accept button gets clicked
        /// <param name="sender">The sender</param>
        /// <param name="e">The arguement</param>
        /// </summary>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            // Saving goes through the base dialog, which calls Persist below before the dialog
            // closes.
            SaveAndClose();
        }

        /// <summary>
        /// This method gets called when the dialog's cancel button gets clicked
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The arguement</param>
        private void dialogButtonBar_CancelButtonClick(object sender, EventArgs e)
        {
            CancelAndClose();
        }

        /// <summary>
        /// This method gets called when the dialog's help button gets clicked
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The arguement</param>
        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            Help();
        }


        /// <summary>
        /// Called by the AOM to notify that a subtype has changed
        /// </summary>
        /// <param name="editableObjectChangeType">Notification Service change type </param>
        public override void NotifyEditableObjectChanged(EditableObjectChangeType editableObjectChangeType)
        {
            base.NotifyEditableObjectChanged(editableObjectChangeType);

            // The base notification runs first. Then the module event carries this object and the
            // same change type, so module listeners can react to the edit.
            SoftwareLicenseSourceTypeChangeEventArgs args = new SoftwareLicenseSourceTypeChangeEventArgs(_softwareLicenseSourceType, editableObjectChangeType);
            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Events.SoftwareLicenseSourceTypeChanged(this, args);

        }

        /// <summary>
        /// This method persists the object to the database
        /// </summary>
        public override void Persist()
        {
            // The base work runs before the audit fields are stamped. Both must finish before the
            // object is written.
            base.Persist();

            // Stamped before the persist call so the stored record carries the new modifier and
            // time. Each save overwrites the previous values.
            SetLastModifiedValues(DBSession, _softwareLicenseSourceType);

            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.PersistSoftwareLicenseSourceType(DBSession, _softwareLicenseSourceType);

        }

        /// <summary>
        /// This method is used to set the lastModified values for ab object
        /// </summary>
        /// <param name="dbSession">The database session to be used</param>
        /// <param name="softwareLicenseSourceType">The object to be persisted</param>
        public static void SetLastModifiedValues(DBSession dbSession, SoftwareLicenseSourceType softwareLicenseSourceType)
        {
            // The signed-in client's identifier is used to look up the technician recorded as the
            // modifier.
            int clientIdentifier = TDE.Session.ClientIdentifier;

            TechnicianInfo lastModifiedBy = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo(dbSession, clientIdentifier);
            // Local time, matching the local CreatedDate set during binding.
            softwareLicenseSourceType.LastModifiedDate = DateTime.Now;
            softwareLicenseSourceType.LastModifiedBy = lastModifiedBy;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf textBoxMetadata = new MetadataLeaf();
            MetadataLeaf descriptionLabelMetadata = new MetadataLeaf();
            MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
            this.otherLicenseInformationTextBox = new BrariVanLabeledTextBox();
            this.softwareLicenseSourceTypeBindingSource = new BindingSource(this.components);
            this.descriptionLabel = new BrariVanLabel();
            this.dialogButtonBar = new DialogButtonBar();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)(this.softwareLicenseSourceTypeBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // otherLicenseInformationTextBox
            // 
            this.otherLicenseInformationTextBox.Caption = "License Information:";
            this.otherLicenseInformationTextBox.DataBindings.Add(new Binding("Text", this.softwareLicenseSourceTypeBindingSource, "Name", true, DataSourceUpdateMode.OnValidation, ""));
            this.otherLicenseInformationTextBox.Dock = DockStyle.Fill;
            this.otherLicenseInformationTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.otherLicenseInformationTextBox.FormKey = null;
            this.otherLicenseInformationTextBox.HasPaddingForErrorIcon = true;
            this.otherLicenseInformationTextBox.Location = new System.Drawing.Point(0, 55);
            this.otherLicenseInformationTextBox.Margin = new Padding(0, 10, 0, 0);
            this.otherLicenseInformationTextBox.Name = "otherLicenseInformationTextBox";
            this.otherLicenseInformationTextBox.Size = new System.Drawing.Size(327, 35);
            this.otherLicenseInformationTextBox.TabIndex = 1;
            // 
            // softwareLicenseSourceTypeBindingSource
            // 
            this.softwareLicenseSourceTypeBindingSource.DataSource = typeof(SoftwareLicenseSourceType);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(0, 0);
            this.descriptionLabel.Margin = new Padding(0, 0, 5, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(322, 26);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "License Information is used in the Software License module to enter user-defined information about a license.";
            // 
            // dialogButtonBar
            // 
            this.dialogButtonBar.AcceptResult = DialogResult.OK;
            this.dialogButtonBar.AutoSize = true;
            this.dialogButtonBar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar.CancelResult = DialogResult.Cancel;
            this.dialogButtonBar.Dock = DockStyle.Bottom;
            this.dialogButtonBar.FormDefaultButtons = true;
            this.dialogButtonBar.Location = new System.Drawing.Point(10, 100);
            this.dialogButtonBar.Margin = new Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 1754;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 1756;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 1755;
            this.dialogButtonBar.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar.Name = "dialogButtonBar";
            this.dialogButtonBar.Padding = new Padding(0, 20, 5, 0);
            this.dialogButtonBar.Size = new System.Drawing.Size(327, 43);
            this.dialogButtonBar.TabIndex = 3;
            this.dialogButtonBar.CancelButtonClick += new EventHandler(this.dialogButtonBar_CancelButtonClick);
            this.dialogButtonBar.AcceptButtonClick += new EventHandler(this.dialogButtonBar_AcceptButtonClick);
            this.dialogButtonBar.HelpButtonClick += new EventHandler(this.dialogButtonBar_HelpButtonClick);
            this.dialogButtonBar.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.otherLicenseInformationTextBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.descriptionLabel, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 90);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // OtherLicenseInformationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 153);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.FormMetadataId = 1751;
            this.HelpContextId = 1086;
            textBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            textBoxMetadata.Id = 1753;
            textBoxMetadata.ThisComponent = this.otherLicenseInformationTextBox;
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = 1752;
            descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(textBoxMetadata);
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.Name = "OtherLicenseInformationDialog";
            this.Padding = new Padding(10, 10, 5, 10);
            this.Text = "Other License Information Dialog";
            ((ISupportInitialize)(this.softwareLicenseSourceTypeBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}
