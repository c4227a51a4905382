/*
 * Creates a software licence type on the fly, following the same steps as the publisher command. A
 * new object named from EntityName is edited in a dialog. OK yields the object plus its info
 * record fetched by id; any other result clears both and cancels. Authorization checks the
 * add-on-the-fly licence type operation through ValidateAdministratorAuthorizationOrOperation.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("NewSoftwareLicenseType", "SoftwareLicensing Module New SoftwareLicenseType Command")]
    public sealed class NewSoftwareLicenseTypeCommand : CreateEntityCommand
    {
 
        public NewSoftwareLicenseTypeCommand(ApplicationModule module)
            : base(module)
        {
        }
 
        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(SoftwareLicensingSecurableOperations.AddOnTheFlySoftwareLicenseType);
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
            SoftwareLicenseType softwareLicenseType = new SoftwareLicenseType();
            softwareLicenseType.Name = EntityName;

            using (SoftwareLicenseTypeDialog dialog = new SoftwareLicenseTypeDialog(softwareLicenseType, EditableObjectChangeType.New))
            {
                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                // Only OK counts as success. Any other dialog result, including closing the
                // window, takes the cancel branch.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    NewEntity = softwareLicenseType;
                    // The id is read once the dialog has closed and is used to fetch a fresh info
                    // record for the new type.
                    NewEntityInfo = RefreshInfoObject(softwareLicenseType.Id);
                }
                else
                {
                    NewEntity = null;
                    NewEntityInfo = null;
                    args.Cancel = true;
                }
            }
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.NewSoftwareLicenseType; }
        }

        public override object Clone()
        {
            NewSoftwareLicenseTypeCommand command = new NewSoftwareLicenseTypeCommand(Module);
            CloneProperties(command);
            return command;
        }

        protected override object GetInfoObject(BrariVan.Core.DataAccess.DBSession dbSession, int id)
        {
            // Loads the licence type info for the given id through the module service, on the
            // caller's session.
            return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicenseTypeInfo(dbSession, id);
        }
    }
}
