/*
 * Lets a user list, add, open and remove the files tied to a software title, using a grid bound to
 * the title's installation-verification file collection. The base panel runs binding in order:
 * PreBindPanelToData builds the three commands and links them to buttons and menu items,
 * BindPanelToData configures and fills the grid, and PostBindPanelToData sets the enabled states
 * and marks the panel initialized so RefreshGrid starts working. Add and remove call the software
 * licensing service on a newly connected database session and then reload the grid, while open
 * hands off to the inventory module's open-installed-file command. Clicks, menu items, keys and
 * double-click all lead to these three actions.
 */
using DevExpress.Data;
using System.Collections.Generic;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using System;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM;
using System.Windows.Forms;


namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
 /// <summary>
 /// Represents a BrariVan panel that can be used to manage the files associated with a BrariVan software title.
 /// </summary>
 public partial class TitleFilesPanel : BrariVanPanel
 {
  /// <summary>
  /// The first two ids pick the message and caption for the removal confirmation dialog; the last
  /// three are passed to SetMetadataId for the context menu items.
  /// </summary>
  const int RemoveFileConfirmationDialogMessageId = 2551;
  const int RemoveFileConfirmationDialogCaptionId = 2550;
  const int AddContextMenuItemId = 2572;
  const int OpenContextMenuItemId = 2573;
  const int RemoveContextMenuItemId = 2574;

  /// <summary>
  /// Set only by the form constructor; the parameterless constructor leaves it null.
  /// </summary>
  SoftwareTitle _softwareTitle;
  /// <summary>
  /// Created in SetUpCommands and disposed, then cleared, in Dispose; it stays null for a panel
  /// that was never bound.
  /// </summary>
  CommandObserverCollection _commandObservers;
  BasicCommand _addCommand;
  BasicCommand _deleteCommand;
  BasicCommand _openCommand;
  /// <summary>
  /// Becomes true only at the end of PostBindPanelToData, so RefreshGrid does nothing before
  /// binding has finished.
  /// </summary>
  bool _panelIsInitialized;

  /// <summary>
  /// Creates a new instance of the TitleFilesPanel class.
  /// </summary>
  /// <param name="parentBrariVanForm">A BrariVanForm to use as the parent of this panel.</param>
  public TitleFilesPanel(BrariVanForm parentBrariVanForm)
   : base(parentBrariVanForm)
  {
   InitializeComponent();

   SetupContextMenu();

   // The cast throws if the parent form's editable object is not a SoftwareTitle.
   _softwareTitle = (SoftwareTitle)ParentEditableObject;
  }

  /// <summary>
  /// Creates a new instance of the TitleFilesPanel class. Creates dummy field used for unit testing purpose.
  /// </summary>
  public TitleFilesPanel()
   : base()
  {
   // Builds only the controls: no title, commands or context menu metadata are set up here.
   InitializeComponent();
  }

  /// <summary>
  /// Releases the unmanaged resources used by the TitleFilesPanel and optionally releases the managed resources.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing)
  {
   if (disposing && (components != null))
   {
    components.Dispose();
   }
   base.Dispose(disposing);

   // Releases the links between commands and controls; the null check covers panels disposed
   // before PreBindPanelToData ran.
   if (disposing && _commandObservers != null)
   {
    _commandObservers.Dispose();
    _commandObservers = null;
   }
  }

  protected override void PreBindPanelToData()
  {
   base.PreBindPanelToData();

   // The commands must exist before PostBindPanelToData, which sets their Enabled flags.
   SetUpCommands();
  }

  void SetupContextMenu()
  {
   SetMetadataId(addMenuItem, AddContextMenuItemId);
   SetMetadataId(removeMenuItem, RemoveContextMenuItemId);
   SetMetadataId(openMenuItem, OpenContextMenuItemId);
  }

  private void SetUpCommands()
  {
   _commandObservers = new CommandObserverCollection();

   _addCommand = new BasicCommand("AddTitleFile");
   _deleteCommand = new BasicCommand("DeleteTitleFile");
   _openCommand = new BasicCommand("OpenTitleFile");

   UiUtils.CreateCommandObserver(_addCommand, _commandObservers, addButton, addMenuItem);
   UiUtils.CreateCommandObserver(_deleteCommand, _commandObservers, deleteButton, removeMenuItem);
   UiUtils.CreateCommandObserver(_openCommand, _commandObservers, openMenuItem);
  }

  protected override void BindPanelToData()
  {
   base.BindPanelToData();

   SetUpGrid();
  }

  private void SetUpGrid()
  {
   // Selects the single view definition built in InitializeComponent; the unbound and hidden
   // fields below are added to it, so this must happen first.
   titleFilesGrid.ActiveViewDefinition = titleFilesGrid.ViewDefinitions[0];

   SetUnboundColumns();

   SetHiddenFields();

   // Loads the grid from the title's live AssociatedFiles collection; RefreshGrid later reloads
   // from the same collection.
   titleFilesGrid.InitializeGrid(TDE.Credentials, _softwareTitle.InstallationVerification.AssociatedFiles);
  }

  private void SetUnboundColumns()
  {
   // Each row is an AssociatedFile, so these columns read through its FileRelationship; for
   // example, the Name column shows FileRelationship.Name. Size is declared as a string column.
   titleFilesGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("FileRelationshipId", UnboundColumnType.Integer, "FileRelationship.Id"));
   titleFilesGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("Description", UnboundColumnType.String, "FileRelationship.Description"));
   titleFilesGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("FileVersion", UnboundColumnType.String, "FileRelationship.FileVersion"));
   titleFilesGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("Name", UnboundColumnType.String, "FileRelationship.Name"));
   titleFilesGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("ProductName", UnboundColumnType.String, "FileRelationship.ProductName"));
   titleFilesGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("ProductVersion", UnboundColumnType.String, "FileRelationship.ProductVersion"));
   titleFilesGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("Size", UnboundColumnType.String, "FileRelationship.Size"));
   titleFilesGrid.ActiveViewDefinition.UnboundFields.Add(new UnboundFieldObject("Vendor", UnboundColumnType.String, "FileRelationship.Vendor"));
  }

  private void SetHiddenFields()
  {
   // Keeps bookkeeping and reference properties of the row object out of the visible columns.
   titleFilesGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("CreatedDate"));
   titleFilesGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("LastModifiedDate"));
   titleFilesGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("FileRelationShip"));
   titleFilesGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("Title"));
   titleFilesGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("Id"));
   titleFilesGrid.ActiveViewDefinition.HiddenFields.Add(new FieldObject("LastModifiedBy"));
  }

  protected override void PostBindPanelToData()
  {
   SetControlsEnabledAndDisabled();

   _panelIsInitialized = true;
  }

  private void AddFilesToSoftwareTitle()
  {
   using (WaitCursor cursor = new WaitCursor())
   using (EntitySearchDialog dialog = new EntitySearchDialog())
   {
    // The search is narrowed to the current title through the SoftwareTitle search attribute.
    dialog.EntitySearchItem = SoftwareLicensingSearchItems.InstalledFilesForTitleSearchItem;
    dialog.SearchAttributes = new Dictionary<string, object>();
    dialog.SearchAttributes.Add("SoftwareTitle", _softwareTitle);
    dialog.HelpContextId = 1081;
    dialog.ShowDialog();

    // Cancelling the dialog leaves the title and grid unchanged.
    if (dialog.DialogResult == DialogResult.OK)
    {
     IdCollection installedFileIds = (IdCollection)dialog.SelectedEntity;

     // Each change opens its own session from the parent form and disposes it before the grid is
     // reloaded.
     using (DBSession dbSession = ParentBrariVanForm.DBSession.Connect())
     {
      SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.AddFilesToSoftwareTitle(dbSession, _softwareTitle, installedFileIds);
     }

     RefreshGrid();
    }
   }
  }

  private void RemoveFilesFromSoftwareTitle()
  {
   // The user must confirm before the selection is read; any answer other than Yes changes
   // nothing.
   DialogResult answer = SoftwareLicensingAddIn.Instance.ShowDialog(RemoveFileConfirmationDialogMessageId, RemoveFileConfirmationDialogCaptionId, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

   if (answer == DialogResult.Yes)
   {
    // Returns an empty collection when the grid reports no selected rows.
    FileRelationshipCollection selectedFileRelationships = GetSelectedFileRelationshipsFromGrid();

    using (DBSession dbSession = ParentBrariVanForm.DBSession.Connect())
    {
     SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.RemoveFilesFromSoftwareTitle(dbSession, _softwareTitle, selectedFileRelationships);
    }

    RefreshGrid();
   }
  }

  private void EditInstalledFile()
  {
   // Reads only the focused row, which matches the open command being enabled only for a single
   // selected row.
   FileRelationship associatedFile = GetSelectedFileRelationshipFromGrid();

   OpenInstalledFileCommand command = (OpenInstalledFileCommand)InventoryAddIn.Instance.InventoryModule.Commands["OpenInstalledFile"];
   // The installed file is identified by the FileRelationship's Id.
   command.InstalledFileId = associatedFile.Id;

   CommandExecutionEventArgs eventArgs = new CommandExecutionEventArgs("OpenInstalledFile");
   command.Execute(this, eventArgs);

   // On success the relationship is reloaded from the parent session so the grid shows the edited
   // values; a cancelled edit skips both steps.
   if (!eventArgs.Cancel)
   {
    ParentDBSession.Refresh(associatedFile);

    RefreshGrid();
   }
  }

  private FileRelationship GetSelectedFileRelationshipFromGrid()
  {
   AssociatedFile associatedFile = (AssociatedFile)titleFilesGrid.SelectedRow;
   return associatedFile.FileRelationship;
  }

  private FileRelationshipCollection GetSelectedFileRelationshipsFromGrid()
  {
   FileRelationshipCollection fileRelationshipCollection = new FileRelationshipCollection();

   object[] selectedAssociatedFiles = titleFilesGrid.SelectedRows;

   if (selectedAssociatedFiles != null)
   {
    foreach (AssociatedFile associatedFile in selectedAssociatedFiles)
    {
     fileRelationshipCollection.Add(associatedFile.FileRelationship);
    }
   }

   return fileRelationshipCollection;
  }

  internal void RefreshGrid()
  {
   if (_panelIsInitialized)
   {
    // Skipped before initialization, so a call during binding does not reload a grid that has not
    // been set up yet.
    titleFilesGrid.RefreshData(_softwareTitle.InstallationVerification.AssociatedFiles);
   }
  }

  private void titleFilesGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
  {
   SetControlsEnabledAndDisabled();
  }

  private void SetControlsEnabledAndDisabled()
  {
   // Example: on a writable form with one row selected and a title that is not retired, all three
   // commands are enabled. On a read-only form, delete and add are disabled, but open still
   // follows the selection count.
   bool hasSelection = titleFilesGrid.IsDataRowActive;

   _deleteCommand.Enabled = (ParentBrariVanForm.ReadOnly ? false : hasSelection);
   _addCommand.Enabled = !ParentBrariVanForm.ReadOnly && !_softwareTitle.IsRetired;
   // Open needs exactly one selected row: zero or several rows disable it.
   _openCommand.Enabled = titleFilesGrid.SelectedRowCount == 1;
  }

  private void addButton_Click(object sender, EventArgs e)
  {
   AddFilesToSoftwareTitle();
  }

  private void deleteButton_Click(object sender, EventArgs e)
  {
   RemoveFilesFromSoftwareTitle();
  }

  private void addMenuItem_Click(object sender, EventArgs e)
  {
   AddFilesToSoftwareTitle();
  }

  private void openMenuItem_Click(object sender, EventArgs e)
  {
   EditInstalledFile();
  }

  private void removeMenuItem_Click(object sender, EventArgs e)
  {
   RemoveFilesFromSoftwareTitle();
  }

  private void titleFilesGrid_KeyDown(object sender, KeyEventArgs e)
  {
   // Keyboard actions check the same command flags as the buttons, so Delete and Return obey the
   // read-only and selection rules.
   if (e.KeyCode == Keys.Delete)
   {
    if (_deleteCommand.Enabled)
    {
     RemoveFilesFromSoftwareTitle();
    }
   }
   else if (e.KeyCode == Keys.Return)
   {
    if (_openCommand.Enabled)
    {
     EditInstalledFile();
    }
   }
  }

  private void titleFilesGrid_DoubleClick(object sender, EventArgs e)
  {
   // _openCommand stays null until PreBindPanelToData runs, so the null check keeps an early
   // double-click from throwing.
   if (_openCommand != null && _openCommand.Enabled)
   {
    EditInstalledFile();
   }
  }
 }
}
