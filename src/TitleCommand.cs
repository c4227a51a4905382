/*
 * Base class for commands acting on software titles, working out its target from the invoking
 * window: a TitleDetailWindow (recognized as IEditor) supplies one title, while command data or
 * the explorer supplies a BrariVanGrid whose selected rows are read by column name. From that
 * context it derives selected ids, counts, licenses owned, delete and modify permissions and the
 * retired flag. Its shared helpers each open their own database session, to save a title and raise
 * TitlesUpdated, to check delete permission through the module's service, or to show a per-title
 * outcome dialog after a bulk action.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.SoftwareLicensing;

using BrariVan.Application.Framework.AOM;
using BrariVan.Business.SoftwareLicensing;

using BrariVan.Application.Framework.WinForms;


namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public abstract class TitleCommand : ApplicationCommand
    {
        /// <summary>
        /// Localized labels cached on first read by MoreTitlesIndicator and IsLockedBy, so the
        /// localizer is queried at most once per command instance.
        /// </summary>
        string _moreTitlesIndicator;
        string _isLockedBy;

        protected TitleCommand(ApplicationModule module) : base(module)
        {
        }

        protected virtual IdCollection SelectedTitleIds
        {
            get 
            {
                return this.GetSelectedTitleIds();
            }
        }

        /// <summary>
        /// An open detail window gives its title's LicenseOwned. Otherwise the LicenseOwned column
        /// is summed over the selected grid rows, for example rows holding 3 and 5 give 8. No grid
        /// or no selection gives 0. Each cell must hold a boxed int for the cast.
        /// </summary>
        protected virtual int SelectedLicensesCount
        {
            get 
            {
                // title details window is open
                if (ApplicationWindow is IEditor)
                {
                    // Any IEditor window is taken to be a TitleDetailWindow; this cast throws
                    // InvalidCastException for any other editor type.
                    return ((TitleDetailWindow)ApplicationWindow).Title.LicenseOwned;
                }
 
                int licensesCount = 0;
                if (TitleGrid != null)
                {
                    foreach (BrariVanDataRow row in TitleGrid.SelectedDataRows)
                    {
                        licensesCount += (int)row["LicenseOwned"];
                    }
                }

                return licensesCount;
            }
        }

        /// <summary>
        /// An open detail window always counts as 1 title; otherwise the grid's selected row count
        /// is used, and 0 when no grid is found.
        /// </summary>
        protected int SelectedTitlesCount
        {
            get
            {

                int selectedCount = 0;

                // title details window is open
                if (ApplicationWindow is IEditor)
                {
                    selectedCount = 1;
                }
                else if (TitleGrid != null)
                {
                    selectedCount = TitleGrid.SelectedDataRowCount;
                }

                return selectedCount;
            }
        }

        protected BrariVanGrid TitleGrid
        {
            get
            {
                // title browse panel contained in the explorer window
                if (Data != null)
                {
                    // Command data, when present, takes precedence. If it is not a BrariVanGrid the
                    // result is null, and the explorer is not consulted.
                    return Data as BrariVanGrid;
                }
                // title grid contained in browse panel of the explorer window
                else if (ApplicationWindow is IExplorer)
                {
                    // An IExplorer window must be a SoftwareLicensingExplorer whose BrowseControl
                    // is a SoftwareLicensingBrowsePanel, or the casts throw; a null BrowseControl
                    // falls through to null.
                    SoftwareLicensingBrowsePanel panel = (SoftwareLicensingBrowsePanel)((SoftwareLicensingExplorer)ApplicationWindow).BrowseControl;
                    if (panel != null)
                    {
                        return panel.TitleGrid;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// In the detail window the database is asked via IsAuthorizedToDeleteTitle. With a grid,
        /// no selection gives false, a single row uses its PermitDelete column when the table has
        /// one, and several rows or a single row without that column give true. With no grid the
        /// answer is false.
        /// </summary>
        public bool CanDeleteSelectedTitle
        {
            get 
            {
                // Add/Edit window is open
                if (ApplicationWindow is IEditor)
                {
                    return IsAuthorizedToDeleteTitle(((TitleDetailWindow)ApplicationWindow).Title);
                }
                else if (TitleGrid != null)
                {
                    if (TitleGrid.SelectedDataRowCount == 0)
                    {
                        return false;
                    }

                    if (TitleGrid.SelectedDataRowCount == 1)
                    {
                        BrariVanDataRow row = TitleGrid.SelectedDataRow;
                        if (row.Table.Columns.Contains("PermitDelete"))
                        {
                            return (bool)row["PermitDelete"];
                        }                    
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// A title with Id 0 or below returns false without a query. Otherwise permissions are
        /// fetched for that single id: an empty result allows deletion, else the first entry's
        /// CanBeDeleted decides.
        /// </summary>
        private bool IsAuthorizedToDeleteTitle(SoftwareTitle title)
        {
            bool isValid = false;
            if (title.Id > 0)
            {
                isValid = true;
                IdCollection selectedSoftwareTitleIds = new IdCollection();
                selectedSoftwareTitleIds.Add(title.Id);

                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    // Connect's return value replaces session, so the finally block closes the
                    // connected session, which the using block also disposes on exit.
                    using (session = session.Connect())
                    {
                        SoftwareTitlePermissionCollection permissions = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareTitlePermissions(session, selectedSoftwareTitleIds);
                        isValid = permissions.Count == 0 || permissions[0].CanBeDeleted;
                    }
                }
                finally
                {
                    session.Close();
                }
            }

            return isValid;
        }

        /// <summary>
        /// A read-only detail window gives false; otherwise IsAuthorizedToModifyTitle decides. In a
        /// grid only exactly one selected row qualifies, using its PermitModify column when present
        /// and true otherwise. Zero or several rows give false, unlike CanDeleteSelectedTitle,
        /// which accepts several.
        /// </summary>
        public bool CanModifySelectedTitle
        {
            get 
            {
                // Add/Edit window is open
                if (ApplicationWindow is IEditor)
                {
                    bool isValid = true;
                    TitleDetailWindow window = (TitleDetailWindow)ApplicationWindow;

                    if (window.ReadOnly)
                    {
                        isValid = false;
                    }
                    else
                    {
                        isValid = TitleCommand.IsAuthorizedToModifyTitle(window.Title);
                    }

                    return isValid;
                }
                // tree view window is open
                else if (TitleGrid != null && TitleGrid.SelectedDataRowCount == 1)
                {
                    BrariVanDataRow row = TitleGrid.SelectedDataRow;
                    if (row.Table.Columns.Contains("PermitModify"))
                    {
                        return (bool)row["PermitModify"];
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Titles with Id 0 or below return true without opening a session.
        /// </summary>
        public static bool IsAuthorizedToModifyTitle(SoftwareTitle title)
        {
            bool isValid = true;
            if (title.Id > 0)
            {
                IdCollection selectedSoftwareTitleIds = new IdCollection();
                selectedSoftwareTitleIds.Add(title.Id);

                DBSession session = DBSession.OpenNew(TDE.Credentials);
                try
                {
                    using (session = session.Connect())
                    {
                    }
                }
                finally
                {
                    session.Close();
                }
            }

            return isValid;
        }

        /// <summary>
        /// Returns the arguments as title ids only when the first argument is a boxed int, else
        /// null. Every later argument must also be an int, or the foreach cast throws
        /// InvalidCastException.
        /// </summary>
        protected List<int> ArgumentTitleIds
        {
            get
            {

                if (ArgumentList != null && ArgumentList.Count > 0 && ArgumentList[0] is int)
                {
                    List<int> titleIds = new List<int>(ArgumentList.Count);
                    
                    if (ArgumentList != null && ArgumentList.Count > 0)
                    {
                        foreach (int id in ArgumentList)
                        {
                            titleIds.Add(id);
                        }
                    }

                    return titleIds;
                }

                return null;
            }
        }


        protected string MoreTitlesIndicator
        {
            get
            {
                if (_moreTitlesIndicator == null)
                {
                    _moreTitlesIndicator = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(UiConstants.MoreTitlesIndicatorMetadataId); 
                }

                return _moreTitlesIndicator;
            }
        }
        protected string IsLockedBy
        {
            get
            {
                if (_isLockedBy == null)
                {
                    _isLockedBy = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(UiConstants.IsLockedByMetadataId);
                }

                return _isLockedBy;
            }
        }

        /// <summary>
        /// Explorer windows defer to the browse panel's IsSelectedTitleRetired and detail windows
        /// read the open title's IsRetired. Any other window throws InvalidOperationException, so
        /// callers must run from one of these two windows.
        /// </summary>
        protected bool IsSelectedTitleRetired
        {
            get
            {
                if (this.ApplicationWindow is IExplorer)
                {
                    SoftwareLicensingExplorer window = (SoftwareLicensingExplorer)this.ApplicationWindow;
                    return ((SoftwareLicensingBrowsePanel)window.BrowseControl).IsSelectedTitleRetired;
                }
                else if(this.ApplicationWindow is IEditor)
                {

                    TitleDetailWindow window = (TitleDetailWindow)this.ApplicationWindow;
                    if (window.Title.IsRetired)
                        return true;
                    else
                        return false;
                }
                else

                    throw new System.InvalidOperationException("Title command was called from an invalid window. It must be called from the TitleBrowsePanel or TitleDetailWindow");

                
            }
        }


        /// <summary>
        /// An open detail window yields its title's Id as is; otherwise ids come from the TITLEID
        /// column of the selected grid rows, and an empty collection when there is no grid.
        /// </summary>
        private IdCollection GetSelectedTitleIds()
        {
            IdCollection selectedIds = new IdCollection();

            if (ApplicationWindow is IEditor)
            {
                selectedIds.Add(((TitleDetailWindow)ApplicationWindow).Title.Id);
                return selectedIds;
            }
            else
            {
                selectedIds = this.GetSelectedTitleIds(this.TitleGrid);
            }

            return selectedIds;
        }

        private IdCollection GetSelectedTitleIds(BrariVanGrid titleGrid)
        {
            IdCollection selectedIds = new IdCollection();

            if (titleGrid == null) { return selectedIds; }

                foreach (BrariVanDataRow row in titleGrid.SelectedDataRows)
                {
                    // Each selected row must hold an int in TITLEID; the unboxing cast throws for
                    // DBNull or any other type.
                    selectedIds.Add((int)row["TITLEID"]);
                }

            return selectedIds;
        }


        /// <summary>
        /// The change is always reported to listeners as EditableObjectChangeType.Edit.
        /// </summary>
        protected void SaveTitle(SoftwareTitle title)
        {
            
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    // Stores the title through a new session, then raises TitlesUpdated inside
                    // the connection so open grids refresh with the edited title.
                    SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.PersistSoftwareTitle(session, title);
                    // The event is raised only after SaveChanges returns; if persisting or saving
                    // throws, no event fires and the finally block still closes the session.
                    session.SaveChanges();

                    //raise event so that grid gets updated with the changes
                    SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Events.TitlesUpdated(this, new TitleChangeEventArgs(title, EditableObjectChangeType.Edit));
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Builds a display name from the localized title label, the id and the name: label Title,
        /// Id 42 and name Editor give Title #42 Editor. GetTitleNameFromTitle does the same for a
        /// full SoftwareTitle.
        /// </summary>
        public static string GetTitleNameFromTitleInfo(SoftwareTitleInfo titleInfo)
        {
            string titleLabel = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(UiConstants.TitleMetadataId);
            return titleLabel + " #" + titleInfo.Id + " " + titleInfo.Name;
        }

        public static string GetTitleNameFromTitle(SoftwareTitle title)
        {
            string titleLabel = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(UiConstants.TitleMetadataId);
            return titleLabel + " #" + title.Id + " " + title.Name;
        }


        /// <summary>
        /// Called to show the list of things that could not be changed
        /// </summary>
        /// <param name="softwareTitleIdsNotChanged"></param>
        public static void ShowOutcomes(string actionDescription, IdCollection selectedSoftwareTitleIds, IdCollection softwareTitleIdsNotChanged)
        {

            // When every title changed, no session is opened and no dialog is shown.
            if (softwareTitleIdsNotChanged.Count == 0)
                return;

            // build an outcome summary for each software title
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                using (session = session.Connect())
                {
                    ArrayList outcomeSummaries = new ArrayList();

                    IdCollection ids = new IdCollection();
                    // The selected ids are copied into a new collection, and that copy is what
                    // goes to the service query.
                    ids.AddRange(selectedSoftwareTitleIds);
                    
                    SoftwareTitleInfoCollection titleInfos = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareTitleInfosForIds(session, ids);

                    // Only titles returned by the service get a summary, so a selected id without
                    // info does not appear in the dialog.
                    foreach (SoftwareTitleInfo titleInfo in titleInfos)
                    {
                        if (softwareTitleIdsNotChanged.Contains(titleInfo.Id))
                        {
                            // A failed title is reported as Locked, naming LockedBy as the
                            // resource, when LockedBy is set, and as Dependency otherwise.
                            // Example: selected 1, 2, 3 with only 2 unchanged and locked by user X
                            // give Succeeded, Failed Locked X, Succeeded.
                            Reason reason = titleInfo.LockedBy == null ? Reason.Dependency : Reason.Locked;
                            string resourceName = reason == Reason.Locked ? titleInfo.LockedBy : string.Empty;
                            outcomeSummaries.Add(new OutcomeSummary(titleInfo.Name, Outcome.Failed, reason, resourceName));
                        }
                        else
                        {
                            outcomeSummaries.Add(new OutcomeSummary(titleInfo.Name, Outcome.Succeeded, Reason.NotProvided, string.Empty));
                        }
                    }


                    // show outcome display
                    ActionOutcomeDialog dialog = new ActionOutcomeDialog(actionDescription, outcomeSummaries, "ActionOutcomeDialog.OutcomeSummary", "OutcomeSummary");
                    // ShowDialog blocks until the user closes the dialog, which is then disposed
                    // while the session is still open.
                    dialog.ShowDialog();
                    dialog.Dispose();
                }
            }
            finally
            {
                session.Close();
            }
        }





    }
}
