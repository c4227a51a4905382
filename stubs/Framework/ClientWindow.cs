// Stand-in for the host client's main window: a navigation bar with each visible module's item,
// the explorer of the chosen module, and a line for each add-in that loaded no module.
using System.Drawing;
using System.Windows.Forms;

namespace BrariVan.Application.Framework.AOM
{
    public class ClientWindow : Form
    {
        readonly Panel _explorerArea = new Panel { Dock = DockStyle.Fill };
        readonly FlowLayoutPanel _navigationBar = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 200, FlowDirection = FlowDirection.TopDown };

        public ClientWindow()
        {
            Text = "Technician Client";
            Size = new Size(1000, 700);
            Controls.Add(_explorerArea);
            Controls.Add(_navigationBar);

            foreach (ApplicationAddIn addIn in TDE.AddIns)
            {
                if (addIn.NameMetadataId != 0 && addIn.Modules.Count == 0)
                    _explorerArea.Controls.Add(new Label { Dock = DockStyle.Top, AutoSize = false, Height = 30, Text = addIn.Localizer[addIn.NameMetadataId] + " is not licensed on this client." });
            }

            foreach (ApplicationModule module in ClientHost.Modules)
            {
                NavigationBarItem item = module.IsVisible ? module.CreateNavigationBarItem() : null;
                if (item != null)
                    _navigationBar.Controls.Add(new Button { Text = item.Name, Width = 190, Height = 32 });
            }
        }
    }
}
