/*
 * Checks what the software licensing module gives a client window once it has started: the New
 * Title menu item, the explorer and the titles search item, or none of them when the ViewTitle
 * right is missing. The other tests show the explorer's titles grid and check it against the
 * SoftwareTitle table in the data store. They cover its row count, Open and Delete enabling as the
 * selection changes, and the loss of a row on the module's TitleDeleted event.
 */
using System.Data;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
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
                // Signs in with the ViewTitle right before the module starts, so the menu item,
                // explorer and search item below follow from that right.
                client.SignIn("tnguyen", "ViewTitle");
                SoftwareLicensingModule module = client.BehindLicenceCheck();
                using (var window = new ClientWindow())
                {
                    MenuBarItem newTitle = window.MainMenuBar["File"]["File.New"]["File.NewTitle"];
                    // The New Title item carries Ctrl+Shift+N as its shortcut.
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
                // With ModifyTitle but not ViewTitle: no New Title entry, ShowModule returns null
                // and no search items are registered.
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

        [Fact]
        public void ExplorerListsTheSeedTitlesAndItsCommandsFollowTheSelection()
        {
            using (var client = new Client())
            {
                SoftwareLicensingModule module = client.BehindLicenceCheck();
                using (var window = new ClientWindow())
                {
                    window.Show();
                    var explorer = (SoftwareLicensingExplorer)window.ShowModule(module);
                    var grid = (BrariVanGrid)explorer.BrowseGrid;
                    ToolStripItem open = window.MainMenuBar["File"]["Edit.Open"].WindowsTag;
                    ToolStripItem delete = window.MainMenuBar["Edit"]["Edit.Delete"].WindowsTag;

                    // One grid row per stored title.
                    Assert.Equal(DataStore.Data.Tables["SoftwareTitle"].Rows.Count, grid.Grid.Rows.Count);
                    var titles = (DataTable)grid.Grid.DataSource;
                    // The row's index in the bound table becomes a view row handle before it is
                    // selected, so title 4's row is found whatever order the view shows.
                    grid.ActiveView.SelectRow(grid.ActiveView.GetRowHandle(titles.Rows.IndexOf(titles.Select("TitleID = 4")[0])));
                    Assert.True(open.Enabled && delete.Enabled);
                    // Clearing the selection must disable both commands.
                    grid.ActiveView.ClearSelection();
                    Assert.False(open.Enabled || delete.Enabled);
                }
            }
        }

        [Fact]
        public void TitleDeletedTakesTheRowOutOfTheExplorersGrid()
        {
            using (var client = new Client())
            {
                SoftwareLicensingModule module = client.BehindLicenceCheck();
                using (var window = new ClientWindow())
                {
                    window.Show();
                    var grid = (BrariVanGrid)window.ShowModule(module).BrowseGrid;
                    var titles = (DataTable)grid.Grid.DataSource;

                    // Raised straight on the module's events as a delete of id 4. The store keeps
                    // its row, so the grid must end one row short of the table.
                    module.Events.TitleDeleted(this, new TitleChangeEventArgs(new IdCollection { 4 }, EditableObjectChangeType.Delete));

                    Assert.Empty(titles.Select("TitleID = 4"));
                    Assert.Equal(DataStore.Data.Tables["SoftwareTitle"].Rows.Count - 1, grid.Grid.Rows.Count);
                }
            }
        }
    }
}
