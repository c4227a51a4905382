/*
 * Pairs each LicenseStatusView value with a display name fetched from the add-in localizer when
 * the object is built. Instances come only from the static members. The six named properties build
 * a fresh object on every read, each with its own label ID. LicenseStatusViews lazily builds one
 * shared list of all six, using -1 as the ID, and returns that same list on every later read.
 * ViewDefinitionKey exposes the enum name as the lookup key.
 */
using System.Collections.Generic;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    public class LicenseStatusViewLocalized
    {
        private const int ActiveLicenseStatusViewID = 2076;
        private const int AllLicenseStatusViewID = 2077;
        private const int RetiredLicenseStatusViewID = 2078;
        private const int FullyAssignedLicenseStatusViewID = 2524;
        private const int NoneAssignedLicenseStatusViewID = 2525;
        private const int PartiallyAssignedLicenseStatusViewID = 2526;


        private LicenseStatusView _licenseStatusView = default(LicenseStatusView);
        private string _localizedName = string.Empty;
        private static LicenseStatusViewLocalizedCollection _licenseStatusViews = null;

        /// <summary>
        /// The label is resolved once here and stored, so later localizer changes don't reach an
        /// existing instance; the enum name is passed with the ID, e.g. Retired with 2078.
        /// </summary>
        private LicenseStatusViewLocalized(LicenseStatusView licenseStatusView,
            int metaDataId)
        {
            _licenseStatusView = licenseStatusView;
            _localizedName = SoftwareLicensingAddIn.Instance.Localizer.GetLabelLocalized(metaDataId,
                _licenseStatusView.ToString());
        }

        public string LocalizedName
        {
            get { return _localizedName; }
        }
        /// <summary>
        /// Returns the enum name, e.g. "PartiallyAssigned", whatever the localized label is.
        /// </summary>
        public string ViewDefinitionKey
        {
            get { return _licenseStatusView.ToString(); }
        }

        /// <summary>
        /// Each read builds a new instance and calls the localizer again, so two reads of Active
        /// give distinct objects.
        /// </summary>
        public static LicenseStatusViewLocalized Active { get { return new LicenseStatusViewLocalized(LicenseStatusView.Active, ActiveLicenseStatusViewID); } }
        public static LicenseStatusViewLocalized All { get { return new LicenseStatusViewLocalized(LicenseStatusView.All, AllLicenseStatusViewID); } }
        public static LicenseStatusViewLocalized FullyAssigned { get { return new LicenseStatusViewLocalized(LicenseStatusView.FullyAssigned, FullyAssignedLicenseStatusViewID); } }
        public static LicenseStatusViewLocalized NoneAssigned { get { return new LicenseStatusViewLocalized(LicenseStatusView.NoneAssigned, NoneAssignedLicenseStatusViewID); } }
        public static LicenseStatusViewLocalized PartiallyAssigned { get { return new LicenseStatusViewLocalized(LicenseStatusView.PartiallyAssigned, PartiallyAssignedLicenseStatusViewID); } }
        public static LicenseStatusViewLocalized Retired { get { return new LicenseStatusViewLocalized(LicenseStatusView.Retired, RetiredLicenseStatusViewID); } }

        public static LicenseStatusViewLocalizedCollection LicenseStatusViews
        {
            get
            {
                // Built only on the first read; every caller then shares this same mutable list,
                // so adding to or removing from it changes what later reads see.
                if (_licenseStatusViews == null)
                {
                    _licenseStatusViews = new LicenseStatusViewLocalizedCollection();

                    _licenseStatusViews.Add(new LicenseStatusViewLocalized(LicenseStatusView.Active, -1));
                    _licenseStatusViews.Add(new LicenseStatusViewLocalized(LicenseStatusView.All, -1));
                    _licenseStatusViews.Add(new LicenseStatusViewLocalized(LicenseStatusView.FullyAssigned, -1));
                    _licenseStatusViews.Add(new LicenseStatusViewLocalized(LicenseStatusView.NoneAssigned, -1));
                    _licenseStatusViews.Add(new LicenseStatusViewLocalized(LicenseStatusView.PartiallyAssigned, -1));
                    _licenseStatusViews.Add(new LicenseStatusViewLocalized(LicenseStatusView.Retired, -1));
                }

                return _licenseStatusViews;
            }
        }
    }

    public class LicenseStatusViewLocalizedCollection : List<LicenseStatusViewLocalized> { }
}
