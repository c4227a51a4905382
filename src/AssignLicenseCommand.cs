/*
 * Assigns a license chosen by the user to selected assets of a software title. Authorization needs
 * both title-modify and asset-edit rights, and the second is checked only when the first passes.
 * Execution reads the title and asset ids from Data and keeps only the assets that have no license
 * yet. It then shows the title's licenses in a dialog and passes the chosen license and the kept
 * assets to the licensing service on a connected session. Result becomes true only after that
 * service call returns.
 */
using BrariVan.Application.Framework.AOM;

using BrariVan.Business.Cache;
using BrariVan.Business.Inventory;
using BrariVan.Business.SoftwareLicensing;

using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;

using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [CommandHandler("AssignLicense",
    "SoftwareLicensing Module Assign License Command")]
    public class AssignLicenseCommand : TitleCommand
    {
        public AssignLicenseCommand(ApplicationModule module)
            :
            base(module)
        { }

        protected override void AuthorizeCommand()
        {
            // When this check fails, the asset-edit check is skipped, so a user needs both rights
            // to run the command.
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

            // Each id is looked up among the title's associated assets. Ids whose asset already
            // has a non-empty AssignedLicense are dropped. For example, with ids {1, 2} where only
            // asset 2 is licensed, only asset 1 is sent.
            foreach (int id in arguments.AssetIds)
            {
                associatedAsset = arguments.Title.AssociatedAssets.FindAssetRepresentation(id);

                if (string.IsNullOrEmpty(associatedAsset.AssignedLicense))
                {
                    assets.Add(associatedAsset);
                }
            }

            using (LicenseListingDialog dialog = new LicenseListingDialog(arguments.Title.Licenses))
            {
                // Cancelling the dialog, or confirming it with no license selected, leaves Result
                // unset and opens no session.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    SoftwareLicense license = dialog.SelectedLicense;

                    if (license == null)
                    {
                        return;
                    }

                    // The session is taken from Data and connected here, not opened with new
                    // credentials.
                    DBSession dbSession = arguments.DbSession.Connect();

                    try
                    {
                        SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.AssignLicense(dbSession, arguments.Title, assets, license);
                        Result = true;
                    }
                    finally
                    {
                        // The connected session is disposed even when the service call throws. In
                        // that case Result stays unset.
                        if (dbSession != null)
                        {
                            dbSession.Dispose();
                        }
                    }             
                }
            }
        }

        public override object Clone()
        {
            AssignLicenseCommand command =
                new AssignLicenseCommand(Module);

            CloneProperties(command);

            return command;
        }

        protected override ErrorCode ErrorCode
        {
            get
            {
                return SoftwareLicensingModuleErrorCode.AssignLicense;
            }
        }
    }
}
