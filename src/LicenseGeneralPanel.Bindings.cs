using System.Windows.Forms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public partial class LicenseGeneralPanel
    {
        #region binding format and parse event handler methods

        // The license holds the entities while the combo boxes list their infos: Format turns the
        // bound entity into the info shown, Parse turns the chosen info back into the entity. An
        // empty value stays null both ways.

        private void TypeComboBoxBinding_Format(object sender, ConvertEventArgs e)
        {
            ConvertValue<SoftwareLicenseType>(e, (session, value) => SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicenseTypeInfo(session, value.Id));
        }

        private void TypeComboBoxBinding_Parse(object sender, ConvertEventArgs e)
        {
            ConvertValue<SoftwareLicenseTypeInfo>(e, (session, value) => SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.Convert(session, value));
        }

        private void SourceComboBoxBinding_Format(object sender, ConvertEventArgs e)
        {
            ConvertValue<SoftwareLicenseSourceType>(e, (session, value) => SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicenseSourceTypeInfo(session, value.Id));
        }

        private void SourceComboBoxBinding_Parse(object sender, ConvertEventArgs e)
        {
            ConvertValue<SoftwareLicenseSourceTypeInfo>(e, (session, value) => SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.Convert(session, value));
        }

        private void LocationComboBoxBinding_Format(object sender, ConvertEventArgs e)
        {
            ConvertValue<Location>(e, (session, value) => AdministrationAddIn.Instance.AdministrationModule.Service.GetLocationInfo(session, value.Id));
        }

        private void LocationComboBoxBinding_Parse(object sender, ConvertEventArgs e)
        {
            ConvertValue<LocationInfo>(e, (session, value) => AdministrationAddIn.Instance.AdministrationModule.Service.Convert(session, value));
        }

        private void DepartmentComboBoxBinding_Format(object sender, ConvertEventArgs e)
        {
            ConvertValue<Department>(e, (session, value) => AdministrationAddIn.Instance.AdministrationModule.Service.GetDepartmentInfo(session, value.Id));
        }

        private void DepartmentComboBoxBinding_Parse(object sender, ConvertEventArgs e)
        {
            ConvertValue<DepartmentInfo>(e, (session, value) => AdministrationAddIn.Instance.AdministrationModule.Service.Convert(session, value));
        }

        /// <summary>Converts the binding's value, in the panel's session; a value that is not a T gives null.</summary>
        private void ConvertValue<T>(ConvertEventArgs e, System.Func<DBSession, T, object> convert) where T : class
        {
            T value = e.Value as T;
            using (DBSession session = this.ParentDBSession.Connect())
            {
                e.Value = value == null ? null : convert(session, value);
            }
        }

        #endregion

        /// <summary>
        /// Adds the order to the list unless an order with the same number is already there.
        /// </summary>
        private void EnsureValueIsInList(PurchaseOrderInfoCollection purchaseOrderInfos, PurchaseOrderInfo purchaseOrderInfo)
        {
            foreach (PurchaseOrderInfo listed in purchaseOrderInfos)
            {
                if (listed != null && listed.Number == purchaseOrderInfo.Number)
                {
                    return;
                }
            }

            purchaseOrderInfos.Add(purchaseOrderInfo);
        }
    }
}
