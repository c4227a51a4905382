/*
 * Creates a publisher on the fly. A new publisher is prefilled with EntityName and completed by
 * the user in a publisher dialog. If the user clicks OK, the command exposes both the new object
 * and its info record, read back by id. Any other result clears both outputs and cancels the
 * command.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("NewPublisher")]
    public sealed class NewPublisherCommand : CreateEntityCommand
    {
        public NewPublisherCommand(ApplicationModule module)
            : base(module)
        {
        }

        public override object Clone()
        {
            NewPublisherCommand command = new NewPublisherCommand(this.Module);
            CloneProperties(command);
            return command;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.NewPublisher; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Publisher publisher = new Publisher();
            // Seeding the name from EntityName spares the user from typing it again in the dialog.
            publisher.Name = EntityName;

            using (PublisherDialog dialog = new PublisherDialog(publisher, EditableObjectChangeType.New))
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    NewEntity = publisher;
                    // The id is read after the dialog closes, so the info lookup uses whatever id
                    // the publisher holds at that point.
                    NewEntityInfo = RefreshInfoObject(publisher.Id);
                }
                else
                {
                    // Both outputs are reset and the command is marked cancelled, so callers see
                    // no new entity.
                    NewEntity = null;
                    NewEntityInfo = null;
                    args.Cancel = true;
                }
            }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(SoftwareLicensingSecurableOperations.AddOnTheFlyPublisher);
        }

        protected override object GetInfoObject(DBSession dbSession, int Id)
        {
            // Loads the publisher info for the given id through the module service, on the session
            // the caller passes in.
            return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetPublisherInfo(dbSession, Id);

        }
    }
}
