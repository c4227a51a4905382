/*
 * Tests the software title workflows of the licensing module through a shown client window:
 * creating, opening, editing, locking, deleting, retiring, printing and searching titles. Most
 * tests start from Explorer, which shows the module's explorer and returns its titles grid. They
 * then select titles by id with Select and act through menu or toolbar items found by name. Answer
 * arms a WinForms timer before the action that opens a modal window, and the action does not
 * return until that window is answered from a tick inside its loop. Results are checked against
 * the data store tables and the grid's bound rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using Xunit;
using static SoftwareLicensing.Tests.Ui;

namespace SoftwareLicensing.Tests
{
    public class TitleTests
    {
        // Seed titles: 1 and 3 have assigned licences, 2 and 6 are retired, 4 has no licence.
        const int Office2019 = 1, PdfEditor = 3, BackupAgent = 4;

        /// <summary>The client's window showing the module's explorer; its titles grid.</summary>
        static BrariVanGrid Explorer(Client client, out ClientWindow window)
        {
            SoftwareLicensingModule module = client.BehindLicenceCheck();
            window = new ClientWindow();
            window.Show();
            // ShowModule returns the explorer, whose BrowseGrid lists the stored titles.
            return (BrariVanGrid)window.ShowModule(module).BrowseGrid;
        }

        static void Select(BrariVanGrid grid, params int[] titleIds)
        {
            grid.Grid.ClearSelection();
            // Each row is set from whether its TitleID is listed, so the selection holds exactly
            // the listed titles; an id with no row is ignored, and Convert.ToInt32 accepts
            // whatever integer type the column holds.
            foreach (DataGridViewRow row in grid.Grid.Rows)
                row.Selected = titleIds.Contains(Convert.ToInt32(((DataRowView)row.DataBoundItem)["TitleID"]));
        }

        static List<string> GridNames(BrariVanGrid grid)
        {
            // Names in the grid's row order, as bound.
            return grid.Grid.Rows.Cast<DataGridViewRow>().Select(row => (string)((DataRowView)row.DataBoundItem)["Name"]).ToList();
        }

        static void Click(ClientWindow window, string menu, string item)
        {
            // WindowsTag is the ToolStripItem behind the menu entry; PerformClick acts like a
            // user's click.
            window.MainMenuBar[menu][item].WindowsTag.PerformClick();
        }

        /// <summary>
        /// Rows.Find looks up the table's primary key and returns null once the title is deleted.
        /// </summary>
        static DataRow StoredTitle(int id) { return DataStore.Data.Tables["SoftwareTitle"].Rows.Find(id); }

        static List<TitleDetailWindow> TitleWindows() { return Application.OpenForms.OfType<TitleDetailWindow>().ToList(); }

        static T Named<T>(Control root, string name) where T : Control
        {
            // When several controls share the name, the first found wins.
            return Descendants(root).OfType<T>().First(control => control.Name == name);
        }

        /// <summary>
        /// Answers the next modal window that shows a button of that text (a MessageBox or
        /// dialog), as a user would: reads or fills it first, then clicks the button.
        /// </summary>
        static void Answer(string button, Action<Form> fill = null)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop of
            // the window it is to answer.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Newest forms come first, so a box shown over a dialog is answered before the
                // dialog.
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    Button found = Descendants(form).OfType<Button>().FirstOrDefault(b => (b.Text.Replace("&", "") == button || b.Name == button) && Shown(b));
                    // Only modal forms count: a matching button on a window that is not modal is
                    // passed over.
                    if (found == null || !form.Modal) continue;
                    // Disposed before answering, so each call answers exactly one window; a test
                    // that needs two answers arms two calls.
                    timer.Dispose();
                    // fill runs before the click, while the form is still open to be read or
                    // filled.
                    if (fill != null) fill(form);
                    found.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>The menu or tool strip item of that name on the window.</summary>
        static ToolStripItem Item(Form form, string name)
        {
            // Searches every ToolStrip on the form, menu strips included, along with their nested
            // drop-down items; First throws when no item has that name.
            return Descendants(form).OfType<ToolStrip>().SelectMany(strip => Items(strip.Items)).First(item => item.Name == name);
        }

        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                // Pre-order: an item comes before the items of its drop-down.
                yield return item;
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null) foreach (ToolStripItem child in Items(dropDown.DropDownItems)) yield return child;
            }
        }

        /// <summary>Brings forward the tab that holds the control, as a click on its tab does.</summary>
        static void ShowTab(Control control)
        {
            Control page = control;
            while (!(page is TabPage)) page = page.Parent;
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
        }

        [Fact]
        public void NewTitleFromTheFileMenuIsStoredAndShownInTheGrid()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                // File > New > New Title opens one title window.
                window.MainMenuBar["File"]["File.New"]["File.NewTitle"].WindowsTag.PerformClick();
                TitleDetailWindow titleWindow = TitleWindows().Single();
                Named<Control>(titleWindow, "titleNameTextBox").Text = "Litware Notes 3";
                Control comments = Named<Control>(titleWindow, "softwareTitleComments");
                // The comments box sits on another tab, which is brought forward before its text
                // is set.
                ShowTab(comments);
                comments.Text = "For the sales team.";
                Item(titleWindow, "saveAndCloseMenuItem").PerformClick();

                // Single: exactly one stored title has the new name.
                DataRow stored = DataStore.Data.Tables["SoftwareTitle"].Select("Name = 'Litware Notes 3'").Single();
                Assert.Equal("For the sales team.", stored["Comments"]);
                Assert.Contains("Litware Notes 3", GridNames(grid));
                Assert.Empty(TitleWindows());
                window.Close();
            }
        }

        [Fact]
        public void TheNewTitleButtonOpensAnEmptyTitleWindow()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                Explorer(client, out window);
                ((ToolStripSplitButton)Item(window, "newToolStripSplitButton")).PerformButtonClick();
                // Id 0 marks a title that has not been stored yet.
                Assert.Equal(0, TitleWindows().Single().Title.Id);
                TitleWindows().Single().Close();
                window.Close();
            }
        }

        [Fact]
        public void DoubleClickOpensOneWindowPerTitle()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                Select(grid, PdfEditor);
                // Raised twice on the same selection; Single below holds only if the second
                // double-click opens no second window.
                Raise(grid.Grid, "OnDoubleClick", EventArgs.Empty);
                Raise(grid.Grid, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("Contoso PDF Editor 9", TitleWindows().Single().Title.Name);
                window.Close();
            }
        }

        [Fact]
        public void OpeningMoreThanFiveTitlesAsksFirst()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                // Six titles are selected, one more than five.
                Select(grid, 1, 2, 3, 4, 5, 6);
                // Armed before the Open click; the question it shows is answered No, and no window
                // opens.
                Answer("No");
                Click(window, "File", "Edit.Open");
                Assert.Empty(TitleWindows());
                window.Close();
            }
        }

        [Fact]
        public void EditedTitleIsSavedAndLockedWhileOpen()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                Select(grid, BackupAgent);
                Click(window, "File", "Edit.Open");
                TitleDetailWindow titleWindow = TitleWindows().Single();
                // Opening the title adds a TitleLock row keyed by its id.
                Assert.NotNull(DataStore.Data.Tables["TitleLock"].Rows.Find(BackupAgent));
                Assert.Equal("Contoso Systems", Named<BrariVanLabeledComboBox>(titleWindow, "publisherComboBox").SelectedItem.ToString());

                Named<Control>(titleWindow, "titleNameTextBox").Text = "Contoso Backup Agent 2";
                // CreateEntity on the publisher combo box opens a dialog; the answer types
                // "Litware" into its name box and presses its accept button.
                Answer("acceptButton", dialog => Named<Control>(dialog, "nameTextBox").Text = "Litware");
                Named<BrariVanLabeledComboBox>(titleWindow, "publisherComboBox").CreateEntity();
                // Saving stores both the new name and the publisher created through the combo box.
                Item(titleWindow, "saveMenuItem").PerformClick();

                DataRow stored = StoredTitle(BackupAgent);
                Assert.Equal("Contoso Backup Agent 2", stored["Name"]);
                Assert.Equal("Litware", DataStore.Data.Tables["Publisher"].Rows.Find(stored["PublisherId"])["Name"]);
                Assert.Contains("Contoso Backup Agent 2", GridNames(grid));
                Item(titleWindow, "closeMenuItem").PerformClick();
                // Closing the window removes its lock.
                Assert.Null(DataStore.Data.Tables["TitleLock"].Rows.Find(BackupAgent));
                window.Close();
            }
        }

        [Fact]
        public void ADuplicateTitleNameIsRefused()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck().Commands["NewTitle"].Execute(null);
                TitleDetailWindow titleWindow = TitleWindows().Single();
                // This is title 3's name in lower case; the save below must be refused, so the
                // name comparison ignores case.
                Named<Control>(titleWindow, "titleNameTextBox").Text = "contoso pdf editor 9";
                titleWindow.Save();
                // The store still holds the six seed titles, and the window's title keeps id 0.
                Assert.Equal(6, DataStore.Data.Tables["SoftwareTitle"].Rows.Count);
                Assert.Equal(0, titleWindow.Title.Id);
                // Armed before Close; the question shown on closing the unsaved title is answered
                // No.
                Answer("No");
                titleWindow.Close();
            }
        }

        [Fact]
        public void ATitleLockedByAnotherTechnicianOpensReadOnly()
        {
            using (var client = new Client())
            {
                SoftwareLicensingModule module = client.BehindLicenceCheck();
                // Locks title 3 for technician 2 before it is opened.
                DataStore.Data.Tables["TitleLock"].Rows.Add(PdfEditor, 2, DateTime.Now);
                string notice = null;
                // The notice's caption is captured before its OK button is pressed.
                Answer("OK", box => notice = box.Text);
                module.OpenTitle(PdfEditor);
                TitleDetailWindow titleWindow = TitleWindows().Single();
                Assert.Equal("Software Title Locked", notice);
                Assert.True(titleWindow.ReadOnly);
                Assert.False(Item(titleWindow, "saveMenuItem").Enabled);
                // No button of the publisher combo box is shown, so no publisher can be created
                // from a read-only window.
                Assert.DoesNotContain(Descendants(Named<BrariVanLabeledComboBox>(titleWindow, "publisherComboBox")).OfType<Button>(), Shown);
                titleWindow.Close();
                // Closing a read-only window leaves the other technician's lock in place.
                Assert.Equal(2, DataStore.Data.Tables["TitleLock"].Rows.Find(PdfEditor)["TechnicianId"]);
            }
        }

        [Fact]
        public void DeletedTitlesLeaveTheStoreAndTheGrid()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                // Titles 4 and 6 are selected, and a single Yes answers the confirmation for both.
                Select(grid, BackupAgent, 6);
                Answer("Yes");
                Click(window, "Edit", "Edit.Delete");
                Assert.Null(StoredTitle(BackupAgent));
                Assert.Null(StoredTitle(6));
                // Six seed rows less the two deleted leaves 4.
                Assert.Equal(4, grid.Grid.Rows.Count);
                window.Close();
            }
        }

        [Fact]
        public void ATitleThatCannotBeDeletedIsListedAsFailedAndKept()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                Select(grid, PdfEditor, BackupAgent);
                // Two answers are armed at once, Yes for the confirmation and OK for the outcome
                // list that follows; each takes the modal window that shows its button.
                Answer("Yes");
                var outcomes = new List<string>();
                // Each outcome reads as name:status, built from the list's first two columns.
                Answer("OK", dialog => outcomes.AddRange(Named<ListView>(dialog, "outcomeList").Items.Cast<ListViewItem>().Select(item => item.Text + ":" + item.SubItems[1].Text)));
                Click(window, "Edit", "Edit.Delete");
                Assert.Equal(new[] { "Contoso PDF Editor 9:Failed" }, outcomes);
                Assert.NotNull(StoredTitle(PdfEditor));
                // Title 3 keeps its three LicenseAsset rows with LicenseId 4.
                Assert.Equal(3, DataStore.Rows("LicenseAsset", "LicenseId", 4).Length);
                // Title 4 is still deleted, so one failure does not stop the others.
                Assert.Null(StoredTitle(BackupAgent));
                Assert.Contains("Contoso PDF Editor 9", GridNames(grid));
                window.Close();
            }
        }

        [Fact]
        public void DeletingFromTheTitleWindowClosesItAndTheGridLosesTheRow()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                Select(grid, BackupAgent);
                Raise(grid.Grid, "OnDoubleClick", EventArgs.Empty);
                Answer("Yes");
                // The Delete button in the title window's toolbar, confirmed with Yes, deletes the
                // title, closes the window and removes the row from the explorer grid.
                Item(TitleWindows().Single(), "deleteToolStripButton").PerformClick();
                Assert.Null(StoredTitle(BackupAgent));
                Assert.DoesNotContain("Contoso Backup Agent", GridNames(grid));
                Assert.Empty(TitleWindows());
                window.Close();
            }
        }

        [Fact]
        public void TheExplorerDeletesItsSelectionWhileATitleWindowIsOpen()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                Select(grid, BackupAgent);
                Raise(grid.Grid, "OnDoubleClick", EventArgs.Empty);
                // The selection moves to title 6 while the window for title 4 stays open.
                Select(grid, 6);
                Answer("Yes");
                Click(window, "Edit", "Edit.Delete");
                Assert.Null(StoredTitle(6));
                // Only the selected title is deleted; the open title and its window remain.
                Assert.NotNull(StoredTitle(BackupAgent));
                Assert.Single(TitleWindows());
                window.Close();
            }
        }

        [Fact]
        public void RetiredTitleIsMarkedInTheStoreAndTheGrid()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                Select(grid, PdfEditor);
                Answer("Yes");
                Click(window, "Edit", "Edit.RetireTitle");
                Assert.True((bool)StoredTitle(PdfEditor)["IsRetired"]);
                // Selected again before SelectedDataRow is read, since that property reads the
                // current selection.
                Select(grid, PdfEditor);
                Assert.True((bool)grid.SelectedDataRow["IsRetired"]);
                // Retiring shows 0 in LicenseOwned and removes the LicenseAsset rows with
                // LicenseId 4.
                Assert.Equal(0, grid.SelectedDataRow["LicenseOwned"]);
                Assert.Empty(DataStore.Rows("LicenseAsset", "LicenseId", 4));
                window.Close();
            }
        }

        [Fact]
        public void RetireFromTheTitleWindowsActionsMenuAsksForASaveFirstAndClosesTheWindow()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck().OpenTitle(PdfEditor);
                TitleDetailWindow titleWindow = TitleWindows().Single();
                Named<Control>(titleWindow, "titleNameTextBox").Text = "Contoso PDF Editor 10";
                string refusal = null;
                // The answer records the caption of the window it is given and closes that window.
                Answer<Form>(box => { refusal = box.Text; box.Close(); });
                // With an unsaved name change, Retire is refused with a "Save Required" box and
                // the title stays unretired.
                Item(titleWindow, "retireMenuItem").PerformClick();
                Assert.Equal("Save Required", refusal);
                Assert.False((bool)StoredTitle(PdfEditor)["IsRetired"]);

                // Once the title is saved, Retire asks, is answered Yes, retires the title and
                // closes the window.
                Item(titleWindow, "saveMenuItem").PerformClick();
                Answer("Yes");
                Item(titleWindow, "retireMenuItem").PerformClick();
                Assert.True((bool)StoredTitle(PdfEditor)["IsRetired"]);
                Assert.Empty(TitleWindows());
            }
        }

        [Fact]
        public void PrintShowsTheReportOverTheSelectedTitles()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                Select(grid, Office2019, PdfEditor);
                Click(window, "File", "File.PrintDefault");
                // The report window is found by its caption, which is the report's file name.
                Form report = Application.OpenForms.Cast<Form>().Single(form => form.Text == "SL_SoftwareTitleDetails.rpt");
                DataGridView rows = Named<DataGridView>(report, "reportRows");
                // Only the two selected titles are listed, in the grid's order.
                Assert.Equal(new[] { "Northwind Office 2019", "Contoso PDF Editor 9" },
                    rows.Rows.Cast<DataGridViewRow>().Select(row => (string)((DataRowView)row.DataBoundItem)["Name"]));
                report.Close();
                window.Close();
            }
        }

        [Fact]
        public void ToolsSearchFindsTitlesAndOpensTheChosenOne()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                Explorer(client, out window);
                // Tools > Search opens a ModuleSearchDialog.
                Click(window, "Tools", "Tools.Search");
                Form dialog = Application.OpenForms.OfType<ModuleSearchDialog>().Single();
                Descendants(dialog).OfType<TextBox>().Single().Text = "designer";
                Descendants(dialog).OfType<Button>().Single(button => button.Text == "Search").PerformClick();
                BrariVanGrid result = Descendants(dialog).OfType<BrariVanGrid>().Single();
                // "designer" matches two titles, listed with 2022 before 2020.
                Assert.Equal(new[] { "Fabrikam Designer 2022", "Fabrikam Designer 2020" }, GridNames(result));
                // Title 5 is selected in the result grid by its TitleID.
                Select(result, 5);
                Raise(result.Grid, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(5, TitleWindows().Single().Title.Id);
                dialog.Close();
                window.Close();
            }
        }

        [Fact]
        public void TheSearchToolbarSitsBesideTheStandardOneAndFindsTitles()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                // Opens a title window, so the toolbars of both windows can be checked.
                Raise(grid.Grid, "OnDoubleClick", EventArgs.Empty);
                foreach (Form form in new Form[] { TitleWindows().Single(), window })
                {
                    // Only strips docked in a ToolStripPanel count; the first two must share a
                    // row, the second starting where the first ends.
                    ToolStrip[] strips = Descendants(form).OfType<ToolStrip>().Where(strip => strip.Parent is ToolStripPanel).ToArray();
                    Assert.Equal(strips[0].Right, strips[1].Left);
                    Assert.Equal(strips[0].Top, strips[1].Top);
                }
                ToolStripTextBox text = Descendants(window).OfType<ToolStrip>().SelectMany(strip => strip.Items.OfType<ToolStripTextBox>()).Single();
                // The text box is shown, and its hosted control is as wide as the item.
                Assert.True(Shown(text.Control) && text.Control.Width == text.Width);
                text.Text = "designer";
                // The Search item on the text box's own strip runs the search with the typed text.
                text.Owner.Items.Cast<ToolStripItem>().Single(item => item.Text == "Search").PerformClick();
                Form dialog = Application.OpenForms.OfType<ModuleSearchDialog>().Single();
                Assert.Equal(new[] { "Fabrikam Designer 2022", "Fabrikam Designer 2020" }, GridNames(Descendants(dialog).OfType<BrariVanGrid>().Single()));
                dialog.Close();
                TitleWindows().Single().Close();
                window.Close();
            }
        }

        [Fact]
        public void CtrlAlt7InTheTitlesGridAsksBeforeResettingThePreferences()
        {
            using (var client = new Client())
            {
                ClientWindow window;
                BrariVanGrid grid = Explorer(client, out window);
                string asked = null;
                Answer("No", box => asked = box.Text);
                // Ctrl+Alt+7 sent as a KeyDown to the titles grid must raise a question captioned
                // "User Preferences", which is answered No.
                Raise(grid.Grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Alt | Keys.D7));
                Assert.Equal("User Preferences", asked);
                window.Close();
            }
        }

        [Fact]
        public void AnEmptySearchTextGivesAnEmptyResult()
        {
            using (var client = new Client())
            {
                var search = (SearchCommand)client.BehindLicenceCheck().Commands["SearchTitles"];
                search.SearchString = string.Empty;
                // Executed with no window; an empty text gives a DataSet with no tables.
                search.Execute(null);
                Assert.Empty(((DataSet)search.Result).Tables);
            }
        }

        [Fact]
        public void SelectSoftwareTitleReturnsTheChosenUnretiredTitle()
        {
            using (var client = new Client())
            {
                var select = (SelectSoftwareTitleCommand)client.BehindLicenceCheck().Commands["SelectSoftwareTitle"];
                List<string> offered = null;
                // Reads the offered names, then selects title 3 before the accept button is
                // pressed.
                Answer("acceptButton", dialog =>
                {
                    BrariVanGrid titles = Descendants(dialog).OfType<BrariVanGrid>().Single();
                    offered = GridNames(titles);
                    Select(titles, PdfEditor);
                });
                select.Execute(null);
                // The four unretired seed titles are offered; titles 2 and 6, which are retired,
                // are left out.
                Assert.Equal(new[] { "Northwind Office 2019", "Contoso PDF Editor 9", "Contoso Backup Agent", "Fabrikam Designer 2022" }, offered);
                // After Execute returns, the command holds the id of the chosen title.
                Assert.Equal(PdfEditor, select.SoftwareTitleId);
            }
        }
    }
}
