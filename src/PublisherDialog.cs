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
    /// <summary> Represents a dialog for modifying an BrariVan.Core.BOM.SoftwareLicensing.Publisher</summary>
    public partial class PublisherDialog : BrariVanDialog
    {
        #region Constants


        /// <summary>
        /// Message shown by the custom validator on the name box when the publisher name is already
        /// in use.
        /// </summary>
        private const int PublisherNameNotUniqueErrorMessageId = 2976;

        /// <summary>
        /// A DateTime that was never assigned holds default(DateTime), whose Ticks is 0. This
        /// constant detects that unset state.
        /// </summary>
        private const int ZeroTicks = 0;


        #endregion

        #region Variables

        /// <summary>
        /// Typed view of the object passed to the base dialog. It is null if that object is not a
        /// Publisher.
        /// </summary>
        private Publisher _publisher;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledTextBox nameTextBox;
        private BrariVanLabel descriptionLabel;
        private DialogButtonBar dialogButtonBar;
        private BindingSource publisherBindingSource;
        #endregion

        #region Constructors

        /// <summary>
        /// The constructor for a PublisherDialog
        /// </summary>
        /// <param name="publisher">The Publisher this dialog pertains to</param>
        /// <param name="editableObjectChangeType">The action being performed on the Publisher</param>
        public PublisherDialog(IEditableObject publisher, EditableObjectChangeType editableObjectChangeType)
            : base(publisher, editableObjectChangeType)
        {

            InitializeComponent();

            // The argument must be a Publisher. Otherwise the "as" cast yields null, and
            // BindFormToData and Persist fail with a NullReferenceException.
            _publisher = publisher as Publisher;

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
            get { return SoftwareLicensingModuleErrorCode.SavePublisher; }
        }

        /// <summary> The error code associated with this dialog's close action </summary>
        protected override ErrorCode CloseErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.ClosePublisher; }
        }


        #endregion

        /// <summary>
        /// This method binds data to the form. 
        /// </summary>
        protected override void BindFormToData()
        {
            // The base binding runs first, so the object is set up before its dates are checked
            // and it is bound.
            base.BindFormToData();

            // Set the created date to now when the object is boud to the form if it's new
            // and not handled fro mthe SP
            if (_publisher.CreatedDate.Ticks == ZeroTicks)
            {
                // Only an unset date (0 ticks) is replaced. A date already loaded from storage is
                // kept as it is.
                _publisher.CreatedDate = DateTime.Now;
            }

            // Assigning the instance replaces the design-time type placeholder. The name box then
            // edits this publisher's Name.
            publisherBindingSource.DataSource = _publisher;
        }

        /// <summary>
        /// Called by the AOM to indicate that the contents of the form have been successfully
        /// bound to the negotiated object. Do any additional work necessary to finish the 
        /// setup of the form.
        /// </summary>
        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            // Registered after binding so the validator checks the bound name box. A failing check
            // shows message 2976.
            ValidatorManager.RegisterCustomValidator(this, nameTextBox, PublisherNameNotUniqueErrorMessageId, nameValidator_Validating);
        }

        /// <summary>
        /// Flags the name as an error when another publisher already has it. A blank name is not
        /// checked, and surrounding spaces are ignored.
        /// </summary>
        private void nameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            string publisherName = nameTextBox.Text.Trim();
            foreach (PublisherInfo publisherInfo in AdministrationAddIn.Instance.DataCache.PublisherInfos)
            {
                if (publisherName != string.Empty && publisherInfo.Id != _publisher.Id && string.Equals(publisherInfo.Name, publisherName, StringComparison.OrdinalIgnoreCase))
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

            // The base notification runs first. Then the module's PublisherChanged event carries
            // this publisher and the change type.
            PublisherChangeEventArgs args = new PublisherChangeEventArgs(_publisher, editableObjectChangeType);
            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Events.PublisherChanged(this, args);

        }

        /// <summary>
        /// This method persists the object to the database
        /// </summary>
        public override void Persist()
        {
            base.Persist();

            // Stamped before the persist call so the stored record carries the new modifier and
            // time. Each save overwrites them.
            SetLastModifiedValues(DBSession, _publisher);

            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.PersistPublisher(DBSession, _publisher);

        }

        /// <summary>
        /// This method is used to set the lastModified values for ab object
        /// </summary>
        /// <param name="dbSession">The database session to be used</param>
        /// <param name="publisher">The object to be persisted</param>
        public static void SetLastModifiedValues(DBSession dbSession, Publisher publisher)
        {
            // The signed-in client's identifier selects the technician recorded as the modifier.
            int clientIdentifier = TDE.Session.ClientIdentifier;

            TechnicianInfo lastModifiedBy = AdministrationAddIn.Instance.AdministrationModule.Service.GetTechnicianInfo(dbSession, clientIdentifier);
            // Local time, matching the local CreatedDate set during binding.
            publisher.LastModifiedDate = DateTime.Now;
            publisher.LastModifiedBy = lastModifiedBy;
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
            this.nameTextBox = new BrariVanLabeledTextBox();
            this.publisherBindingSource = new BindingSource(this.components);
            this.descriptionLabel = new BrariVanLabel();
            this.dialogButtonBar = new DialogButtonBar();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)(this.publisherBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            this.nameTextBox.Caption = "Publisher Information:";
            this.nameTextBox.DataBindings.Add(new Binding("Text", this.publisherBindingSource, "Name", true, DataSourceUpdateMode.OnValidation, ""));
            this.nameTextBox.Dock = DockStyle.Fill;
            this.nameTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.nameTextBox.FormKey = null;
            this.nameTextBox.HasPaddingForErrorIcon = true;
            this.nameTextBox.Location = new System.Drawing.Point(0, 55);
            this.nameTextBox.Margin = new Padding(0, 10, 0, 0);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(327, 35);
            this.nameTextBox.TabIndex = 1;
            // 
            // publisherBindingSource
            // 
            this.publisherBindingSource.DataSource = typeof(Publisher);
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
            this.descriptionLabel.Text = "Publishers are used in the Software License module to denote companies that create and market software applications.";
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
            helpButtonMetadata.Id = 1760;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 1762;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 1761;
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
            this.tableLayoutPanel1.Controls.Add(this.nameTextBox, 0, 1);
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
            // PublisherDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 153);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.FormMetadataId = 1757;
            this.HelpContextId = 1087;
            textBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            textBoxMetadata.Id = 1759;
            textBoxMetadata.ThisComponent = this.nameTextBox;
            descriptionLabelMetadata.ComponentName = "descriptionLabel";
            descriptionLabelMetadata.Id = 1758;
            descriptionLabelMetadata.ThisComponent = this.descriptionLabel;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar;
            this.MetadataIds.Add(textBoxMetadata);
            this.MetadataIds.Add(descriptionLabelMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.Name = "PublisherDialog";
            this.Padding = new Padding(10, 10, 5, 10);
            this.Text = "Publisher Information";
            ((ISupportInitialize)(this.publisherBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}
