/*
 * Shows the assets tied to one software license in a grid and lets the user add, open and remove
 * them through buttons, a context menu, double-click and the Delete and Return keys. The
 * constructor builds the controls. PreBindPanelToData creates the commands and captures the
 * license and its title. BindPanelToData then loads the grid and sets the command states, so every
 * handler relies on that setup having run first. After each selection change, add, open or remove,
 * SetCommandsEnabledDisabled recomputes whether Add, Open and Remove are enabled. Open's Enabled
 * flag also serves as the view-rights gate. Asset details and view rights are looked up lazily
 * through the business inventory layer and cached per asset id for the panel's lifetime.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraGrid;
    using UnboundColumnType = DevExpress.Data.UnboundColumnType;

    using BrariVan.Application.Framework.AOM;
    using BrariVan.Application.Framework.WinForms;
    using BrariVan.Core.BOM;
    using BrariVan.Core.BOM.Inventory;
    using BrariVan.Core.BOM.SoftwareLicensing;
    using BrariVan.Core.DataAccess;
    using BrariVan.Core.Localization;
    using BrariVan.Core.Security;
    using BrariVan.Application.Framework.WinForms.Controls;

    /// <summary>
    /// Panel for tracking which assets a license is assigned to.
    /// </summary>
    public class LicenseAssetsPanel : BrariVanPanel
    {
        #region Fields

        private const int _WarnOnEditingManyRowsMessageMetadataId = 798;
        private const int _WarnOnEditingManyRowsMessageTitleMetadataId = 797;
        private const int _WarnOnEditingManyRowsThreshold = 5;

        /// <summary>
        /// The license being edited, taken from the parent form in PreBindPanelToData; its
        /// AssociatedAssets collection is the grid's data source, and RemoveSelectedAsset changes
        /// it directly.
        /// </summary>
        private SoftwareLicense _license;
        /// <summary>
        /// The title passed along with the license when a new asset is added; it comes from the
        /// detail window when possible, otherwise from the license itself.
        /// </summary>
        private SoftwareTitle _title;

        /// <summary>
        /// Each observer is bound to the buttons and menu items registered in SetupCommands; the
        /// panel sets Enabled only on the command objects, never on those controls directly.
        /// </summary>
        private CommandObserver _addObserver;
        private CommandObserver _openObserver;
        private CommandObserver _removeObserver;
        private BasicCommand _addCommand;
        private BasicCommand _openCommand;
        private BasicCommand _removeCommand;

        /// <summary>
        /// View-rights cache keyed by asset id, created on first use in
        /// HasViewRightsToSelectedAsset; an entry is never refreshed once stored.
        /// </summary>
        private Dictionary<Int32, Boolean> _assetViewPermissions;
        /// <summary>
        /// Asset detail cache keyed by asset id, created on first use in GetAssetInfo, so each
        /// asset is fetched at most once per panel instance.
        /// </summary>
        private Dictionary<int, AssetInfo> _assetInfos;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new instance based on the parent form
        /// </summary>
        /// <param name="parentBrariVanForm"></param>
        public LicenseAssetsPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            // Must run first because it creates the menu items that the next statements configure
            // or disable.
            this.InitializeComponent();

            // Without the inventory module, the three context menu items are disabled outright;
            // OpenSelectedAsset also returns early in that case.
            if (TDE.Integration.InventoryModule != null)
            {
                // Set up metadata references for adding to 'Manage Help Links' dialog.
                base.SetMetadataId(addToolStripMenuItem, 2708);
                base.SetMetadataId(openToolStripMenuItem, 2709);
                base.SetMetadataId(removeToolStripMenuItem, 2710);
            }
            else
            {
                addToolStripMenuItem.Enabled = false;
                openToolStripMenuItem.Enabled = false;
                removeToolStripMenuItem.Enabled = false;
            }
        }

        #endregion

        #region Methods

        #region Event Handlers

        #region Base overrides

        /// <summary>
        /// Dispose the panel, performing memory management.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // When called from a finalizer, only the base cleanup runs and the managed fields
            // below are left alone.
            if (!disposing)
            {
                return;
            }

            _license = null;
            
            // Observers are disposed before the commands they were built on.
            if (_addObserver != null)
            {
                _addObserver.Dispose();
                _addObserver = null;
            }

            if (_openObserver != null)
            {
                _openObserver.Dispose();
                _openObserver = null;
            }
            
            if (_removeObserver != null)
            {
                _removeObserver.Dispose();
                _removeObserver = null;
            }

            if (_addCommand != null)
            {
                _addCommand.Dispose();
                _addCommand = null;
            }

            if (_openCommand != null)
            {
                _openCommand.Dispose();
                _openCommand = null;
            }
            
            if (_removeCommand != null)
            {
                _removeCommand.Dispose();
                _removeCommand = null;
            }

            if (_assetViewPermissions != null)
            {
                _assetViewPermissions.Clear();
                _assetViewPermissions = null;
            }

            this.assetsGrid.Dispose();
        }

        /// <summary>
        /// Performs work before BindPanelToData
        /// </summary>
        protected override void PreBindPanelToData()
        {
            // The commands are created here rather than in the constructor, so
            // SetCommandsEnabledDisabled and the handlers must not run before this method.
            this.SetupCommands();

            // Obtain reference to the license
            _license = (SoftwareLicense)this.ParentBrariVanForm.EditableObject;
            // The title is read from the detail window when the parent is one; otherwise the panel
            // falls back to the license's own Title property.
            LicenseDetailWindow detailWindow = this.ParentBrariVanForm as LicenseDetailWindow;
            if (detailWindow != null)
            {
                // Obtain a reference to the Title that this License is a direct child of
                _title = detailWindow.ParentSoftwareTitle;
            }
            else
            {
                // This shouldn't occur since this panel will only be bound in the context of a LicenseDetailWindow, but for completeness
                // we will try to obtain the Title through the EditableObject.
                _title = _license.Title;
            }
        }

        /// <summary>
        /// Initialize the Commands, associated CommandObservers, and meta-data Observers.
        /// </summary>
        private void SetupCommands()
        {
            _addCommand = new BasicCommand("AddLicenseAsset");
            _openCommand = new BasicCommand("OpenLicenseAsset");
            _removeCommand = new BasicCommand("RemoveLicenseAsset");
            // Open has only a menu-item observer; double-click and Return reach OpenSelectedAsset
            // directly, which is why that method checks the command's Enabled flag itself.
            _addObserver = new CommandObserver(_addCommand);
            _openObserver = new CommandObserver(_openCommand);
            _removeObserver = new CommandObserver(_removeCommand);

            // Button observers            
            _addObserver.Add(this.addButton);

            // Context Menu Item Observers
            _addObserver.Add(this.addToolStripMenuItem);
            _openObserver.Add(this.openToolStripMenuItem);
            // Remove is bound to both the button and the menu item, so disabling the command
            // covers both entry points.
            _removeObserver.Add(this.removeButton);
            _removeObserver.Add(this.removeToolStripMenuItem);
        }

        /// <summary>
        /// Load the Grid and set the Commands' state to Enabled or Disabled.
        /// </summary>
        protected override void BindPanelToData()
        {
            this.SetupGrid();
            this.SetCommandsEnabledDisabled();
        }

        /// <summary>
        /// Set up and load the Asset Grid.
        /// </summary>
        private void SetupGrid()
        {
            // Create a new hidden field to persist the association between the panel and the License into the localGridState file for 
            // faster loading of the data when columns are added or moved.
            this.assetsGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("License"));

            // Add an empty collection item to get 1 empty blank row
            Boolean removeEmptyItem = false;
            // A license with no assets gets one temporary blank AssociatedAsset so the grid
            // initializes with a row. For example, 0 assets become 1 during InitializeGrid, and
            // after the Clear below the count is back to 0.
            if (_license.AssociatedAssets.Count == 0)
            {
                AssociatedAsset emptyItem = new AssociatedAsset();
                _license.AssociatedAssets.Add(emptyItem);
                removeEmptyItem = true;
            }

            // Each unbound column pairs a name and type with a property path into the row's
            // AssetRelationship, so asset details that are not direct properties of
            // AssociatedAsset can appear as columns.
            this.assetsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("AssetId", UnboundColumnType.Integer, "AssetRelationship.Id"));
            this.assetsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("AssetIdentifier", UnboundColumnType.String, "AssetRelationship.Identifier"));
            this.assetsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("HasSoftwareTitle", UnboundColumnType.Boolean, "AssetRelationship.HasSoftwareTitle"));
            this.assetsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("Name", UnboundColumnType.String, "AssetRelationship.Name"));
            this.assetsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("LastAuditDate", UnboundColumnType.DateTime, "AssetRelationship.LastAuditDate"));
            this.assetsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("Department", UnboundColumnType.String, "AssetRelationship.Department"));
            this.assetsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("DepartmentNumber", UnboundColumnType.String, "AssetRelationship.DepartmentNumber"));
            this.assetsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("Location", UnboundColumnType.String, "AssetRelationship.Location"));
            this.assetsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("UserName", UnboundColumnType.String, "AssetRelationship.UserName"));
            this.assetsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("AssetType", UnboundColumnType.String, "AssetRelationship.AssetType"));

            // The grid is bound to the license's own collection, not a copy, so adding to or
            // removing from AssociatedAssets is what changes the rows.
            this.assetsGrid.InitializeGrid(TDE.Credentials, _license.AssociatedAssets);

            // Clear the empty item out of the collection after everything loads
            if (removeEmptyItem)
            {
                // Clear removes everything, which is correct only because the collection held
                // nothing but the blank item when it was added.
                _license.AssociatedAssets.Clear();
                this.assetsGrid.RefreshData(null);
            }
        }

        /// <summary>
        /// Determine if the AssetGrid selection has changed and update the state of the commands.
        /// </summary>
        private void assetsGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Selection changes and row changes both funnel into the same recomputation of command
            // states.
            this.SetCommandsEnabledDisabled();
        }

        /// <summary>
        /// Called when the addToolStripMenuItem is clicked. Add a new licensable asset.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddLicensedAsset();
        }

        /// <summary>
        /// Called when the openToolStripMenuItem is clicked. Open the asset to allow editing.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OpenSelectedAsset();
        }

        /// <summary>
        /// Called when the removeToolStripMenuItem is clicked. Remove the currently-selected License Assets.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedAsset();
        }

        #endregion

        #region Button handlers

        /// <summary>
        /// Called when the 'Add' button is clicked. Add a new licensable asset.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            this.AddLicensedAsset();
        }

        /// <summary>
        /// Called when the 'Remove' button is clicked. Remove the currently-selected License Assets.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e)
        {
            this.RemoveSelectedAsset();
        }

        #endregion

        /// <summary>
        /// Called when the user double-clicks on the AssetsGrid. Loads the License Assets properties dialog.
        /// </summary>
        private void assetsGrid_DoubleClick(object sender, EventArgs e)
        {
            this.OpenSelectedAsset();
        }

        #endregion

        #region Data / Action Handlers

        /// <summary>
        /// Add a new licensable asset.
        /// </summary>
        private void AddLicensedAsset()
        {
            // Grid refresh and command recomputation happen only when the shared helper returns
            // true.
            if (SoftwareLicensingCommon.AddLicensedAsset(this.ParentBrariVanForm.DBSession, _license, _title))
            {
                this.RefreshAssetsGrid();
                this.SetCommandsEnabledDisabled();
            }
        }

        /// <summary>
        /// Refreshes the Asset Grid.  This will trigger a Reload of the data in the grid.
        /// </summary>
        public void RefreshAssetsGrid()
        {
            // Public so that code outside this panel can force a reload after changing the
            // license's assets.
            this.assetsGrid.RefreshData(true);
        }
        
        /// <summary>
        /// Opens the selected Asset and provides the Asset Details Panel.
        /// </summary>
        private void OpenSelectedAsset()
        {
            // Guards against the double-click and Return paths, which stay active even when the
            // menu items are disabled for a missing inventory module.
            if (TDE.Integration.InventoryModule == null)
            {
                // If the Module supporting this Feature is not loaded, this method should have never been called.
                return;
            }

            // The Open command's Enabled state already reflects the view-rights check, so it
            // doubles as the permission gate. This matters for the double-click and Return paths,
            // which do not go through the disabled menu item. With no row selected they do nothing.
            if (!_openCommand.Enabled && this.assetsGrid.SelectedRow != null)
            {
                // Do not provide the dialog if the selected asset is not viewable.  We do not have a message or state that 
                // indicates we know how many hardware asset types a user has rights to view, so assume the worst and don't 
                // let them open the hardware.
                SoftwareLicensingAddIn.Instance.ShowDialog(
                    UiConstants.InsufficientRightsToOpenDialogMessage,
                    UiConstants.InsufficientRightsToOpenDialogTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // With no selection, or a row that is not an AssociatedAsset, nothing happens.
            AssociatedAsset associatedAsset = this.assetsGrid.SelectedRow as AssociatedAsset;
            if (associatedAsset != null)
            {
                using (new WaitCursor())
                {
                    // One shared command from the integration layer is reused: its InfoObject is
                    // replaced with the selected asset's details on every call, just before
                    // Execute.
                    OpenLookupTableEntityCommand openAssetCommand = TDE.Integration.OpenLookupAssetCommand as OpenLookupTableEntityCommand;
                    Int32 assetId = associatedAsset.AssetRelationship.Id;
                    // The first open of a given asset id queries the database; later opens of that
                    // id use the cache.
                    openAssetCommand.InfoObject = this.GetAssetInfo(assetId);
                    openAssetCommand.Execute(this);
                }
                // Command states are recomputed once the asset command has run.
                SetCommandsEnabledDisabled();
            }
        }

        /// <summary>
        /// Remove the selected licensable asset.
        /// </summary>
        private void RemoveSelectedAsset()
        {
            // Removal does not check read-only state itself. The Delete key checks the remove
            // command first, and the button and menu item are bound to that command through the
            // remove observer.
            AssociatedAsset associatedAsset = this.assetsGrid.SelectedRow as AssociatedAsset;
            if (associatedAsset != null)
            {
                // The selected row is taken out of the license's collection, which is also the
                // grid's data source.
                _license.AssociatedAssets.Remove(associatedAsset);
                SetCommandsEnabledDisabled();
            }
        }

        /// <summary>
        /// Retrieve an AssetInfo object from cache or, if not available, the Business layer.
        /// </summary>
        private AssetInfo GetAssetInfo(Int32 assetId)
        {
            AssetInfo assetInfo = null;
            if (_assetInfos == null)
            {
                _assetInfos = new Dictionary<Int32, AssetInfo>();
            }
            // A cache hit returns the stored object without opening a session.
            if (_assetInfos.ContainsKey(assetId))
            {
                assetInfo = _assetInfos[assetId];
            }
            else
            {
                // On a cache miss, a session from the parent and a business inventory instance are
                // opened just for this lookup and disposed right after it.
                using (DBSession dbSession = this.ParentDBSession.Connect())
                {
                    using (BrariVan.Business.Inventory.Inventory businessInventory = BrariVan.Business.Inventory.InventoryFactory.GetInstance(TDE.Credentials))
                    {
                        assetInfo = businessInventory.GetAssetInfo(dbSession, assetId);
                        // The result is stored under the asset id, so the ContainsKey check above
                        // succeeds on every later call for that id.
                        _assetInfos.Add(assetId, assetInfo);
                    }
                }
            }
            return assetInfo;
        }


        /// <summary>
        /// Query the View Rights for the selected Assset.
        /// </summary>
        /// <param name="associatedAsset">The selected associated asset.</param>
        /// <returns>True if the selected Asset can be viewed.</returns>
        private Boolean HasViewRightsToSelectedAsset(AssociatedAsset associatedAsset)
        {
            Boolean retVal = true;

            // A missing row or a blank row with no AssetRelationship counts as not viewable, which
            // keeps Open disabled for the placeholder row.
            if (associatedAsset == null || associatedAsset.AssetRelationship == null)
            {
                return false;
            }

            if (_assetViewPermissions == null)
            {
                _assetViewPermissions = new Dictionary<Int32, Boolean>();
            }
            Int32 assetId = associatedAsset.AssetRelationship.Id;
            // Permissions are queried once per asset id; later selections of the same asset read
            // the cached value.
            if (!_assetViewPermissions.ContainsKey(assetId))
            {
                using (DBSession dbSession = this.ParentDBSession.Connect())
                {
                    IdCollection assetIds = new IdCollection {assetId};
                    using (BrariVan.Business.Inventory.Inventory businessInventory = BrariVan.Business.Inventory.InventoryFactory.GetInstance(TDE.Credentials))
                    using (AssetPermissionCollection permissions = businessInventory.GetAssetPermissions(dbSession, assetIds))
                    {
                        // If no permission record comes back, the asset counts as viewable;
                        // otherwise the first record decides. For example, an empty result gives
                        // true, and one record with CanBeViewed false gives false.
                        _assetViewPermissions[assetId] = permissions.Count == 0 || permissions[0].CanBeViewed;
                    } // using (AssetPermissionCollection...
                } // using (DBSession...
            } // if (!_assetViewPermissions.ContainsKey...

            retVal = _assetViewPermissions[assetId];

            return retVal;
        }

        #endregion

        #region Other Handlers

        /// <summary>
        /// Performs work when this control is unloaded from its parent.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Detaches the four grid handlers attached in InitializeComponent, so grid events stop
            // reaching this panel once its handle is gone.
            this.assetsGrid.DoubleClick -= this.assetsGrid_DoubleClick;
            this.assetsGrid.SelectionChanged -= this.assetsGrid_SelectionChanged;
            this.assetsGrid.KeyDown -= this.assetsGrid_KeyDown;
            this.assetsGrid.SelectedRowChanged -= this.assetsGrid_SelectedRowChanged;
            
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Set the state of the commands for Add, Open and Remove based on the selected row in the Assets grid.
        /// </summary>
        private void SetCommandsEnabledDisabled()
        {
            // The grid is single-select, so SelectedRow is the only selection that the command
            // states depend on.
            AssociatedAsset associatedAsset = this.assetsGrid.SelectedRow as AssociatedAsset;

            // ADD - Disable if in read only mode, otherwise, enable.
            _addCommand.Enabled = !this.ParentBrariVanForm.ReadOnly;

            // OPEN / REMOVE - If no rows or an empty row is selected then disable, otherwise, enable based on row data, Administration Inventory Data Rights and Read-Only status.
            if (associatedAsset == null || associatedAsset.AssetRelationship == null)
            {
                _openCommand.Enabled = false;
                _removeCommand.Enabled = false;
            }
            else
            {
                // Open depends on view rights and ignores read-only, so a read-only form can still
                // open assets. Selecting an asset whose rights are not yet cached triggers a
                // database query.
                _openCommand.Enabled = this.HasViewRightsToSelectedAsset(associatedAsset);
                // Remove is allowed for any real row unless the form is read-only.
                _removeCommand.Enabled = !this.ParentBrariVanForm.ReadOnly;
            }
        }

        /// <summary>
        /// Delete is consumed only when Remove is enabled; otherwise the key passes through to the
        /// grid. Return is always consumed and sent to OpenSelectedAsset, which applies its own
        /// rights check and shows the insufficient-rights dialog when needed.
        /// </summary>
        private void assetsGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (_removeCommand.Enabled)
                {
                    e.Handled = true;   // Do not allow beeping when the cell is not editable.
                    this.RemoveSelectedAsset();
                    return;
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;   // Don't allow beeping when the cell is not editable.
                this.OpenSelectedAsset();
            }
        }

        #region Toolstrip actions

        /// <summary>
        /// Same recomputation as for SelectionChanged, so both grid events keep the command states
        /// current.
        /// </summary>
        private void assetsGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            this.SetCommandsEnabledDisabled();
        }

        #endregion

        #endregion

        #endregion

        #region Windows Designer-Based Code

        /// <summary>
        /// Holds designer components such as the context menu strip; Dispose releases it when
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private BrariVan.Application.Framework.WinForms.BrariVanButton addButton;
        private BrariVan.Application.Framework.WinForms.BrariVanButton removeButton;
        /// <summary>
        /// Configured in InitializeComponent as single-select with hidden fields and a view key.
        /// Its saved settings are loaded at the end of InitializeComponent, before SetupGrid adds
        /// further hidden and unbound fields.
        /// </summary>
        private BrariVan.Application.Framework.WinForms.BrariVanGrid assetsGrid;
        private BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip gridContextMenuStrip;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem addToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem openToolStripMenuItem;
        private BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem removeToolStripMenuItem;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer2 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer1 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.ViewDefinition viewDefinition1 = new BrariVan.Application.Framework.WinForms.ViewDefinition();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject19 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject20 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject21 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject22 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.FieldObject fieldObject23 = new BrariVan.Application.Framework.WinForms.FieldObject();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer2 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer3 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLinkableContainer metadataLinkableContainer4 = new BrariVan.Application.Framework.WinForms.MetadataLinkableContainer();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
            BrariVan.Application.Framework.WinForms.MetadataContainer metadataContainer1 = new BrariVan.Application.Framework.WinForms.MetadataContainer();
            this.addToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.openToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.removeToolStripMenuItem = new BrariVan.Application.Framework.WinForms.BrariVanToolStripMenuItem();
            this.removeButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.addButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
            this.assetsGrid = new BrariVan.Application.Framework.WinForms.BrariVanGrid();
            this.gridContextMenuStrip = new BrariVan.Application.Framework.WinForms.BrariVanContextMenuStrip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gridContextMenuStrip.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeButton.AutoSize = true;
            this.removeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.removeButton.Location = new System.Drawing.Point(85, 10);
            this.removeButton.Margin = new System.Windows.Forms.Padding(0);
            this.removeButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.removeButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 1;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.AutoSize = true;
            this.addButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.addButton.Location = new System.Drawing.Point(0, 10);
            this.addButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.addButton.MaximumSize = new System.Drawing.Size(200, 23);
            this.addButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 0;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // assetsGrid
            // 
            this.assetsGrid.AllowPreviewing = false;
            this.assetsGrid.AllowViewManagement = false;
            this.tableLayoutPanel1.SetColumnSpan(this.assetsGrid, 2);
            this.assetsGrid.ContextMenuStrip = this.gridContextMenuStrip;
            this.assetsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetsGrid.Location = new System.Drawing.Point(0, 0);
            this.assetsGrid.Margin = new System.Windows.Forms.Padding(0);
            metadataContainer2.ComponentName = "internalMenuStrip";
            metadataLinkableContainer1.ComponentName = null;
            metadataLinkableContainer1.Id = ((short)(-1));
            metadataContainer2.MetadataIds.Add(metadataLinkableContainer1);
            this.assetsGrid.MetadataIds.Add(metadataContainer2);
            this.assetsGrid.MultiSelect = false;
            this.assetsGrid.Name = "assetsGrid";
            this.assetsGrid.Renderer.Source = null;
            this.assetsGrid.SaveSettings = true;
            this.assetsGrid.ShowAutoFilterRow = false;
            this.assetsGrid.ShowBestFitAllColumns = true;
            this.assetsGrid.ShowGroupPanel = false;
            this.assetsGrid.ShowIndicator = false;
            this.assetsGrid.ShowStatus = true;
            this.assetsGrid.Size = new System.Drawing.Size(470, 417);
            this.assetsGrid.TabIndex = 1;
            fieldObject19.FieldName = "LastModifiedDate";
            fieldObject20.FieldName = "Id";
            fieldObject21.FieldName = "IsLicensed";
            fieldObject22.FieldName = "LastModifiedBy";
            fieldObject23.FieldName = "AssetRelationship";
            viewDefinition1.HiddenFields.Add(fieldObject19);
            viewDefinition1.HiddenFields.Add(fieldObject20);
            viewDefinition1.HiddenFields.Add(fieldObject21);
            viewDefinition1.HiddenFields.Add(fieldObject22);
            viewDefinition1.HiddenFields.Add(fieldObject23);
            viewDefinition1.MaxFilterValues = 5000;
            viewDefinition1.TableName = "License.Assets";
            this.assetsGrid.ViewDefinitions.Add(viewDefinition1);
            this.assetsGrid.ViewKey = "LicenseAssetsPanel.AssetsGrid";
            this.assetsGrid.DoubleClick += new System.EventHandler(this.assetsGrid_DoubleClick);
            this.assetsGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.assetsGrid_SelectionChanged);
            this.assetsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.assetsGrid_KeyDown);
            this.assetsGrid.SelectedRowChanged += new System.EventHandler<BrariVan.Application.Framework.WinForms.RowChangedEventArgs>(this.assetsGrid_SelectedRowChanged);
            this.assetsGrid.ConsolidateMetadataIds();
            // 
            // gridContextMenuStrip
            // 
            this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.openToolStripMenuItem,
            this.removeToolStripMenuItem});
            metadataLinkableContainer2.ComponentName = null;
            metadataLinkableContainer2.Id = ((short)(-1));
            metadataLinkableContainer2.ThisComponent = this.addToolStripMenuItem;
            metadataLinkableContainer3.ComponentName = null;
            metadataLinkableContainer3.Id = ((short)(-1));
            metadataLinkableContainer3.ThisComponent = this.openToolStripMenuItem;
            metadataLinkableContainer4.ComponentName = null;
            metadataLinkableContainer4.Id = ((short)(-1));
            metadataLinkableContainer4.ThisComponent = this.removeToolStripMenuItem;
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer2);
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer3);
            this.gridContextMenuStrip.MetadataIds.Add(metadataLinkableContainer4);
            this.gridContextMenuStrip.Name = "brariVanContextMenuStrip1";
            this.gridContextMenuStrip.Size = new System.Drawing.Size(125, 70);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.assetsGrid, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(470, 450);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.removeButton);
            this.flowLayoutPanel1.Controls.Add(this.addButton);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(310, 417);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 33);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // LicenseAssetsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            metadataLeaf1.ComponentName = "removeButton";
            metadataLeaf1.Id = 2384;
            metadataLeaf1.ThisComponent = this.removeButton;
            metadataLeaf7.ComponentName = "addButton";
            metadataLeaf7.Id = 2383;
            metadataLeaf7.ThisComponent = this.addButton;
            metadataContainer1.ComponentName = "BrariVanGrid";
            metadataContainer1.MetadataIds.Add(metadataContainer2);
            metadataContainer1.ThisComponent = this.assetsGrid;
            this.MetadataIds.Add(metadataLeaf1);
            this.MetadataIds.Add(metadataLeaf7);
            this.MetadataIds.Add(metadataContainer1);
            this.Name = "LicenseAssetsPanel";
            this.Size = new System.Drawing.Size(470, 450);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.assetsGrid)).LoadComponentSettings();
            this.gridContextMenuStrip.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
