/*
 * Drives the software licensing part of the administration console through its forms. Each test
 * builds a client, passes the licence check and opens the console at a named panel. It then clicks
 * tool-strip buttons, types into dialogs, and checks both the grids and the rows in
 * DataStore.Data. A modal dialog blocks the click that opens it, so Reply starts a WinForms timer
 * first, and its steps answer each dialog in turn from the message loop the dialog runs. Click and
 * Name build those steps, Find, Press and Select reach controls by name, and Named reads the
 * stored rows a test expects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using Xunit;
using static SoftwareLicensing.Tests.Ui;

namespace SoftwareLicensing.Tests
{
    public class AdministrationTests
    {
        /// <summary>Runs the console command as the client's menu or a See Also link does.</summary>
        static AdministrationConsole OpenConsole(string panelName)
        {
            // Takes the command from the module's Commands by handler name and sets the panel to
            // open before Execute, which gets a null argument. The console comes back through
            // Result, and the cast fails if Result holds anything else.
            var command = (DisplayAdministrationConsole)AdministrationAddIn.Instance.AdministrationModule.Commands["DisplayAdministrationConsole"];
            command.PanelToOpenName = panelName;
            command.Execute(null);
            return (AdministrationConsole)command.Result;
        }

        static T Find<T>(Control scope, string name) where T : Control
        {
            // Searches all nested controls by Name; Single throws when none or several match, so
            // each lookup also checks that the name is unique in the scope.
            return (T)scope.Controls.Find(name, true).Single();
        }

        /// <summary>Acts, in turn, on each modal form that a step accepts (a step returns false for a form it does not want).</summary>
        static Timer Reply(params Func<Form, bool>[] steps)
        {
            // Index of the step waiting for a form. It moves on only when a step accepts one, so a
            // step that returns false is tried again on a later tick.
            int next = 0;
            // A System.Windows.Forms timer ticks on the UI thread through whatever message loop is
            // running, including the one a modal dialog runs inside ShowDialog. So steps run while
            // the click that opened the dialog is still blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // With every step done the timer stops itself; the caller's using disposes it
                // either way, which also stops it when a step never matched.
                if (next == steps.Length) { timer.Stop(); return; }
                // OpenForms is copied first because a step may close a form and change the
                // collection. At most one step runs per tick, since break ends the scan at the
                // first accepted form. Example: with steps OK then Cancel, one tick clicks OK on
                // the name dialog, and only a later tick offers the forms still open to the Cancel
                // step.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form.Modal && form.Visible && steps[next](form)) { next++; break; }
            };
            timer.Start();
            return timer;
        }

        static Func<Form, bool> Click(string text)
        {
            return form =>
            {
                // Ampersands are removed before comparing, so a button whose Text is "&OK" matches
                // "OK"; only buttons that Shown accepts are considered.
                Button button = Descendants(form).OfType<Button>().FirstOrDefault(b => Shown(b) && b.Text.Replace("&", "") == text);
                // No such button yet: returning false keeps the step pending for the next tick.
                if (button == null) return false;
                button.PerformClick();
                return true;
            };
        }

        /// <summary>Types the name into the dialog of type T and clicks its OK.</summary>
        static Func<Form, bool> Name<T>(string name) where T : Form
        {
            return form =>
            {
                // A form of another type, such as a message box, is left for later ticks or other
                // steps.
                if (!(form is T)) return false;
                // The first labeled text box in the dialog takes the name, and the dialog's OK
                // then submits it.
                Descendants(form).OfType<BrariVanLabeledTextBox>().First().Text = name;
                return Click("OK")(form);
            };
        }

        static void Press(BaseDataConfigurationPanel panel, string button)
        {
            // The item is looked up by its Name key in Items; an unknown key gives null and
            // PerformClick then throws. The click runs its handler on this thread and returns only
            // after any modal dialog it opens has closed, which is why Reply is started before
            // Press.
            Find<ToolStrip>(panel, "baseDataToolStrip").Items[button].PerformClick();
        }

        static void Select(BaseDataConfigurationPanel panel, string name)
        {
            // panel.Grid.Grid is the DataGridView inside the panel's grid.
            DataGridView grid = panel.Grid.Grid;
            // The old selection is cleared so that only the matching row ends up selected. The row
            // must be the only one whose Name cell holds the name. The current cell is moved there
            // as well, so code reading either the current row or the selection finds the same row.
            grid.ClearSelection();
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == name);
            grid.CurrentCell = row.Cells["Name"];
            row.Selected = true;
        }

        static DataRow[] Named(string table, string name)
        {
            // Filters the table by an expression built from the name; the array is empty when no
            // row matches, as the delete test expects with Assert.Empty.
            return DataStore.Data.Tables[table].Select("Name = '" + name + "'");
        }

        [Fact]
        public void ConsoleShowsTheModulesTreeAndBaseDataEachTimeItOpens()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck();
                // The console is first opened from the Tools menu of a client window, which is
                // disposed right after the click. The console it opened is then found among the
                // open forms and closed; Single fails if the menu opened none or several.
                using (var window = new ClientWindow())
                    window.MainMenuBar["Tools"]["Tools.Administration"].WindowsTag.PerformClick();
                Application.OpenForms.OfType<AdministrationConsole>().Single().Close();
                // Opened again, at the work orders landing page, the tree must still hold the
                // software licensing nodes: the licence management landing page, eight work order
                // template panels, the title print output panel and three base data panels.
                using (AdministrationConsole console = OpenConsole("GeneratedWorkOrdersLandingConfigurationPanel"))
                {
                    Assert.Single(console.Tree.Nodes.Find("SoftwareLicenseManagementLandingConfigurationPanel", true));
                    TreeNode workOrders = console.Tree.Nodes.Find("GeneratedWorkOrdersLandingConfigurationPanel", true).Single();
                    Assert.Equal(8, workOrders.Nodes.Count);
                    Assert.Contains("SLaMWorkOrderTemplateUnauthorizedInstallConfigurationPanel", workOrders.Nodes.Cast<TreeNode>().Select(n => n.Name));
                    Assert.Single(console.Tree.Nodes.Find("TitlePrintOutputConfigurationPanel", true));
                    Assert.Equal(3, console.Tree.Nodes.Find("SoftwareLicensingBaseDataPanel", true).Single().Nodes.Count);
                    // The landing page links to its children.
                    Assert.IsType<LandingConfigurationPanel>(console.CurrentPanel);
                    // Find also requires exactly one link label named after the child panel on the
                    // landing page.
                    Find<LinkLabel>((Control)console.CurrentPanel, "SLaMWorkOrderTemplateUnauthorizedInstallConfigurationPanel");
                }
            }
        }

        [Fact]
        public void SeeAlsoLinkOpensTheConsoleAtItsBaseDataPanel()
        {
            using (var client = new Client())
            {
                SoftwareLicensingModule module = client.BehindLicenceCheck();
                using (var window = new ClientWindow())
                {
                    // ShowModule returns the explorer it shows. The link is then sought by item
                    // Name among the items of every tool strip in the explorer's navigation bar
                    // panel.
                    var explorer = (SoftwareLicensingExplorer)window.ShowModule(module);
                    var link = (ToolStripItem)Descendants(explorer.NavigationBarPanel).OfType<ToolStrip>()
                        .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Name == "installedProgramsNavBarItem");
                    // Clicking the link opens the console at the installed programs panel. Its
                    // grid must show one row per stored row; GridControl sets AllowUserToAddRows
                    // to false, so no new-row line adds to the count.
                    link.PerformClick();
                    AdministrationConsole console = Application.OpenForms.OfType<AdministrationConsole>().Single();
                    Assert.Equal("InstalledProgramsBaseDataPanel", console.CurrentPanel.Name);
                    Assert.Equal(DataStore.Data.Tables["InstalledProgram"].Rows.Count, ((BaseDataConfigurationPanel)console.CurrentPanel).Grid.Grid.Rows.Count);
                    console.Close();
                }
            }
        }

        [Fact]
        public void TemplatePanelSavesItsEditAndCancelLeavesTheTemplateAsItWas()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck();
                using (AdministrationConsole console = OpenConsole("SLaMWorkOrderTemplateLicenseExpiringConfigurationPanel"))
                {
                    var panel = (Control)console.CurrentPanel;
                    // The licence expiring panel shows its own up-down and hides the one for usage
                    // critical, and its priority combo must already be filled.
                    Assert.True(Find<Control>(panel, "_licenseExpiringBrariVanUpDown").Visible);
                    Assert.False(Find<Control>(panel, "_usageCriticalBrariVanUpDown").Visible);
                    Assert.NotEmpty(Find<BrariVanLabeledComboBox>(panel, "slamPriorityCombo").Items);
                    Find<BrariVanLabeledComboBox>(panel, "slamTypeCombo").ComboBox.SelectedIndex = 0; // Installation
                    Find<BrariVanLabeledTextBox>(panel, "slamSummaryTextBox").Text = "Licence expires soon";
                    // Save writes the edit into the template row, found by its primary key: both
                    // the summary and the task type chosen by index.
                    Find<Button>(console, "saveButton").PerformClick();
                    DataRow template = DataStore.Data.Tables["WorkOrderTemplate"].Rows.Find("SLaM.WorkOrderTemplate.LicenseExpiring");
                    Assert.Equal("Licence expires soon", template["WorkOrderSummary"]);
                    Assert.Equal("Installation", template["TaskType"]);

                    // The panel is read again from the console, so the next edit goes into the
                    // panel shown now.
                    panel = (Control)console.CurrentPanel;
                    Find<BrariVanLabeledTextBox>(panel, "slamSummaryTextBox").Text = "Changed";
                    // Cancel after an unsaved edit leaves the stored summary alone and puts the
                    // saved text back into the box of the current panel.
                    Find<Button>(console, "cancelButton").PerformClick();
                    Assert.Equal("Licence expires soon", template["WorkOrderSummary"]);
                    Assert.Equal("Licence expires soon", Find<BrariVanLabeledTextBox>((Control)console.CurrentPanel, "slamSummaryTextBox").Text);

                    // A panel shown after another keeps Enable Work Order Generation: saved, shown again, put back by Cancel.
                    const string retired = "SLaMWorkOrderTemplateLicenseRetiredConfigurationPanel";
                    // The box is checked on a second panel and saved, then the test leaves that
                    // panel and returns. The box must still be checked there, and clearing it then
                    // cancelling must check it again.
                    console.OpenPanel(retired);
                    Find<CheckBox>((Control)console.CurrentPanel, "slamEnableWOcheckbox").Checked = true;
                    Find<Button>(console, "saveButton").PerformClick();
                    Assert.Equal(true, DataStore.Data.Tables["WorkOrderTemplate"].Rows.Find("SLaM.WorkOrderTemplate.LicenseRetired")["IsWorkOrderGenerationEnabled"]);
                    console.OpenPanel("SLaMWorkOrderTemplateLicenseExpiringConfigurationPanel");
                    console.OpenPanel(retired);
                    var enable = Find<CheckBox>((Control)console.CurrentPanel, "slamEnableWOcheckbox");
                    Assert.True(enable.Checked);
                    enable.Checked = false;
                    Find<Button>(console, "cancelButton").PerformClick();
                    Assert.True(Find<CheckBox>((Control)console.CurrentPanel, "slamEnableWOcheckbox").Checked);
                }
            }
        }

        [Fact]
        public void TitlePrintOutputChoosesTheReportThatPrintsTitles()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck();
                using (AdministrationConsole console = OpenConsole("TitlePrintOutputConfigurationPanel"))
                {
                    Assert.IsType<TitlePrintOutputConfigurationPanel>(console.CurrentPanel);
                    // The report file name is typed and saved. Printing a title under the title
                    // printing key must then use that file, which the report form shows as its
                    // Text.
                    Find<TextBox>(console, "reportFileTextBox").Text = "SL_TitleSummary.rpt";
                    Find<Button>(console, "saveButton").PerformClick();
                }
                // Prints title id 1; the using disposes the report form that comes back.
                using (Form report = AdministrationAddIn.Instance.ReportingModule.PrintEntityReport(PrintTitleCommand.TitlePrintingReportKey, "vSL_SoftwareTitle$All.TitleID", new BrariVan.Core.BOM.IdCollection { 1 }))
                    Assert.Equal("SL_TitleSummary.rpt", report.Text);
            }
        }

        [Fact]
        public void LicenceTypesAreCreatedAndDeletedAndADuplicateNameIsRefused()
        {
            using (var client = new Client())
            {
                SoftwareLicensingModule module = client.BehindLicenceCheck();
                using (AdministrationConsole console = OpenConsole("SoftwareLicenseTypeBaseDataPanel"))
                {
                    var panel = (BaseDataConfigurationPanel)console.CurrentPanel;
                    bool refused = false;
                    // The first step types a case variant of the existing Site type and clicks OK.
                    // When that name is refused the dialog stays open, and the second step records
                    // whether the form it meets is still the licence type dialog before clicking
                    // its Cancel.
                    using (Reply(Name<SoftwareLicenseTypeDialog>("site"), form => { refused = form is SoftwareLicenseTypeDialog; return Click("Cancel")(form); }))
                        Press(panel, "newButton");
                    Assert.True(refused);
                    // Still exactly one row named Site, so the refused name added nothing.
                    Assert.Single(Named("LicenseType", "Site"));

                    using (Reply(Name<SoftwareLicenseTypeDialog>("Enterprise")))
                        Press(panel, "newButton");
                    Assert.Single(Named("LicenseType", "Enterprise"));

                    var deleted = new List<object>();
                    // Records the change type of each licence type event raised from here on;
                    // deleting Enterprise must raise exactly one, a Delete.
                    module.Events.SoftwareLicenseTypeChange += (sender, e) => deleted.Add(e.ChangeType);
                    Select(panel, "Enterprise");
                    // Yes answers the delete confirmation; afterwards the row must be gone from
                    // both the table and the grid.
                    using (Reply(Click("Yes")))
                        Press(panel, "deleteButton");
                    Assert.Empty(Named("LicenseType", "Enterprise"));
                    Assert.Equal(new object[] { EditableObjectChangeType.Delete }, deleted);
                    Assert.DoesNotContain(panel.Grid.Grid.Rows.Cast<DataGridViewRow>(), row => (string)row.Cells["Name"].Value == "Enterprise");
                }
            }
        }

        [Fact]
        public void TechnicianWithOnlyTheAddOnTheFlyOperationCreatesALicenceSourceType()
        {
            using (var client = new Client())
            {
                // The signed-in technician holds only the two operations in the list, and creating
                // a source type through the base data panel must still work.
                client.SignIn("tnguyen", "ViewTitle,AddOnTheFlySoftwareLicenseSourceType");
                client.BehindLicenceCheck();
                using (AdministrationConsole console = OpenConsole("SoftwareLicenseSourceTypeBaseDataPanel"))
                {
                    // New on the source type panel opens OtherLicenseInformationDialog, which
                    // takes the name.
                    using (Reply(Name<OtherLicenseInformationDialog>("Download")))
                        Press((BaseDataConfigurationPanel)console.CurrentPanel, "newButton");
                    Assert.Single(Named("LicenseSourceType", "Download"));
                }
            }
        }

        [Fact]
        public void PublisherIsRenamedAndOneThatATitleUsesIsNotDeleted()
        {
            using (var client = new Client())
            {
                client.BehindLicenceCheck();
                using (AdministrationConsole console = OpenConsole("PublisherBaseDataPanel"))
                {
                    var panel = (BaseDataConfigurationPanel)console.CurrentPanel;
                    Select(panel, "Fabrikam Labs");
                    // openButton opens the selected publisher's dialog, used here to rename it.
                    using (Reply(Name<PublisherDialog>("Fabrikam Studios")))
                        Press(panel, "openButton");
                    Assert.Single(Named("Publisher", "Fabrikam Studios"));

                    bool refused = false;
                    Select(panel, "Fabrikam Studios");
                    // After Yes to the confirmation, a second message answered by OK is expected;
                    // refused is true only when that OK was clicked, and the publisher row must
                    // remain.
                    using (Reply(Click("Yes"), form => refused = Click("OK")(form)))
                        Press(panel, "deleteButton");
                    Assert.True(refused);
                    Assert.Single(Named("Publisher", "Fabrikam Studios"));
                }
            }
        }
    }
}
