/*
 * Opens an existing license source type, selected from a combo box, for editing. Only
 * administrators may run it. ExecuteCore turns the current InfoObject into a full entity through
 * the base RetrieveBOMObject. The GetBOMObject and GetInfoObject overrides supply the licensing
 * service calls the base class uses. If no entity comes back, a not-in-lookup-table message is
 * shown and nothing else happens. Otherwise the entity is edited in a dialog in Modified mode, and
 * on OK ModifiedInfoObject is fetched again by id.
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
    [CommandHandler("OpenSoftwareLicenseSourceType", "SoftwareLicensing Module Open SoftwareLicenseSourceType Command")]
    public sealed class OpenSoftwareLicenseSourceTypeCommand : ComboBoxOpenEntityCommand<SoftwareLicenseSourceTypeInfo, SoftwareLicenseSourceType>
    {
        /// <summary>
        /// Passed with the item name when the selected item yields no entity, to identify the
        /// lookup table in the message.
        /// </summary>
        private const int SoftwareLicenseSourceTypeLookeupTableNameId = 2846;
        public OpenSoftwareLicenseSourceTypeCommand(ApplicationModule module)
            : base(module)
        {
        }

        /// <summary>
        /// A typed alias of the base InfoObject. Setting it chooses which item ExecuteCore opens.
        /// </summary>
        public SoftwareLicenseSourceTypeInfo SoftwareLicenseSourceTypeInfo
        {
            get { return InfoObject; }
            set { InfoObject = value; }
        }

        protected override void AuthorizeCommand()
        {
            ValidateAdministratorAuthorization();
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
            SoftwareLicenseSourceType edit = RetrieveBOMObject(InfoObject);

            if (edit == null)
            {
                // InfoObject.Name is read on this path, so InfoObject must be non-null even when
                // no entity was found.
                DisplayItemNotInLookupTableMessage(InfoObject.Name, SoftwareLicenseSourceTypeLookeupTableNameId);

                return;
            }

            using (OtherLicenseInformationDialog dialog = new OtherLicenseInformationDialog(edit, EditableObjectChangeType.Modified))
            {
                DialogResult dialogResult = dialog.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // The info is fetched again by id after OK, so callers see the entity's state
                    // after editing rather than the InfoObject they supplied.
                    ModifiedInfoObject = RetrieveInfoObject(edit.Id);
                }
                else
                {
                    // On cancel ModifiedInfoObject is not set, and Cancel tells the caller that
                    // nothing changed.
                    args.Cancel = true;
                }
            }
        }

        protected override SoftwareLicenseSourceType GetBOMObject(DBSession dbSession, SoftwareLicenseSourceTypeInfo tInfoObject)
        {
            // Converts the lightweight info object into the full entity that the dialog edits.
            return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.Convert(dbSession, tInfoObject);
        }

        protected override SoftwareLicenseSourceTypeInfo GetInfoObject(DBSession dbSession, int id)
        {
            return SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicenseSourceTypeInfo(dbSession, id);
        }

        protected override ErrorCode ErrorCode
        {
            get { return SoftwareLicensingModuleErrorCode.OpenSoftwareLicenseSourceType; }
        }

        public override object Clone()
        {
            OpenSoftwareLicenseSourceTypeCommand newCommand = new OpenSoftwareLicenseSourceTypeCommand(Module);
            CloneProperties(newCommand);
            return newCommand;
        }
    }
}
