/*
 * Shows the assets linked to a software title in a multi-select grid, and lets the user assign or
 * revoke licenses on the selected rows or open a single asset. Every grid event that can change
 * the selection or the data calls SetControlsEnabledAndDisabled, which recomputes the Enabled
 * state of the three commands. Buttons and menu items are tied to those commands through
 * observers. Assign and revoke both go through AssignRevokeLicense, which packs the selected asset
 * ids, the parent session and the title into command args, then refreshes the grid when the
 * command reports true. View permissions and asset info are fetched per asset id on first need and
 * cached in dictionaries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using BrariVan.Core.Security;
using BrariVan.Business.Administration;
using BrariVan.Business.Inventory;
using BrariVan.Business.Purchasing;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public class AssetsPanel : BrariVanPanel
    {
        /// <summary>
        /// Used as the metadata Id of the generated metadata entries in InitializeComponent.
        /// </summary>
        private const int Undefined = -1;
        /// <summary>
        /// Metadata ids for the three context menu items (set in InitContextMenu) and for the text
        /// and title of the error dialog that OpenAsset shows.
        /// </summary>
        private const int MetaDataIdAssignLicenseToolStripMenuItem = 2578;
        private const int MetaDataIdOpenAssetToolStripMenuItem = 2579;
        private const int MetaDataIdRevokeLicenseToolStripMenuItem = 2580;
        private const int MetaDataIdRevokeLicenseConfirmationDialogTitle = 2560;
        private const int MetaDataIdRevokeLicenseConfirmationDialogText = 2561;
        private const int MetaDataIdOpenAssetConfirmationDialogText = 4679;
        private const int MetaDataIdOpenAssetConfirmationDialogTitle = 4678;

        /// <summary>
        /// Its AssociatedAssets feed the grid; only the constructor that takes a parent form
        /// assigns it, from ParentEditableObject.
        /// </summary>
        private SoftwareTitle _softwareTitle;
        /// <summary>
        /// Owns the observers created in InitCommands; Dispose releases it after base.Dispose.
        /// </summary>
        private CommandObserverCollection _commandObservers;
        private ApplicationCommand _assignLicenseCommand;
        private OpenLookupTableEntityCommand _openAssetCommand;
        private ApplicationCommand _revokeLicenseCommand;
        /// <summary>
        /// Per-asset-id cache of view permission, created lazily; a stored entry is not queried
        /// again.
        /// </summary>
        private Dictionary<int, bool> _assetViewPermissions;
        /// <summary>
        /// Per-asset-id cache of AssetInfo; a null value records an asset that was not found, so it
        /// is not looked up again.
        /// </summary>
        private Dictionary<int, AssetInfo> _assetInfos;

        private IContainer components;
        private TableLayoutPanel assetsTableLayoutPanel;
        private FlowLayoutPanel buttonsflowLayoutPanel;
        private BrariVanButton revokeLicenseButton;
        private BrariVanButton assignLicenseButton;
        private BrariVanGrid assetGrid;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private BrariVanContextMenuStrip assetsContextMenu;
        private BrariVanToolStripMenuItem assignLicenseToolStripMenuItem;
        private BrariVanToolStripMenuItem openAssetToolStripMenuItem;
        private BrariVanToolStripMenuItem revokeLicenseToolStripMenuItem;
        private ViewComboBox assetViewComboBox;
        private BrariVanLabel assetViewLabel;

        public AssetsPanel(BrariVanForm parent)
            : base(parent)
        {
            // InitializeComponent must run first because InitContextMenu and InitCommands use the
            // controls it creates.
            InitializeComponent();
            InitContextMenu();
            InitCommands();

            // The cast throws InvalidCastException if the parent's editable object is not a
            // SoftwareTitle.
            _softwareTitle = (SoftwareTitle)ParentEditableObject;
        }

        public AssetsPanel()
        {
            InitializeComponent();
            InitCommands();
        }

        /// <summary>
        /// SetupGrid loads the title's assets after the base binding; PostBindPanelToData then sets
        /// command states once rows exist.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            SetupGrid();
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            SetControlsEnabledAndDisabled();
        }

        private void InitContextMenu()
        {
            SetMetadataId(assignLicenseToolStripMenuItem, MetaDataIdAssignLicenseToolStripMenuItem);
            SetMetadataId(openAssetToolStripMenuItem, MetaDataIdOpenAssetToolStripMenuItem);
            SetMetadataId(revokeLicenseToolStripMenuItem, MetaDataIdRevokeLicenseToolStripMenuItem);
        }

        private void InitCommands()
        {
            _commandObservers = new CommandObserverCollection();

            // Commands are fetched by name from the module; each observer ties one command to its
            // button and menu item.
            _assignLicenseCommand = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["AssignLicense"];
            UiUtils.CreateCommandObserver(_assignLicenseCommand, _commandObservers, assignLicenseButton, assignLicenseToolStripMenuItem);

            _revokeLicenseCommand = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Commands["RevokeLicense"];
            UiUtils.CreateCommandObserver(_revokeLicenseCommand, _commandObservers, revokeLicenseButton, revokeLicenseToolStripMenuItem);

            // The `as` cast yields null when the integration command has another type; the menu
            // item is then disabled, and later code checks for null.
            _openAssetCommand = TDE.Integration.OpenLookupAssetCommand as OpenLookupTableEntityCommand;
            if (_openAssetCommand != null)
            {
                UiUtils.CreateCommandObserver(_openAssetCommand, _commandObservers, openAssetToolStripMenuItem);
            }
            else
            {
                openAssetToolStripMenuItem.Enabled = false;
            }
        }

        private void SetupGrid()
        {
            assetGrid.InitializeGrid(TDE.Credentials, _softwareTitle.AssociatedAssets);
        }

        /// <summary>
        /// With an empty selection both flags stay true, so assign and revoke are both off.
        /// Example: one row licensed and one row with an empty license gives false for both flags,
        /// so both commands are enabled when the form is editable and the row is active. A null row
        /// counts as unlicensed.
        /// </summary>
        private void SetControlsEnabledAndDisabled()
        {
            bool active = assetGrid.IsDataRowActive;

            bool selectedAssetsWithLicenseOnly = true;
            bool selectedAssetsWithoutLicenseOnly = true;

            foreach (AssetRepresentation asset in assetGrid.SelectedRows) 
            {
                selectedAssetsWithLicenseOnly = selectedAssetsWithLicenseOnly
                    && asset != null && asset.AssignedLicense != null && asset.AssignedLicense != string.Empty;
                selectedAssetsWithoutLicenseOnly = selectedAssetsWithoutLicenseOnly
                    && (asset == null || asset.AssignedLicense == null || asset.AssignedLicense == string.Empty);
            }

            bool formIsInTableEntityUpdateMode = !ParentBrariVanForm.ReadOnly;
            bool singleSelection = assetGrid.SelectedRowCount == 1;

            bool assignEnabled = formIsInTableEntityUpdateMode && active;
            _assignLicenseCommand.Enabled = assignEnabled && !selectedAssetsWithLicenseOnly;
            // Open needs exactly one selected row; InfoObject is set before Enabled so the command
            // carries this asset's info.
            if (_openAssetCommand != null)
            {
                if (singleSelection)
                {
                    AssetRepresentation asset = assetGrid.SelectedRow as AssetRepresentation;
                    _openAssetCommand.InfoObject = GetAssetInfo(asset);

                    _openAssetCommand.Enabled = HasViewRightsToSelectedAsset(asset);
                }
                else
                {
                    _openAssetCommand.Enabled = false;
                }
            }

            bool revokeEnabled = formIsInTableEntityUpdateMode && active;
            _revokeLicenseCommand.Enabled = revokeEnabled && !selectedAssetsWithoutLicenseOnly;
        }

        /// <summary>
        /// A null asset gives false. Otherwise the first call for an id asks the inventory for that
        /// single asset's permissions.
        /// </summary>
        private bool HasViewRightsToSelectedAsset(AssetRepresentation asset)
        {
            bool viewRights = true;

            if (asset == null)
            {
                return false;
            }

            if (_assetViewPermissions == null)
            {
                _assetViewPermissions = new Dictionary<int, bool>();
            }

            if (!_assetViewPermissions.ContainsKey(asset.AssetId))
            {
                // A separate session is opened from the parent session and disposed after the
                // lookup.
                using (DBSession dbSession = ParentDBSession.Connect())
                {
                    IdCollection assetIds = new IdCollection();
                    assetIds.Add(asset.AssetId);

                    using (BrariVan.Business.Inventory.Inventory inventory = InventoryFactory.GetInstance(TDE.Credentials))
                    using (AssetPermissionCollection permissions = inventory.GetAssetPermissions(dbSession, assetIds))
                    {
                        // No permission record means viewing is allowed; otherwise the first
                        // record's CanBeViewed decides.
                        _assetViewPermissions[asset.AssetId] = ((permissions.Count > 0) ? (permissions[0].CanBeViewed) : (true));
                    }
                }
            }

            viewRights = _assetViewPermissions[asset.AssetId];

            return viewRights;
        }

        private void OpenAsset()
        {
            // Double-click and Enter reach here with any selection, so a missing or disabled
            // command, such as with no view rights or several rows selected, shows the error
            // dialog instead.
            if (_openAssetCommand != null && _openAssetCommand.Enabled)
            {
                _openAssetCommand.Execute(this);
            }
            else
            {
                SoftwareLicensingAddIn.Instance.ShowDialog(
                    MetaDataIdOpenAssetConfirmationDialogText,
                    MetaDataIdOpenAssetConfirmationDialogTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void AssignLicense()
        {
            AssignRevokeLicense(_assignLicenseCommand);
        }

        private void RevokeLicense()
        {
            AssignRevokeLicense(_revokeLicenseCommand);
        }

        private void AssignRevokeLicense(ApplicationCommand cmd)
        {
            // get the selected asset ids from the grid 
            int[] assetIds = GetSelectedAssetIdsFromGrid();
            if (assetIds == null)
            {
                return;
            }

            using (WaitCursor wc = new WaitCursor())
            {
                // prepare the command data
                AssignRevokeLicenseCommandArgs args = new AssignRevokeLicenseCommandArgs();
                args.DbSession = ParentDBSession;
                args.AssetIds = assetIds;
                args.Title = _softwareTitle;

                // Data must be set before Execute, and Result is read afterwards; only a boxed
                // true triggers the refresh.
                cmd.Data = args;
                cmd.Execute(this);

                object result = cmd.Result;
                if (result != null && (bool)result)
                {
                    // Refreshes the grid so the license changes show, then recomputes command
                    // states, because the selected rows' license state has changed.
                    assetGrid.Grid.RefreshDataSource();
                    SetControlsEnabledAndDisabled();
                }
            }
        }

        /// <summary>
        /// The array is sized by the selection count and filled in selection order; an empty
        /// selection yields an empty array.
        /// </summary>
        private int[] GetSelectedAssetIdsFromGrid()
        {
            int[] assetIds = new int[assetGrid.SelectedRows.Length];
            object[] selectedRows = assetGrid.SelectedRows;
            int i = 0;
            if (selectedRows != null)
            {
                foreach (AssetRepresentation asset in selectedRows)
                {
                    assetIds[i++] = asset.AssetId;
                }
            }

            return assetIds;
        }

        /// <summary>
        /// A cache hit returns the stored value, which may be null; null input returns null without
        /// touching the cache.
        /// </summary>
        private AssetInfo GetAssetInfo(AssetRepresentation asset)
        {
            if (asset == null)
            {
                return null;
            }

            AssetInfo info = null;

            if (_assetInfos == null)
            {
                _assetInfos = new Dictionary<int, AssetInfo>();
            }

            if (_assetInfos.ContainsKey(asset.AssetId))
            {
                info = _assetInfos[asset.AssetId];
            }
            else
            {
                using (DBSession dbSession = ParentDBSession.Connect())
                {
                    try
                    {
                        using (BrariVan.Business.Inventory.Inventory inventory = InventoryFactory.GetInstance(TDE.Credentials))
                        {
                            info = inventory.GetAssetInfo(dbSession, asset.AssetId);
                            _assetInfos.Add(asset.AssetId, info);
                        }
                    }
                    catch (ObjectNotFoundException)
                    {
                        _assetInfos.Add(asset.AssetId, null);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }

            return info;
        }

        private void revokeLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RevokeLicense();
        }

        private void openAssetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenAsset();
        }

        private void assignLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AssignLicense();
        }

        private void assignLicenseButton_Click(object sender, EventArgs e)
        {
            AssignLicense();
        }

        private void revokeLicenseButton_Click(object sender, EventArgs e)
        {
            RevokeLicense();
        }

        private void assetGrid_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }

        /// <summary>
        /// Marking Return as handled keeps the grid from processing it further before the asset is
        /// opened.
        /// </summary>
        private void assetGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                OpenAsset();
            }
        }

        private void assetGrid_DoubleClick(object sender, EventArgs e)
        {
            OpenAsset();
        }
        
        private void assetGrid_Click(object sender, EventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }

        private void assetGrid_Enter(object sender, EventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }

        private void assetGrid_GridDataChanged(object sender, GridDataChangedEventArgs e)
        {
            SetControlsEnabledAndDisabled();
        }

        /// <summary>
        /// Designer components go first, then the base panel, then the command observers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            if (disposing && _commandObservers != null)
            {
                _commandObservers.Dispose();
                _commandObservers = null;
            }
        }

        /// <summary>
        /// Builds a single-column table of label, view combo box, grid and buttons, with the grid
        /// row taking the remaining height. The grid gets three views: all assets with
        /// AssignedLicenseId hidden, assets whose AssignedLicenseId is not null, and assets whose
        /// AssignedLicenseId is null. The combo box is bound to the grid. Buttons flow right to
        /// left, so Revoke sits rightmost. Saved grid settings are loaded after all properties are
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            MetadataContainer internalMenuStripMetadata = new MetadataContainer();
            MetadataLinkableContainer internalMenuStripItemMetadata = new MetadataLinkableContainer();
            ViewDefinition allAssetsView = new ViewDefinition();
            FieldObject assignedLicenseIdField = new FieldObject();
            ViewDefinition licensedAssetsView = new ViewDefinition();
            ViewDefinition assetsWithoutLicenseView = new ViewDefinition();
            MetadataLinkableContainer assignLicenseMenuItemMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer openAssetMenuItemMetadata = new MetadataLinkableContainer();
            MetadataLinkableContainer revokeLicenseMenuItemMetadata = new MetadataLinkableContainer();
            MetadataLeaf revokeLicenseButtonMetadata = new MetadataLeaf();
            MetadataLeaf assignLicenseButtonMetadata = new MetadataLeaf();
            MetadataContainer assetGridMetadata = new MetadataContainer();
            MetadataLeaf assetViewLabelMetadata = new MetadataLeaf();
            assignLicenseToolStripMenuItem = new BrariVanToolStripMenuItem();
            openAssetToolStripMenuItem = new BrariVanToolStripMenuItem();
            revokeLicenseToolStripMenuItem = new BrariVanToolStripMenuItem();
            revokeLicenseButton = new BrariVanButton();
            assignLicenseButton = new BrariVanButton();
            assetGrid = new BrariVanGrid();
            assetsContextMenu = new BrariVanContextMenuStrip(components);
            assetViewLabel = new BrariVanLabel();
            assetsTableLayoutPanel = new TableLayoutPanel();
            buttonsflowLayoutPanel = new FlowLayoutPanel();
            assetViewComboBox = new ViewComboBox();
            tableLayoutOrganizer = new TableLayoutOrganizer(components);
            assetsContextMenu.SuspendLayout();
            assetsTableLayoutPanel.SuspendLayout();
            buttonsflowLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // assignLicenseToolStripMenuItem
            // 
            assignLicenseToolStripMenuItem.Name = "assignLicenseToolStripMenuItem";
            assignLicenseToolStripMenuItem.Size = new Size(155, 22);
            assignLicenseToolStripMenuItem.Text = "Assign License";
            assignLicenseToolStripMenuItem.Click += new EventHandler(assignLicenseToolStripMenuItem_Click);
            // 
            // openAssetToolStripMenuItem
            // 
            openAssetToolStripMenuItem.Name = "openAssetToolStripMenuItem";
            openAssetToolStripMenuItem.Size = new Size(155, 22);
            openAssetToolStripMenuItem.Text = "Open Asset";
            openAssetToolStripMenuItem.Click += new EventHandler(openAssetToolStripMenuItem_Click);
            // 
            // revokeLicenseToolStripMenuItem
            // 
            revokeLicenseToolStripMenuItem.Name = "revokeLicenseToolStripMenuItem";
            revokeLicenseToolStripMenuItem.Size = new Size(155, 22);
            revokeLicenseToolStripMenuItem.Text = "Revoke License";
            revokeLicenseToolStripMenuItem.Click += new EventHandler(revokeLicenseToolStripMenuItem_Click);
            // 
            // revokeLicenseButton
            // 
            revokeLicenseButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            revokeLicenseButton.Location = new Point(368, 0);
            revokeLicenseButton.Margin = new Padding(0, 0, 0, 8);
            revokeLicenseButton.MinimumSize = new Size(98, 20);
            revokeLicenseButton.Name = "revokeLicenseButton";
            revokeLicenseButton.Size = new Size(98, 20);
            revokeLicenseButton.TabIndex = 0;
            revokeLicenseButton.Text = "Revoke License";
            revokeLicenseButton.UseVisualStyleBackColor = true;
            revokeLicenseButton.Click += new EventHandler(revokeLicenseButton_Click);
            // 
            // assignLicenseButton
            // 
            assignLicenseButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            assignLicenseButton.Location = new Point(255, 0);
            assignLicenseButton.Margin = new Padding(0, 0, 15, 8);
            assignLicenseButton.MinimumSize = new Size(98, 20);
            assignLicenseButton.Name = "assignLicenseButton";
            assignLicenseButton.Size = new Size(98, 20);
            assignLicenseButton.TabIndex = 1;
            assignLicenseButton.Text = "Assign License";
            assignLicenseButton.UseVisualStyleBackColor = true;
            assignLicenseButton.Click += new EventHandler(assignLicenseButton_Click);
            // 
            // assetGrid
            // 
            assetGrid.AllowPreviewing = false;
            assetGrid.AllowViewManagement = false;
            assetGrid.ContextMenuStrip = assetsContextMenu;
            assetGrid.Dock = DockStyle.Fill;
            assetGrid.Location = new Point(0, 46);
            assetGrid.Margin = new Padding(0, 8, 4, 0);
            internalMenuStripMetadata.ComponentName = "internalMenuStrip";
            internalMenuStripItemMetadata.ComponentName = null;
            internalMenuStripItemMetadata.Id = Undefined;
            internalMenuStripMetadata.MetadataIds.Add(internalMenuStripItemMetadata);
            assetGrid.MetadataIds.Add(internalMenuStripMetadata);
            assetGrid.MultiSelect = true;
            assetGrid.Name = "assetGrid";
            assetGrid.Renderer.Source = null;
            assetGrid.SaveSettings = true;
            assetGrid.ShowAutoFilterRow = false;
            assetGrid.ShowGroupPanel = false;
            assetGrid.ShowIndicator = false;
            assetGrid.ShowStatus = true;
            assetGrid.Size = new Size(466, 374);
            assetGrid.StoreFilter = false;
            assetGrid.TabIndex = 1;
            assignedLicenseIdField.FieldName = "AssignedLicenseId";
            allAssetsView.HiddenFields.Add(assignedLicenseIdField);
            allAssetsView.MetaDataKey = "AssetsPanel.AssetView.All";
            allAssetsView.TableName = "AssetsPanel.AssetView.All";
            licensedAssetsView.Filter = "[AssignedLicenseId] Is Not Null";
            licensedAssetsView.MetaDataKey = "AssetsPanel.AssetView.All";
            licensedAssetsView.TableName = "AssetsPanel.AssetView.LicensedAssets";
            assetsWithoutLicenseView.Filter = "[AssignedLicenseId] Is Null";
            assetsWithoutLicenseView.MetaDataKey = "AssetsPanel.AssetView.All";
            assetsWithoutLicenseView.TableName = "AssetsPanel.AssetView.AssetsWithoutALicense";
            assetGrid.ViewDefinitions.Add(allAssetsView);
            assetGrid.ViewDefinitions.Add(licensedAssetsView);
            assetGrid.ViewDefinitions.Add(assetsWithoutLicenseView);
            assetGrid.ViewKey = "AssetsPanel.AssetView2";
            assetGrid.ViewManagementType = ViewManagementType.None;
            assetGrid.DoubleClick += new EventHandler(assetGrid_DoubleClick);
            assetGrid.Enter += new EventHandler(assetGrid_Enter);
            assetGrid.GridDataChanged += new EventHandler<GridDataChangedEventArgs>(assetGrid_GridDataChanged);
            assetGrid.KeyDown += new KeyEventHandler(assetGrid_KeyDown);
            assetGrid.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(assetGrid_SelectionChanged);
            assetGrid.Click += new EventHandler(assetGrid_Click);
            assetGrid.ConsolidateMetadataIds();
            // 
            // assetsContextMenu
            // 
            assetsContextMenu.Items.AddRange(new ToolStripItem[] {
                assignLicenseToolStripMenuItem,
                openAssetToolStripMenuItem,
                revokeLicenseToolStripMenuItem});
            assignLicenseMenuItemMetadata.ComponentName = null;
            assignLicenseMenuItemMetadata.Id = Undefined;
            assignLicenseMenuItemMetadata.ThisComponent = assignLicenseToolStripMenuItem;
            openAssetMenuItemMetadata.ComponentName = null;
            openAssetMenuItemMetadata.Id = Undefined;
            openAssetMenuItemMetadata.ThisComponent = openAssetToolStripMenuItem;
            revokeLicenseMenuItemMetadata.ComponentName = null;
            revokeLicenseMenuItemMetadata.Id = Undefined;
            revokeLicenseMenuItemMetadata.ThisComponent = revokeLicenseToolStripMenuItem;
            assetsContextMenu.MetadataIds.Add(assignLicenseMenuItemMetadata);
            assetsContextMenu.MetadataIds.Add(openAssetMenuItemMetadata);
            assetsContextMenu.MetadataIds.Add(revokeLicenseMenuItemMetadata);
            assetsContextMenu.Name = "assetsContextMenu";
            assetsContextMenu.Size = new Size(156, 70);
            // 
            // assetViewLabel
            // 
            assetViewLabel.AutoSize = true;
            assetViewLabel.Dock = DockStyle.Left;
            assetViewLabel.Location = new Point(2, 0);
            assetViewLabel.Margin = new Padding(2, 0, 2, 0);
            assetViewLabel.Name = "assetViewLabel";
            assetViewLabel.Size = new Size(62, 13);
            assetViewLabel.TabIndex = 4;
            assetViewLabel.Text = "Asset View:";
            // 
            // assetsTableLayoutPanel
            // 
            assetsTableLayoutPanel.ColumnCount = 1;
            assetsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            assetsTableLayoutPanel.Controls.Add(buttonsflowLayoutPanel, 0, 3);
            assetsTableLayoutPanel.Controls.Add(assetGrid, 0, 2);
            assetsTableLayoutPanel.Controls.Add(assetViewComboBox, 0, 1);
            assetsTableLayoutPanel.Controls.Add(assetViewLabel, 0, 0);
            assetsTableLayoutPanel.Dock = DockStyle.Fill;
            assetsTableLayoutPanel.Location = new Point(0, 0);
            assetsTableLayoutPanel.Margin = new Padding(0);
            assetsTableLayoutPanel.Name = "assetsTableLayoutPanel";
            assetsTableLayoutPanel.RowCount = 4;
            assetsTableLayoutPanel.RowStyles.Add(new RowStyle());
            assetsTableLayoutPanel.RowStyles.Add(new RowStyle());
            assetsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            assetsTableLayoutPanel.RowStyles.Add(new RowStyle());
            assetsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            assetsTableLayoutPanel.Size = new Size(470, 456);
            assetsTableLayoutPanel.TabIndex = 0;
            // 
            // buttonsflowLayoutPanel
            // 
            buttonsflowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            buttonsflowLayoutPanel.AutoSize = true;
            buttonsflowLayoutPanel.Controls.Add(revokeLicenseButton);
            buttonsflowLayoutPanel.Controls.Add(assignLicenseButton);
            buttonsflowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonsflowLayoutPanel.Location = new Point(0, 428);
            buttonsflowLayoutPanel.Margin = new Padding(0, 8, 4, 0);
            buttonsflowLayoutPanel.Name = "buttonsflowLayoutPanel";
            buttonsflowLayoutPanel.Size = new Size(466, 28);
            buttonsflowLayoutPanel.TabIndex = 2;
            // 
            // assetViewComboBox
            // 
            assetViewComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            assetViewComboBox.FormattingEnabled = true;
            assetViewComboBox.Grid = assetGrid;
            assetViewComboBox.Location = new Point(2, 15);
            assetViewComboBox.Margin = new Padding(2);
            assetViewComboBox.Name = "assetViewComboBox";
            assetViewComboBox.Size = new Size(193, 21);
            assetViewComboBox.TabIndex = 3;
            // 
            // tableLayoutOrganizer
            // 
            tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // AssetsPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(assetsTableLayoutPanel);
            Margin = new Padding(4);
            revokeLicenseButtonMetadata.ComponentName = "revokeLicenseButton";
            revokeLicenseButtonMetadata.Id = 2440;
            revokeLicenseButtonMetadata.ThisComponent = revokeLicenseButton;
            assignLicenseButtonMetadata.ComponentName = "assignLicenseButton";
            assignLicenseButtonMetadata.Id = 2439;
            assignLicenseButtonMetadata.ThisComponent = assignLicenseButton;
            assetGridMetadata.ComponentName = "BrariVanGrid";
            assetGridMetadata.MetadataIds.Add(internalMenuStripMetadata);
            assetGridMetadata.ThisComponent = assetGrid;
            assetViewLabelMetadata.ComponentName = "assetViewLabel";
            assetViewLabelMetadata.Id = 2845;
            assetViewLabelMetadata.ThisComponent = assetViewLabel;
            MetadataIds.Add(revokeLicenseButtonMetadata);
            MetadataIds.Add(assignLicenseButtonMetadata);
            MetadataIds.Add(assetGridMetadata);
            MetadataIds.Add(assetViewLabelMetadata);
            Name = "AssetsPanel";
            Size = new Size(470, 456);
            ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)assetGrid).LoadComponentSettings();
            assetsContextMenu.ResumeLayout(false);
            assetsTableLayoutPanel.ResumeLayout(false);
            assetsTableLayoutPanel.PerformLayout();
            buttonsflowLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
