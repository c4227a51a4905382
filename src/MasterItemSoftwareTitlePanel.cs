/*
 * Shows, on one page of a product editor, the software titles linked to the product being edited,
 * and lets the user link one title, unlink the selected title, or open it. On binding, the grid is
 * filtered to the product's id and its data table is kept, so that local row changes stay in step
 * with the view. Add and remove write to the database at once through the software licensing
 * service. After that they change the grid rows and set the dirty flag, so Save only clears the
 * flag. Button states are recomputed after binding, after each add or remove, on selection changes
 * and on changes to the product's Type property. The Delete and Enter keys in the grid reuse the
 * same remove and open paths as the button and double-click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using InventoryAddin=BrariVan.Application.TechnicianClient.AddIn.Inventory.InventoryAddIn;
using InventoryService=BrariVan.Business.Inventory.Inventory;
using InventoryServiceFactory=BrariVan.Business.Inventory.InventoryFactory;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// This is the panel that displays the software titles associated with a master item.
    /// </summary>
    public class MasterItemSoftwareTitlePanel : BrariVanPanel, IEditorPage
    {
        #region Fields

        /// <summary>
        /// The value returned by PageName, which identifies this page to its editor.
        /// </summary>
        public const string MasterItemSoftwareTitlePanelPageName = "masterItemSoftwareTitlePanel";

        private IContainer components;

        /// <summary>
        /// Localizer key that LocalizedPageName looks up once for the tab caption.
        /// </summary>
        private const int SoftwareTabTitleMetaDataId = 2828;

        /// <summary>
        /// These column names must match the field names in the grid's view definition and the
        /// cells filled in AddSoftwareTitleToGrid. A mismatch breaks the filter, SelectedValue
        /// lookups or row creation.
        /// </summary>
        private const string TitleIdColumnFieldName = "TitleId";
        private const string TitleNameColumnFieldName = "name";
        private const string ProductIdColumnFieldName = "Product_Id";
        private const string LicenseCountColumnFieldName = "LicenseCount";
        private const string LicenseCreationMethodColumnFieldName = "LicenseCreationMethod";
        private const string IsRetiredColumnFieldName = "IsRetired";

        /// <summary>
        /// IsSoftwareProductType compares the id of the product type found by name against this
        /// value.
        /// </summary>
        private const int SoftwareProductTypeId = 11;

        /// <summary>
        /// Localizer keys passed to ShowDialog and GetLabelLocalized for the confirm, must-save and
        /// label texts.
        /// </summary>
        private const int RemoveConfirmationDialogTitleId = 3908;
        private const int RemoveConfirmationDialogMessageId = 3909;
        private const int MustSaveBeforeActionTitleId = 4843;
        private const int MustSaveBeforeActionMessageId = 4844;
        private const int SoftwareTitleId = 3910;

        private const string ProductTypePropertyName = "Type";

        /// <summary>
        /// Product being edited. It is set by the parent-form constructor or by the EntityObject
        /// setter, and it must be non-null before binding or event setup, because both read its Id
        /// and SummaryInfo.
        /// </summary>
        private Product _product;

        /// <summary>
        /// Set after a successful add or remove and cleared only by Save.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// The grid's data source, captured in BindPanelToData. It is null until then, and
        /// EnableAndDisableControls treats null as an empty table.
        /// </summary>
        private BrariVanDataTable _softwareTitleDataTable;

        private Dictionary<int, SoftwareTitle> _retrievedSoftwareTitles;

        /// <summary>
        /// Cache for LocalizedPageName, so the localizer is queried at most once.
        /// </summary>
        private string _localizedPageName;

        private TableLayoutPanel tableLayoutPanel;
        private FlowLayoutPanel buttonsFlowLayoutPanel;
        private BrariVanButton removeButton;
        private BrariVanButton addButton;
        private BrariVanLabel dialogTextLabel;
        private BrariVanGrid softwareTitleGrid;
        private TableLayoutOrganizer tableLayoutOrganizer;

        #endregion

        #region Private Properties

        /// <summary>
        /// Lazily creates the dictionary on first read and then always returns that same instance.
        /// </summary>
        private Dictionary<int, SoftwareTitle> RetrievedSoftwareTitles
        {
            get
            {
                if (this._retrievedSoftwareTitles == null)
                {
                    this._retrievedSoftwareTitles = new Dictionary<int, SoftwareTitle>();
                }
                return this._retrievedSoftwareTitles;
            }
        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Leaves the product unset. It must be supplied through EntityObject before the panel is
        /// bound.
        /// </summary>
        public MasterItemSoftwareTitlePanel()
        {
            this.InitializeComponent();
        }

        public MasterItemSoftwareTitlePanel(BrariVanForm parent)
            : base(parent)
        {
            this.InitializeComponent();

            // The as-cast yields null when the parent's editable object is not a Product.
            this._product = this.ParentEditableObject as Product;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// This method will be called before the Panel is bound to data.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            // Adds nothing to the base step.
            base.PreBindPanelToData();
        }

        /// <summary>
        /// This method is being called to simulate the act of binding data to controls. Use this method to grab data and
        /// populate the screen.
        /// </summary>
        protected override void BindPanelToData()
        {
            // The base binding runs first. The filter and grid initialization then follow, so the
            // filter is in place when InitializeGrid loads the data.
            base.BindPanelToData();

            // Set filter for only the current software titles.
            this.softwareTitleGrid.ActiveViewDefinition.Filter = "Product_Id = " + this._product.Id.ToString();

            // Use the BOM to data bind the grid
            this.softwareTitleGrid.InitializeGrid(TDE.Credentials);

            // Captured only after InitializeGrid has set the DataSource. Rows added here later
            // appear in the grid and count toward the add-button rule.
            this._softwareTitleDataTable = (BrariVanDataTable) this.softwareTitleGrid.Grid.DataSource;

            // Sets the initial button states. PostBindPanelToData repeats this after the base
            // post-bind has run.
            this.EnableAndDisableControls();
        }

        /// <summary>
        /// This method is being called after the controls are bound to data. Use this method to enable or disable
        /// layers of controls.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();

            this.EnableAndDisableControls();
            // Subscribed after binding, so Type changes are only tracked once the product is
            // shown. OnHandleDestroyed undoes this.
            this.SetupEvents();
        }

        /// <summary>
        /// When the handle for this control is destroyed, unset events.
        /// </summary>
        protected override void OnHandleDestroyed (EventArgs e)
        {
            base.OnHandleDestroyed (e);
            // Detaches from the product's SummaryInfo so the product does not keep raising events
            // into a destroyed panel.
            this.UnsetEvents();
        }

        #endregion

        #region Private Methods

        private void SetupEvents()
        {
            // A new delegate is fine here, because C# delegates over the same target and method
            // compare equal. That lets UnsetEvents remove it with a fresh delegate.
            this._product.SummaryInfo.PropertyChanged += new PropertyChangedEventHandler(this._productSummaryInfo_PropertyChanged);
        }

        private void UnsetEvents()
        {
            this._product.SummaryInfo.PropertyChanged -= new PropertyChangedEventHandler(this._productSummaryInfo_PropertyChanged);
        }

        /// <summary>
        /// Enables and disables the actions for the grid depending on the state of the controls.
        /// </summary>
        private void EnableAndDisableControls()
        {
            // Each call opens a database session through IsSoftwareProductType. Every selection
            // change or Type change therefore costs a query.
            var hasActiveRow = this.softwareTitleGrid.IsDataRowActive;
            var inModifyMode = !this.ParentBrariVanForm.ReadOnly;
            var productTypeIsSoftware = this.IsSoftwareProductType();
            // IsRetired is read only when a row is active, because SelectedValue has no row to
            // read otherwise. The value must be a boolean or the cast fails.
            var titleIsRetired = (hasActiveRow ? (bool) this.softwareTitleGrid.SelectedValue(IsRetiredColumnFieldName) : false);
            var oneRowIsSelected = (this.softwareTitleGrid.SelectedDataRowCount == 1);
            var softwareTitleDataTablePopulated = (this._softwareTitleDataTable != null && this._softwareTitleDataTable.Rows.Count > 0);

            // Remove needs exactly one active, non-retired row, an editable form and a software
            // product. Selecting a retired title, for example, keeps Remove disabled.
            this.removeButton.Enabled = hasActiveRow
                && inModifyMode
                && oneRowIsSelected
                && productTypeIsSoftware
                && !titleIsRetired;

            // Add is allowed only while the table is empty. With zero rows, an editable form and a
            // software type it is enabled; once one title is linked it turns off. This panel
            // therefore links at most one title.
            this.addButton.Enabled = !softwareTitleDataTablePopulated && inModifyMode && productTypeIsSoftware;
        }

        /// <summary>
        /// The associated product type must be a "Software" product type in order to be
        /// assigned to a software title. Return true if the product type is a software product type.
        /// </summary>
        private bool IsSoftwareProductType()
        {
            // A product with no Type is never treated as software, and no database call is made
            // for it.
            if (this._product.SummaryInfo.Type != null)
            {
                using (DBSession dbSession = ParentDBSession.Connect())
                {
                    using (InventoryService inventoryService = InventoryServiceFactory.GetInstance(TDE.Credentials))
                    {
                        // Looks up product types by the Type's name and checks only the first
                        // match. An empty result gives false.
                        ProductTypeInfoCollection productTypeInfoCollection = inventoryService.FindProductTypesByName(dbSession, this._product.SummaryInfo.Type.Name);
                        return productTypeInfoCollection.Count > 0 && productTypeInfoCollection[0].ProductTypeId == MasterItemSoftwareTitlePanel.SoftwareProductTypeId;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a software title to the grid.
        /// </summary>
        private void AddSoftwareTitleToGrid(int softwareTitleId)
        {
            // Reloads the title from the service so the new row shows current name, license count
            // and retired state.
            SoftwareTitle softwareTitle = null;

            using (DBSession dbSession = ParentDBSession.Connect())
            {
                softwareTitle = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareTitle(dbSession, softwareTitleId, false);
            }

            // If the service returns no title, no row is added. The database link made by the
            // caller still stands.
            if (softwareTitle != null)
            {
                // The cells are filled from the title and the current product, matching the
                // columns of the grid's view.
                BrariVanDataRow softwareTitleRow = (BrariVanDataRow) this._softwareTitleDataTable.NewRow();

                softwareTitleRow[TitleIdColumnFieldName] = softwareTitle.Id;
                softwareTitleRow[TitleNameColumnFieldName] = softwareTitle.Name;
                softwareTitleRow[ProductIdColumnFieldName] = this._product.Id;
                softwareTitleRow[LicenseCountColumnFieldName] = softwareTitle.LicenseOwned;
                softwareTitleRow[LicenseCreationMethodColumnFieldName] = this.GetLicenseCreationMethod(softwareTitle);
                softwareTitleRow[IsRetiredColumnFieldName] = softwareTitle.IsRetired;

                // Added to the captured data source, so the grid shows the row without a reload.
                this._softwareTitleDataTable.Rows.Add(softwareTitleRow);
            }
        }

        /// <summary>
        /// Returns CreateGroupLicenses from the first receive rule whose relationship id equals
        /// this product's id. It returns false when no rule matches or the title has none.
        /// </summary>
        private bool GetLicenseCreationMethod(SoftwareTitle softwareTitle)
        {
            bool createGroupLicenses = false;
            foreach (ProductReceiveRule productReceiveRule in softwareTitle.ProductReceiveRules)
            {
                if (this._product.Id == productReceiveRule.ProductRelationship.Id)
                {
                    createGroupLicenses = productReceiveRule.CreateGroupLicenses;
                    break;
                }
            }
            return createGroupLicenses;
        }

        /// <summary>
        /// Returns -1 unless the dialog closes with OK. In that case it returns the dialog's
        /// SelectedSoftwareTitleId.
        /// </summary>
        private static int SelectSoftwareTitleIdFromTitleListingDialog()
        {
            int softwareTitleId = -1;

            using (WaitCursor cursor = new WaitCursor())
            {
                using (SoftwareTitleListingDialog softwareTitleListingDialog = new SoftwareTitleListingDialog())
                {
                    DialogResult result = softwareTitleListingDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        softwareTitleId = softwareTitleListingDialog.SelectedSoftwareTitleId;
                    }
                }
            }

            return softwareTitleId;
        }

        private void AddTitleToMasterItem()
        {
            // An id of 0 means the product has not been stored yet, so there is nothing to link.
            // The user is warned and nothing else happens.
            if (this._product.Id == 0)
            {
                InventoryAddin.Instance.ShowDialog(MasterItemSoftwareTitlePanel.MustSaveBeforeActionMessageId, MasterItemSoftwareTitlePanel.MustSaveBeforeActionTitleId, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int softwareTitleId = SelectSoftwareTitleIdFromTitleListingDialog();

            // Any id of 0 or below, including the -1 from a cancelled dialog, stops here.
            if (softwareTitleId <= 0)
            {
                return;
            }

            SoftwareLicensingModule softwareLicensingModule = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule;

            using (WaitCursor cursor = new WaitCursor())
            {
                // A separate session is used for the link. Its changes are saved inside the
                // connected block, before the grid is touched.
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        ProductRelationshipCollection productRelationshipCollection = new ProductRelationshipCollection();

                        ProductRelationship productRelationship = softwareLicensingModule.Service.GetProductRelationship(dbSession, this._product.Id);

                        productRelationshipCollection.Add(productRelationship);

                        IdCollection productIdCollection = new IdCollection();

                        productIdCollection.Add(this._product.Id);

                        // Only the product id collection is passed to the service; the
                        // relationship lookup above does not feed this call.
                        softwareLicensingModule.Service.AddMasterItemsToSoftwareTitle(dbSession, softwareTitleId, productIdCollection);

                        dbSession.SaveChanges();
                    }
                }
                finally
                {
                    // Closes the session if it is still open, including when the service call or
                    // SaveChanges throws. In that case the grid update below is skipped because
                    // the exception propagates.
                    if (dbSession.IsOpen)
                    {
                        dbSession.Close();
                    }
                }

                // Runs only after the database save succeeded, so the grid reflects committed
                // state.
                this.AddSoftwareTitleToGrid(softwareTitleId);

                this._isDirty = true;

                this.EnableAndDisableControls();
            }
        }

        private void RemoveSelectedTitlesFromMasterItem()
        {
            // The localized title label is passed as an extra argument to the confirmation dialog.
            // Any answer other than Yes cancels.
            DialogResult result = SoftwareLicensingAddIn.Instance.ShowDialog(RemoveConfirmationDialogMessageId, RemoveConfirmationDialogTitleId, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(MasterItemSoftwareTitlePanel.SoftwareTitleId));

            if (result != DialogResult.Yes)
            {
                return;
            }

            SoftwareLicensingModule softwareLicensingModule = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule;

            using (WaitCursor cursor = new WaitCursor())
            {
                DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (dbSession = dbSession.Connect())
                    {
                        ProductRelationship productRelationship = softwareLicensingModule.Service.GetProductRelationship(dbSession, this._product.Id);

                        ProductRelationshipCollection productRelationshipCollection = new ProductRelationshipCollection();

                        productRelationshipCollection.Add(productRelationship);

                        // The title id comes from the selected grid row. The remove button and
                        // Delete key are only enabled when exactly one row is selected.
                        int softwareTitleId = (int) this.softwareTitleGrid.SelectedValue(TitleIdColumnFieldName);

                        // Unlike adding, removal identifies the product by its relationship
                        // collection rather than by an id list.
                        softwareLicensingModule.Service.RemoveMasterItemsFromSoftwareTitle(dbSession, softwareTitleId, productRelationshipCollection);

                        dbSession.SaveChanges();
                    }
                }
                finally
                {
                    if (dbSession.IsOpen)
                    {
                        dbSession.Close();
                    }
                }

                // Deletes the grid row only after the database removal has been saved.
                this.softwareTitleGrid.ActiveView.DeleteSelectedRows();

                this._isDirty = true;
            }

            // Runs after the wait cursor is disposed, and not at all if the user declined.
            this.EnableAndDisableControls();
        }

        private void OpenSoftwareTitle()
        {
            // With no active row there is no title id to read, so nothing opens.
            if (!softwareTitleGrid.IsDataRowActive)
            {
                return;
            }

            int softwareTitleId = (int) this.softwareTitleGrid.SelectedValue(TitleIdColumnFieldName);

            List<int> argumentIdCollection = new List<int>();

            argumentIdCollection.Add(softwareTitleId);

            // Opening is delegated to the module's OpenTitle command, with the title id as its
            // single argument.
            ApplicationCommand applicationCommand = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["OpenTitle"];

            applicationCommand.ArgumentList = argumentIdCollection;

            applicationCommand.Execute(this);
        }

        #endregion

        #region Event Handlers

        private void _productSummaryInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to Type can change whether the product counts as software. Other
            // property changes are ignored.
            if(e.PropertyName.Equals(MasterItemSoftwareTitlePanel.ProductTypePropertyName))
            {
                this.EnableAndDisableControls();
            }
        }

        private void softwareTitleGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            EnableAndDisableControls();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            this.AddTitleToMasterItem();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedTitlesFromMasterItem();
        }

        private void softwareTitleGrid_DoubleClick(object sender, EventArgs e)
        {
            this.OpenSoftwareTitle();
        }

        private void softwareTitleGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Delete)
            {
                // Delete follows the same enable rules as the Remove button, so the key can't
                // remove a title the button would refuse.
                if(this.removeButton.Enabled)
                {
                    this.RemoveSelectedTitlesFromMasterItem();
                }
            }
            else if(e.KeyCode == Keys.Enter)
            {
                this.OpenSoftwareTitle();
            }
        }

        #endregion

        #region IEditorPage Members

        public object EntityObject
        {
            get
            {
                return this._product;
            }
            set
            {
                // The setter rejects anything that is not a Product, null included, with an
                // InvalidCastException.
                this._product = value as Product;
                if(this._product == null)
                {
                    throw new InvalidCastException("MasterItemSoftwareTitlePanel.EntityObject requires an object of type Product");
                }
            }
        }

        public bool IsDirty
        {
            get
            {
                return this._isDirty;
            }
        }

        public string LocalizedPageName
        {
            get
            {
                if (this._localizedPageName == null)
                {
                    // Resolved on first access and cached in _localizedPageName.
                    this._localizedPageName =
                        SoftwareLicensingAddIn.Instance.Localizer[MasterItemSoftwareTitlePanel.SoftwareTabTitleMetaDataId];
                }
                return _localizedPageName;
            }
        }

        public string PageName
        {
            get
            {
                return MasterItemSoftwareTitlePanel.MasterItemSoftwareTitlePanelPageName;
            }
        }

        public int PositionIndex
        {
            get
            {
                // Fixed position of this page among the editor's pages.
                return 1;
            }
        }

        /// <summary>
        /// Add and remove have already committed their own changes, so saving only resets the dirty
        /// flag. The session passed in is not used.
        /// </summary>
        public void Save(DBSession dbSession)
        {
            this._isDirty = false;
        }

        public UserControl UserControl
        {
            get
            {
                // Returns a newly constructed panel on each access, built with the parameterless
                // constructor and therefore without a product.
                return new MasterItemSoftwareTitlePanel();
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container, which owns the table layout organizer. The base
            // class then releases the rest.
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataContainer metadataContainer1 = new MetadataContainer();
            MetadataLinkableContainer metadataLinkableContainer1 = new MetadataLinkableContainer();
            ViewDefinition viewDefinition1 = new ViewDefinition();
            FieldObject fieldObject1 = new FieldObject();
            FieldObject fieldObject2 = new FieldObject();
            FieldObject fieldObject3 = new FieldObject();
            FieldObject fieldObject4 = new FieldObject();
            FieldObject fieldObject5 = new FieldObject();
            FieldObject fieldObject6 = new FieldObject();
            FieldObject fieldObject7 = new FieldObject();
            FieldObject fieldObject8 = new FieldObject();
            UnboundFieldObject unboundFieldObject1 = new UnboundFieldObject();
            MetadataLeaf metadataLeaf1 = new MetadataLeaf();
            MetadataLeaf metadataLeaf2 = new MetadataLeaf();
            MetadataLeaf metadataLeaf3 = new MetadataLeaf();
            MetadataContainer metadataContainer2 = new MetadataContainer();
            this.removeButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.addButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.dialogTextLabel = new BrariVan.Application.Framework.WinForms.BrariVanLabel();
            this.softwareTitleGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutOrganizer = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.buttonsFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // removeButton
            //
            this.removeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.removeButton.Location = new System.Drawing.Point(408, 0);
            this.removeButton.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.removeButton.MinimumSize = new System.Drawing.Size(56, 20);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(56, 20);
            this.removeButton.TabIndex = 0;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            //
            // addButton
            //
            this.addButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addButton.Location = new System.Drawing.Point(344, 0);
            this.addButton.Margin = new System.Windows.Forms.Padding(0);
            this.addButton.MinimumSize = new System.Drawing.Size(56, 20);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(56, 20);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            //
            // dialogTextLabel
            //
            this.dialogTextLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dialogTextLabel.AutoSize = true;
            this.dialogTextLabel.Location = new System.Drawing.Point(0, 0);
            this.dialogTextLabel.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.dialogTextLabel.MinimumSize = new System.Drawing.Size(313, 14);
            this.dialogTextLabel.Name = "dialogTextLabel";
            this.dialogTextLabel.Size = new System.Drawing.Size(464, 14);
            this.dialogTextLabel.TabIndex = 0;
            this.dialogTextLabel.Text = "The following Software Titles are associated with this component:";
            //
            // softwareTitleGrid
            //
            this.softwareTitleGrid.AllowPreviewing = false;
            this.softwareTitleGrid.AllowViewManagement = false;
            this.softwareTitleGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.softwareTitleGrid.Location = new System.Drawing.Point(0, 22);
            this.softwareTitleGrid.Margin = new System.Windows.Forms.Padding(0, 8, 4, 0);
            metadataContainer1.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = -1;
            metadataContainer1.MetadataIds.Add(metadataLinkableContainer1);
            this.softwareTitleGrid.MetadataIds.Add(metadataContainer1);
            this.softwareTitleGrid.MultiSelect = false;
            this.softwareTitleGrid.Name = "softwareTitleGrid";
            this.softwareTitleGrid.Renderer.Source = null;
            this.softwareTitleGrid.SaveSettings = true;
            this.softwareTitleGrid.ShowAutoFilterRow = false;
            this.softwareTitleGrid.ShowGroupPanel = false;
            this.softwareTitleGrid.ShowIndicator = false;
            this.softwareTitleGrid.Size = new System.Drawing.Size(464, 364);
            this.softwareTitleGrid.StoreFilter = false;
            this.softwareTitleGrid.TabIndex = 1;
            fieldObject1.FieldName = MasterItemSoftwareTitlePanel.TitleIdColumnFieldName;
            fieldObject2.FieldName = MasterItemSoftwareTitlePanel.ProductIdColumnFieldName;
            viewDefinition1.HiddenFields.Add(fieldObject1);
            viewDefinition1.HiddenFields.Add(fieldObject2);
            viewDefinition1.HideKeyFields = false;
            fieldObject3.FieldName = MasterItemSoftwareTitlePanel.TitleIdColumnFieldName;
            fieldObject4.FieldName = MasterItemSoftwareTitlePanel.ProductIdColumnFieldName;
            fieldObject5.FieldName = MasterItemSoftwareTitlePanel.TitleNameColumnFieldName;
            fieldObject6.FieldName = MasterItemSoftwareTitlePanel.LicenseCountColumnFieldName;
            fieldObject7.FieldName = MasterItemSoftwareTitlePanel.LicenseCreationMethodColumnFieldName;
            fieldObject8.FieldName = MasterItemSoftwareTitlePanel.IsRetiredColumnFieldName;
            viewDefinition1.KeyFields.Add(fieldObject3);
            viewDefinition1.KeyFields.Add(fieldObject4);
            viewDefinition1.KeyFields.Add(fieldObject5);
            viewDefinition1.KeyFields.Add(fieldObject6);
            viewDefinition1.KeyFields.Add(fieldObject7);
            viewDefinition1.KeyFields.Add(fieldObject8);
            viewDefinition1.MaxRows = 5000;
            viewDefinition1.TableName = "vMasterItem_Title";
            unboundFieldObject1.DisplayMember = "Publisher.Name";
            unboundFieldObject1.FieldName = "publisherName";
            viewDefinition1.UnboundFields.Add(unboundFieldObject1);
            this.softwareTitleGrid.ViewDefinitions.Add(viewDefinition1);
            this.softwareTitleGrid.ViewKey = "MasterItemSoftwareTitles.softwareTitleGrid";
            this.softwareTitleGrid.ViewManagementType = BrariVan.Application.Framework.WinForms.ViewManagementType.None;
            this.softwareTitleGrid.DoubleClick += new System.EventHandler(this.softwareTitleGrid_DoubleClick);
            this.softwareTitleGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.softwareTitleGrid_SelectionChanged);
            this.softwareTitleGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.softwareTitleGrid_KeyDown);
            this.softwareTitleGrid.ConsolidateMetadataIds();
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.buttonsFlowLayoutPanel, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.dialogTextLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.softwareTitleGrid, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(468, 414);
            this.tableLayoutPanel.TabIndex = 1;
            //
            // buttonsFlowLayoutPanel
            //
            this.buttonsFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonsFlowLayoutPanel.AutoSize = true;
            this.buttonsFlowLayoutPanel.Controls.Add(this.removeButton);
            this.buttonsFlowLayoutPanel.Controls.Add(this.addButton);
            this.buttonsFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonsFlowLayoutPanel.Location = new System.Drawing.Point(0, 394);
            this.buttonsFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 8, 4, 0);
            this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            this.buttonsFlowLayoutPanel.Size = new System.Drawing.Size(464, 20);
            this.buttonsFlowLayoutPanel.TabIndex = 2;
            //
            // tableLayoutOrganizer
            //
            this.tableLayoutOrganizer.IsSettingTabIndexes = true;
            //
            // MasterItemSoftwareTitlePanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            metadataLeaf1.ComponentName = "removeButton";
            metadataLeaf1.Id = 2831;
            metadataLeaf1.ThisComponent = this.removeButton;
            metadataLeaf2.ComponentName = "addButton";
            metadataLeaf2.Id = 2830;
            metadataLeaf2.ThisComponent = this.addButton;
            metadataLeaf3.ComponentName = "dialogTextLabel";
            metadataLeaf3.Id = 2829;
            metadataLeaf3.ThisComponent = this.dialogTextLabel;
            metadataContainer2.ComponentName = "BrariVanGrid";
            metadataContainer2.MetadataIds.Add(metadataContainer1);
            metadataContainer2.ThisComponent = this.softwareTitleGrid;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf2);
            this.MetadataIds.Add(metadataLeaf3);
            this.MetadataIds.Add(metadataContainer2);
            this.Name = "MasterItemSoftwareTitlePanel";
            this.Size = new System.Drawing.Size(468, 414);

            this.ConsolidateMetadataIds();

            this.softwareTitleGrid.LoadComponentSettings();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.buttonsFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
