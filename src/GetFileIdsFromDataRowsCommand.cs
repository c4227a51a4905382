/*
 * Turns an array of data rows into a collection of software file ids by reading the integer
 * "SoftwareId" column of each row. The constructor sets the key column through the base class
 * KeyField. The collection is exposed through a typed Result that casts the base _result field.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("GetFileIdsFromDataRows")]
    public sealed class GetFileIdsFromDataRowsCommand : GetEntityFromDataRowCommand
    {
        private const string KeyFieldName = "SoftwareId";

        protected override ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.GetFileIdsFromDataRows; }
        }

        public GetFileIdsFromDataRowsCommand(ApplicationModule module)
            : base(module)
        {
            // ExecuteCore reads this column from every row, so each row must hold a boxed int
            // there or the cast throws.
            KeyField = KeyFieldName;
        }

        public IdCollection Result
        {
            // The getter casts _result, so it only holds a collection after ExecuteCore has stored
            // one.
            get { return (IdCollection) _result; }
            private set { _result = value; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Data must be a BrariVanDataRow array; the cast throws otherwise, and an empty array
            // gives an empty collection.
            BrariVanDataRow[] dataRows = (BrariVanDataRow[])Data;
            IdCollection softwareFileIds = new IdCollection();

            foreach (BrariVanDataRow dataRow in dataRows)
            {
                // Ids are added in row order, and this loop does not remove duplicates.
                softwareFileIds.Add((int)dataRow[KeyField]);
            }

            Result = softwareFileIds;
        }

        public override object Clone()
        {
            GetFileIdsFromDataRowsCommand getFileIdsCommand = new GetFileIdsFromDataRowsCommand(Module);

            CloneProperties(getFileIdsCommand);

            return getFileIdsCommand;
        }
    }
}
