/*
 * Opens an existing software licence type for editing from its info record, which is available
 * under its own name through SoftwareLicenseTypeInfo. The info is converted into a full licence
 * type and shown in an edit dialog. After OK the info is loaded again by id into
 * ModifiedInfoObject, and any other result cancels the command. A type that cannot be retrieved
 * produces a not-in-lookup-table message instead.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Business.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("OpenSoftwareLicenseType", "SoftwareLicensing Module Open SoftwareLicenseType Command")]
    public sealed class OpenSoftwareLicenseTypeCommand
        : ComboBoxOpenEntityCommand<SoftwareLicenseTypeInfo, SoftwareLicenseType>
    {
        /// <summary>
        /// Passed together with the type's name when the not-in-lookup-table message is shown.
        /// </summary>
        private const int SoftwareLicenseTypeLookeupTableNameId = 2846;

        public OpenSoftwareLicenseTypeCommand(ApplicationModule module) : base(module)
        {
        }

        /// <summary>
        /// Reads and writes InfoObject directly. Setting it selects the licence type that
        /// ExecuteCore converts and opens.
        /// </summary>
        public SoftwareLicenseTypeInfo SoftwareLicenseTypeInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        /// <summary>
        /// Defers to the base check and adds no condition of its own.
        /// </summary>
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return base.IsEnablingPrerequisiteMet;
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A null result shows the message and returns without setting args.Cancel.
            SoftwareLicenseType softwareLicenseType = RetrieveBOMObject(InfoObject);
            if (softwareLicenseType == null)
            {
                DisplayItemNotInLookupTableMessage(InfoObject.Name, SoftwareLicenseTypeLookeupTableNameId);
                return;
            }

            using (SoftwareLicenseTypeDialog dialog = new SoftwareLicenseTypeDialog(softwareLicenseType, EditableObjectChangeType.Edit))
            {
                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                // Only OK leads to a reload. Every other dialog result sets args.Cancel and leaves
                // ModifiedInfoObject as it was.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // The record is fetched again by id, so callers receive the licence type's
                    // info as it stands after the dialog.
                    ModifiedInfoObject = RetrieveInfoObject(softwareLicenseType.Id);
                }
                else
                {
                    args.Cancel = true;
                }
            }
        }

        protected override SoftwareLicenseType GetBOMObject(DBSession dbSession, SoftwareLicenseTypeInfo tInfoObject)
        {
            // Converts the info record into a full licence type through the module service, on the
            // given session.
            return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override SoftwareLicenseTypeInfo GetInfoObject(DBSession dbSession, int id)
        {
            return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicenseTypeInfo(dbSession, id);
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.OpenSoftwareLicenseType; }
        }

        public override object Clone()
        {
            OpenSoftwareLicenseTypeCommand command = new OpenSoftwareLicenseTypeCommand(Module);
            CloneProperties(command);
            return command;
        }
    }
}
