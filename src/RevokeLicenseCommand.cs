/*
 * Revokes licenses from selected assets of a software title after a Yes/No confirmation.
 * Authorization needs title-modify and asset-edit rights, with the second checked only when the
 * first passes. The title and asset ids come from Data, and only assets that currently hold a
 * license are passed with the title to the licensing service on a connected session. Result
 * becomes true only after that call returns, and FireUpdateEvents runs afterwards.
 */
using BrariVan.Application.Framework.AOM;

using BrariVan.Business.Inventory;
using BrariVan.Business.SoftwareLicensing;

using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using System.Windows.Forms;

using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Security;


namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("RevokeLicense",
    "SoftwareLicensing Module Revoke License Command")]
    public class RevokeLicenseCommand : TitleCommand
    {
        /// <summary>
        /// These are label ids handed to the localizer: the first gives the confirmation caption
        /// and the second gives the message text.
        /// </summary>
        private const int MetaDataIdRevokeLicenseConfirmationDialogTitle = 2560;
        private const int MetaDataIdRevokeLicenseConfirmationDialogText = 2561;

        public RevokeLicenseCommand(ApplicationModule module)
            :
            base(module)
        { }

        protected override void AuthorizeCommand()
        {
            // When this check fails, the asset-edit check is skipped, so both rights are needed.
            ValidateExecutionAuthorization(SoftwareLicensingSecurableOperations.ModifyTitle);

            if (IsAuthorized)
            {
                ValidateExecutionAuthorization(InventorySecurableOperations.EditAsset);
            }
        }

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            AssignRevokeLicenseCommandArgs arguments =
                Data as AssignRevokeLicenseCommandArgs;

            AssetRepresentationCollection assets =
                new AssetRepresentationCollection();

            AssetRepresentation associatedAsset = null;

            foreach (int id in arguments.AssetIds)
            {
                associatedAsset = arguments.Title.AssociatedAssets.FindAssetRepresentation(id);

                // Assets without an AssignedLicense are skipped. For example, with ids {1, 2}
                // where only asset 1 is licensed, only asset 1 is sent. The asset is looked up a
                // second time when it is added.
                if (!string.IsNullOrEmpty(associatedAsset.AssignedLicense))
                {
                    assets.Add(arguments.Title.AssociatedAssets.FindAssetRepresentation(id));
                }
            }

            string caption = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(MetaDataIdRevokeLicenseConfirmationDialogTitle);
            string text = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(MetaDataIdRevokeLicenseConfirmationDialogText);

            // Any answer other than Yes leaves Result unset and opens no session.
            DialogResult answer = Framework.AOM.TDE.ShowDialog(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (answer == DialogResult.Yes)
            {
                // The session comes from Data and is connected here, not opened with new
                // credentials.
                DBSession dbSession = arguments.DbSession.Connect();

                try
                {
                    SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.RevokeLicense(dbSession, arguments.Title, assets);
                    Result = true;
                }
                finally
                {
                    // The session is disposed even if the service throws. In that case the
                    // exception leaves the method before FireUpdateEvents is reached.
                    if (dbSession != null)
                    {
                        dbSession.Dispose();
                    }
                }

                FireUpdateEvents();
            }
        }

        private void FireUpdateEvents()
        {
        }

        public override object Clone()
        {
            RevokeLicenseCommand command =
                new RevokeLicenseCommand(Module);

            CloneProperties(command);

            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return SoftwareLicensingModuleErrorCode.RevokeLicense;
            }
        }
    }
}
