// The start: a stand-in for the technician client's executable. It does the host's part and no
// more: starts the client, registers the add-ins, lets them load their modules and shows the
// client's main window.
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        // The client shows an error that a window's action did not handle, and goes on.
        Application.ThreadException += (sender, e) => TDE.ShowDialog(e.Exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        ClientHost.Start();
        ClientHost.LoadAddIns(new AdministrationAddIn(), new InventoryAddIn(), new SoftwareLicensingAddIn());
        ClientHost.InitializeModules();
        Application.Run(new ClientWindow());
        ClientHost.Stop();
    }
}
