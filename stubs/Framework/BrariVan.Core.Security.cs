// Stand-in for the host client's BrariVan.Core.Security, written from the add-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.BOM.Common;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.Framework.WinForms.Controls;
using BrariVan.Application.Framework.WinForms.ModelBehavior;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.HelpDesk;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Business.Cache;
using BrariVan.Business.HelpDesk;
using BrariVan.Business.Inventory;
using BrariVan.Business.Purchasing;
using BrariVan.Business.SoftwareLicensing;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.HelpDesk;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common.Logging;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraTab;
using License = BrariVan.Core.Licensing.License;
using LicenseManager = BrariVan.Core.Licensing.LicenseManager;
using BrariVan.Core.Credential;

namespace BrariVan.Core.Security
{
    /// <summary>An operation that a technician must be granted before doing it, known by name.</summary>
    public class SecurableOperation
    {
        public SecurableOperation(string name) { Name = name; }

        public string Name { get; private set; }

        public override bool Equals(object obj) { var other = obj as SecurableOperation; return other != null && other.Name == Name; }
        public override int GetHashCode() { return Name.GetHashCode(); }
        public override string ToString() { return Name; }
    }

    /// <summary>
    /// The signed-in technician's rights, from the Technician table of the data store: an
    /// administrator may do everything, another technician what his Operations list names.
    /// </summary>
    public class SecurityManager
    {
        readonly List<SecurableOperation> _registered = new List<SecurableOperation>();

        public IList<SecurableOperation> RegisteredOperations { get { return _registered; } }

        public void RegisterSecurableOperations(IEnumerable<SecurableOperation> operations)
        {
            foreach (SecurableOperation operation in operations)
                if (!_registered.Contains(operation)) _registered.Add(operation);
        }

        DataRow Technician
        {
            get { return TDE.Credentials == null ? null : DataStore.Data.Tables["Technician"].Rows.Find(TDE.Credentials.TechnicianId); }
        }

        public bool IsAdministrator()
        {
            DataRow technician = Technician;
            return technician != null && (bool)technician["IsAdministrator"];
        }

        public bool IsAuthorizedForExecution(SecurableOperation operation)
        {
            DataRow technician = Technician;
            if (technician == null) return false;
            return (bool)technician["IsAdministrator"] || Array.IndexOf(((string)technician["Operations"]).Split(','), operation.Name) >= 0;
        }
    }
}
