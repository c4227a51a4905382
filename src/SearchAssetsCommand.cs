/*
 * Searches inventory assets by text and returns those available for a given title and license as a
 * DataSet. An empty search string, or an inventory module that is not loaded, gives an empty
 * DataSet immediately. Otherwise the inventory service builds a search handler on a new session
 * and the search is started. A wait dialog lets the user cancel, and a search that is still
 * running is then aborted. Only a completed search is turned into results by the licensing
 * service, filtered by the "SoftwareTitle" and "SoftwareLicense" entries of SearchAttributes.
 */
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
    [CommandHandler("SearchAssets", "SoftwareLicensing Module Search Assets Command")]
    public class SearchAssetsCommand : SearchCommand
    {
        public SearchAssetsCommand(ApplicationModule module) : base(module)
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
             // If no search string or Inventory module is not loaded
             if (string.IsNullOrEmpty(SearchString) ||  
                 Framework.AOM.TDE.Integration.InventoryModule == null)
            {
                Result = new DataSet();
                return;
            }

            DataSet dataSet = null;
            // The session is opened with the application credentials. The connected session
            // replaces it, so the using block disposes that one, and the finally block closes it
            // even when an exception is thrown.
            DBSession dbSession = DBSession.OpenNew(Framework.AOM.TDE.Credentials);

            try
            {
                using (dbSession = dbSession.Connect())
                {
                    //This method gets an instance of the SearchHandler class (which can also create search queries used to get search results).
                    SearchHandler searchHandler =
                        InventoryAddIn.Instance.InventoryModule.
                                    Service.SearchInventory(dbSession, SearchString);
                    
                    // SearchEventHandler is an event handler for different search events, names can be seen in the SearchEventHandler class.
                    SearchEventHandler searchEventHandler = new SearchEventHandler(searchHandler);

                    // The event handler already wraps the search handler at this point, so the
                    // completion it reports belongs to this search.
                    searchHandler.Search();

                    // Wait window for handling the cancel async search operation.
                    Form parentForm = sender as Form;
                    SearchWaitDialog searchWaitForm = new SearchWaitDialog(parentForm, searchEventHandler);

                    // Abort is called only when the user cancelled and completion has not been
                    // reported. A search that finished before the cancel is still turned into
                    // results.
                    if (searchWaitForm.DialogCanceled && !searchEventHandler.IsCompleted)
                    {
                        searchHandler.AbortSearch();
                    }

                    if (searchEventHandler.IsCompleted)
                    {
                        // Both attributes must be present with these types or the casts throw. A
                        // null value passes through the cast as null.
                        SoftwareLicense license = (SoftwareLicense)SearchAttributes["SoftwareLicense"];
                        SoftwareTitle title = (SoftwareTitle)SearchAttributes["SoftwareTitle"];
                        dataSet =
                            SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.
                                    Service.GetAvailableAssetsSearchResults(dbSession, title, license, searchHandler);
                    }
                }
            }
            finally
            {
                dbSession.Close();
            }

            // When the search did not complete, dataSet is still null, so callers receive null
            // here rather than an empty DataSet.
            Result = dataSet;
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                // The error code comes from the inventory module's codes, not from the licensing
                // ones.
                return BrariVan.Application.TechnicianClient.AddIn.Inventory.InventoryModuleErrorCode.SearchAssets;
            }
        }

        public override object Clone()
        {
            SearchAssetsCommand searchAssetsCommand = new SearchAssetsCommand(Module);

            CloneProperties(searchAssetsCommand);

            return searchAssetsCommand;
        }
    }
}
