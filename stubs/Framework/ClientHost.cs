// Stand-in for the host client's start-up: what the client does with its add-ins and no more.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.Framework.AOM
{
    /// <summary>
    /// Starts the client: fills the data store from the data folder, signs in the seed data's
    /// technician, registers the add-ins, lets each load and initialize its modules, and stops
    /// them again.
    /// </summary>
    public static class ClientHost
    {
        /// <summary>The data folder beside the client's assemblies: seed data and label texts.</summary>
        public static string DataFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"); }
        }

        /// <summary>Fills the store from the seed file and signs in the technician it names.</summary>
        public static void Start()
        {
            Localizer.LabelFile = Path.Combine(DataFolder, "labels.txt");
            DataStore.Load(Path.Combine(DataFolder, "Seed.xml"));
            DataRow technician = DataStore.Data.Tables["Technician"].Rows[0];
            TDE.Credentials = new Credentials((int)technician["Id"], (string)technician["LoginName"]);
            TDE.IsRunning = true;
        }

        /// <summary>Registers the add-ins, then initializes each and lets it load its modules.</summary>
        public static void LoadAddIns(params ApplicationAddIn[] addIns)
        {
            foreach (ApplicationAddIn addIn in addIns) TDE.AddIns.Register(addIn);
            foreach (ApplicationAddIn addIn in addIns)
            {
                addIn.Initialize();
                addIn.LoadModules();
            }
        }

        /// <summary>Initializes every loaded module, as the client does before it shows its window.</summary>
        public static void InitializeModules()
        {
            foreach (ApplicationModule module in Modules) module.Initialize();
        }

        /// <summary>The modules of all registered add-ins.</summary>
        public static IEnumerable<ApplicationModule> Modules
        {
            get
            {
                foreach (ApplicationAddIn addIn in TDE.AddIns)
                    foreach (ApplicationModule module in addIn.Modules) yield return module;
            }
        }

        /// <summary>Closes the client's windows unasked, disposes the add-ins (and so their modules) and forgets them.</summary>
        public static void Stop()
        {
            foreach (System.Windows.Forms.Form form in new List<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>())) form.Dispose();
            foreach (ApplicationAddIn addIn in TDE.AddIns) addIn.Dispose();
            TDE.AddIns.Clear();
            TDE.IsRunning = false;
        }
    }
}
