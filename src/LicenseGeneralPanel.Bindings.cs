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
            SoftwareLicenseType type = e.Value as SoftwareLicenseType;
            using (DBSession session = this.ParentDBSession.Connect())
            {
                e.Value = type == null ? null : SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicenseTypeInfo(session, type.Id);
            }
        }

        private void TypeComboBoxBinding_Parse(object sender, ConvertEventArgs e)
        {
            SoftwareLicenseTypeInfo info = e.Value as SoftwareLicenseTypeInfo;
            using (DBSession session = this.ParentDBSession.Connect())
            {
                e.Value = info == null ? null : SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.Convert(session, info);
            }
        }

        private void SourceComboBoxBinding_Format(object sender, ConvertEventArgs e)
        {
            SoftwareLicenseSourceType sourceType = e.Value as SoftwareLicenseSourceType;
            using (DBSession session = this.ParentDBSession.Connect())
            {
                e.Value = sourceType == null ? null : SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.GetSoftwareLicenseSourceTypeInfo(session, sourceType.Id);
            }
        }

        private void SourceComboBoxBinding_Parse(object sender, ConvertEventArgs e)
        {
            SoftwareLicenseSourceTypeInfo info = e.Value as SoftwareLicenseSourceTypeInfo;
            using (DBSession session = this.ParentDBSession.Connect())
            {
                e.Value = info == null ? null : SoftwareLicensingAddIn.Instance.SoftwareLicensingModule.Service.Convert(session, info);
            }
        }

        private void LocationComboBoxBinding_Format(object sender, ConvertEventArgs e)
        {
            Location location = e.Value as Location;
            using (DBSession session = this.ParentDBSession.Connect())
            {
                e.Value = location == null ? null : AdministrationAddIn.Instance.AdministrationModule.Service.GetLocationInfo(session, location.Id);
            }
        }

        private void LocationComboBoxBinding_Parse(object sender, ConvertEventArgs e)
        {
            LocationInfo info = e.Value as LocationInfo;
            using (DBSession session = this.ParentDBSession.Connect())
            {
                e.Value = info == null ? null : AdministrationAddIn.Instance.AdministrationModule.Service.Convert(session, info);
            }
        }

        private void DepartmentComboBoxBinding_Format(object sender, ConvertEventArgs e)
        {
            Department department = e.Value as Department;
            using (DBSession session = this.ParentDBSession.Connect())
            {
                e.Value = department == null ? null : AdministrationAddIn.Instance.AdministrationModule.Service.GetDepartmentInfo(session, department.Id);
            }
        }

        private void DepartmentComboBoxBinding_Parse(object sender, ConvertEventArgs e)
        {
            DepartmentInfo info = e.Value as DepartmentInfo;
            using (DBSession session = this.ParentDBSession.Connect())
            {
                e.Value = info == null ? null : AdministrationAddIn.Instance.AdministrationModule.Service.Convert(session, info);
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
