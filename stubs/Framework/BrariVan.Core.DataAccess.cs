// Stand-in for the host client's BrariVan.Core.DataAccess, written from the add-in's calls.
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
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Core.Search;
using BrariVan.Core.Security;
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

namespace BrariVan.Core.DataAccess
{
    public class BrariVanDataRow : System.Data.DataRow
    {
        public BrariVanDataRow(DataRowBuilder builder) : base(builder) { }
    }

    public class BrariVanDataTable : System.Data.DataTable
    {
    }

    public class DBSession : System.IDisposable
    {
        public void BeginTransaction() { throw new NotImplementedException(); }
        public void Close() { throw new NotImplementedException(); }
        public void CommitTransaction() { throw new NotImplementedException(); }
        public DBSession Connect() { throw new NotImplementedException(); }
        public void Detach(SoftwareTitle title) { throw new NotImplementedException(); }
        public void Dispose() { throw new NotImplementedException(); }
        public static DBSession OpenNew(object credentials) { throw new NotImplementedException(); }
        public void Refresh(object associatedFile) { throw new NotImplementedException(); }
        public void RollbackTransaction() { throw new NotImplementedException(); }
        public void SaveChanges() { throw new NotImplementedException(); }
        public object CurrentTransaction { get; set; }
        public bool IsOpen { get; set; }
    }

    /// <summary>
    /// The client's database: one in-memory DataSet per process. Its tables are defined here and
    /// filled from a seed file (Load) or by tests.
    /// </summary>
    public static class DataStore
    {
        static DataSet _data;

        public static DataSet Data { get { if (_data == null) _data = CreateSchema(); return _data; } }

        /// <summary>Empties the store and fills it from an XML seed file.</summary>
        public static void Load(string seedFile)
        {
            _data = CreateSchema();
            _data.ReadXml(seedFile, XmlReadMode.IgnoreSchema);
            _data.AcceptChanges();
        }

        /// <summary>Empties the store.</summary>
        public static void Clear() { _data = CreateSchema(); }

        static DataSet CreateSchema()
        {
            var data = new DataSet("Store");
            Table(data, "Technician", "Id", typeof(int), "LoginName", typeof(string), "Name", typeof(string), "IsAdministrator", typeof(bool), "Operations", typeof(string));
            return data;
        }

        /// <summary>Adds a table of (name, type) column pairs; the first column is the key.</summary>
        static DataTable Table(DataSet data, string name, params object[] columns)
        {
            DataTable table = data.Tables.Add(name);
            for (int i = 0; i < columns.Length; i += 2)
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            table.PrimaryKey = new[] { table.Columns[0] };
            return table;
        }
    }

    public class ObjectNotFoundException : System.Exception
    {
    }

}
