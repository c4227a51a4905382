/*
 * Shows a software license's associated assets in a grid so the user can pick some of them. The
 * caller passes the license and any assets to preselect. When data binding runs, SetUpGrid first
 * fills the grid from the license's AssociatedAssets. PostBindFormToData then matches the
 * preselected assets to grid rows by their list position and swaps the stored collection for an
 * empty one. Accept fills that empty collection with the rows selected at that moment, and the
 * caller reads them back through SelectedAssets.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public partial class AssetListingDialog : BrariVanDialog
    {
        /// <summary>
        /// Supplies the grid's data source, and the list whose positions are used to find rows for
        /// preselected assets.
        /// </summary>
        private SoftwareLicense _softwareLicense = null;
        /// <summary>
        /// Holds the caller's preselection until PostBindFormToData runs; after that it is a new
        /// collection that only the accept handler fills.
        /// </summary>
        private AssociatedAssetCollection _selectedAssets = null;

        public AssetListingDialog()
            : base()
        {
            this.InitializeComponent();
        }

        public AssetListingDialog(SoftwareLicense softwareLicense, AssociatedAssetCollection selectedAssets)
            : base()
        {
            this.InitializeComponent();

            _softwareLicense = softwareLicense;
            _selectedAssets = selectedAssets;
        }

        /// <summary>
        /// Once binding has finished, this is not the collection passed to the constructor; it
        /// holds only the rows selected when Accept was pressed.
        /// </summary>
        public AssociatedAssetCollection SelectedAssets { get { return _selectedAssets; } }

        #region BindFormToData

        /// <summary>
        /// The grid must be filled here, before PostBindFormToData, so that rows already exist when
        /// the preselection is applied.
        /// </summary>
        protected override void BindFormToData()
        {
            base.BindFormToData();

            this.SetUpGrid();
        }

        /// <summary>
        /// Runs after BindFormToData, when the grid rows are in place and can be selected.
        /// </summary>
        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();

            this.SetSelectedAssetsInGrid(_selectedAssets);
        }

        #endregion

        #region Dialog Button Methods

        /// <summary>
        /// Adds the current grid selection to the collection that PostBindFormToData made empty.
        /// </summary>
        private void dialogButtonBar_AcceptButtonClick(object sender, EventArgs e)
        {
            this.GetSelectedAssetsFromGrid();
        }

        #endregion

        #region Help Handlers

        private void dialogButtonBar_HelpButtonClick(object sender, EventArgs e)
        {
            this.Help();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each unbound field reads a property of the row's AssetRelationship through a dotted
        /// path, so those values can appear as grid columns.
        /// </summary>
        private void SetUpGrid()
        {
            this.assetGrid.ActiveViewDefinition = this.assetGrid.ViewDefinitions[0]; //Change the view to AssetListing.

            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("AssetId", DevExpress.Data.UnboundColumnType.String, "AssetRelationship.Id"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("AssetIdentifier", DevExpress.Data.UnboundColumnType.String, "AssetRelationship.Identifier"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("HasSoftwareTitle", DevExpress.Data.UnboundColumnType.Boolean, "AssetRelationship.HasSoftwareTitle"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("AssetName", DevExpress.Data.UnboundColumnType.String, "AssetRelationship.Name"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("LastAuditDate", DevExpress.Data.UnboundColumnType.DateTime, "AssetRelationship.LastAuditDate"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("AssetDepartment", DevExpress.Data.UnboundColumnType.String, "AssetRelationship.Department"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("AssetDepartmentNumber", DevExpress.Data.UnboundColumnType.String, "AssetRelationship.DepartmentNumber"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("AssetLocation", DevExpress.Data.UnboundColumnType.String, "AssetRelationship.Location"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("UserName", DevExpress.Data.UnboundColumnType.String, "AssetRelationship.UserName"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("UserDepartment", DevExpress.Data.UnboundColumnType.String, "AssetRelationship.UserDepartment"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("UserLocation", DevExpress.Data.UnboundColumnType.String, "AssetRelationship.UserLocation"));
            this.assetGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("AssetType", DevExpress.Data.UnboundColumnType.String, "AssetRelationship.AssetType"));
            // Rows are identified by AssetRelationship.Id.
            this.assetGrid.ActiveViewDefinition.KeyFields.Add(new FieldObject("AssetRelationship.Id", true));

            // The license's AssociatedAssets list is the row source, so a row's list index matches
            // its position in that list.
            this.assetGrid.InitializeGrid(TDE.Credentials, _softwareLicense.AssociatedAssets);
        }

        private void GetSelectedAssetsFromGrid()
        {
            object[] selectedRows = this.assetGrid.SelectedRows;

            if (selectedRows != null)
            {
                // Every selected row object is cast to AssociatedAsset.
                foreach (AssociatedAsset asset in selectedRows)
                {
                    _selectedAssets.Add(asset);
                }
            }
        }

        /// <summary>
        /// Example: the license holds [A, B, C] and the preselection is [C, X]. IndexOf gives 2 for
        /// C and -1 for X, so only list index 2 is passed on for selection. An empty or null
        /// preselection selects nothing, but the stored collection is still replaced.
        /// </summary>
        private void SetSelectedAssetsInGrid(AssociatedAssetCollection selectedAssets)
        {
            if (selectedAssets != null && selectedAssets.Count > 0 && _softwareLicense.AssociatedAssets != null)
            {
                ArrayList toBeSelectedAssetsIndexes = new ArrayList();
                int index;

                foreach (AssociatedAsset item in selectedAssets)
                {
                    index = _softwareLicense.AssociatedAssets.IndexOf(item);

                    if (index != -1)
                    {
                        toBeSelectedAssetsIndexes.Add(index);
                    }
                }

                this.SetSelectedRows(toBeSelectedAssetsIndexes.ToArray());
            }

            // A new collection is created here so that Accept never adds rows to the caller's
            // preselection collection.
            _selectedAssets = new AssociatedAssetCollection();
        }

        /// <summary>
        /// Turns list indexes into grid row handles, so selection still follows the right rows when
        /// the grid sorts or groups them. Entries that are not int, and handles of -1, are skipped.
        /// </summary>
        private void SetSelectedRows(Object[] listIndexes)
        {
            BrariVanGridView view = this.assetGrid.Grid.MainView as BrariVanGridView;

            if (view == null) return;

            // Selection changes are batched between BeginSelection and EndSelection. Any earlier
            // selection is cleared, so only the given rows end up selected.
            view.BeginSelection();
            view.ClearSelection();

            int rowHandle;

            foreach (object listIndex in listIndexes)
            {
                if (listIndex is int)
                {
                    rowHandle = view.GetRowHandle((int)listIndex);

                    if (rowHandle != -1)
                        view.SelectRow(rowHandle);
                }
            }

            view.EndSelection();
        }

        #endregion
    }
}
