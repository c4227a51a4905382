/*
 * Reads the "TitleID" column from a single data row and looks up that title's info through the
 * licensing service on a freshly opened database session. It then returns the id as the integer
 * Result. When Data is not a data row, the id stays 0 and is still passed to the lookup.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("GetTitleIdsFromDataRows")]
    public sealed class GetTitleIdsFromDataRowsCommand : GetEntityFromDataRowCommand
    {
        private const string KeyFieldName = "TitleID";

        protected override ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.GetTitleIdsFromDataRows; }
        }

        public GetTitleIdsFromDataRowsCommand(ApplicationModule module)
            : base(module)
        {
            KeyField = KeyFieldName;
        }

        public int Result
        {
            // The getter unboxes _result, so reading Result throws unless _result already holds an
            // int.
            get { return (int) _result; }
            set { _result = value; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Result = RetrieveAndVerifyId(Data as BrariVanDataRow);
        }

        private int RetrieveAndVerifyId(BrariVanDataRow dataRow)
        {
            int id = 0;

            if (dataRow != null)
            {
                id = (int)dataRow[KeyField];
            }

            // The session is opened with the application credentials rather than taken from Data.
            // Connect's return value replaces the variable, so the using block disposes the
            // connected session.
            DBSession dbSession = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (dbSession = dbSession.Connect())
                {
                    // The returned info is not kept; the method returns the id read from the row.
                    SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareTitleInfo(dbSession,
                                                                                                                id);
                }
            }
            finally
            {
                // Close runs even when the lookup throws.
                dbSession.Close();
            }

            return id;
        }

        public override object Clone()
        {
            GetTitleIdsFromDataRowsCommand getTitleIdsCommand = new GetTitleIdsFromDataRowsCommand(Module);

            CloneProperties(getTitleIdsCommand);

            return getTitleIdsCommand;
        }
    }
}
