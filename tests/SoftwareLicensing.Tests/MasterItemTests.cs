/*
 * Drives the software page of the inventory master item dialog end to end, through the client's
 * commands and the shared data store. Each test first arms Answer with a list of UI steps and then
 * opens the dialog. The test relies on OpenMasterItem returning only after a step has closed the
 * modal dialog; the steps run from WinForms timer ticks while the dialog is up. Page, Open, Click
 * and Select look controls up again on every tick and return false while a window is not yet open,
 * so Answer retries that step 50 ms later. Assertions run after the dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using Xunit;
using static SoftwareLicensing.Tests.Ui;

namespace SoftwareLicensing.Tests
{
    public class MasterItemTests
    {
        // Seed data: a software master item that no title names yet, and two titles in use.
        const int SoftwareProductId = 3;
        const int DesignerTitleId = 5;
        const int BackupTitleId = 4;

        /// <summary>
        /// Links title 5 through the page's add button and listing dialog. A second link, to title
        /// 4, is then made from the title's side. The test removes title 4 on the page and opens
        /// title 5 by double-click, and the store must end with title 5 as the only link.
        /// </summary>
        [Fact]
        public void SoftwarePageLinksRemovesAndOpensTitles()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck();
                // Starts true, so the assertion below fails unless the third step actually ran and
                // found the add button disabled.
                bool addEnabledOnceLinked = true;
                // The steps run in turn while the dialog opened below is up: click add, pick title
                // 5 in the listing dialog and accept it, then read the add button and accept the
                // master item dialog.
                Answer(
                    () => Click(Page(), "addButton"),
                    () => SelectAndAccept(Open<SoftwareTitleListingDialog>(), "softwareTitlesGrid", DesignerTitleId),
                    () => { addEnabledOnceLinked = Button(Page(), "addButton").Enabled; return Close(); });
                OpenMasterItem(SoftwareProductId);
                Assert.Equal(new[] { DesignerTitleId }, LinkedTitleIds());
                Assert.False(addEnabledOnceLinked);

                // A second title names the master item from the title's side.
                var ids = new BrariVan.Core.BOM.IdCollection { SoftwareProductId };
                // Made through the module's service on a new session, so this link exists only in
                // the store until the page loads it when the dialog opens again.
                SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.AddMasterItemsToSoftwareTitle(DBSession.OpenNew(TDE.Credentials), BackupTitleId, ids);
                object openedTitle = null;
                // Each step joins Select and a click with &&, so the pair is retried as a whole
                // until the row is in the grid. Passing both "&Yes" and "Yes" matches the button
                // by its text with or without the mnemonic ampersand.
                Answer(
                    () => Select(Page(), "softwareTitleGrid", BackupTitleId) && Click(Page(), "removeButton"),
                    () => Click(Open<Form>(), "&Yes", "Yes"),
                    () => Select(Page(), "softwareTitleGrid", DesignerTitleId) && DoubleClick(Page(), "softwareTitleGrid"),
                    () =>
                    {
                        TitleDetailWindow window = Open<TitleDetailWindow>();
                        if (window == null) return false;
                        // Kept, so the title's id can be checked after the dialog has closed and
                        // the timer has stopped.
                        openedTitle = window.EditableObject;
                        window.Close();
                        return true;
                    },
                    Close);
                OpenMasterItem(SoftwareProductId);
                Assert.Equal(new[] { DesignerTitleId }, LinkedTitleIds());
                Assert.Equal(DesignerTitleId, ((SoftwareTitle)openedTitle).Id);
            }
        }

        /// <summary>
        /// Loads and closes the dialog twice; the inventory module's page registry must still hold
        /// exactly one entry.
        /// </summary>
        [Fact]
        public void SoftwarePageIsRegisteredOnceHoweverOftenTheDialogLoads()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck();
                for (int i = 0; i < 2; i++)
                {
                    Answer(Close);
                    OpenMasterItem(SoftwareProductId);
                }
                Assert.Single(InventoryAddIn.Instance.InventoryModule.MasterItemEditorPageRegistry);
            }
        }

        static void OpenMasterItem(int productId)
        {
            ApplicationCommand open = InventoryAddIn.Instance.InventoryModule.Commands["OpenMasterItem"];
            // The command reads its product ids from ArgumentList, so the list is set before
            // Execute.
            open.ArgumentList = new List<int> { productId };
            open.Execute(null);
        }

        static int[] LinkedTitleIds()
        {
            // Reads the links from the store rather than from the grid, sorted so the comparison
            // does not depend on row order.
            return DataStore.GetView("vMasterItem_Title").Select("Product_Id = " + SoftwareProductId)
                .Select(row => (int)row["TitleId"]).OrderBy(id => id).ToArray();
        }

        /// <summary>
        /// Runs each step on a timer, again until it returns true, while the modal windows are
        /// shown; after ten seconds it closes them, so a step that never succeeds fails the test.
        /// </summary>
        static void Answer(params Func<bool>[] steps)
        {
            // next is the index of the step to try; ticks counts every tick, so 200 ticks at 50 ms
            // give the ten-second limit.
            int next = 0, ticks = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                if (++ticks > 200)
                {
                    // Closes the newest form first, over a copied list, because closing a form
                    // changes Application.OpenForms; setting next to the step count then ends the
                    // run.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList()) form.Close();
                    next = steps.Length;
                }
                else if (steps[next]()) next++;
                if (next == steps.Length) timer.Dispose();
            };
            timer.Start();
        }

        /// <summary>
        /// LastOrDefault takes the most recently opened form of that type, for example the listing
        /// dialog shown over the master item dialog, and null when none is open.
        /// </summary>
        static T Open<T>() where T : Form { return Application.OpenForms.OfType<T>().LastOrDefault(); }

        static Control Page()
        {
            // Null while the dialog is not open, which makes Click and Select return false.
            MasterItemDialog dialog = Open<MasterItemDialog>();
            return dialog == null ? null : Descendants(dialog).OfType<MasterItemSoftwareTitlePanel>().FirstOrDefault();
        }

        /// <summary>
        /// Single throws when the name is missing or repeated.
        /// </summary>
        static Button Button(Control root, string name) { return Descendants(root).OfType<Button>().Single(b => b.Name == name); }

        /// <summary>Clicks the first enabled button of one of the names (names or texts) in the window.</summary>
        static bool Click(Control root, params string[] names)
        {
            // The button must be enabled and shown, so one that is disabled or hidden in the
            // current state is passed over; matching Text as well as Name lets captions such as
            // "&Yes" be used.
            Button button = root == null ? null : Descendants(root).OfType<Button>().FirstOrDefault(b => b.Enabled && Shown(b) && (names.Contains(b.Name) || names.Contains(b.Text)));
            if (button == null) return false;
            // Posted, so a modal window that the click opens does not hold up the timer.
            button.BeginInvoke((Action)button.PerformClick);
            return true;
        }

        /// <summary>Selects the grid row of the title.</summary>
        static bool Select(Control root, string gridName, int titleId)
        {
            if (root == null) return false;
            // Single throws if no grid has that name; a null root has already returned false.
            DataGridView grid = Descendants(root).OfType<BrariVanGrid>().Single(g => g.Name == gridName).Grid;
            // Each row is bound to a DataRowView whose TitleId identifies the title; no match
            // means the grid has not loaded it yet, so the step is retried.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (int)((DataRowView)r.DataBoundItem)["TitleId"] == titleId);
            if (row == null) return false;
            grid.ClearSelection();
            // DataGridView refuses an invisible cell as CurrentCell, so the first visible one is
            // taken; this also makes the row current.
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
            row.Selected = true;
            return true;
        }

        /// <summary>Double-clicks the grid (its selected row).</summary>
        static bool DoubleClick(Control root, string gridName)
        {
            DataGridView grid = Descendants(root).OfType<BrariVanGrid>().Single(g => g.Name == gridName).Grid;
            // OnDoubleClick is protected on Control, so it is reached by reflection. It is posted,
            // so a window it opens does not hold up the tick. The method always returns true and
            // needs a non-null root, which holds when it follows a successful Select.
            MethodInfo onDoubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            grid.BeginInvoke((Action)(() => onDoubleClick.Invoke(grid, new object[] { EventArgs.Empty })));
            return true;
        }

        static bool SelectAndAccept(Form dialog, string gridName, int titleId)
        {
            // True only once the row is found and an enabled accept button has been clicked.
            return Select(dialog, gridName, titleId) && Click(dialog, "acceptButton");
        }

        /// <summary>
        /// Accepts the master item dialog; returns false while that dialog is not open.
        /// </summary>
        static bool Close() { return Click(Open<MasterItemDialog>(), "acceptButton"); }
    }
}
