// Stand-in for the host client's BrariVan.Application.Framework.WinForms.ModelBehavior, written from the add-in's calls.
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

namespace BrariVan.Application.Framework.WinForms.ModelBehavior
{
    public class CustomValidator
    {
        public string ErrorMessage { get; set; }
        public delegate void ValidatingEventHandler(object sender, ValidatingCancelEventArgs e);
    }

}
