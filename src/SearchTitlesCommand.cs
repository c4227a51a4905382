/*
 * Searches software titles for a search string. A null string throws, and an empty string returns
 * an empty DataSet without a database call. Otherwise the search runs on a new session while a
 * wait dialog tracks it, can be aborted when the user cancels, and yields result rows only if it
 * completed. The result is null when the search did not complete.
 */
using System;
using System.Data;

using BrariVan.Application.Framework.AOM;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;

using System.Windows.Forms;
using BrariVan.Core.BOM;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("SearchTitles", "SoftwareLicensing Module Search Titles Command")]
    public sealed class SearchTitlesCommand : SearchCommand
    {
        public SearchTitlesCommand(ApplicationModule module)
            : base(module)
        {
        }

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
            // A null search string is rejected outright, while an empty one short-circuits below.
            if (this.SearchString == null)
            {
                throw new NullReferenceException("Search string cannot be null");
            }

            if (this.SearchString.Length <= 0)
            {
                this.Result = new DataSet();
                return;
            }

            // This stays null unless the search completes, and that null becomes Result.
            DataSet result = null;

            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);
            try
            {
                // The connected session replaces the opened one in dbSession, so the finally block
                // closes whichever session the variable holds when it runs.
                using (dbSession = dbSession.Connect())
                {
                    SearchHandler search = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.SearchSoftwareTitles(
                        dbSession,
                        this.SearchString);

                    // The event handler is built on the search before Search is called.
                    SearchEventHandler searchEvent = new SearchEventHandler(search);
                    search.Search();

                    Form parent = sender as Form;

                    // The wait dialog gets the search events and the parent form; the parent is
                    // null when sender is not a Form.
                    SearchWaitDialog dialog = new SearchWaitDialog(parent, searchEvent);

                    // A cancelled dialog aborts the search only if it has not completed yet. A
                    // search that finished is still used even if the user cancelled.
                    if (dialog.DialogCanceled && !searchEvent.IsCompleted)
                    {
                        search.AbortSearch();
                    }

                    // Results are fetched on the same session and search object that ran the
                    // query.
                    if (searchEvent.IsCompleted)
                    {
                        result = SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareTitleSearchResults(
                            dbSession, search);
                    }
                }
            }
            finally
            {
                dbSession.Close();
            }
            this.Result = result;
        }

        protected override ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.SearchTitles; }
        }

        

        public override object Clone()
        {
            SearchTitlesCommand command = new SearchTitlesCommand(this.Module);
            CloneProperties(command);
            return command;
        }
    }
}
