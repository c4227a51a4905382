// Stand-in for the host client's main window (a console): its menu bar (File, Edit, View, Tools,
// Help), tool strip area, navigation bar with each visible module's item and panel, the explorer
// of the chosen module, and a line for each add-in that loaded no module.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;

namespace BrariVan.Application.Framework.AOM
{
    public class ClientWindow : BrariVanForm
    {
        readonly Panel _explorerArea = new Panel { Dock = DockStyle.Fill };
        readonly Panel _navigationArea = new Panel { Dock = DockStyle.Left, Width = 200 };
        readonly FlowLayoutPanel _moduleButtons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, FlowDirection = FlowDirection.TopDown };
        readonly Dictionary<ApplicationModule, BrariVanApplicationExplorer> _explorers = new Dictionary<ApplicationModule, BrariVanApplicationExplorer>();
        readonly List<ApplicationModule> _modules = new List<ApplicationModule>();
        Control _navigationPanel;

        public ClientWindow()
        {
            Text = "Technician Client";
            Size = new Size(1000, 700);
            var menuStrip = new MenuStrip();
            MainMenuBar = new MainMenuBar(menuStrip);
            MainMenuBar.Add("File", 0, "&File").Add("File.New", 0).WindowsTag.Text = "&New";
            MainMenuBar.Add("Edit", 0, "&Edit");
            MainMenuBar.Add("View", 0, "&View");
            MainMenuBar.Add("Tools", 0, "&Tools");
            MainMenuBar.Add("Help", 0, "&Help");
            NavigationBar = new MainNavigationBar();
            var toolStripContainer = new ToolStripContainer { Dock = DockStyle.Fill };
            toolStripContainer.ContentPanel.Controls.Add(_explorerArea);
            toolStripContainer.ContentPanel.Controls.Add(_navigationArea);
            _navigationArea.Controls.Add(_moduleButtons);
            Controls.Add(toolStripContainer);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;

            TDE.ActiveApplicationConsole = new ApplicationConsole();
            CommandBars = new CommandBarCollection(TDE.ActiveApplicationConsole.Identifier, this, MainMenuBar, NavigationBar, toolStripContainer);

            foreach (ApplicationAddIn addIn in TDE.AddIns)
            {
                if (addIn.NameMetadataId != 0 && addIn.Modules.Count == 0)
                    _explorerArea.Controls.Add(new Label { Dock = DockStyle.Top, AutoSize = false, Height = 30, Text = addIn.Localizer[addIn.NameMetadataId] + " is not licensed on this client." });
            }

            foreach (ApplicationModule module in ClientHost.Modules)
            {
                if (!module.IsVisible) continue;
                module.AddCommonMenuItems(CommandBars);
                NavigationBarItem item = module.CreateNavigationBarItem();
                if (item == null) continue;
                NavigationBar.Add(item);
                _modules.Add(module);
                ApplicationModule chosen = module;
                var button = new Button { Text = item.Name, Width = 190, Height = 32, Image = item.Icon == null ? null : item.Icon.ToBitmap(), ImageAlign = ContentAlignment.MiddleLeft };
                button.Click += (sender, e) => ShowModule(chosen);
                _moduleButtons.Controls.Add(button);
            }
        }

        public CommandBarCollection CommandBars { get; private set; }
        public MainMenuBar MainMenuBar { get; private set; }
        public MainNavigationBar NavigationBar { get; private set; }
        public BrariVanApplicationExplorer ActiveExplorer { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_modules.Count > 0) ShowModule(_modules[0]);
        }

        /// <summary>
        /// Shows a module's explorer: created and initialized the first time, then activated in
        /// place of the one shown before, with the module's panel under the navigation bar.
        /// </summary>
        public BrariVanApplicationExplorer ShowModule(ApplicationModule module)
        {
            BrariVanApplicationExplorer explorer;
            if (!_explorers.TryGetValue(module, out explorer))
            {
                explorer = (BrariVanApplicationExplorer)module.CreateExplorer(CommandBars);
                if (explorer == null) return null;
                explorer.Initialize();
                _explorers[module] = explorer;
            }
            if (ActiveExplorer == explorer) return explorer;
            if (ActiveExplorer != null) ActiveExplorer.Deactivate();
            _explorerArea.Controls.Clear();
            _explorerArea.Controls.Add(explorer);
            if (_navigationPanel != null) _navigationArea.Controls.Remove(_navigationPanel);
            _navigationPanel = NavigationBar.GetContainerControl(explorer.NavigationBarItem);
            if (_navigationPanel != null)
            {
                _navigationPanel.Dock = DockStyle.Fill;
                _navigationArea.Controls.Add(_navigationPanel);
                _navigationPanel.BringToFront();
            }
            ActiveExplorer = explorer;
            explorer.Activate();
            return explorer;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (BrariVanApplicationExplorer explorer in _explorers.Values)
            {
                explorer.Deactivate();
                explorer.Dispose();
            }
            _explorers.Clear();
            base.OnFormClosed(e);
        }
    }
}
