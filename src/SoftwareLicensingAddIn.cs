/*
 * Registers the software licensing add-in with the host and creates its module only when the
 * SoftwareLicenseManagement item is licensed. Callers reach the module through the static Instance
 * and then the SoftwareLicensingModule property.
 */
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.Licensing;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public sealed class SoftwareLicensingAddIn : ApplicationAddIn
    {
        public static readonly string Key = typeof(SoftwareLicensingAddIn).FullName;
        public const int NameMetadataIdValue = 3278;

        static SoftwareLicensingAddIn _instance;

        SoftwareLicensingModule _module;

        public static SoftwareLicensingAddIn Instance
        {
            get
            {
                // The add-in is looked up by its full type name and cached on first use. A null
                // result is not cached, so the lookup repeats on the next read.
                if (_instance == null)
                    _instance = TDE.AddIns[Key] as SoftwareLicensingAddIn;
                return _instance;
            }
        }

        public SoftwareLicensingModule SoftwareLicensingModule
        {
            get
            {
                // _module stays null until LoadModules runs with the item licensed, so callers get
                // ModuleNotInitialized instead of a null module.
                if (_module == null)
                    throw new SoftwareLicensingAddInException((ErrorCode)AddInErrorCode.ModuleNotInitialized, "SoftwareLicensing");
                return _module;
            }
        }

        public override int NameMetadataId
        {
            get
            {
                return NameMetadataIdValue;
            }
        }

        public SoftwareLicensingAddIn() { }
        

        protected override void InitializeCore()
        {

        }

        public override void LoadModules()
        {
            if (TDE.Licensing.IsItemLicensed(LicenseItemName.SoftwareLicenseManagement))
                _module = (SoftwareLicensingModule)AddModule(new SoftwareLicensingModule(this));
        }

        protected override void DisposeCore()
        {
        }

    }
}
