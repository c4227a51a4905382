// Stand-in for the host client's BrariVan.Business.HelpDesk, written from the add-in's calls.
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
