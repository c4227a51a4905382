// Stand-in for the host client's BrariVan.Business.HelpDesk, written from the add-in's calls.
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

namespace BrariVan.Business.HelpDesk
{
    public class HelpDesk
    {
        public static HelpDesk_ConfigurationManager ConfigurationManager { get; set; }
    }

    public class HelpDesk_ConfigurationManager
    {
        public SlamWorkOrderTemplateConfiguration GetSLaMConfiguration(object credentials, StringCollection slamConfigurationKeys) { throw new NotImplementedException(); }
    }

    public class SLaMWorkOrderTemplate
    {
        public static StringCollection AssetLicenseRevokedKeys { get; set; }
        public static StringCollection LicenseDeletedKeys { get; set; }
        public static StringCollection LicenseExpiredKeys { get; set; }
        public static StringCollection LicenseExpiringKeys { get; set; }
        public static StringCollection LicenseRetiredKeys { get; set; }
        public static StringCollection LicenseUsageKeys { get; set; }
        public static StringCollection UnauthorizedInstallKeys { get; set; }
        public static StringCollection UnderLicenseTitleKeys { get; set; }
    }

    public class SlamWorkOrderTemplateConfiguration
    {
        public void CancelChanges() { throw new NotImplementedException(); }
        public void Dispose() { throw new NotImplementedException(); }
        public void SaveChanges() { throw new NotImplementedException(); }
        public string Category { get; set; }
        public UserLookup1Info LookupInfo1Selected { get; set; }
        public UserLookup2Info LookupInfo2Selected { get; set; }
        public PriorityInfo PrioritySelected { get; set; }
        public string SubTaskType { get; set; }
        public string TaskType { get; set; }
        public TechnicianInfo TechnicianSelected { get; set; }
    }

}
