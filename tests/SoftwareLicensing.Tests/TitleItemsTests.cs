/*
 * Exercises the programs, files and master items tabs of the title window for title 1, together
 * with the searches that feed them. Each test opens the title, brings a tab forward with Tab and
 * arms an answer for the modal window before clicking the button that shows it. Additions and
 * removals are checked twice: in the store through Ids, which reads title 1's link rows sorted by
 * the id column, and in the tab's grid. When polls the open forms every 100 ms, and
 * AnswerMessageBox builds on it to press a confirmation button by its caption.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using Xunit;
using static SoftwareLicensing.Tests.Ui;

namespace SoftwareLicensing.Tests
{
    public class TitleItemsTests
    {
        [Fact]
        public void ProgramsAddedThroughTheSearchAndOneRemovedAreTheTitlesRowsAndTheGrids()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck().OpenTitle(1);
                var window = Application.OpenForms.OfType<TitleDetailWindow>().Single();
                var panel = Tab<TitleProgramsPanel>(window);
                var grid = Descendants(panel).OfType<BrariVanGrid>().Single();

                int offered = 0;
                // Records how many programs the search offers, then picks result rows 0 and 1.
                Answer<EntitySearchDialog>(dialog =>
                {
                    offered = Descendants(dialog).OfType<BrariVanGrid>().Single().Grid.Rows.Count;
                    Pick(dialog, "open tools", 0, 1);
                });
                Click(panel, "addButton");
                // One program fewer than the store holds is offered: program 1, which the title
                // already has, is left out.
                Assert.Equal(DataStore.Data.Tables["InstalledProgram"].Rows.Count - 1, offered);
                // The two picks add programs 7 and 8 beside the title's existing program 1.
                Assert.Equal(new[] { 1, 7, 8 }, Ids("TitleProgram", "ProgramId"));
                Assert.Equal(3, grid.Grid.Rows.Count);
                Assert.Equal("Plain Text Viewer", grid.Grid.Rows[1].Cells["ProgramRelationship"].FormattedValue);
                // The relationship and title columns of an added row are filled and shown.
                Assert.True(grid.Grid.Rows[1].Cells["ProgramRelationship"].Visible);
                Assert.Equal("Northwind Office 2019", grid.Grid.Rows[1].Cells["SoftwareTitle"].Value);

                Select(grid, 1);
                // Armed before the delete click, because the confirmation that click shows would
                // otherwise hold the test.
                AnswerMessageBox("Yes");
                Click(panel, "deleteButton");
                // Two of the three link rows are left.
                Assert.Equal(2, Ids("TitleProgram", "ProgramId").Length);
                Assert.Equal(2, grid.Grid.Rows.Count);

                grid.ActiveView.ClearSelection();
                Raise(grid.Grid, "OnDoubleClick", EventArgs.Empty);
                window.Close();
            }
        }

        [Fact]
        public void FilesAddedThroughTheSearchAndOneRemovedAreTheTitlesRowsAndTheGrids()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck().OpenTitle(1);
                var window = Application.OpenForms.OfType<TitleDetailWindow>().Single();
                var panel = Tab<TitleFilesPanel>(window);
                var grid = Descendants(panel).OfType<BrariVanGrid>().Single();

                // Searching "contoso" and picking rows 0 and 1 adds files 3 and 4 beside file 1.
                Answer<EntitySearchDialog>(dialog => Pick(dialog, "contoso", 0, 1));
                Click(panel, "addButton");
                Assert.Equal(new[] { 1, 3, 4 }, Ids("TitleFile", "SoftwareId"));
                Assert.Equal(3, grid.Grid.Rows.Count);

                Select(grid, 1);
                AnswerMessageBox("Yes");
                Click(panel, "deleteButton");
                Assert.Equal(2, Ids("TitleFile", "SoftwareId").Length);
                Assert.Equal(2, grid.Grid.Rows.Count);
                window.Close();
            }
        }

        [Fact]
        public void MasterItemsAddedThroughTheSearchAndOneRemovedAreTheTitlesRowsAndTheGrids()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck().OpenTitle(1);
                var window = Application.OpenForms.OfType<TitleDetailWindow>().Single();
                var panel = Tab<MasterItemsPanel>(window);
                var grid = Descendants(panel).OfType<BrariVanGrid>().Single();

                // Searching "fabrikam" and picking rows 0 and 1 adds master items 3 and 4 beside
                // item 1.
                Answer<EntitySearchDialog>(dialog => Pick(dialog, "fabrikam", 0, 1));
                Click(panel, "addButton");
                Assert.Equal(new[] { 1, 3, 4 }, Ids("TitleProduct", "ProductId"));
                Assert.Equal(3, grid.Grid.Rows.Count);

                Select(grid, 1);
                AnswerMessageBox("Yes");
                Click(panel, "deleteButton");
                Assert.Equal(2, Ids("TitleProduct", "ProductId").Length);
                Assert.Equal(2, grid.Grid.Rows.Count);
                window.Close();
            }
        }

        [Fact]
        public void ProgramOpenedAndSavedShowsItsStoredValues()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck().OpenTitle(1);
                var window = Application.OpenForms.OfType<TitleDetailWindow>().Single();
                var grid = Descendants(Tab<TitleProgramsPanel>(window)).OfType<BrariVanGrid>().Single();
                // Changed straight in the store, so the grid can show the new publisher only by
                // reading the stored row again after the window is accepted.
                DataStore.Find("InstalledProgram", 1)["Publisher"] = "Northwind Ltd";

                Select(grid, 0);
                // Armed first; the Open item of the context menu then shows the program window,
                // which is accepted without changes.
                Answer<InstalledItemWindow>(dialog => dialog.AcceptButton.PerformClick());
                grid.ContextMenuStrip.Items["openMenuItem"].PerformClick();
                Assert.Equal("Northwind Ltd", grid.Grid.Rows[0].Cells["Publisher"].Value);
                window.Close();
            }
        }

        [Fact]
        public void ProgramSearchLeavesOutTheTitlesProgramsAndAnEmptyTextFindsNothing()
        {
            using (var client = new Client())
            {
                SoftwareLicensingModule module = client.BehindLicenceCheck();
                module.OpenTitle(1);
                var window = Application.OpenForms.OfType<TitleDetailWindow>().Single();
                int[] offered = null;
                Answer<EntitySearchDialog>(dialog =>
                {
                    Pick(dialog, "northwind");
                    // Reads the ids of the rows bound to the result grid before cancelling.
                    offered = ((DataTable)Descendants(dialog).OfType<BrariVanGrid>().Single().Grid.DataSource).Select().Select(row => (int)row["Id"]).ToArray();
                    dialog.CancelButton.PerformClick();
                });
                Click(Tab<TitleProgramsPanel>(window), "addButton");
                // Only program 2 matches "northwind" once title 1's own programs are left out.
                Assert.Equal(new[] { 2 }, offered);

                foreach (string name in new[] { "SearchInstalledPrograms", "SearchInstalledFiles", "SearchMasterItems" })
                {
                    var search = (SearchCommand)module.Commands[name].Clone();
                    search.SearchString = "";
                    search.Execute(window);
                    // An empty text runs no search and gives a DataSet with no tables; a null text
                    // makes Execute throw NullReferenceException, which the test expects.
                    Assert.Empty(((DataSet)search.Result).Tables);
                    search.SearchString = null;
                    Assert.Throws<NullReferenceException>(() => search.Execute(window));
                }
                window.Close();
            }
        }

        [Fact]
        public void CancelledMasterItemSearchAddsNothingAndSaysNothing()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck().OpenTitle(1);
                var window = Application.OpenForms.OfType<TitleDetailWindow>().Single();
                Answer<EntitySearchDialog>(dialog => dialog.CancelButton.PerformClick());
                Click(Tab<MasterItemsPanel>(window), "addButton");
                // Only product 1, which the title already had, is still linked.
                Assert.Equal(new[] { 1 }, Ids("TitleProduct", "ProductId"));
                // The first status strip item stays empty, so a cancelled search reports nothing.
                Assert.Equal("", Descendants(window).OfType<StatusStrip>().Single().Items[0].Text);
                window.Close();
            }
        }

        /// <summary>The window's panel of that type, its tab selected as the user selects it.</summary>
        static T Tab<T>(Form window) where T : Control
        {
            // Single: the window must hold exactly one panel of that type.
            T panel = Descendants(window).OfType<T>().Single();
            // The walk goes up through the parents to the holding TabPage; the panel must sit
            // inside one.
            Control page = panel;
            while (!(page is TabPage)) page = page.Parent;
            ((TabControl)page.Parent).SelectedTab = (TabPage)page;
            return panel;
        }

        static int[] Ids(string table, string column)
        {
            // The second argument sorts by the id column, so added ids 7 and 8 come back as {1, 7,
            // 8} whatever order they were stored in.
            return DataStore.Data.Tables[table].Select("TitleId = 1", column).Select(row => (int)row[column]).ToArray();
        }

        static void Pick(Form dialog, string text, params int[] rows)
        {
            // The dialog must have exactly one TextBox.
            Descendants(dialog).OfType<TextBox>().Single().Text = text;
            var buttons = Descendants(dialog).OfType<Button>().ToList();
            // The first button found is pressed to run the search before the result grid is read.
            buttons[0].PerformClick();
            var grid = Descendants(dialog).OfType<BrariVanGrid>().Single();
            // SelectRow takes view row handles, so the numbers given are positions in the grid's
            // view.
            foreach (int row in rows) grid.ActiveView.SelectRow(row);
            // Confirms with the one FlowLayoutPanel button that is not Cancel. It is skipped when
            // no rows are given, which leaves the dialog open for the caller to read or cancel.
            if (rows.Length > 0) buttons.Single(button => button.Parent is FlowLayoutPanel && button != dialog.CancelButton).PerformClick();
        }

        static void Select(BrariVanGrid grid, int row)
        {
            // Cleared first, so only the one row is selected when delete or open acts.
            grid.ActiveView.ClearSelection();
            grid.ActiveView.SelectRow(row);
        }

        static void Click(Control parent, string name)
        {
            ((Button)Descendants(parent).Single(control => control.Name == name)).PerformClick();
        }

        /// <summary>Once a form that matches opens, answers it as the user would.</summary>
        static void When(Func<Form, bool> match, Action<Form> answer)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing while a modal window's
            // loop runs.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (form == null) return;
                // Disposed before answering, so it cannot fire again and answer a second form.
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        static void AnswerMessageBox(string text)
        {
            // Ampersands are stripped, so "Yes" matches a button captioned "&Yes".
            Func<Form, Button> button = form => Descendants(form).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == text);
            When(form => button(form) != null, form => button(form).PerformClick());
        }
    }
}
