/*
 * Opens an existing publisher for editing, starting from its info record. The info is converted
 * into a full publisher, shown in an edit dialog, and read again by id after OK so the caller gets
 * the current info. If no publisher can be retrieved, a not-in-lookup-table message is shown
 * instead. Authorization goes through ValidateAdministratorAuthorization.
 */
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Business.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("OpenPublisher")]
    internal class OpenPublisherCommand : ComboBoxOpenEntityCommand<PublisherInfo, Publisher>
    {
        #region Public Constants
        /// <summary>
        /// Passed together with the publisher name when the not-in-lookup-table message is shown.
        /// </summary>
        public const int PublisherLookeupTableNameId = 2766;
        #endregion

        #region Constructors
        public OpenPublisherCommand(ApplicationModule module) : base(module)
        {
        }
        #endregion

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
        }

        public override object Clone()
        {
            OpenPublisherCommand command = new OpenPublisherCommand(this.Module);
            CloneProperties(command);
            return command;
        }

        protected override BrariVan.Framework.ErrorHandling.ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.OpenPublisher; }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // A null publisher ends the command after the message. This path does not set
            // args.Cancel, unlike the dialog-cancel branch below.
            Publisher publisher = RetrieveBOMObject(InfoObject);
            if (publisher == null)
            {
                DisplayItemNotInLookupTableMessage(InfoObject.Name, PublisherLookeupTableNameId);
                return;
            }

            using (PublisherDialog dialog = new PublisherDialog(publisher, EditableObjectChangeType.Edit))
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // After OK the info is reloaded by id, so ModifiedInfoObject reflects the
                    // publisher as it stands once the dialog has closed.
                    ModifiedInfoObject = RetrieveInfoObject(publisher.Id);
                }
                else
                {
                    args.Cancel = true;
                }
            }
        }

        protected override Publisher GetBOMObject(DBSession dbSession, PublisherInfo tInfoObject)
        {
            // Converts the info record into a full publisher through the module service, using the
            // given session.
            return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override PublisherInfo GetInfoObject(DBSession dbSession, int id)
        {
            return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetPublisherInfo(dbSession, id);
        }
    }
}
