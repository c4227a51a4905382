/*
 * Creates a new software license source type starting from a name supplied to the command. A blank
 * entity named with EntityName is edited in a dialog in New mode. On OK the command publishes the
 * entity as NewEntity and stores an info object fetched by the entity's id. On any other result
 * both outputs are cleared and the caller is told to cancel. Authorization accepts an
 * administrator or a user granted the on-the-fly add operation.
 */
using Core = BrariVan.Core;
using Framework = BrariVan.Framework;

using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;

using BrariVan.Framework.ErrorHandling;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.AOM;
using System.Windows.Forms;
using BrariVan.Business.SoftwareLicensing;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("NewSoftwareLicenseSourceType", "SoftwareLicensing Module New SoftwareLicenseSourceType Command")]
    public sealed class NewSoftwareLicenseSourceTypeCommand : CreateEntityCommand
    {
        public NewSoftwareLicenseSourceTypeCommand(ApplicationModule module)
            : base(module)
        {
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorizationOrOperation(
                              SoftwareLicensingSecurableOperations.AddOnTheFlySoftwareLicenseSourceType);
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
            SoftwareLicenseSourceType softwareLicenseSourceType = new SoftwareLicenseSourceType();
            // EntityName from the base class pre-fills the name before the dialog opens, so the
            // user starts from that text.
            softwareLicenseSourceType.Name = EntityName;

            using (OtherLicenseInformationDialog dialog = new OtherLicenseInformationDialog(softwareLicenseSourceType, EditableObjectChangeType.New))
            {
                DialogResult result = dialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    NewEntity = softwareLicenseSourceType;
                    // The Id is read only after the dialog closes with OK, so the info object
                    // reflects the id the entity holds at that point.
                    NewEntityInfo = RefreshInfoObject(softwareLicenseSourceType.Id);
                }
                else
                {
                    // Both outputs are cleared so that an earlier run's values do not survive a
                    // cancel. Setting Cancel tells the caller that nothing was created.
                    NewEntity = null;
                    NewEntityInfo = null;
                    args.Cancel = true;
                }
            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.NewSoftwareLicenseSourceType; }
        }

        public override object Clone()
        {
            NewSoftwareLicenseSourceTypeCommand newCommand = new NewSoftwareLicenseSourceTypeCommand(Module);
            CloneProperties(newCommand);
            return newCommand;
        }

        /// <summary>
        /// Supplies the per-id info lookup to the base class. It calls the licensing service with
        /// the session the base class passes in.
        /// </summary>
        protected override object GetInfoObject(DBSession dbSession, int id)
        {
            return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicenseSourceTypeInfo(dbSession, id);
        }        
    }
}
