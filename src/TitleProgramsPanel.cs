using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// The panel where all association between software title and programs are visualized.
    /// </summary>
    public partial class TitleProgramsPanel : BrariVanPanel
    {
        #region Internal Constants

        private const int RemoveProgramConfirmationDialogMessageId = 2549;
        private const int RemoveProgramConfirmationDialogCaptionId = 2548;
        private const int AddContextMenuItemId = 2569;
        private const int OpenContextMenuItemId = 2570;
        private const int RemoveContextMenuItemId = 2571;
        #endregion

        #region Private Instance Variables
        private SoftwareTitle             _softwareTitle;
        private CommandObserverCollection _commandObservers;
        private BasicCommand              _addCommand;
        private BasicCommand              _deleteCommand;
        private BasicCommand              _openCommand;
        private bool                      _panelIsInitialized;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Create a new instance of <c>TitleProgramsPanel</c>.
        /// </summary>
        public TitleProgramsPanel(BrariVanForm parentBrariVanForm) : base(parentBrariVanForm)
        {
            InitializeComponent();
            SetupContextMenu();
            // Runs after InitializeComponent, so the parent's editable object must already be a
            // SoftwareTitle when this panel is built with a form; any other type throws here.
            _softwareTitle = (SoftwareTitle)ParentEditableObject;

        }

        /// <summary>
        /// Parameterless constructor, used by the designer; it sets no title or context menu ids,
        /// so the panel can't be bound to data this way.
        /// </summary>
        public TitleProgramsPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Dispose unmanaged resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Observers are disposed after the base dispose; a panel that was never bound has
            // none, hence the null check.
            base.Dispose(disposing);

            if (disposing && _commandObservers != null)
            {
                _commandObservers.Dispose();
                _commandObservers = null;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called before doing the data bingind.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // Commands are created here rather than in the constructor, so the command fields stay
            // null until binding starts; PostBindPanelToData and the key handler rely on that
            // order.
            SetUpCommands();
        }

        /// <summary>
        /// Setup the context menu
        /// </summary>
        private void SetupContextMenu()
        {
            SetMetadataId(addMenuItem, AddContextMenuItemId);
            SetMetadataId(removeMenuItem, RemoveContextMenuItemId);
            SetMetadataId(openMenuItem, OpenContextMenuItemId);
        }

        /// <summary>
        /// Setup the commands that will be used in this panel.
        /// </summary>
        private void SetUpCommands()
        {
            _commandObservers = new CommandObserverCollection();

            _addCommand    = new BasicCommand("AddTitle");
            _deleteCommand = new BasicCommand("DeleteTitle");
            _openCommand = new BasicCommand("OpenTitle");

            UiUtils.CreateCommandObserver(_addCommand, _commandObservers, addButton,
                                                                          addMenuItem);
            UiUtils.CreateCommandObserver(_deleteCommand, _commandObservers, deleteButton,
                                                                             removeMenuItem);
            UiUtils.CreateCommandObserver(_openCommand, _commandObservers, openMenuItem);


        }

        /// <summary>
        /// Binds the panel to its data and sets up the grid.
        /// </summary>
        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            SetUpGrid();
        }

        /// <summary>
        /// Setup and bind the grid.
        /// </summary>
        private void SetUpGrid()
        {
            // The grid's only view definition is made active before fields are added, because the
            // unbound and hidden field calls below change ActiveViewDefinition.
            titleProgramsGrid.ActiveViewDefinition = titleProgramsGrid.ViewDefinitions[0];
            SetUnboundColumns();
            SetHiddenFields();
            // The grid is filled from the title's associated programs as loaded in memory, not by
            // a new query.
            titleProgramsGrid.InitializeGrid(TDE.Credentials, _softwareTitle.InstallationVerification.AssociatedPrograms);
        }

        /// <summary>
        /// Setup unbound columns for a particular view, so other software titles
        /// will be able to use this panel w/o adding unnecessary database columns to thier grids
        /// </summary>
        private void SetUnboundColumns()
        {
            // Each unbound column is read through the ProgramRelationship path, so the grid can
            // show relationship data not stored on the associated program row.
            titleProgramsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("ProgramRelationshipId",UnboundColumnType.Integer,"ProgramRelationship.Id"));
            titleProgramsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("Publisher", UnboundColumnType.String, "ProgramRelationship.Publisher"));
            titleProgramsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("Version", UnboundColumnType.String, "ProgramRelationship.Version"));
            titleProgramsGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("SoftwareTitle", UnboundColumnType.String, "ProgramRelationship.SoftwareTitle"));
        }

        /// <summary>
        /// Setup hidden fields for a particular view, so other software titles
        /// will be able to use this panel w/o adding unnecessary database columns to thier grids
        /// </summary>
        private void SetHiddenFields()
        {
            titleProgramsGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("CreatedDate"));
            titleProgramsGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("LastModifiedDate"));
            titleProgramsGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("ProgramRelationShip"));
            titleProgramsGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("Title"));
            titleProgramsGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("Id"));
            titleProgramsGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("LastModifiedBy"));

        }
        /// <summary>
        /// Called after the panel has been bound to its data.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            SetControlsEnabledAndDisabled();
            // RefreshGrid does nothing until this flag is set, so refreshes requested before the
            // first bind are dropped.
            _panelIsInitialized = true;
        }

        /// <summary>
        /// Adds a program or more to a software title.
        /// </summary>
        private void AddProgramsToSoftwareTitle()
        {
            // The wait cursor stays up for the whole dialog and the save, not only while the
            // dialog opens.
            using (WaitCursor waitCursor = new WaitCursor())
            {
                using (EntitySearchDialog searchForm = new EntitySearchDialog())
                {
                    searchForm.EntitySearchItem = SoftwareLicensingSearchItems.InstalledProgramsForTitleSearchItem;
                    searchForm.SearchAttributes = new Dictionary<string, object>();
                    searchForm.SearchAttributes.Add("SoftwareTitle", _softwareTitle);
                    searchForm.HelpContextId    = 1081;
                    // The title is passed as a search attribute so the dialog can list programs
                    // for this title only.
                    searchForm.ShowDialog();

                    if (searchForm.DialogResult == DialogResult.OK)
                    {
                        // On OK the selected entity is read as an IdCollection of installed
                        // program ids.
                        IdCollection installedProgramIds = (IdCollection)searchForm.SelectedEntity;

                        using (DBSession dBSession = ParentBrariVanForm.DBSession.Connect())
                        {
                            // The association is saved on its own short session; the grid is
                            // refreshed only after that session closes.
                            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.AddProgramsToSoftwareTitle(dBSession, _softwareTitle, installedProgramIds);
                        }

                        RefreshGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Removes a program or more from a software title association.
        /// </summary>
        private void RemoveProgramsFromSoftwareTitle()
        {
            // The confirmation comes first; on No nothing is read from the grid and no session is
            // opened.
            DialogResult shouldRemoveProgram = SoftwareLicensingAddIn.Instance.ShowDialog(RemoveProgramConfirmationDialogMessageId, RemoveProgramConfirmationDialogCaptionId, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (shouldRemoveProgram == DialogResult.Yes)
            {
                // An empty collection is passed on when no rows are selected or SelectedRows is
                // null.
                ProgramRelationshipCollection programRelationshipsToRemove =  GetSelectedProgramsRelationshipsFromGrid();

                using (DBSession dBSession = ParentBrariVanForm.DBSession.Connect())
                {
                    SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.RemoveProgramsFromSoftwareTitle(dBSession, _softwareTitle, programRelationshipsToRemove);
                }

                RefreshGrid();
            }
        }

        /// <summary>
        /// Opens the selected installed program for editing.
        /// </summary>
        private void EditInstalledProgram()
        {
            // Uses the single selected row; the open command is enabled only when exactly one row
            // is selected.
            ProgramRelationship relationship = GetSelectedProgramRelationshipFromGrid();

            OpenInstalledProgramCommand command = (OpenInstalledProgramCommand)InventoryAddIn.Instance.InventoryModule.Commands["OpenInstalledProgram"];
            // The relationship id is passed as the installed program id, so the two ids are taken
            // to be the same.
            command.InstalledProgramId = relationship.Id;
            CommandExecutionEventArgs e = new CommandExecutionEventArgs("OpenInstalledProgram");
            command.Execute(this, e);

            if (!e.Cancel)
            {
                // Only when the edit wasn't cancelled is the relationship reloaded from the parent
                // session, so the grid shows the saved values.
                ParentDBSession.Refresh(relationship);
                RefreshGrid();
            }
        }

        /// <summary>
        /// Retrieve the ProgramRelationship belonging to the selected program relationship in the grid.
        /// </summary>
        /// <returns>The ProgramRelationship belonging to the selected program relationship in the grid.</returns>
        private ProgramRelationship GetSelectedProgramRelationshipFromGrid()
        {
            // Every grid row is expected to be an AssociatedProgram; any other row type throws on
            // this cast.
            AssociatedProgram associatedProgram = (AssociatedProgram)titleProgramsGrid.SelectedRow;
            return associatedProgram.ProgramRelationship;
        }

        /// <summary>
        /// Retrieve a collection of ProgramRelationship belonging to the selected program relationships
        /// in the grid.
        /// </summary>
        /// <returns>A collection of selected ProgramRelationship.</returns>
        private ProgramRelationshipCollection GetSelectedProgramsRelationshipsFromGrid()
        {
            ProgramRelationshipCollection relationships = new ProgramRelationshipCollection();
            object[] associatedPrograms = titleProgramsGrid.SelectedRows;

            if (associatedPrograms != null)
            {
                foreach (AssociatedProgram associatedProgram in associatedPrograms)
                {
                    relationships.Add(associatedProgram.ProgramRelationship);
                }
            }

            return relationships;
        }

        /// <summary>
        /// This method refreshes the programs grid.
        /// </summary>
        internal void RefreshGrid()
        {
            if (_panelIsInitialized)
            {
                titleProgramsGrid.RefreshData(_softwareTitle.InstallationVerification.AssociatedPrograms);
            }
        }

        /// <summary>
        /// Set the buttons enablement/disablement according to the selected rows in the grid.
        /// </summary>
        private void SetControlsEnabledAndDisabled()
        {
            bool hasActiveRow = titleProgramsGrid.IsDataRowActive;

            // Remove needs an active data row and a form that isn't read-only.
            _deleteCommand.Enabled = ParentBrariVanForm.ReadOnly ? false : hasActiveRow;
            // Add depends on read-only and retired state only, not on the selection.
            _addCommand.Enabled    = !ParentBrariVanForm.ReadOnly && !_softwareTitle.IsRetired;
            // Open ignores read-only, so programs can still be viewed from a read-only form.
            _openCommand.Enabled   = titleProgramsGrid.SelectedRowCount == 1;
        }

        #endregion

        #region Event Handlers
        private void titleProgramsGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The command fields are set in PreBindPanelToData, so a selection change before
            // binding would hit a null command here.
            SetControlsEnabledAndDisabled();
        }

        #region Button Events
        private void addButton_Click(object sender, EventArgs e)
        {
            AddProgramsToSoftwareTitle();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            RemoveProgramsFromSoftwareTitle();
        }

        private void addMenuItem_Click(object sender, EventArgs e)
        {
            AddProgramsToSoftwareTitle();
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
            EditInstalledProgram();
        }

        private void titleProgramsGrid_DoubleClick(object sender, EventArgs e)
        {
            if (_openCommand != null && _openCommand.Enabled)
            {
                EditInstalledProgram();
            }
        }

        private void removeMenuItem_Click(object sender, EventArgs e)
        {
            RemoveProgramsFromSoftwareTitle();
        }

        private void titleProgramGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard shortcuts follow the command state, so Delete and Enter act only when the
            // matching button or menu item could.
            if (e.KeyCode == Keys.Delete)
            {
                if (_deleteCommand.Enabled)
                {
                    RemoveProgramsFromSoftwareTitle();
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (_openCommand.Enabled)
                {
                    EditInstalledProgram();
                }
            }
        }
        #endregion
        #endregion

 
    }
}
