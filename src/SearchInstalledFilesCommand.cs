/*
 * Searches installed software files by text and returns those available for a software title as a
 * DataSet. A null search string throws, and an empty one returns an empty DataSet. Otherwise the
 * licensing service builds a search handler on a new session, the search starts, and a wait dialog
 * lets the user cancel, aborting a search that is still running. Only a completed search is
 * converted into results, filtered by the "SoftwareTitle" search attribute; otherwise Result is
 * set to null.
 */
using System;
using System.Data;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Localization;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("SearchInstalledFiles", "SoftwareLicensing Module Search Titles Command")]
    public sealed class SearchInstalledFilesCommand : SearchCommand
    {
        public SearchInstalledFilesCommand(ApplicationModule module)
            : base(module)
        { }

        protected override void AuthorizeCommand()
        {
            base.AuthorizeCommand();
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return base.IsEnablingPrerequisiteMet;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            if (SearchString == null)
            {
                // A null search string is rejected by throwing, whereas the zero-length case below
                // returns an empty DataSet instead.
                throw new NullReferenceException("Search string cannot be null");
            }

            // A string's length is never negative, so this branch handles only the empty string.
            if (SearchString.Length <= 0)
            {
                Result = new DataSet();
                return;
            }

            DataSet dataSet = null;
            // The session uses the application credentials. The connected session replaces the
            // variable, so the using block disposes it, and Close still runs if anything throws.
            DBSession dbSession = DBSession.OpenNew(Framework.AOM.TDE.Credentials);

            try
            {
                using (dbSession = dbSession.Connect())
                {
                    //This method gets an instance of the SearchHandler class (which can also create search queries used to get search results).
                    SearchHandler searchHandler =
                                    SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.
                                            Service.SearchSoftwareFiles(dbSession, SearchString);

                    // SearchEventHandler is an event handler for different search events, names can be seen in the SearchEventHandler class.
                    SearchEventHandler searchEventHandler = new SearchEventHandler(searchHandler);

                    searchHandler.Search();

                    // Wait window for handling the cancel async search operation.
                    Form parentForm = sender as Form;
                    SearchWaitDialog searchWaitForm = new SearchWaitDialog(parentForm, searchEventHandler);

                    // Abort is called only for a cancelled search that has not yet reported
                    // completion. A search that finished first is still used.
                    if (searchWaitForm.DialogCanceled && !searchEventHandler.IsCompleted)
                    {
                        searchHandler.AbortSearch();
                    }

                    if (searchEventHandler.IsCompleted)
                    {
                        // The attribute must be present and be a SoftwareTitle, or null, for this
                        // cast to succeed.
                        SoftwareTitle title = (SoftwareTitle)SearchAttributes["SoftwareTitle"];
                        dataSet =
                            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.
                                    Service.GetAvailableSoftwareFilesSearchResults(dbSession, title, searchHandler);
                    }
                }
            }
            finally
            {
                dbSession.Close();
            }

            // A search that was aborted or never completed leaves dataSet null, so Result becomes
            // null rather than an empty DataSet.
            Result = dataSet;
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return SoftwareLicensingModuleErrorCode.SearchInstalledFiles;
            }
        }

        public override object Clone()
        {
            SearchInstalledFilesCommand searchInstalledFilesCommand = new SearchInstalledFilesCommand(Module);

            CloneProperties(searchInstalledFilesCommand);

            return searchInstalledFilesCommand;
        }
    }
}
