namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// Contains the Constants for Software Licensing Configuration Panel Names
    /// </summary>
    class SoftwareLicensingConfigurationPanelNames
    {
        /// <summary>
        /// Panel names are matched as strings, so renaming a value here breaks any lookup that
        /// opens the panel by name.
        /// </summary>
        public const string SoftwareLicenseManagementLandingConfigurationPanel = "SoftwareLicenseManagementLandingConfigurationPanel";
        public const string SoftwareLicensingBaseDataPanel = "SoftwareLicensingBaseDataPanel";
        public const string SoftwareLicenseTypeBaseDataPanel = "SoftwareLicenseTypeBaseDataPanel";
        public const string SoftwareLicenseSourceTypeBaseDataPanel = "SoftwareLicenseSourceTypeBaseDataPanel";
        public const string PublisherBaseDataPanel = "PublisherBaseDataPanel";
        /// <summary>
        /// These values equal the same-named constants on SoftwareLicensingNavigationBar, so both
        /// copies must be changed together.
        /// </summary>
        public const string InstalledFilesBaseDataPanel = "InstalledFilesBaseDataPanel";

        /// <summary>
        /// Administration opens this panel when the Installed Programs link is clicked, so this
        /// value and the navigation bar constant must stay equal.
        /// </summary>
        public const string InstalledProgramsBaseDataPanel = "InstalledProgramsBaseDataPanel";
        
        /// <summary>
        /// SLaM Work Order Template Asset License Revoked Configuration Panel
        /// </summary>
        public const string SLaMWorkOrderTemplateAssetLicenseRevokedConfigurationPanel = "SLaMWorkOrderTemplateAssetLicenseRevokedConfigurationPanel";
        /// <summary>
        /// SLaM Work Order Template Unauthorized Install Configuration Panel
        /// </summary>
        public const string SLaMWorkOrderTemplateUnauthorizedInstallConfigurationPanel = "SLaMWorkOrderTemplateUnauthorizedInstallConfigurationPanel";
        /// <summary>
        /// SLaM Work Order Template License Deleted Configuration Panel
        /// </summary>
        public const string SLaMWorkOrderTemplateLicenseDeletedConfigurationPanel = "SLaMWorkOrderTemplateLicenseDeletedConfigurationPanel";
        /// <summary>
        /// SLaM Work Order Template License Expired Configuration Panel
        /// </summary>
        public const string SLaMWorkOrderTemplateLicenseExpiredConfigurationPanel = "SLaMWorkOrderTemplateLicenseExpiredConfigurationPanel";
        /// <summary>
        /// SLaM Work Order Template License Expiring Configuration Panel
        /// </summary>
        public const string SLaMWorkOrderTemplateLicenseExpiringConfigurationPanel = "SLaMWorkOrderTemplateLicenseExpiringConfigurationPanel";
        /// <summary>
        /// SLaM Work Order Template License Retired Configuration Panel
        /// </summary>
        public const string SLaMWorkOrderTemplateLicenseRetiredConfigurationPanel = "SLaMWorkOrderTemplateLicenseRetiredConfigurationPanel";
        /// <summary>
        /// SLaM Work Order Template License Usage Critical Level Configuration Panel
        /// </summary>
        public const string SLaMWorkOrderTemplateLicenseUsageCriticalLevelConfigurationPanel = "SLaMWorkOrderTemplateLicenseUsageCriticalLevelConfigurationPanel";
        /// <summary>
        /// SLaM Work Order Template Under Licensed Title Configuration Panel
        /// </summary>
        public const string SLaMWorkOrderTemplateUnderLicensedTitleConfigurationPanel = "SLaMWorkOrderTemplateUnderLicensedTitleConfigurationPanel";

        /// <summary>
        /// Generated Work Order Landing Configuration Panel
        /// </summary>
        public const string GeneratedWorkOrdersLandingConfigurationPanel = "GeneratedWorkOrdersLandingConfigurationPanel";

        /// <summary>
        /// Like the other names here, this constant is found by its string value, so keep the value
        /// unique and do not rename it on its own.
        /// </summary>
        public const string TitlePrintOutputConfigurationPanel = "TitlePrintOutputConfigurationPanel";
        
    }
}
