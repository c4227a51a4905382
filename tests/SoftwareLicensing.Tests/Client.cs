using System;
using System.Reflection;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoftwareLicensing.Tests
{
    /// <summary>
    /// Starts the client as the host does (seed data, add-ins, LoadModules) and stops it after the
    /// test. The licence check refuses, so BehindLicenceCheck puts the module in place as
    /// LoadModules does after a yes.
    /// </summary>
    public sealed class Client : IDisposable
    {
        public Client()
        {
            ClientHost.Start();
            ClientHost.LoadAddIns(new AdministrationAddIn(), new InventoryAddIn(), new SoftwareLicensingAddIn());
            // Instance caches the add-in of the first client started in this process.
            typeof(SoftwareLicensingAddIn).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Begins behind the licence check: constructs the module, adds it through the add-in's
        /// base and sets the add-in's _module, as LoadModules does when the check says yes; then
        /// the host initializes the modules.
        /// </summary>
        public SoftwareLicensingModule BehindLicenceCheck()
        {
            SoftwareLicensingAddIn addIn = SoftwareLicensingAddIn.Instance;
            var module = (SoftwareLicensingModule)addIn.AddModule(new SoftwareLicensingModule(addIn));
            typeof(SoftwareLicensingAddIn).GetField("_module", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(addIn, module);
            ClientHost.InitializeModules();
            return module;
        }

        public void Dispose() { ClientHost.Stop(); }
    }
}
