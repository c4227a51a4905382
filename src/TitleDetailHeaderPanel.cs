/*
 * Shows a software title's name, publisher, license counts and retired or active status, bound to
 * the title taken from the parent editable object. The base class's binding phases set it up in
 * order: pre-bind captures the title, localizes the status labels and hooks the Format and Parse
 * converters; bind fills the publisher list and hands the title to the binding source; post-bind
 * watches the combo's list and registers a name-uniqueness validator. The converters map the bool
 * IsRetired to a label, and map the title's Publisher entity to and from PublisherInfo list items,
 * loading each through the service inside a connected session. When the handle is destroyed, every
 * handler is detached and the title reference is dropped.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Credential;
using BrariVan.Core.Localization;
using BrariVan.Core.Security;
using BrariVan.Core.Search;
using BrariVan.Utility.Common;
using BrariVan.Business.Cache;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Business.Purchasing;
using BrariVan.Business.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Core.Licensing;
using BrariVan.Core.Configuration;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public partial class TitleDetailHeaderPanel : BrariVanPanel
    {
        #region fields
        private SoftwareTitle _softwareTitle;
        /// <summary>
        /// Cached null-representation item for the publisher list, filled lazily by
        /// NullPublisherInfo.
        /// </summary>
        private PublisherInfo _nullPublisherInfo;
        #endregion

        #region properties
        [Browsable(false)]
        public PublisherInfo NullPublisherInfo
        {
            get
            {
                // Built on first read from the cached publisher list and reused after that, so
                // Format hands out, and Parse compares against, the same item.
                if (_nullPublisherInfo == null)
                    _nullPublisherInfo = AdministrationAddIn.Instance.DataCache.PublisherInfos.GetNullRepresentation(string.Empty) as PublisherInfo;
                return _nullPublisherInfo;
            }
        }
        #endregion

        #region constructors

        public TitleDetailHeaderPanel()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region overridden event handler methods
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // Null when the parent editable object is not a SoftwareTitle; the name validator
            // reads its Id, so it relies on a title being set here.
            _softwareTitle = ParentEditableObject as SoftwareTitle;

            //For Status field, BrariVanLabeledTextBox is bound to a bool, need format it
            _statusRetiredLabel = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(StatusRetiredLabelMetaDataId, _statusRetiredLabel);
            _statusActiveLabel = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(StatusActiveLabelMetaDataId, _statusActiveLabel);

            // The handlers are hooked before BindPanelToData assigns the data source, so the first
            // values pushed into the controls already pass through them.
            Binding statusBinding = statusTextBox.DataBindings[TextBoxBoundProperty];
            statusBinding.Format += new ConvertEventHandler(StatusTextBoxBinding_Format);
            statusBinding.Parse += new ConvertEventHandler(StatusTextBoxBinding_Parse);

            Binding publisherBinding = publisherComboBox.DataBindings[ComboBoxBoundProperty];
            publisherBinding.Format += new ConvertEventHandler(PublisherComboBoxBinding_Format);
            publisherBinding.Parse += new ConvertEventHandler(PublisherComboBoxBinding_Parse);

            // Both commands are looked up by key; a missing key or a different command type gives
            // null through the as cast.
            publisherComboBox.CreateEntityCommand = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["NewPublisher"] as CreateEntityCommand;
            publisherComboBox.EditEntityCommand = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["OpenPublisher"] as OpenLookupTableEntityCommand;

            //Set custom securable operations
            publisherComboBox.AddOnTheFlySecurableOperation = SoftwareLicensingSecurableOperations.AddOnTheFlyPublisher;
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            
            // DisplayMember is set before DataSource so the list shows each publisher's Name as
            // soon as it is filled.
            publisherComboBox.DisplayMember = PublisherInfoDisplayProperty;

            publisherComboBox.DataSource = AdministrationAddIn.Instance.DataCache.PublisherInfos;

            // The title is assigned last, so the publisher binding formats against a list that is
            // already filled.
            softwareTitleBindingSource.DataSource = _softwareTitle;
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            ((ListControl)publisherComboBox.ComboBox).DataSourceChanged += new EventHandler(PublisherComboBox_DataSourceChanged);

            // Registered only after binding; a failure is reported under message id
            // ValueNotUniqueId.
            ValidatorManager.RegisterCustomValidator(ParentBrariVanForm, titleNameTextBox, ValueNotUniqueId, titleNameValidator_Validating);
        }

        #endregion

        #region binding format and parse event handler methods
        private void StatusTextBoxBinding_Format(object sender, ConvertEventArgs e)
        {
            // Example: IsRetired true shows the retired label and false shows the active label.
            e.Value = ((bool)e.Value) ? _statusRetiredLabel : _statusActiveLabel;
        }

        private void StatusTextBoxBinding_Parse(object sender, ConvertEventArgs e)
        {
            // Any text other than the retired label, including empty or edited text, parses back
            // to false, meaning active.
            e.Value = ((string)e.Value == _statusRetiredLabel);
        }

        private void PublisherComboBoxBinding_Format(object sender, ConvertEventArgs e)
        {
            // A title with no publisher maps to the null item, so the combo still has an item to
            // select.
            Publisher publisher = e.Value as Publisher;
            PublisherInfo publisherInfo = NullPublisherInfo;
            if (publisher != null)
            {
                using (ParentDBSession.Connect())
                {
                    // Looked up by the publisher's Id; the session opened by Connect is disposed
                    // at the end of the using block.
                    publisherInfo = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetPublisherInfo(ParentDBSession, publisher.Id) as PublisherInfo;
                }
            }
            e.Value = publisherInfo;
        }

        private void PublisherComboBoxBinding_Parse(object sender, ConvertEventArgs e)
        {
            PublisherInfo publisherInfo = e.Value as PublisherInfo;
            Publisher publisher = null;
            // The null item and any value that is not a PublisherInfo both parse to a null
            // Publisher.
            if (publisherInfo != null && !publisherInfo.Equals(NullPublisherInfo))
            {
                using (ParentDBSession.Connect())
                {
                    publisher = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetPublisher(ParentDBSession, publisherInfo.Id) as Publisher;
                }
            }
            e.Value = publisher;
        }

        private void PublisherComboBox_DataSourceChanged(object sender, EventArgs e)
        {
            //The linkable combo box will reset its underlying combo box list's data source when the linker's edited item is created
            //So we need to rebind the underling combo box's list and databinding in order to change the current selection.
            // ReadValue pulls the title's current Publisher back through the Format handler, so
            // the selection follows the new list after the linker replaces the data source.
            publisherComboBox.DataBindings[ComboBoxBoundProperty].ReadValue();
        }

        #endregion

        #region validation handler methods

        /// <summary>
        /// Flags the name as an error when another title already has it. A blank name is not
        /// checked, and surrounding spaces are ignored.
        /// </summary>
        private void titleNameValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // Surrounding spaces are dropped before the search, so "  Office  " is searched as
            // "Office".
            string titleName = titleNameTextBox.Text.Trim();
            if (titleName == string.Empty)
            {
                return;
            }

            using (DBSession session = ParentDBSession.Connect())
            {
                foreach (SoftwareTitleInfo titleInfo in SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.FindSoftwareTitlesByName(session, titleName))
                {
                    // A match on the title's own Id is skipped, so keeping the current name
                    // passes. Any other match sets Error, and later matches only set it again.
                    if (titleInfo.Id != _softwareTitle.Id)
                    {
                        e.ValidationStatus = ControlValidationStatus.Error;
                    }
                }
            }
        }

        #endregion

        #region overridden handler methods
        /// <summary>
        /// Undoes every subscription made in PreBindPanelToData and PostBindPanelToData. Freshly
        /// created delegates still remove the originals because delegates compare equal by target
        /// and method.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            ((ListControl)publisherComboBox.ComboBox).DataSourceChanged -= new EventHandler(PublisherComboBox_DataSourceChanged);

            Binding publisherBinding = publisherComboBox.DataBindings[ComboBoxBoundProperty];
            publisherBinding.Format -= new ConvertEventHandler(PublisherComboBoxBinding_Format);
            publisherBinding.Parse -= new ConvertEventHandler(PublisherComboBoxBinding_Parse);

            Binding statusBinding = statusTextBox.DataBindings[TextBoxBoundProperty];
            statusBinding.Format -= new ConvertEventHandler(StatusTextBoxBinding_Format);
            statusBinding.Parse -= new ConvertEventHandler(StatusTextBoxBinding_Parse);
            
            // Clears the reference so the panel no longer holds the title once its handle is gone.
            _softwareTitle = null;

            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the binding source and layout organizer created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
