/*
 * Shows software titles in a grid and sends user actions to named explorer commands. When built
 * with an explorer while TDE is running, the panel does three things: it registers its
 * context-menu items as observers of those commands, subscribes to the licensing module's title
 * create, retire, update and delete events, and adds columns to the grid's view before
 * initializing the grid. Each module event refreshes or removes grid rows and then asks the
 * explorer to revalidate command state. Grid selection changes become a TitleSelectionChange event
 * that carries the selected title IDs, and Dispose detaches the module handlers.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;

#endregion

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public partial class SoftwareLicensingBrowsePanel : BrariVanPanel
    {
        #region Constants

        /// <summary>
        /// Column read from each grid row to get the title ID, both for SelectedTitleId and for the
        /// IDs put into selection events.
        /// </summary>
        private const string TitleIdColumnName = "TITLEID";
        private const string IsRetiredColumnName = "IsRetired";
        private const string IsTrackedColumnName = "IsTracked";
        private const string WOforOverUsageColumnName = "WOforOverUsage";
        private const string WOforCriticalPercentageColumnName = "WOforCriticalPercentage";
        private const string PublisherIdColumnName = "PublisherId";
        /// <summary>
        /// Returned by SelectedTitleId when the grid has no selected row; otherwise the ID is read
        /// from the row.
        /// </summary>
        private const int NoTitleSelectedId = -1;

        #endregion

        #region Fields

        /// <summary>
        /// Set only by the explorer-taking constructor and only while TDE is running; the command
        /// handlers, SetUpCommands and ApplyMetadata all dereference it.
        /// </summary>
        private readonly SoftwareLicensingExplorer _titleExplorer;
        /// <summary>
        /// Cache behind LicenseFile; stays null until a license is loaded without an exception.
        /// </summary>
        private License _licenseFile;

        #endregion

        #region Events
        /// <summary>
        /// Raised only when there is a subscriber, each time the grid's selection or selected row
        /// changes.
        /// </summary>
        public event EventHandler<EditableObjectSelectionChangeEventArgs> TitleSelectionChange;
        #endregion

        #region Properties

        public BrariVanGrid TitleGrid
        {
            get { return titleGrid; }
        }

        private SoftwareLicensingAddIn SoftwareLicensingAddIn
        {
            get 
            {
                // Looked up in the host's add-in table by key on every access; the cast requires
                // that the entry under that key is a SoftwareLicensingAddIn.
                return (SoftwareLicensingAddIn)TDE.AddIns[SoftwareLicensingAddIn.Key];
            }
        }

        private License LicenseFile
        {
            get
            {
                // Any exception from GetLicense is swallowed and the field stays null, so the next
                // access tries again and callers can receive null.
                if (_licenseFile == null)
                {
                    try
                    {
                        _licenseFile = TDE.Licensing.GetLicense();
                    }
                    catch (Exception)
                    {
                    }
                }

                return _licenseFile;
            }
        }

        /// <summary>
        /// Gets the currently focused title ID or NoTitleSelectedId if none is currently focused.
        /// </summary>
        public int SelectedTitleId
        {
            get
            {
                var focusedRow = titleGrid.SelectedDataRow;
                if (focusedRow != null)
                {
                    // The cell value is unboxed straight to int, so the TITLEID column must hold
                    // an int for any selected row.
                    return (int)focusedRow[TitleIdColumnName];
                }

                return NoTitleSelectedId;
            }
        }

        /// <summary>
        /// Gets a value indicating if the currently selected title is retired or not.
        /// </summary>
        public bool IsSelectedTitleRetired
        {
            get
            {
                var focusedRow = titleGrid.SelectedDataRow;
                // The short-circuit keeps the IsRetired lookup off a null row, so with no
                // selection the result is false.
                return focusedRow != null && (bool)focusedRow[IsRetiredColumnName];
            }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareLicensingBrowsePanel"/> class.
        /// </summary>
        public SoftwareLicensingBrowsePanel()
        {
            // Builds the controls only; the command wiring, module subscriptions and grid setup
            // come from the explorer-taking constructor.
            InitializeComponent();
        }

        public SoftwareLicensingBrowsePanel(SoftwareLicensingExplorer titleExplorer)
            : this()
        {
            // Outside a running TDE the panel stays a bare layout: the explorer is not stored and
            // nothing is subscribed.
            if (TDE.IsRunning)
            {
                _titleExplorer = titleExplorer;

                //set up the command observers for the affected controls
                SetUpCommands();

                // Dispose removes these same four handlers, looking the add-in up again, so the
                // add-in must still be registered when the panel is disposed.
                this.SoftwareLicensingAddIn.SoftwareLicensingModule.Events.TitleRetire += Events_TitleRetire;
                this.SoftwareLicensingAddIn.SoftwareLicensingModule.Events.TitleCreate += Events_TitleCreate;
                this.SoftwareLicensingAddIn.SoftwareLicensingModule.Events.TitlesUpdate += Events_TitlesUpdate;
                this.SoftwareLicensingAddIn.SoftwareLicensingModule.Events.TitlesDelete += Events_TitleDelete;

                SetUpGrid();
            }
        }

        /// <summary>
        /// Adds hidden and key columns to the designer's active view definition, turns on auto
        /// refresh, and only then initializes the grid with the host's credentials.
        /// </summary>
        private void SetUpGrid()
        {
            //add the hidden fields to the panel
            titleGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject(SoftwareLicensingBrowsePanel.IsTrackedColumnName));
            titleGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject(SoftwareLicensingBrowsePanel.WOforOverUsageColumnName));
            titleGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject(SoftwareLicensingBrowsePanel.WOforCriticalPercentageColumnName));
            titleGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject(SoftwareLicensingBrowsePanel.PublisherIdColumnName));

            //add the key fields to the panel
            titleGrid.ActiveViewDefinition.KeyFields.Add(new FieldObject("LicenseOwned"));
            // IsSelectedTitleRetired reads this column from the selected row.
            titleGrid.ActiveViewDefinition.KeyFields.Add(new FieldObject(SoftwareLicensingBrowsePanel.IsRetiredColumnName));

            titleGrid.AllowAutoRefresh = true;

            titleGrid.InitializeGrid(TDE.Credentials);
        }

        /// <summary>
        /// Puts each context-menu item, which the designer leaves disabled, in the explorer's
        /// observer list for its command; ValidateCommandsState runs after every module event.
        /// </summary>
        private void SetUpCommands()
        {
            //new title
            _titleExplorer.ExplorerCommandObservers["NewTitle"].Add(newTitleMenuItem);

            //open title
            _titleExplorer.ExplorerCommandObservers["OpenTitle"].Add(openTitleMenuItem);

            //delete title
            _titleExplorer.ExplorerCommandObservers["DeleteTitle"].Add(deleteToolStripMenuItem);

            //print title
            _titleExplorer.ExplorerCommandObservers["PrintTitle"].Add(printToolStripMenuItem);
            // Print Report observes the PrintTitle command, but its click runs SelectReport.
            _titleExplorer.ExplorerCommandObservers["PrintTitle"].Add(printReportToolStripMenuItem);

            //retire a title
            _titleExplorer.ExplorerCommandObservers["RetireTitle"].Add(retireTitleToolStripMenuItem);
        }

        #region IDisposable Members

        /// <summary>
        /// The module's events and the preview are detached before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.SoftwareLicensingAddIn.SoftwareLicensingModule.Events.TitleRetire -= Events_TitleRetire;
                this.SoftwareLicensingAddIn.SoftwareLicensingModule.Events.TitleCreate -= Events_TitleCreate;
                this.SoftwareLicensingAddIn.SoftwareLicensingModule.Events.TitlesUpdate -= Events_TitlesUpdate;
                this.SoftwareLicensingAddIn.SoftwareLicensingModule.Events.TitlesDelete -= Events_TitleDelete;

                titleGrid.Previewing -= titleGrid_Previewing;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void Events_TitleCreate(object sender, TitleCreateEventArgs e)
        {
            // Refreshes only the created title's row by its ID, then revalidates commands against
            // the changed rows.
            titleGrid.RefreshData(e.TitleId);
            _titleExplorer.ExplorerCommands.ValidateCommandsState();
        }

        private void Events_TitleRetire(object sender, TitleChangeEventArgs e)
        {
            // A retirement can cover several titles, so the whole ID collection is refreshed.
            titleGrid.RefreshData(e.TitleIds);
            _titleExplorer.ExplorerCommands.ValidateCommandsState();
        }

        private void Events_TitleDelete(object sender, TitleChangeEventArgs e)
        {
            // DeleteRows takes an array, so the event's ID collection is copied into one sized to
            // its count.
            var ids = new int[e.TitleIds.Count];
            e.TitleIds.CopyTo(ids);
            titleGrid.DeleteRows(ids);

            // Selection is cleared after the rows are removed, and commands are revalidated last
            // so they see the cleared selection.
            titleGrid.ActiveView.ClearSelection();
            _titleExplorer.ExplorerCommands.ValidateCommandsState();
        }

        private void Events_TitlesUpdate(object sender, TitleChangeEventArgs e)
        {
            // Updates refresh by the single TitleId from the event args, while retirement uses
            // TitleIds.
            titleGrid.RefreshData(e.TitleId);
            _titleExplorer.ExplorerCommands.ValidateCommandsState();
        }

        private void titleGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged and SelectedRowChanged both lead here, so either grid event raises
            // TitleSelectionChange.
            NotifyGridSelectionChanged();
        }

        private void NotifyGridSelectionChanged()
        {
            // With no subscriber nothing is built; an empty selection still raises the event, with
            // args holding no IDs.
            if (TitleSelectionChange != null)
            {
                var args = new EditableObjectSelectionChangeEventArgs();
                foreach (BrariVanDataRow selectedDataRow in titleGrid.SelectedDataRows)
                {
                    args.Add((int)selectedDataRow[TitleIdColumnName]);
                }
                TitleSelectionChange(this, args);
            }
        }


        /// <summary>
        /// Handler that marks grid preview requests as handled.
        /// </summary>
        /// <param name="sender">The calling object.</param>
        /// <param name="e">Event data.</param>
        private void titleGrid_Previewing(object sender, PreviewEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Refresh grid data.
        /// </summary>
        public void RefreshData()
        {
            // Uses the overload that takes false; the module event handlers use the per-ID
            // overloads instead.
            titleGrid.RefreshData(false);
        }

        /// <summary>
        /// Runs the base pre-bind step and then calls DoEvents to process pending window messages
        /// before binding goes on, so other queued handlers can run at this point.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            //call the base class
            base.PreBindPanelToData();

            //give the panel a chance to process the work it may need to 
            //do before continuing
            System.Windows.Forms.Application.DoEvents();
        }

        protected override void BindPanelToData()
        {
            //call the base class
            base.BindPanelToData();

            // Metadata is applied only after the base binding has finished.
            ApplyMetadata();
        }

        public void ApplyMetadata()
        {
            // When the command bars are not hosted in a BrariVanForm, no metadata is applied and
            // the menu items keep their designer settings.
            var parentUi = _titleExplorer.CommandBars.ParentForm as BrariVanForm;
            if (parentUi == null)
            {
                return;
            }

            // Each menu item gets its own fixed number; the two print items get different numbers
            // even though both observe PrintTitle.
            parentUi.ApplyMetadata(newTitleMenuItem, 520);

            parentUi.ApplyMetadata(openTitleMenuItem, 1882);

            parentUi.ApplyMetadata(deleteToolStripMenuItem, 526);

            parentUi.ApplyMetadata(printToolStripMenuItem, 523);

            parentUi.ApplyMetadata(printReportToolStripMenuItem, 3852);

            parentUi.ApplyMetadata(retireTitleToolStripMenuItem, 2700);
        }

        private void titleGrid_DoubleClick(object sender, EventArgs e)
        {
            // Double-click runs the same OpenTitle command as the Open menu item and passes the
            // panel as the argument.
            _titleExplorer.ExplorerCommands["OpenTitle"].Execute(this);
        }

        private void titleGrid_SelectedRowChanged(object sender, RowChangedEventArgs e)
        {
            NotifyGridSelectionChanged();
        }

        private void newTitleMenuItem_Click(object sender, EventArgs e)
        {
            _titleExplorer.ExplorerCommands["NewTitle"].Execute(this);
        }

        private void openTitleMenuItem_Click(object sender, EventArgs e)
        {
            _titleExplorer.ExplorerCommands["OpenTitle"].Execute(this);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _titleExplorer.ExplorerCommands["DeleteTitle"].Execute(this);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _titleExplorer.ExplorerCommands["PrintTitle"].Execute(this);
        }

        private void printReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _titleExplorer.ExplorerCommands["SelectReport"].Execute(this);
        }

        private void retireTitleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _titleExplorer.ExplorerCommands["RetireTitle"].Execute(this);
        }

        private void titleGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled so the grid does not process it further; this call passes
            // null instead of the panel.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                _titleExplorer.ExplorerCommands["OpenTitle"].Execute(null);
            }

            //reset user preferences to defaults
            if (e.Alt && e.Control && e.KeyCode == Keys.D7)
            {
                // Ctrl+Alt+7 asks for confirmation before resetting the user preferences.
                DialogResult yesno = TDE.ShowDialog("Are you sure you want the reset the user preferences to defaults?", "User Preferences", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.Yes == yesno)
                {
                    // Only a Yes answer resets, through a new settings provider whose Reset gets
                    // null.
                    var settingsProvider = new BrariVanSettingsProvider();
                    settingsProvider.Reset(null);
                }
            }
        }
    }
}
