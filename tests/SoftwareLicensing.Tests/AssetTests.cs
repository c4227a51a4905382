/*
 * Drives the Assets tab of title 1's detail window from the software licensing module. Each test
 * picks a view in the asset view combo and reads the asset ids that the grid's data view lists. It
 * then assigns or revokes licences and checks both the views and the LicenseAsset rows. Dialogs
 * are answered through Answer before the click that opens them. Grid, View, Values and Select work
 * on whichever BrariVanGrid a panel or dialog holds, reaching it by control name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using Xunit;
using static SoftwareLicensing.Tests.Ui;

namespace SoftwareLicensing.Tests
{
    /// <summary>A title's Assets tab (J23): its three views, assign and revoke a licence, open an asset.</summary>
    public class AssetTests
    {
        /// <summary>
        /// Indexes into the asset view combo, as View sets SelectedIndex.
        /// </summary>
        const int All = 0, Licensed = 1, WithoutLicense = 2;

        [Fact]
        public void AssignThenRevokeMovesAnAssetBetweenTheViewsAndOpensIt()
        {
            using (var client = new Client())
            {
                AssetsPanel panel = OpenAssetsTab(client.BehindLicenceCheck(), 1);
                // Title 1 lists assets 1 to 5; assets 1 to 3 hold a licence and 4 and 5 do not.
                Assert.Equal("1,2,3,4,5", View(panel, All));
                Assert.Equal("1,2,3", View(panel, Licensed));
                Assert.Equal("4,5", View(panel, WithoutLicense));

                Select(panel, 4);
                string offered = null;
                // The listing dialog must offer licences 1 and 2. The handler records them, picks
                // licence 2 and accepts. That moves asset 4 into the licensed view and leaves
                // exactly one LicenseAsset row of licence 2 that names asset 4.
                Answer<LicenseListingDialog>(dialog => { offered = Offered(dialog); Select(Grid(dialog), "Id", 2); Click(dialog, "acceptButton"); });
                Click(panel, "assignLicenseButton");
                Assert.Equal("1,2", offered);
                Assert.Equal("1,2,3,4", View(panel, Licensed));
                Assert.Equal("5", View(panel, WithoutLicense));
                Assert.Single(DataStore.Rows("LicenseAsset", "LicenseId", 2), row => (int)row["AssetId"] == 4);

                // The returned ids are not needed: this only switches to the licensed view so that
                // asset 4 can be selected there for revoking.
                View(panel, Licensed);
                Select(panel, 4);
                // Yes answers the revoke confirmation; asset 4 returns to the unlicensed view and
                // licence 2 is left with no LicenseAsset rows.
                Answer<Form>(box => Click(box, "Yes"));
                Click(panel, "revokeLicenseButton");
                Assert.Equal("1,2,3", View(panel, Licensed));
                Assert.Equal("4,5", View(panel, WithoutLicense));
                Assert.Empty(DataStore.Rows("LicenseAsset", "LicenseId", 2));

                Select(panel, 4);
                // Open Asset in the grid's context menu shows the asset's window, found by its
                // form name and checked by its title text.
                panel.Controls.Find("assetGrid", true)[0].ContextMenuStrip.Items["openAssetToolStripMenuItem"].PerformClick();
                Form asset = Application.OpenForms["assetWindow"];
                Assert.Equal("WS-004", asset.Text);
                asset.Close();

                // Two rows: nothing to open, so a double-click tells the user so.
                Grid(panel).Grid.Rows.Cast<DataGridViewRow>().Single(row => (int)((DataRowView)row.DataBoundItem)["AssetId"] == 5).Selected = true;
                // The refusal is read from the message box's title before the box is closed, and
                // no asset window may be open afterwards.
                string refusal = null;
                Answer<Form>(box => { refusal = box.Text; box.Close(); });
                Raise(Grid(panel).Grid, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("Insufficient Rights", refusal);
                Assert.Null(Application.OpenForms["assetWindow"]);
                panel.ParentBrariVanForm.Close();
            }
        }

        [Fact]
        public void WithoutEditAssetATechnicianCannotAssign()
        {
            using (var client = new Client())
            {
                // The technician has no edit asset right, so assigning must show a message titled
                // AssignLicense and leave the unlicensed view as it was.
                client.SignIn("tnguyen", "ViewTitle,ModifyTitle,ViewAsset");
                AssetsPanel panel = OpenAssetsTab(client.BehindLicenceCheck(), 1);
                View(panel, WithoutLicense);
                Select(panel, 4);
                string refusal = null;
                Answer<Form>(box => { refusal = box.Text; box.Close(); });
                Click(panel, "assignLicenseButton");
                Assert.Equal("AssignLicense", refusal);
                Assert.Equal("4,5", View(panel, WithoutLicense));
                panel.ParentBrariVanForm.Close();
            }
        }

        [Fact]
        public void TheListingDialogOffersNoRetiredOrExpiredLicence()
        {
            using (var client = new Client())
            {
                DataTable licenses = DataStore.Data.Tables["License"];
                // Licence 2 expired yesterday, and row 9 copies licence 1 with only its id and
                // status changed, the row the test calls retired; of the three, only licence 1 may
                // be offered.
                licenses.Rows.Find(2)["ExpirationDate"] = DateTime.Today.AddDays(-1);
                DataRow retired = licenses.NewRow();
                retired.ItemArray = licenses.Rows.Find(1).ItemArray;
                retired["Id"] = 9;
                retired["StatusId"] = 2;
                licenses.Rows.Add(retired);
                AssetsPanel panel = OpenAssetsTab(client.BehindLicenceCheck(), 1);
                View(panel, WithoutLicense);
                Select(panel, 4);
                string offered = null;
                // Cancel closes the dialog without assigning, so asset 4 stays unlicensed.
                Answer<LicenseListingDialog>(dialog => { offered = Offered(dialog); Click(dialog, "cancelButton"); });
                Click(panel, "assignLicenseButton");
                Assert.Equal("1", offered);
                Assert.Equal("4,5", View(panel, WithoutLicense));
                panel.ParentBrariVanForm.Close();
            }
        }

        /// <summary>Opens the title as the client does and brings its Assets tab to the front.</summary>
        static AssetsPanel OpenAssetsTab(SoftwareLicensingModule module, int titleId)
        {
            module.OpenTitle(titleId);
            // Single requires exactly one title detail window open after OpenTitle.
            return AssetsTab(Application.OpenForms.OfType<TitleDetailWindow>().Single());
        }

        /// <summary>Brings the title window's Assets tab to the front.</summary>
        internal static AssetsPanel AssetsTab(TitleDetailWindow window)
        {
            // The tab page is found by name and made the selected tab of its TabControl before the
            // AssetsPanel is taken from it.
            var page = (TabPage)window.Controls.Find("assets", true)[0];
            ((TabControl)page.Parent).SelectedTab = page;
            return page.Controls.OfType<AssetsPanel>().Single();
        }

        /// <summary>
        /// A panel holds assetGrid and the listing dialog holds licenseGrid; asset grids are tried
        /// first, so a control holding both yields the asset grid.
        /// </summary>
        static BrariVanGrid Grid(Control parent) { return parent.Controls.Find("assetGrid", true).Concat(parent.Controls.Find("licenseGrid", true)).OfType<BrariVanGrid>().First(); }

        /// <summary>Shows the view of that index and gives the ids of the assets it lists.</summary>
        static string View(AssetsPanel panel, int view)
        {
            ((ComboBox)panel.Controls.Find("assetViewComboBox", true)[0]).SelectedIndex = view;
            // After SelectedIndex changes the view, the ids are read from the bound table's view,
            // not from the grid's rows.
            return Values(Grid(panel), "AssetId");
        }

        static string Values(BrariVanGrid grid, string field)
        {
            // Reads the DefaultView of the DataTable bound as DataSource, in its order, joined
            // with commas: assets 4 and 5 give "4,5", and an empty view gives an empty string.
            return string.Join(",", ((DataTable)grid.Grid.DataSource).DefaultView.Cast<DataRowView>().Select(row => row[field]));
        }

        static string Offered(LicenseListingDialog dialog) { return Values(Grid(dialog), "Id"); }

        static void Select(AssetsPanel panel, int assetId) { Select(Grid(panel), "AssetId", assetId); }

        /// <summary>Selects the one row whose field holds the value, as a click does.</summary>
        static void Select(BrariVanGrid grid, string field, int value)
        {
            // The old selection is cleared so only the matching row is selected; Single throws
            // when the value is in no row or in several.
            grid.Grid.ClearSelection();
            grid.Grid.Rows.Cast<DataGridViewRow>().Single(row => (int)((DataRowView)row.DataBoundItem)[field] == value).Selected = true;
        }

        static void Click(Control parent, string button)
        {
            // Buttons are matched by Name or by Text, so "acceptButton" and "Yes" both work. The
            // first one that Shown accepts is clicked, and First throws when there is none.
            parent.Controls.Find(button, true).Concat(Descendants(parent).Where(control => control.Text == button)).OfType<Button>().First(Shown).PerformClick();
        }

    }
}
