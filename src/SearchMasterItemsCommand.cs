/*
 * Searches inventory master items by text and returns those available for a software title as a
 * DataSet. A null search string throws. An empty string, or an inventory module that is not
 * loaded, returns an empty DataSet. Otherwise the inventory service builds a search handler on a
 * new session, the search starts, and a wait dialog lets the user cancel, aborting a search that
 * is still running. Only a completed search is converted by the licensing service, filtered by the
 * "SoftwareTitle" attribute; otherwise Result is null.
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
    [CommandHandler("SearchMasterItems", "SoftwareLicensing Module Search Master Items Command")]
    public sealed class SearchMasterItemsCommand : SearchCommand
    {

        public SearchMasterItemsCommand(ApplicationModule module)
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
                // Null is rejected before the combined check below, so only a non-null string
                // reaches the Length test.
                throw new NullReferenceException("Search string cannot be null");
            }

            // If no search string or Inventory module is not loaded
            if (SearchString.Length == 0 ||
                Framework.AOM.TDE.Integration.InventoryModule == null)
            {
                Result = new DataSet();
                return;
            }

            DataSet dataSet = null;
            // The session uses the application credentials. The connected session replaces the
            // variable, so the using block disposes it, and the finally block closes it even on an
            // exception.
            DBSession dbSession = DBSession.OpenNew(Framework.AOM.TDE.Credentials);

            try
            {
                using (dbSession = dbSession.Connect())
                {
                    //This method gets an instance of the SearchHandler class (which can also create search queries used to get search results).
                    SearchHandler searchHandler =
                        InventoryAddIn.Instance.InventoryModule.
                                Service.SearchMasterItems(dbSession, SearchString);
                    // SearchEventHandler is an event handler for different search events, names can be seen in the SearchEventHandler class.
                    SearchEventHandler searchEventHandler = new SearchEventHandler(searchHandler);

                    searchHandler.Search();

                    // Wait window for handling the cancel async search operation.
                    Form parentForm = sender as Form;
                    SearchWaitDialog searchWaitForm = new SearchWaitDialog(parentForm, searchEventHandler);

                    // Abort is called only for a cancelled search that has not yet reported
                    // completion. A search that finished before the cancel still produces results.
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
                                   Service.GetAvailableMasterItemsSearchResults(dbSession, title, searchHandler);
                    }
                }
            }
            finally
            {
                dbSession.Close();
            }

            // dataSet is still null when the search did not complete, so callers receive null
            // rather than an empty DataSet.
            Result = dataSet;
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return SoftwareLicensingModuleErrorCode.SearchMasterItems;
            }
        }

        public override object Clone()
        {
            SearchMasterItemsCommand searchMasterItemsCommand = new SearchMasterItemsCommand(Module);

            CloneProperties(searchMasterItemsCommand);

            return searchMasterItemsCommand;
        }
    }
}
