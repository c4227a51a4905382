using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using Xunit;

namespace SoftwareLicensing.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void StartedModuleGivesTheClientItsExplorerAndNewTitleMenuItem()
        {
            using (var client = new Client())
            {
                client.SignIn("tnguyen", "ViewTitle");
                SoftwareLicensingModule module = client.BehindLicenceCheck();
                using (var window = new ClientWindow())
                {
                    MenuBarItem newTitle = window.MainMenuBar["File"]["File.New"]["File.NewTitle"];
                    Assert.Equal(Keys.Control | Keys.Shift | Keys.N, newTitle.ShortcutKeys);
                    Assert.IsType<SoftwareLicensingExplorer>(window.ShowModule(module));
                    Assert.NotNull(module.EntitySearchItems[SoftwareLicensingSearchItems.TitlesSearchItem.Key]);
                }
            }
        }

        [Fact]
        public void WithoutViewTitleTheModuleShowsNothing()
        {
            using (var client = new Client())
            {
                client.SignIn("tnguyen", "ModifyTitle");
                SoftwareLicensingModule module = client.BehindLicenceCheck();
                using (var window = new ClientWindow())
                {
                    Assert.Null(window.MainMenuBar["File"]["File.New"]["File.NewTitle"]);
                    Assert.Null(window.ShowModule(module));
                    Assert.Empty(module.EntitySearchItems);
                }
            }
        }
    }
}
