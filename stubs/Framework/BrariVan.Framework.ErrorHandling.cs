// Stand-in for the host client's BrariVan.Framework.ErrorHandling, written from the add-in's calls.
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
using BrariVan.Core.Security;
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

namespace BrariVan.Framework.ErrorHandling
{
    /// <summary>An error code: a fixed string that names one kind of failure.</summary>
    public class ErrorCode
    {
        public static readonly ErrorCode InvalidArgumentType = new ErrorCode("Framework.001");

        public ErrorCode(string code) { Code = code; }
        public ErrorCode() { }

        public string Code { get; private set; }

        public override string ToString() { return Code; }
    }

    /// <summary>The exception that carries an error code and the values of its message.</summary>
    [Serializable]
    public class BaseException : Exception
    {
        public BaseException() { }
        public BaseException(ErrorCode code, object[] parameters) : base(Describe(code, parameters)) { Code = code; Parameters = parameters; }
        public BaseException(Exception wrappedException, ErrorCode code, object[] parameters) : base(Describe(code, parameters), wrappedException) { Code = code; Parameters = parameters; }
        public BaseException(Exception wrappedException) : base(wrappedException.Message, wrappedException) { }
        protected BaseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        public ErrorCode Code { get; private set; }
        public object[] Parameters { get; private set; }

        static string Describe(ErrorCode code, object[] parameters)
        {
            return code + (parameters == null || parameters.Length == 0 ? "" : ": " + string.Join(", ", parameters));
        }
    }

    /// <summary>The message shown for an error code when no localized one is found.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DefaultErrorMessageAttribute : Attribute
    {
        public DefaultErrorMessageAttribute(string message) { Message = message; }
        public string Message { get; private set; }
    }
}
