/*
 * Starts the creation of a new software title by calling the licensing module's NewTitle while a
 * wait cursor is shown. The AddTitle operation is checked first.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("NewTitle", "SoftwareLicensing Module New Title Command")]
    public sealed class NewTitleCommand : CreateEntityCommand
    {
        public NewTitleCommand(ApplicationModule module) : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            base.ValidateExecutionAuthorization(SoftwareLicensingSecurableOperations.AddTitle);
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The using block disposes the wait cursor even if NewTitle throws. Unlike the
            // publisher and licence type commands, this one sets neither NewEntity nor
            // NewEntityInfo.
            using (new WaitCursor())
            {
               SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.NewTitle();
            }
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.NewTitle; }
        }

        public override object Clone()
        {
            NewTitleCommand command = new NewTitleCommand(this.Module);
            CloneProperties(command);
            return command;
        }
    }
}
