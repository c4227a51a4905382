using System;
using System.Data;
using System.Reflection;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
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

        /// <summary>Signs in the seed data's technician of that login name, with the operations given.</summary>
        public void SignIn(string loginName, string operations)
        {
            foreach (DataRow technician in DataStore.Data.Tables["Technician"].Rows)
                if ((string)technician["LoginName"] == loginName)
                {
                    technician["Operations"] = operations;
                    TDE.Credentials = new Credentials((int)technician["Id"], loginName);
                }
        }

        public void Dispose() { ClientHost.Stop(); }
    }
}
