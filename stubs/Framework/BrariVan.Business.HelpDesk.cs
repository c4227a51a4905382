// Stand-in for the host client's BrariVan.Business.HelpDesk, written from the add-in's calls.
namespace BrariVan.Business.HelpDesk
{
    public class HelpDesk
    {
        static readonly ConfigurationManager _configurationManager = new ConfigurationManager();

        public static ConfigurationManager ConfigurationManager { get { return _configurationManager; } }
    }

    /// <summary>The help desk's configuration in the data store.</summary>
    public class ConfigurationManager
    {
        /// <summary>The work-order template of a licence event, known by its configuration keys.</summary>
        public SlamWorkOrderTemplateConfiguration GetSLaMConfiguration(object credentials, StringCollection slamConfigurationKeys)
        {
            return new SlamWorkOrderTemplateConfiguration(slamConfigurationKeys[0]);
        }
    }

    /// <summary>The configuration keys of the work-order templates of the licence events.</summary>
    public class SLaMWorkOrderTemplate
    {
        static StringCollection Keys(string name) { return new StringCollection { "SLaM.WorkOrderTemplate." + name }; }

        public static readonly StringCollection AssetLicenseRevokedKeys = Keys("AssetLicenseRevoked");
        public static readonly StringCollection LicenseDeletedKeys = Keys("LicenseDeleted");
        public static readonly StringCollection LicenseExpiredKeys = Keys("LicenseExpired");
        public static readonly StringCollection LicenseExpiringKeys = Keys("LicenseExpiring");
        public static readonly StringCollection LicenseRetiredKeys = Keys("LicenseRetired");
        public static readonly StringCollection LicenseUsageKeys = Keys("LicenseUsage");
        public static readonly StringCollection UnauthorizedInstallKeys = Keys("UnauthorizedInstall");
        public static readonly StringCollection UnderLicenseTitleKeys = Keys("UnderLicenseTitle");
    }

    /// <summary>
    /// The work order generated on a licence event: read from the store's WorkOrderTemplate row of
    /// its key (defaults when there is none); SaveChanges writes it, CancelChanges reads it again.
    /// </summary>
    public class SlamWorkOrderTemplateConfiguration : IDisposable
    {
        readonly string _key;

        public SlamWorkOrderTemplateConfiguration(string key)
        {
            _key = key;
            CancelChanges();
        }

        public bool IsWorkOrderGenerationEnabled { get; set; }
        public string WorkOrderSummary { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string TaskType { get; set; }
        public string SubTaskType { get; set; }
        public PriorityInfo PrioritySelected { get; set; }
        public TechnicianInfo TechnicianSelected { get; set; }
        public UserLookup1Info LookupInfo1Selected { get; set; }
        public UserLookup2Info LookupInfo2Selected { get; set; }
        /// <summary>Days before a licence expires when the work order is made.</summary>
        public decimal NotifyDaysPend { get; set; }
        /// <summary>Percentage of a title's licences in use when the work order is made.</summary>
        public decimal NotifyUsageLevel { get; set; }

        static T Named<T>(string table, object id, string column) where T : InfoObject, new()
        {
            DataRow row = DataStore.Find(table, id);
            return row == null ? new T { Name = string.Empty } : new T { Id = (int)row["Id"], Name = (string)row[column] };
        }

        public void CancelChanges()
        {
            DataRow row = DataStore.Find("WorkOrderTemplate", _key);
            Func<string, object> value = column => row == null ? DBNull.Value : row[column];
            IsWorkOrderGenerationEnabled = value("IsWorkOrderGenerationEnabled") as bool? ?? false;
            WorkOrderSummary = value("WorkOrderSummary") as string;
            Description = value("Description") as string;
            Category = value("Category") as string;
            TaskType = value("TaskType") as string;
            SubTaskType = value("SubTaskType") as string;
            PrioritySelected = Named<PriorityInfo>("Priority", value("PriorityId"), "Name");
            TechnicianSelected = Named<TechnicianInfo>("Technician", value("TechnicianId"), "Name");
            LookupInfo1Selected = Named<UserLookup1Info>("UserLookup1", value("UserLookup1Id"), "Value");
            LookupInfo1Selected.Value = LookupInfo1Selected.Name;
            LookupInfo2Selected = Named<UserLookup2Info>("UserLookup2", value("UserLookup2Id"), "Value");
            LookupInfo2Selected.Value = LookupInfo2Selected.Name;
            NotifyDaysPend = value("NotifyDaysPend") as int? ?? 30;
            NotifyUsageLevel = value("NotifyUsageLevel") as int? ?? 90;
        }

        public void SaveChanges()
        {
            DataTable table = DataStore.Data.Tables["WorkOrderTemplate"];
            DataRow row = table.Rows.Find(_key) ?? table.Rows.Add(_key);
            Func<InfoObject, object> id = info => info == null || info.Id == 0 ? DBNull.Value : (object)info.Id;
            row["IsWorkOrderGenerationEnabled"] = IsWorkOrderGenerationEnabled;
            row["WorkOrderSummary"] = (object)WorkOrderSummary ?? DBNull.Value;
            row["Description"] = (object)Description ?? DBNull.Value;
            row["Category"] = (object)Category ?? DBNull.Value;
            row["TaskType"] = (object)TaskType ?? DBNull.Value;
            row["SubTaskType"] = (object)SubTaskType ?? DBNull.Value;
            row["PriorityId"] = id(PrioritySelected);
            row["TechnicianId"] = id(TechnicianSelected);
            row["UserLookup1Id"] = id(LookupInfo1Selected);
            row["UserLookup2Id"] = id(LookupInfo2Selected);
            row["NotifyDaysPend"] = (int)NotifyDaysPend;
            row["NotifyUsageLevel"] = (int)NotifyUsageLevel;
            DataStore.Data.AcceptChanges();
        }

        public void Dispose() { }
    }
}
