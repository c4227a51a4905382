/*
 * Holds internal string keys and integer ids that the software licensing add-in uses for data
 * field names, search attribute keys, metadata entries and string resources.
 */
using System;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    internal class UiConstants
    {
        /// <summary>
        /// TITLEID is all uppercase, unlike the other field names, so keep each spelling exactly as
        /// written.
        /// </summary>
        internal const string TitleIDFieldName = "TITLEID";
        internal const string TitleLicensesOwnedFieldName = "LicenseOwned";
        internal const string PermitDeleteFieldName = "PermitDelete";
        internal const string PermitModifyFieldName = "PermitModify";

        /// Search Attribute Keys /// 

        internal const string SoftwareTitleSearchAttributeKey = "SoftwareTitle";
        internal const string SoftwareLicenseSearchAttributeKey = "SoftwareLicense";

        /// Metadata ID's /// 

        internal const int TitleMetadataId = 1379;
        internal const int IsLockedByMetadataId = 727;
        internal const int MoreTitlesIndicatorMetadataId = 726;

        /// Strings ID's ///

        internal const int InsufficientRightsToOpenDialogTitle = 4678; //Title in metadata
        internal const int InsufficientRightsToOpenDialogMessage = 4679; //Message in metadata

        /// <summary>
        /// This zero differs from the menu bar NewTitleId of 2699, so the two constants are not
        /// interchangeable.
        /// </summary>
        internal const int NewTitleId = 0;
    }
}
