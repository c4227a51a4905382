/*
 * Drives a title window's licence panel and its licence, asset search and upgrade dialogs through
 * their real WinForms controls, then checks the title object, the grids and, after Close, the
 * DataStore rows. Private controls are reached by reflection through Field, and modal dialogs are
 * answered by Answer, whose timer finds the next new modal form, runs a fill action on it and
 * clicks a named button. Answer must be called before the click that opens the dialog, because
 * that click blocks inside the dialog's modal loop until the dialog closes. Exceptions raised
 * inside timer ticks or window events never reach the test's own call stack, so they are gathered
 * in the static _errors list, which Dispose asserts empty after each test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using Xunit;

namespace SoftwareLicensing.Tests
{
    /// <summary>
    /// xUnit builds one instance per test, so the constructor resets the shared static state before
    /// each test and Dispose checks it after.
    /// </summary>
    public class LicenseTests : IDisposable
    {
        /// <summary>Failures inside a window's events and the dialog answers: each test fails on them.</summary>
        static readonly List<Exception> _errors = new List<Exception>();

        public LicenseTests()
        {
            // _errors is static and shared by every test, so it is emptied here; otherwise one
            // test's failures would also fail the next.
            _errors.Clear();
            // Windows a failed test left open.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            // The handler is static, so each new instance would attach it again; removing it first
            // keeps one subscription and records each exception once.
            Application.ThreadException -= OnThreadException;
            Application.ThreadException += OnThreadException;
        }

        /// <summary>
        /// Unhandled exceptions in WinForms event handlers and timer ticks on the UI thread arrive
        /// here instead of ending the process, and are kept for Dispose to report.
        /// </summary>
        static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) { _errors.Add(e.Exception); }

        /// <summary>
        /// Runs after the test body, so an error recorded inside a dialog fails the test even when
        /// every assertion passed.
        /// </summary>
        public void Dispose() { Assert.Empty(_errors); }

        [Fact]
        public void LicencesTabShowsTheStatusViewsAndDeletesALicence()
        {
            using (var client = new Client())
            {
                // Title 1 has licences 1 and 2 in the seed data, as the next assertion checks.
                TitleDetailWindow window = OpenTitle(client, 1);
                LicensePanel panel = window.LicensePanel;
                var grid = Field<BrariVanGrid>(panel, "licenseGrid");
                Assert.Equal(new[] { 1, 2 }, Ids(grid));
                Assert.Equal("Northwind Office 2019", grid.Grid.Rows[0].Cells["TitleName"].Value);
                var views = Field<ViewComboBox>(panel, "licenseStatusViewComboBox");
                // Index 3 is the "None Assigned" view, which leaves only licence 2 in the grid;
                // index 0 is chosen again so the deletion below starts from both rows.
                views.SelectedIndex = 3;
                Assert.Equal("None Assigned", views.Text);
                Assert.Equal(new[] { 2 }, Ids(grid));
                views.SelectedIndex = 0;

                Select(grid, 1);
                // The Yes answer is registered first because the delete click blocks in the
                // confirmation's modal loop until the timer answers it.
                Answer("Yes");
                Field<Button>(panel, "deleteButton").PerformClick();
                // After the deletion the title's collection, the grid and the grid's selection all
                // move to the remaining licence, and delete stays enabled for it.
                Assert.Equal(new[] { 2 }, window.Title.Licenses.Select(l => l.Id));
                Assert.Equal(new[] { 2 }, Ids(grid));
                Assert.Equal(2, ((SoftwareLicense)grid.SelectedRow).Id);
                Assert.True(Field<Button>(panel, "deleteButton").Enabled);
                Assert.Equal("5", Field<BrariVanLabeledTextBox>(Field<TitleDetailHeaderPanel>(window, "titleDetailHeaderPanel"), "licensesOwnedTextBox").Text);
                // Close clears IsDirty, so the missing row shows the deletion reached the store
                // without the test calling Save.
                Close(window);
                Assert.Null(DataStore.Find("License", 1));
            }
        }

        [Fact]
        public void AddLicenceGivesTheTitleTheNewLicenceAndSaveStoresIt()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 1);
                // The fill runs on the new licence dialog that the add click opens, and OK is
                // clicked after it returns.
                Answer("OK", dialog =>
                {
                    Assert.Equal("generalTab", Field<TabControl>(dialog, "tabControl").SelectedTab.Name);
                    var general = (LicenseGeneralPanel)Field<TabControl>(dialog, "tabControl").SelectedTab.Controls[0];
                    Assert.Equal("Active", Header(dialog, "statusTextBox").Text);
                    Assert.Equal("Created manually", Field<BrariVanLabeledTextBox>(general, "licenseOriginationTextBox").Text);
                    ComboBox orders = Field<ComboBox>(Field<EntitySearchControl>(general, "poNumberSearchControl"), "_comboBox");
                    // Choosing the purchase order fills in the purchase date and vendor, which the
                    // next two assertions check before anything else is typed.
                    orders.SelectedIndex = orders.FindStringExact("PO-1003");
                    Assert.Equal(new DateTime(2023, 6, 15), Field<BrariVanLabeledDateTimePicker>(general, "purchaseDateTimePicker").EditValue);
                    Assert.Equal("Corner Computer Store", Field<BrariVanLabeledComboBox>(general, "vendorComboBox").ComboBox.Text);
                    Header(dialog, "licenseDescriptionTextBox1").Text = "Office 2019 site licence";
                    BrariVanLabeledComboBox type = Field<BrariVanLabeledComboBox>(general, "licenseTypeComboBox");
                    type.ComboBox.SelectedIndex = type.ComboBox.FindStringExact("Site");
                });
                Field<Button>(window.LicensePanel, "addButton").PerformClick();

                // The new licence has not been stored yet, so its Id is still 0 and it is found by
                // that.
                SoftwareLicense added = window.Title.Licenses.Single(l => l.Id == 0);
                Assert.Equal("Office 2019 site licence", added.Description);
                Assert.Equal("Site", added.Type.Name);
                Assert.True(window.IsDirty);
                Assert.Equal(3, Ids(Field<BrariVanGrid>(window.LicensePanel, "licenseGrid")).Length);
                // Save writes the new row; its TypeId and VendorId come from the type and the
                // order chosen in the dialog.
                window.Save();
                Assert.Contains(DataStore.Rows("License", "TitleId", 1), row => (string)row["Description"] == "Office 2019 site licence" && (int)row["TypeId"] == 2
                    && (int)row["VendorId"] == 2 && (DateTime)row["PurchaseOrderDate"] == new DateTime(2023, 6, 15));
                Close(window);
            }
        }

        [Fact]
        public void OpenedLicenceChangeIsStoredAndShownInTheGrid()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 1);
                BrariVanGrid grid = Field<BrariVanGrid>(window.LicensePanel, "licenseGrid");
                Select(grid, 2);
                // A user's double-click raises both DoubleClick and MouseDoubleClick: the licence opens once.
                var opened = new List<Form>();
                // A dedicated timer is used instead of Answer, because Answer stops after the
                // first dialog; this one keeps polling, so a second licence window would also be
                // recorded and Single would fail.
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += delegate
                    {
                        // Forms already answered are skipped, so each distinct modal licence
                        // window is counted once.
                        Form dialog = Application.OpenForms.OfType<LicenseDetailWindow>().FirstOrDefault(form => form.Modal && !opened.Contains(form));
                        if (dialog == null) return;
                        opened.Add(dialog);
                        Header(dialog, "serialNumberTextBox").Text = "NW-19-0999";
                        ButtonOf(dialog, "OK").PerformClick();
                    };
                    timer.Start();
                    // Both events are raised, as one real double-click raises both, to prove the
                    // two together open the licence once.
                    Ui.Raise(grid.Grid, "OnDoubleClick", EventArgs.Empty);
                    Ui.Raise(grid.Grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                }
                Assert.Single(opened);
                // Licenses[1] is licence 2, the second row in the grid.
                Assert.Equal("NW-19-0999", window.Title.Licenses[1].SerialNumber);
                Assert.Equal("NW-19-0999", grid.Grid.Rows[1].Cells["SerialNumber"].Value);
                Close(window);
                // The stored serial number after Close shows the dialog's OK wrote the change
                // without Save.
                Assert.Equal("NW-19-0999", DataStore.Find("License", 2)["SerialNumber"]);
            }
        }

        [Fact]
        public void LicencesOwnedBelowTheAssignedAssetsAreRefused()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 1);
                Select(Field<BrariVanGrid>(window.LicensePanel, "licenseGrid"), 1);
                bool refused = false;
                Answer("Cancel", dialog =>
                {
                    // Licence 1 holds assets 1, 2 and 3, so an owned count of 2 falls below the
                    // three assigned.
                    Header(dialog, "licensesOwnedTextBox").Text = "2";
                    ButtonOf(dialog, "OK").PerformClick();
                    // A refused OK leaves the dialog open; Answer then clicks Cancel to close it.
                    refused = dialog.Visible;
                });
                Field<ToolStripItem>(window.LicensePanel, "openLicenseContextMenu").PerformClick();
                Assert.True(refused);
                // The seed count of 10 is unchanged, so the refused value never reached the
                // licence.
                Assert.Equal(10, window.Title.Licenses[0].LicenseCount);
                Close(window);
            }
        }

        [Fact]
        public void LicenceWindowIsReadOnlyWithoutModifyTitle()
        {
            using (var client = new Client())
            {
                // The technician gets only ViewTitle, without ModifyTitle.
                client.SignIn("tnguyen", "ViewTitle");
                TitleDetailWindow window = OpenTitle(client, 1);
                Select(Field<BrariVanGrid>(window.LicensePanel, "licenseGrid"), 2);
                bool acceptEnabled = true;
                // Only reads the OK button's state, then cancels, so nothing can be changed.
                Answer("Cancel", dialog => acceptEnabled = ButtonOf(dialog, "OK").Enabled);
                Field<ToolStripItem>(window.LicensePanel, "openLicenseContextMenu").PerformClick();
                Assert.False(acceptEnabled);
                Close(window);
            }
        }

        [Fact]
        public void LicenceAssetsAreAddedThroughTheAssetSearchAndOpened()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 1);
                Select(Field<BrariVanGrid>(window.LicensePanel, "licenseGrid"), 2);
                bool opened = false;
                Answer("OK", dialog =>
                {
                    // Asset 4 is added through the asset search, with the licence dialog still
                    // open.
                    AddAsset(dialog, 4);
                    LicenseAssetsPanel assets = AssetsTab(dialog);
                    Select(Field<BrariVanGrid>(assets, "assetsGrid"), 4, "AssetId");
                    Field<ToolStripItem>(assets, "openToolStripMenuItem").PerformClick();
                    Form asset = Application.OpenForms.Cast<Form>().Single(form => form.Name == "assetWindow");
                    opened = true;
                    // The asset window is not modal, since the code after the open click runs;
                    // closing it returns to the licence dialog, which Answer then accepts with OK.
                    asset.Close();
                });
                Field<ToolStripItem>(window.LicensePanel, "openLicenseContextMenu").PerformClick();
                Assert.Equal(new[] { 4 }, window.Title.Licenses[1].AssociatedAssets.Select(asset => asset.AssetRelationship.Id));
                // The header counts change as soon as the licence dialog's OK is accepted.
                Assert.Equal("4/1", AssignedAndUnlicensed(window));
                Assert.True(opened);
                // The preview window outlives the asset window and last showed asset 4, opened
                // after the search had previewed asset 7.
                Assert.Equal("WS-004", Application.OpenForms["assetPreview"].Text);
                Close(window);
            }
        }

        [Fact]
        public void RemovedLicenceAssetLeavesTheAssetsGrid()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 1);
                Select(Field<BrariVanGrid>(window.LicensePanel, "licenseGrid"), 1);
                int[] shown = null;
                Answer("OK", dialog =>
                {
                    LicenseAssetsPanel assets = AssetsTab(dialog);
                    BrariVanGrid grid = Field<BrariVanGrid>(assets, "assetsGrid");
                    // The assets grid is keyed by its AssetId column, not by Id.
                    Select(grid, 2, "AssetId");
                    Field<Button>(assets, "removeButton").PerformClick();
                    // The grid is read inside the dialog, before OK, so it shows the dialog's own
                    // view of the removal.
                    shown = Ids(grid, "AssetId");
                });
                Field<ToolStripItem>(window.LicensePanel, "openLicenseContextMenu").PerformClick();
                Assert.Equal(new[] { 1, 3 }, shown);
                // After OK the licence's assets match what the dialog showed.
                Assert.Equal(new[] { 1, 3 }, window.Title.Licenses[0].AssociatedAssets.Select(asset => asset.AssetRelationship.Id));
                Close(window);
            }
        }

        [Fact]
        public void CancelledLicenceWindowKeepsTheLicencesAndTheTitlesAssets()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 1);
                // The header counts are taken before any change, for comparison after the cancel.
                string before = AssignedAndUnlicensed(window);
                Select(Field<BrariVanGrid>(window.LicensePanel, "licenseGrid"), 2);
                // Asset 4 is added, then the whole licence dialog is cancelled.
                Answer("Cancel", dialog => AddAsset(dialog, 4));
                Field<ToolStripItem>(window.LicensePanel, "openLicenseContextMenu").PerformClick();
                Assert.Empty(window.Title.Licenses[1].AssociatedAssets);
                Assert.Equal(before, AssignedAndUnlicensed(window));
                // The title window's own assets grid still shows no licence on asset 4.
                DataRowView shown = ((DataTable)Field<BrariVanGrid>(AssetTests.AssetsTab(window), "assetGrid").Grid.DataSource).DefaultView.Cast<DataRowView>().Single(row => (int)row["AssetId"] == 4);
                Assert.Equal(DBNull.Value, shown["AssignedLicense"]);
                Close(window);
            }
        }

        [Fact]
        public void SeatCheckRefusesOneAssetTooMany()
        {
            using (var client = new Client())
            {
                // Licence 4 of title 3 already holds three assets, and its seat count works out at
                // three, since renewing two of them in the renewal test leaves one; adding asset 1
                // makes four.
                TitleDetailWindow window = OpenTitle(client, 3);
                Select(Field<BrariVanGrid>(window.LicensePanel, "licenseGrid"), 4);
                string message = null;
                // The refusal reads the message box that follows the search dialog's OK.
                Answer("Cancel", dialog => AddAsset(dialog, 1, box => message = box.Text));
                Field<ToolStripItem>(window.LicensePanel, "openLicenseContextMenu").PerformClick();
                // The message is compared with the localized string by its id, not with literal
                // text.
                Assert.Equal(new Localizer()[3535], message);
                Assert.Equal(3, window.Title.Licenses[0].AssociatedAssets.Count);
                Close(window);
            }
        }

        /// <summary>The title window's header counts: licences assigned / assets without a licence.</summary>
        static string AssignedAndUnlicensed(TitleDetailWindow window)
        {
            // Find searches all nested controls, and [0] takes the first box of each name, which
            // throws if none exists.
            return window.Controls.Find("licensesAssignedTextBox", true)[0].Text + "/" + window.Controls.Find("assetsWithoutALicenseTextBox", true)[0].Text;
        }

        /// <summary>Shows the licence window's Assets tab and gives its panel.</summary>
        static LicenseAssetsPanel AssetsTab(Form licenceWindow)
        {
            var tabs = Field<TabControl>(licenceWindow, "tabControl");
            // The Assets tab is selected before its panel is taken; Controls[0] expects the panel
            // to be the page's first control.
            tabs.SelectedTab = tabs.TabPages["assetsTab"];
            return (LicenseAssetsPanel)tabs.SelectedTab.Controls[0];
        }

        /// <summary>
        /// The licence window's Add Asset: searches the laptops (the first found is previewed), then the
        /// workstations, and picks the asset; refusal, if given, reads the message box that follows.
        /// </summary>
        static void AddAsset(Form licenceWindow, int assetId, Action<Form> refusal = null)
        {
            // Registered before the Add Asset click, which blocks in the search dialog's modal
            // loop.
            Answer("OK", search =>
            {
                var panel = Field<Control>(search, "_panel");
                var results = Field<BrariVanGrid>(panel, "ResultGrid");
                Field<TextBox>(panel, "SearchTextBox").Text = "Laptop";
                Field<Button>(panel, "SearchButton").PerformClick();
                // The laptop search finds assets 7 and 8, and the preview shows the first of them.
                Assert.Equal(new[] { 7, 8 }, Ids(results, "WS_NUM"));
                Assert.Equal("WS-007", Application.OpenForms["assetPreview"].Text);
                Field<TextBox>(panel, "SearchTextBox").Text = "Workstation";
                Field<Button>(panel, "SearchButton").PerformClick();
                Select(results, assetId, "WS_NUM");
                // This second Answer takes its snapshot while the search dialog is open, so it
                // catches the modal that the outer Answer's OK brings up next.
                if (refusal != null) Answer("OK", refusal);
            });
            Field<ToolStripItem>(licenceWindow, "addAssetButton").PerformClick();
        }

        [Fact]
        public void RetiredLicenceReleasesItsAssetsAfterTheQuestion()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 1);
                Select(Field<BrariVanGrid>(window.LicensePanel, "licenseGrid"), 1);
                // Yes answers the question that comes before the licence is retired.
                Answer("Yes");
                Field<ToolStripItem>(window.LicensePanel, "retireLicenseContextMenu").PerformClick();
                Assert.True(window.Title.Licenses[0].IsRetired);
                // The status message is formatted with 3, the number of assets licence 1 held and
                // released.
                Assert.Equal(string.Format(new Localizer()[2705], 3), window.StatusLabel.Text);
                Assert.Equal(5, window.Title.AssetsWithoutLicenseCount);
                // The retirement is stored at once, so the window is not left dirty; after Close
                // the store shows the status change and no asset links.
                Assert.False(window.IsDirty);
                Close(window);
                Assert.Equal(2, DataStore.Find("License", 1)["StatusId"]);
                Assert.Empty(DataStore.Rows("LicenseAsset", "LicenseId", 1));
            }
        }

        [Fact]
        public void UpgradeOfAPartMovesItToTheNewLicenceAndLeavesTheRest()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 1);
                // Licence 1 is upgraded with four new licences covering assets 2 and 3.
                Upgrade(window, "upgradeLicenseContextMenu", "okButton", dialog => ChooseUpgrade(dialog, 4, 2, 3));
                SoftwareLicense upgraded = window.Title.Licenses[2];
                Assert.Equal("Office 2021 upgrade", upgraded.Description);
                Close(window);
                // The new licence stores count 4, status 1 and licence 1 as its predecessor.
                Assert.Equal(new object[] { 4, 1, 1 }, Stored(upgraded.Id, "LicenseCount", "StatusId", "PreviousLicenseId"));
                Assert.Equal(new[] { 2, 3 }, StoredAssets(upgraded.Id));
                // Licence 1 keeps 10 - 4 = 6 licences and only asset 1, which was not chosen.
                Assert.Equal(new object[] { 6, 1 }, Stored(1, "LicenseCount", "StatusId"));
                Assert.Equal(new[] { 1 }, StoredAssets(1));
            }
        }

        /// <summary>
        /// Looks up the licence row once per column and returns the values in the order the columns
        /// are given.
        /// </summary>
        static object[] Stored(int licenseId, params string[] columns) { return columns.Select(column => DataStore.Find("License", licenseId)[column]).ToArray(); }

        /// <summary>
        /// Gives the asset ids linked to the licence, in the store's row order.
        /// </summary>
        static int[] StoredAssets(int licenseId) { return DataStore.Rows("LicenseAsset", "LicenseId", licenseId).Select(row => (int)row["AssetId"]).ToArray(); }

        [Fact]
        public void CancelledAssetListingKeepsTheUpgradesAssets()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 1);
                Upgrade(window, "upgradeLicenseContextMenu", "okButton", dialog =>
                {
                    // The count is set and the asset listing is then cancelled, so no asset choice
                    // is made.
                    Field<BrariVanLabeledNumericUpDown>(dialog, "upgradeCountUpDown").UpDown.Value = 5;
                    Answer("Cancel");
                    Field<Button>(dialog, "selectAssetsButton").PerformClick();
                });
                // With no choice made, the upgrade takes all of licence 1's assets: 1, 2 and 3.
                Assert.Equal(new[] { 1, 2, 3 }, window.Title.Licenses[2].AssociatedAssets.Select(asset => asset.AssetRelationship.Id));
                Close(window);
            }
        }

        [Theory]
        [InlineData(1, new[] { 1, 2 }, 4809)] // more assets than new licences
        [InlineData(9, new[] { 1 }, 4806)] // fewer assets than the licences left out need
        public void UpgradeRefusesAnAssetChoiceTheLicencesCannotCover(int count, int[] assetIds, int captionId)
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 1);
                string caption = null;
                Upgrade(window, "upgradeLicenseContextMenu", "cancelButton", dialog =>
                {
                    // With count 1 and assets 1 and 2, two assets exceed one new licence; with
                    // count 9 and asset 1, licence 1 keeps 10 - 9 = 1 licence while assets 2 and 3
                    // stay on it, needing two.
                    ChooseUpgrade(dialog, count, assetIds);
                    Answer("OK", box => caption = box.Text);
                    // The refused OK leaves the dialog open; Upgrade's own Answer then clicks
                    // cancelButton.
                    ButtonOf(dialog, "okButton").PerformClick();
                });
                Assert.Equal(new Localizer()[captionId], caption);
                // No upgrade licence was added, so the title still has its two licences.
                Assert.Equal(2, window.Title.Licenses.Count);
                Close(window);
            }
        }

        [Fact]
        public void RenewalOfAllSeatsRetiresTheLicenceForAnotherYear()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 3);
                string[] texts = null;
                // The renewal uses the upgrade dialog with its own title and header text; the
                // Cancel answers whichever modal the OK brings up next.
                Upgrade(window, "renewLicenseContextMenu", "okButton", dialog => { texts = new[] { dialog.Text, Field<Control>(dialog, "upgradeHeaderLabel").Text }; Answer("Cancel"); }, 4);
                Assert.Equal(new[] { new Localizer()[2564], new Localizer()[2565] }, texts);
                // Licences[1] is the renewal, placed after licence 4.
                int renewed = window.Title.Licenses[1].Id;
                Close(window);
                Assert.Equal(new DateTime(2027, 6, 30), DataStore.Find("License", renewed)["ExpirationDate"]);
                // Every asset of licence 4 moves to the renewal, and licence 4 is retired with
                // none left.
                Assert.Equal(new[] { 2, 3, 6 }, StoredAssets(renewed));
                Assert.Equal(2, DataStore.Find("License", 4)["StatusId"]);
                Assert.Empty(StoredAssets(4));
            }
        }

        [Fact]
        public void RenewalOfAPartLeavesTheRestOnTheActiveLicence()
        {
            using (var client = new Client())
            {
                TitleDetailWindow window = OpenTitle(client, 3);
                Upgrade(window, "renewLicenseContextMenu", "okButton", dialog => { ChooseUpgrade(dialog, 2, 2, 3); Answer("Cancel"); }, 4);
                int renewed = window.Title.Licenses[1].Id;
                Close(window);
                Assert.Equal(new[] { 2, 3 }, StoredAssets(renewed));
                // Renewing two of licence 4's three seats leaves 3 - 2 = 1 on it, with only asset
                // 6 still linked.
                Assert.Equal(new object[] { 1, 1 }, Stored(4, "LicenseCount", "StatusId"));
                Assert.Equal(new[] { 6 }, StoredAssets(4));
            }
        }

        [Fact]
        public void AttachmentsPanelKeepsItsAttachmentsOnTheLicenceAndSaveStoresThem()
        {
            using (var client = new Client())
            {
                // The licence window adds this tab only when attachments are licensed, which the
                // licence check refuses: the test begins behind it, with the panel itself.
                DataStore.Data.Tables["LicenseAttachment"].Rows.Add(DataStore.NextId("LicenseAttachment"), 2, "invoice.pdf", LicenseAttachmentsPanel.SlamRepositoryName);
                // The attachment row added for licence 2 is loaded with the title.
                TitleDetailWindow window = OpenTitle(client, 1);
                SoftwareLicense license = window.Title.Licenses[1];
                string file = System.IO.Path.GetTempFileName();
                // A dialog built on the licence and the window's session hosts the panel, and
                // showing it brings its controls up.
                using (var host = new BrariVanDialog(license, window.DBSession))
                {
                    var panel = new LicenseAttachmentsPanel(host);
                    host.Controls.Add(panel);
                    host.Show();
                    var attachments = Field<BrariVanAttachmentsControl>(panel, "licenseAttachmentsControl");
                    attachments.AddAttachment(file);
                    // The seeded attachment is removed, so only the temporary file remains.
                    attachments.RemoveAttachment(license.Attachments[0]);
                    // Copies the control's list back onto the licence, as the next assertion
                    // checks.
                    panel.SynchronizeAttachments();
                }
                Assert.Equal(new[] { file }, license.Attachments.Select(attachment => attachment.LocalName));
                window.IsDirty = true;
                window.Save();
                // The store keeps only the file name, while LocalName holds the full temporary
                // path.
                Assert.Equal(new[] { System.IO.Path.GetFileName(file) }, DataStore.Rows("LicenseAttachment", "LicenseId", 2).Select(row => (string)row["Name"]));
                System.IO.File.Delete(file);
                Close(window);
            }
        }

        /// <summary>Runs the licence panel's upgrade or renewal of the licence; fill works the dialog, whose button is then clicked.</summary>
        static void Upgrade(TitleDetailWindow window, string menuItem, string button, Action<Form> fill, int licenceId = 1)
        {
            // The licence is selected first, because the menu item works on the grid's selected
            // licence.
            Select(Field<BrariVanGrid>(window.LicensePanel, "licenseGrid"), licenceId);
            // The answer to the dialog is registered before the menu click that opens it.
            Answer(button, fill);
            Field<ToolStripItem>(window.LicensePanel, menuItem).PerformClick();
        }

        /// <summary>The upgrade dialog's choice: its description, licence count and, through Select Assets, the assets.</summary>
        static void ChooseUpgrade(Form dialog, int count, params int[] assetIds)
        {
            Field<BrariVanLabeledTextBox>(dialog, "upgradeDescription").Text = "Office 2021 upgrade";
            Field<BrariVanLabeledNumericUpDown>(dialog, "upgradeCountUpDown").UpDown.Value = count;
            Answer("OK", listing =>
            {
                BrariVanGrid assets = Field<BrariVanGrid>(listing, "assetGrid");
                // Select clears the old selection and sets the first row; the remaining rows are
                // then added with Selected, so all the chosen assets end up selected together.
                Select(assets, assetIds[0], "AssetId");
                foreach (int id in assetIds.Skip(1)) assets.Grid.Rows.Cast<DataGridViewRow>().Single(row => IdOf(row, "AssetId") == id).Selected = true;
            });
            // The listing's Answer is registered above, before this click opens it.
            Field<Button>(dialog, "selectAssetsButton").PerformClick();
        }

        static BrariVanLabeledTextBox Header(Form dialog, string name)
        {
            return Field<BrariVanLabeledTextBox>(Field<LicenseDetailHeaderPanel>(dialog, "headerPanel"), name);
        }

        internal static TitleDetailWindow OpenTitle(Client client, int titleId)
        {
            // Each call adds another module and initializes the modules again, so a test opens one
            // title per Client.
            client.BehindLicenceCheck().OpenTitle(titleId);
            // Single throws if more than one title window is open; the constructor disposes any
            // windows left from an earlier test.
            return Application.OpenForms.OfType<TitleDetailWindow>().Single();
        }

        internal static void Close(Form window)
        {
            ((BrariVanForm)window).IsDirty = false;
            window.Close();
        }

        internal static T Field<T>(object owner, string name)
        {
            // GetField with DeclaredOnly looks at one type only, so the loop walks up the base
            // types to reach private fields declared on a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                // The cast throws if the field holds another type.
                if (field != null) return (T)field.GetValue(owner);
            }
            // Reached only when no type in the chain declares the field.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>The Id field of each row the grid shows.</summary>
        internal static int[] Ids(BrariVanGrid grid, string idField = "Id")
        {
            // The ids are read from the bound DataRowView, so the grid must be bound to a data
            // view, and Convert accepts any numeric column type.
            return grid.Grid.Rows.Cast<DataGridViewRow>().Select(row => IdOf(row, idField)).ToArray();
        }

        static int IdOf(DataGridViewRow row, string idField) { return Convert.ToInt32(((DataRowView)row.DataBoundItem)[idField]); }

        internal static void Select(BrariVanGrid grid, int id, string idField = "Id")
        {
            // The current cell and the selection are cleared first, so no earlier row stays
            // selected.
            grid.Grid.CurrentCell = null;
            grid.Grid.ClearSelection();
            // Single throws if the id is missing or shown twice.
            DataGridViewRow row = grid.Grid.Rows.Cast<DataGridViewRow>().Single(r => IdOf(r, idField) == id);
            row.Selected = true;
            // The first visible cell is chosen because a DataGridView refuses an invisible cell as
            // its current cell.
            grid.Grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
        }

        /// <summary>Answers the next modal dialog: fill (if given) runs on it, then the button of that text is clicked.</summary>
        internal static void Answer(string button, Action<Form> fill = null)
        {
            var timer = new Timer { Interval = 50 };
            // Forms already open are recorded, so the dialog found is the first modal window
            // opened after this call.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Tick += (sender, e) =>
            {
                // Ticks run every 50 ms on the UI thread inside the dialog's modal loop, so they
                // fire while the opening click is still blocked.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && !seen.Contains(form));
                if (dialog == null) return;
                // The timer is stopped and disposed before fill runs, so it never fires again and
                // fill can register further answers of its own.
                timer.Stop();
                timer.Dispose();
                try { if (fill != null) fill(dialog); }
                catch (Exception exception) { _errors.Add(exception); dialog.Close(); return; }
                // If no button matches, ButtonOf returns null and the exception that follows
                // reaches OnThreadException.
                ButtonOf(dialog, button).PerformClick();
            };
            timer.Start();
        }

        internal static Button ButtonOf(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                // Searches depth-first and matches on text with "&" mnemonics removed or on the
                // control's Name, so "OK" finds a button shown as "&OK".
                if (control is Button && Ui.Shown(control) && (control.Text.Replace("&", "") == text || control.Name == text)) return (Button)control;
                Button found = ButtonOf(control, text);
                if (found != null) return found;
            }
            // Null when no button in this branch matches.
            return null;
        }
    }
}
