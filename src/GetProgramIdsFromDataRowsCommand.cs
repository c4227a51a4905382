/*
 * Turns an array of data rows into a collection of integer ids by reading each row's Id column,
 * and returns that collection as the command's result. The constructor sets the key column name
 * once, and every row is read with it.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Purchasing;
using BrariVan.Core.BOM;
using BrariVan.Core.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("GetProgramIdsFromDataRows")]
    public sealed class GetProgramIdsFromDataRowsCommand : GetEntityFromDataRowCommand
    {
        #region Private Constants
        /// <summary>
        /// This is the column read from every row; the constructor assigns it to KeyField.
        /// </summary>
        private const string KeyFieldName = "Id";

        #endregion

        #region ApplicationCommand Members

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.GetProgramIdsFromDataRows; }
        }

        public GetProgramIdsFromDataRowsCommand(ApplicationModule module)
            : base(module)
        {
            this.KeyField = KeyFieldName;
        }

       

        #endregion
    
        #region Public Members

        /// <summary>
        /// Hides the base Result with a typed view over the same _result field. Reading it casts
        /// that field to IdCollection, so a value of another type stored through the base would
        /// throw here.
        /// </summary>
        public new IdCollection Result
        {
            get { return (IdCollection)_result; }
            set { _result = value; }
        }

        #endregion
        
        #region ApplicationCommand Members
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Data is expected to be an array of BrariVanDataRow; any other type makes this cast
            // throw before any id is collected.
            BrariVanDataRow[] dataRows = (BrariVanDataRow[])Data;
         
            IdCollection programIds = new IdCollection();

            // Ids keep the order of the rows, and an empty array gives an empty collection. If a
            // row's Id value is not a boxed int, the unboxing cast throws and no result is set.
            foreach(BrariVanDataRow dataRow in dataRows)
            {
                programIds.Add((int)dataRow[KeyField]);
            }

            this.Result = programIds;
         }
   

        public override object Clone()
        {
            GetProgramIdsFromDataRowsCommand command = new GetProgramIdsFromDataRowsCommand(this.Module);
            this.CloneProperties(command);
            return command;
        }

        #endregion
    }
}
