/*
 * Checks how the software licensing add-in loads. Without a licence, it is registered in
 * TDE.AddIns under its key but holds no module, and asking for its module throws
 * SoftwareLicensingAddInException. After BehindLicenceCheck, the module returned is the add-in's
 * own, with 28 commands keyed by handler name, one of them a command type from the Inventory
 * add-in.
 */
using System.Linq;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using Xunit;

namespace SoftwareLicensing.Tests
{
    public class AddInTests
    {
        [Fact]
        public void LoadModulesAddsNoModuleWithoutALicence()
        {
            using (new Client())
            {
                Assert.Same(SoftwareLicensingAddIn.Instance, TDE.AddIns[SoftwareLicensingAddIn.Key]);
                Assert.Empty(SoftwareLicensingAddIn.Instance.Modules);
                Assert.Throws<SoftwareLicensingAddInException>(() => SoftwareLicensingAddIn.Instance.SoftwareLicensingModule);
            }
        }

        [Fact]
        public void InitializedModuleHoldsItsCommandsByHandlerName()
        {
            using (var client = new Client())
            {
                SoftwareLicensingModule module = client.BehindLicenceCheck();

                Assert.Same(module, SoftwareLicensingAddIn.Instance.SoftwareLicensingModule);
                Assert.Equal(28, module.Commands.Count);
                Assert.IsType<NewTitleCommand>(module.Commands["NewTitle"]);
                Assert.IsType<SearchInstalledFilesCommand>(module.Commands["SearchInstalledFiles"]);
                Assert.IsType<BrariVan.Application.TechnicianClient.AddIn.Inventory.ShowAssetPreviewCommand>(module.Commands["ShowAssetPreview"]);
                // Count and the number of distinct names are both 28, so no two commands share a
                // name.
                Assert.Equal(28, module.Commands.Select(c => c.Name).Distinct().Count());
            }
        }
    }
}
