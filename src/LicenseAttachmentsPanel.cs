/*
 * Shows the attachments of the software license held by the parent form's editable object, through
 * one attachments control bound to the license's Attachments property. The constructor sets the
 * repository and takes the license. BindPanelToData then supplies the entity Id, an attachment
 * handler and the data source. SynchronizeAttachments pushes changes only when the license carries
 * an Id other than the new-unsaved one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public class LicenseAttachmentsPanel : BrariVanPanel
    {
        /// <summary>
        /// Assigned to the control in every constructor call; as a mutable static field, a change
        /// here reaches only panels built afterwards.
        /// </summary>
        public static string SlamRepositoryName = "SoftwareLicenseRepository";
        readonly SoftwareLicense _license;

        public LicenseAttachmentsPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();
            licenseAttachmentsControl.AttachmentRepository = SlamRepositoryName;

            // A direct cast, so a parent object that is not a SoftwareLicense throws
            // InvalidCastException here, while a null parent object leaves _license null and makes
            // the next line throw NullReferenceException.
            _license = (SoftwareLicense) ParentEditableObject;
            // Overrides the designer's true setting, so synchronization stays off while the
            // license still has the new-unsaved Id and is switched on later by
            // SynchronizeAttachments.
            licenseAttachmentsControl.IsSynchronizationEnabled = _license.Id != SoftwareLicensingCommon.NewUnsavedLicenseId;
        }

        /// <summary>
        /// Forwards subscriptions straight to the inner control's event, so the panel keeps no
        /// handler list of its own.
        /// </summary>
        public event EventHandler<AttachmentCountChangedEventArgs> AttachmentCountChanged
        {
            add { licenseAttachmentsControl.AttachmentCountChanged += value; }
            remove { licenseAttachmentsControl.AttachmentCountChanged -= value; }
        }

        /// <summary>
        /// Read live from the control each time, so the value is never cached by the panel.
        /// </summary>
        public int AttachmentCount
        {
            get { return licenseAttachmentsControl.AttachmentCount; }
        }

        /// <summary>
        /// The license may have gained an Id since construction, so EntityId and the
        /// synchronization switch are refreshed first. Nothing is synchronized until
        /// BindPanelToData has set a handler.
        /// </summary>
        public void SynchronizeAttachments()
        {
            licenseAttachmentsControl.EntityId = _license.Id;
            licenseAttachmentsControl.IsSynchronizationEnabled = _license.Id != SoftwareLicensingCommon.NewUnsavedLicenseId;
            if (licenseAttachmentsControl.AttachmentHandler != null)
            {
                licenseAttachmentsControl.SynchronizeAttachments();
            }
        }

        protected override void BindPanelToData()
        {
            licenseAttachmentsControl.EntityId = _license.Id;
            licenseAttachmentsControl.AttachmentHandler = new AttachmentHandler();
            // Assigned last, after EntityId and the handler are in place; this fills the
            // Attachments binding created in InitializeComponent, which until now only knew the
            // SoftwareLicense type.
            softwareLicenseBindingSource.DataSource = _license;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataLeaf insertButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf deleteButtonMetadata = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer attachmentsControlMetadata = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.licenseAttachmentsControl = new BrariVan.Application.Framework.WinForms.BrariVanAttachmentsControl();
            this.softwareLicenseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.softwareLicenseBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // licenseAttachmentsControl
            // 
            this.licenseAttachmentsControl.AutoArrange = true;
            this.licenseAttachmentsControl.BaseAttachmentType = BrariVan.Core.BOM.Common.BaseAttachmentType.SoftwareLicense;
            this.licenseAttachmentsControl.DataBindings.Add(new System.Windows.Forms.Binding("Attachments", this.softwareLicenseBindingSource, "Attachments", true));
            this.licenseAttachmentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.licenseAttachmentsControl.IsSynchronizationEnabled = true;
            this.licenseAttachmentsControl.Location = new System.Drawing.Point(0, 0);
            this.licenseAttachmentsControl.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            insertButtonMetadata.ComponentName = "insertButton";
            insertButtonMetadata.Id = 1414;
            deleteButtonMetadata.ComponentName = "deleteButton";
            deleteButtonMetadata.Id = 1415;
            this.licenseAttachmentsControl.MetadataIds.Add(insertButtonMetadata);
            this.licenseAttachmentsControl.MetadataIds.Add(deleteButtonMetadata);
            this.licenseAttachmentsControl.Name = "licenseAttachmentsControl";
            this.licenseAttachmentsControl.SaveSettings = true;
            this.licenseAttachmentsControl.SettingsKey = "BrariVanAttachmentsControl";
            this.licenseAttachmentsControl.Size = new System.Drawing.Size(521, 441);
            this.licenseAttachmentsControl.TabIndex = 0;
            this.licenseAttachmentsControl.TextOnly = true;
            this.licenseAttachmentsControl.UserSettingsKey = "BrariVanAttachmentsControl";
            this.licenseAttachmentsControl.WrapText = true;
            this.licenseAttachmentsControl.ConsolidateMetadataIds();
            // 
            // softwareLicenseBindingSource
            // 
            this.softwareLicenseBindingSource.DataSource = typeof(BrariVan.Core.BOM.SoftwareLicensing.SoftwareLicense);
            // 
            // LicenseAttachmentsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.licenseAttachmentsControl);
            attachmentsControlMetadata.ComponentName = "BrariVanAttachmentsControl";
            attachmentsControlMetadata.MetadataIds.Add(insertButtonMetadata);
            attachmentsControlMetadata.MetadataIds.Add(deleteButtonMetadata);
            attachmentsControlMetadata.ThisComponent = this.licenseAttachmentsControl;
            this.MetadataIds.Add(attachmentsControlMetadata);
            this.Name = "LicenseAttachmentsPanel";
            this.Size = new System.Drawing.Size(521, 441);
            this.ConsolidateMetadataIds();
            this.licenseAttachmentsControl.LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.softwareLicenseBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Created in InitializeComponent and docked to fill the panel; every attachment action of
        /// this panel goes through this control.
        /// </summary>
        private BrariVanAttachmentsControl licenseAttachmentsControl;
        private BindingSource softwareLicenseBindingSource;
        #endregion
    }
}
