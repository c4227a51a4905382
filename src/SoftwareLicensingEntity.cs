/*
 * Wraps a SoftwareTitle business object as an application entity so the framework can open an
 * editor for it: the constructor rejects any other object type with an InvalidArgumentType error,
 * and CreateEditorCore builds a TitleDetailWindow for the title with the entity's change type.
 */
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.SoftwareLicensing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;


namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    class SoftwareLicensingEntity : ApplicationEntity
    {
        public SoftwareLicensingEntity(object bomObject, EditableObjectChangeType changeType) : base(bomObject, changeType)
        {
            if (bomObject is SoftwareTitle == false)
            {
                throw new ApplicationErrorException(ErrorCode.InvalidArgumentType, typeof(SoftwareTitle).Name, bomObject.GetType().Name);
            }
        }
        protected override IEditor CreateEditorCore()
        {
            SoftwareTitle title = (SoftwareTitle)this.BomObject;
            return new TitleDetailWindow(title, this.ChangeType);
        }
    }
}
