// Stand-in for the host client's BrariVan.Business.SoftwareLicensing, written from the add-in's calls.
namespace BrariVan.Business.SoftwareLicensing
{
    /// <summary>
    /// The software licensing service on the data store. Titles, publishers and licence base data
    /// are read from and written to the store at once. A new licence is stored with its title by
    /// PersistSoftwareTitle; the licence actions (change, delete, retire, upgrade, renew, assign,
    /// revoke) store the change of a stored licence at once, in the session they are handed.
    /// Programs, files and master items of a stored title are stored as soon as they are added or removed.
    /// </summary>
    public class SoftwareLicensing : System.IDisposable
    {
        const int ActiveStatus = 1, RetiredStatus = 2, ExpiredStatus = 3;
        const int ManualOrigin = 1, UpgradeOrigin = 2, RenewalOrigin = 3;

        public SoftwareLicensing(Credentials credentials) { Credentials = credentials; }

        public Credentials Credentials { get; private set; }

        public void Dispose() { }

        static int TechnicianOf(DBSession session) { return session.Credentials.TechnicianId; }
        static DataTable Table(string name) { return DataStore.Data.Tables[name]; }
        static T Value<T>(DataRow row, string column) { return row[column] == DBNull.Value ? default(T) : (T)row[column]; }
        static object Db(object value) { return value ?? DBNull.Value; }

        // ---- Titles ----

        /// <summary>The title with all that belongs to it, or null; lockTitle takes its lock for this technician when no other holds it.</summary>
        public SoftwareTitle GetSoftwareTitle(DBSession dbSession, int softwareTitleId, bool lockTitle)
        {
            DataRow row = DataStore.Find("SoftwareTitle", softwareTitleId);
            if (row == null) return null;
            var title = new SoftwareTitle
            {
                Id = softwareTitleId, Name = (string)row["Name"], Comments = Value<string>(row, "Comments"), IsRetired = (bool)row["IsRetired"],
                IsTracked = (bool)row["IsTracked"], CreatedDate = Value<DateTime>(row, "CreatedDate"), LastModifiedDate = Value<DateTime>(row, "LastModifiedDate"),
                LastModifiedBy = TechnicianInfoOf(row["LastModifiedBy"]), Publisher = GetPublisher(dbSession, row["PublisherId"]) as Publisher
            };
            foreach (DataRow license in DataStore.Rows("License", "TitleId", softwareTitleId)) title.Licenses.Add(LoadLicense(license, title));
            foreach (DataRow program in DataStore.Rows("TitleProgram", "TitleId", softwareTitleId))
                title.InstallationVerification.AssociatedPrograms.Add(new AssociatedProgram { Id = (int)program["Id"], ProgramRelationship = ProgramOf((int)program["ProgramId"]), CreatedDate = Value<DateTime>(program, "CreatedDate"), LastModifiedDate = Value<DateTime>(program, "LastModifiedDate") });
            foreach (DataRow file in DataStore.Rows("TitleFile", "TitleId", softwareTitleId))
                title.InstallationVerification.AssociatedFiles.Add(new AssociatedFile { Id = (int)file["Id"], FileRelationship = FileOf((int)file["SoftwareId"]), CreatedDate = Value<DateTime>(file, "CreatedDate"), LastModifiedDate = Value<DateTime>(file, "LastModifiedDate") });
            foreach (DataRow rule in DataStore.Rows("TitleProduct", "TitleId", softwareTitleId))
                title.ProductReceiveRules.Add(new ProductReceiveRule { Id = (int)rule["Id"], ProductRelationship = GetProductRelationship(dbSession, rule["ProductId"]), LicenseCount = (int)rule["LicenseCount"], CreateGroupLicenses = (bool)rule["CreateGroupLicenses"] });
            RefreshAssets(title);
            if (lockTitle) LockSoftwareTitle(dbSession, title);
            else ReadLock(dbSession, title);
            return title;
        }

        void ReadLock(DBSession session, SoftwareTitle title)
        {
            int? holder = DataStore.TitleLockHolder(title.Id);
            title.WasLocked = holder == TechnicianOf(session);
            title.LockedBy = holder == null || title.WasLocked ? null : (string)DataStore.NameOf("Technician", holder.Value);
        }

        /// <summary>Takes the title's lock for this technician; when another holds it, WasLocked is false and LockedBy names him.</summary>
        public void LockSoftwareTitle(DBSession dBSession, SoftwareTitle title)
        {
            if (title.Id == 0) return;
            int? holder = DataStore.TitleLockHolder(title.Id);
            if (holder == null) Table("TitleLock").Rows.Add(title.Id, TechnicianOf(dBSession), DateTime.Now);
            ReadLock(dBSession, title);
        }

        /// <summary>Gives up this technician's lock of the title.</summary>
        public void UnlockSoftwareTitle(DBSession session, SoftwareTitle softwareTitle)
        {
            DataRow row = DataStore.Find("TitleLock", softwareTitle.Id);
            if (row != null && (int)row["TechnicianId"] == TechnicianOf(session)) row.Delete();
            softwareTitle.WasLocked = false;
        }

        /// <summary>Stores the title (new or changed) with its licences and their assets, and the programs, files and master items added before it was first stored.</summary>
        public void PersistSoftwareTitle(DBSession dBSession, SoftwareTitle title)
        {
            foreach (SoftwareTitleInfo other in FindSoftwareTitlesByName(dBSession, title.Name))
                if (other.Id != title.Id) throw new InvalidOperationException("A software title named " + title.Name + " already exists.");
            int? holder = DataStore.TitleLockHolder(title.Id);
            if (title.Id != 0 && holder != null && holder != TechnicianOf(dBSession)) throw new InvalidOperationException("The software title " + title.Name + " is locked by another technician.");
            int technician = TechnicianOf(dBSession);
            DataRow row = DataStore.Find("SoftwareTitle", title.Id);
            if (row == null)
            {
                title.Id = DataStore.NextId("SoftwareTitle");
                if (title.CreatedDate == default(DateTime)) title.CreatedDate = DateTime.Now;
                row = Table("SoftwareTitle").Rows.Add(title.Id, title.Name, DBNull.Value, null, false, true, false, 90, title.CreatedDate, DateTime.Now, technician);
            }
            row["Name"] = title.Name;
            row["PublisherId"] = title.Publisher == null || title.Publisher.Id == 0 ? DBNull.Value : (object)title.Publisher.Id;
            row["Comments"] = Db(title.Comments);
            row["IsRetired"] = title.IsRetired;
            row["IsTracked"] = title.IsTracked;
            row["LastModifiedDate"] = title.LastModifiedDate == default(DateTime) ? DateTime.Now : title.LastModifiedDate;
            row["LastModifiedBy"] = technician;
            foreach (AssociatedProgram program in title.InstallationVerification.AssociatedPrograms)
                if (program.Id == 0) program.Id = AddRelation("TitleProgram", title.Id, program.ProgramRelationship.Id, technician);
            foreach (AssociatedFile file in title.InstallationVerification.AssociatedFiles)
                if (file.Id == 0) file.Id = AddRelation("TitleFile", title.Id, file.FileRelationship.Id, technician);
            foreach (ProductReceiveRule rule in title.ProductReceiveRules)
                if (rule.Id == 0) rule.Id = AddRule(title.Id, rule);
            PersistLicenses(title, technician);
        }

        void PersistLicenses(SoftwareTitle title, int technician)
        {
            var kept = new List<int>();
            foreach (SoftwareLicense license in title.Licenses) if (license.Id != 0) kept.Add(license.Id);
            foreach (DataRow stored in DataStore.Rows("License", "TitleId", title.Id))
                if (!kept.Contains((int)stored["Id"])) DeleteLicenseRow(stored);
            foreach (SoftwareLicense license in title.Licenses) PersistLicense(title.Id, license, technician);
        }

        /// <summary>Stores the licence (a new one gets its id) with its assets; a retired licence holds none.</summary>
        static void PersistLicense(int titleId, SoftwareLicense license, int technician)
        {
            DataRow row = DataStore.Find("License", license.Id);
            if (row == null)
            {
                license.Id = DataStore.NextId("License");
                if (license.CreatedDate == default(DateTime)) license.CreatedDate = DateTime.Now;
                row = Table("License").NewRow();
                row["Id"] = license.Id;
                row["CreatedDate"] = license.CreatedDate;
                Table("License").Rows.Add(row);
            }
            row["TitleId"] = titleId;
            row["Description"] = Db(license.Description);
            row["SerialNumber"] = Db(license.SerialNumber);
            row["ActivationKey"] = Db(license.ActivationKey);
            row["LicenseCount"] = license.LicenseCount;
            row["TypeId"] = license.Type == null ? DBNull.Value : (object)license.Type.Id;
            row["SourceTypeId"] = license.SourceType == null ? DBNull.Value : (object)license.SourceType.Id;
            row["StatusId"] = license.IsRetired ? RetiredStatus : license.Status == null ? ActiveStatus : license.Status.Id;
            row["OriginId"] = license.Origin == null ? ManualOrigin : license.Origin.Id;
            row["DepartmentId"] = license.Department == null || license.Department.Id == 0 ? DBNull.Value : (object)license.Department.Id;
            row["LocationId"] = license.Location == null || license.Location.Id == 0 ? DBNull.Value : (object)license.Location.Id;
            row["VendorId"] = license.Vendor == null || license.Vendor.Id == 0 ? DBNull.Value : (object)license.Vendor.Id;
            row["PurchaseOrderNumber"] = Db(license.PurchaseInformation == null ? null : license.PurchaseInformation.PurchaseOrderNumber);
            row["PurchaseOrderDate"] = license.PurchaseInformation == null ? DBNull.Value : Db(license.PurchaseInformation.PurchaseOrderDate);
            row["ExpirationDate"] = Db(license.ExpirationDate);
            row["Comments"] = Db(license.Comments);
            row["PreviousLicenseId"] = license.PreviousLicenseId == null || license.PreviousLicenseId == 0 ? DBNull.Value : (object)license.PreviousLicenseId;
            row["LastModifiedDate"] = DateTime.Now;
            row["LastModifiedBy"] = technician;
            var assetIds = new List<int>();
            foreach (AssociatedAsset asset in license.AssociatedAssets) if (asset.AssetRelationship != null && !license.IsRetired) assetIds.Add(asset.AssetRelationship.Id);
            foreach (DataRow stored in DataStore.Rows("LicenseAsset", "LicenseId", license.Id))
                if (!assetIds.Remove((int)stored["AssetId"])) stored.Delete();
            foreach (int assetId in assetIds)
                Table("LicenseAsset").Rows.Add(DataStore.NextId("LicenseAsset"), license.Id, assetId, DateTime.Now, DateTime.Now, technician);
            foreach (AssociatedAsset asset in license.AssociatedAssets) asset.License = license;
        }

        /// <summary>Stores the change of a stored licence (a new one waits for its title's persist); the licences grid shows the licence as changed.</summary>
        void StoreLicense(DBSession session, SoftwareTitle title, SoftwareLicense license)
        {
            if (license.Id != 0) PersistLicense(title.Id, license, TechnicianOf(session));
            title.Licenses.ResetItem(title.Licenses.IndexOf(license));
        }

        static void DeleteLicenseRow(DataRow license)
        {
            foreach (DataRow asset in DataStore.Rows("LicenseAsset", "LicenseId", license["Id"])) asset.Delete();
            foreach (DataRow attachment in DataStore.Rows("LicenseAttachment", "LicenseId", license["Id"])) attachment.Delete();
            license.Delete();
        }

        /// <summary>Deletes a title and all that belongs to it; refused while another technician holds it or one of its licences is assigned.</summary>
        public void DeleteSoftwareTitle(DBSession dbSession, int titleId)
        {
            DataRow row = DataStore.Find("SoftwareTitle", titleId);
            if (row == null) throw new ObjectNotFoundException("No software title has the id " + titleId + ".");
            if (!DataStore.PermitDeleteTitle(titleId, TechnicianOf(dbSession)))
                throw new InvalidOperationException("The software title " + row["Name"] + " cannot be deleted: it is locked or has assigned licences.");
            foreach (DataRow license in DataStore.Rows("License", "TitleId", titleId)) DeleteLicenseRow(license);
            foreach (string relation in new[] { "TitleProgram", "TitleFile", "TitleProduct", "TitleLock" })
                foreach (DataRow related in DataStore.Rows(relation, "TitleId", titleId)) related.Delete();
            row.Delete();
        }

        /// <summary>Marks a title and its licences retired (their assets lose them); refused while another technician holds it.</summary>
        public void RetireSoftwareTitle(DBSession dbSession, int titleId)
        {
            DataRow row = DataStore.Find("SoftwareTitle", titleId);
            if (row == null) throw new ObjectNotFoundException("No software title has the id " + titleId + ".");
            int? holder = DataStore.TitleLockHolder(titleId);
            if (holder != null && holder != TechnicianOf(dbSession)) throw new InvalidOperationException("The software title " + row["Name"] + " is locked by another technician.");
            row["IsRetired"] = true;
            row["LastModifiedDate"] = DateTime.Now;
            row["LastModifiedBy"] = TechnicianOf(dbSession);
            foreach (DataRow license in DataStore.Rows("License", "TitleId", titleId))
            {
                license["StatusId"] = RetiredStatus;
                foreach (DataRow asset in DataStore.Rows("LicenseAsset", "LicenseId", license["Id"])) asset.Delete();
            }
        }

        /// <summary>The title's info; throws ObjectNotFoundException for an unknown id.</summary>
        public SoftwareTitleInfo GetSoftwareTitleInfo(DBSession dbSession, int id)
        {
            DataRow row = DataStore.Find("SoftwareTitle", id);
            if (row == null) throw new ObjectNotFoundException("No software title has the id " + id + ".");
            int? holder = DataStore.TitleLockHolder(id);
            return new SoftwareTitleInfo { Id = id, Name = (string)row["Name"], LockedBy = holder == null || holder == TechnicianOf(dbSession) ? null : (string)DataStore.NameOf("Technician", holder.Value) };
        }

        /// <summary>The infos of the stored titles among the ids; LockedBy names another technician who holds one.</summary>
        public SoftwareTitleInfoCollection GetSoftwareTitleInfosForIds(DBSession session, IdCollection ids)
        {
            var infos = new SoftwareTitleInfoCollection();
            foreach (int id in ids) if (DataStore.Find("SoftwareTitle", id) != null) infos.Add(GetSoftwareTitleInfo(session, id));
            return infos;
        }

        public SoftwareTitlePermissionCollection GetSoftwareTitlePermissions(DBSession session, IdCollection selectedSoftwareTitleIds)
        {
            var permissions = new SoftwareTitlePermissionCollection();
            foreach (int id in selectedSoftwareTitleIds)
                if (DataStore.Find("SoftwareTitle", id) != null)
                    permissions.Add(new SoftwareTitlePermission { Id = id, CanBeDeleted = DataStore.PermitDeleteTitle(id, TechnicianOf(session)), CanBeModified = DataStore.PermitModifyTitle(id, TechnicianOf(session)) });
            return permissions;
        }

        /// <summary>The titles of that name, whatever its case.</summary>
        public SoftwareTitleInfoCollection FindSoftwareTitlesByName(DBSession session, string titleName)
        {
            var infos = new SoftwareTitleInfoCollection();
            foreach (DataRow row in Table("SoftwareTitle").Rows)
                if (row.RowState != DataRowState.Deleted && string.Equals((string)row["Name"], (titleName ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase))
                    infos.Add(GetSoftwareTitleInfo(session, (int)row["Id"]));
            return infos;
        }

        public SearchHandler SearchSoftwareTitles(DBSession dbSession, object searchString) { return new SearchHandler("vSL_SoftwareTitle$All", (string)searchString, "Name", "Publisher", "Comments"); }
        public DataSet GetSoftwareTitleSearchResults(DBSession dbSession, SearchHandler search) { return search.Result; }

        // ---- A title's programs, files and master items ----

        public SearchHandler SearchPrograms(DBSession dbSession, object searchString) { return new SearchHandler("vIN_InstalledProgram", (string)searchString, "Name", "Publisher", "Version"); }
        public SearchHandler SearchSoftwareFiles(DBSession dbSession, object searchString) { return new SearchHandler("vSOFTWARE", (string)searchString, "Name", "Description", "ProductName", "Vendor"); }

        /// <summary>The search's rows less those whose key is among the ids.</summary>
        static DataSet Excluding(SearchHandler searchHandler, string key, IEnumerable<int> ids)
        {
            DataSet result = searchHandler.Result.Copy();
            var excluded = new HashSet<int>(ids);
            foreach (DataRow row in result.Tables[0].Select())
                if (excluded.Contains((int)row[key])) row.Delete();
            result.AcceptChanges();
            return result;
        }

        public DataSet GetAvailableProgramsSearchResults(DBSession dbSession, SoftwareTitle title, SearchHandler searchHandler)
        {
            return Excluding(searchHandler, "Id", title.InstallationVerification.AssociatedPrograms.ConvertAll(program => program.ProgramRelationship.Id));
        }

        public DataSet GetAvailableSoftwareFilesSearchResults(DBSession dbSession, SoftwareTitle title, SearchHandler searchHandler)
        {
            return Excluding(searchHandler, "SoftwareId", title.InstallationVerification.AssociatedFiles.ConvertAll(file => file.FileRelationship.Id));
        }

        public DataSet GetAvailableMasterItemsSearchResults(DBSession dbSession, SoftwareTitle title, SearchHandler searchHandler)
        {
            return Excluding(searchHandler, "Product_Id", title.ProductReceiveRules.ConvertAll(rule => rule.ProductRelationship.Id));
        }

        /// <summary>The assets found less those that hold one of the title's licences that are not retired.</summary>
        public DataSet GetAvailableAssetsSearchResults(DBSession dbSession, SoftwareTitle title, SoftwareLicense license, SearchHandler searchHandler)
        {
            var licensed = new List<int>();
            foreach (SoftwareLicense titleLicense in LicensesOf(title, license))
                foreach (AssociatedAsset asset in titleLicense.AssociatedAssets) if (asset.AssetRelationship != null && !titleLicense.IsRetired) licensed.Add(asset.AssetRelationship.Id);
            return Excluding(searchHandler, "WS_NUM", licensed);
        }

        static IEnumerable<SoftwareLicense> LicensesOf(SoftwareTitle title, SoftwareLicense license)
        {
            var licenses = new List<SoftwareLicense>(title.Licenses);
            if (!licenses.Contains(license)) licenses.Add(license);
            return licenses;
        }

        int AddRelation(string table, int titleId, int itemId, int technician)
        {
            int id = DataStore.NextId(table);
            Table(table).Rows.Add(id, titleId, itemId, DateTime.Now, DateTime.Now, technician);
            return id;
        }

        int AddRule(int titleId, ProductReceiveRule rule)
        {
            int id = DataStore.NextId("TitleProduct");
            Table("TitleProduct").Rows.Add(id, titleId, rule.ProductRelationship.Id, rule.LicenseCount, rule.CreateGroupLicenses);
            return id;
        }

        /// <summary>Adds the installed programs to the title (and to the store when the title is stored).</summary>
        public void AddProgramsToSoftwareTitle(DBSession dBSession, SoftwareTitle softwareTitle, IdCollection installedProgramIds)
        {
            foreach (int id in installedProgramIds)
            {
                if (softwareTitle.InstallationVerification.AssociatedPrograms.Exists(program => program.ProgramRelationship.Id == id)) continue;
                // The link is written first, so the program's SoftwareTitle reads this title.
                int linkId = softwareTitle.Id != 0 ? AddRelation("TitleProgram", softwareTitle.Id, id, TechnicianOf(dBSession)) : 0;
                softwareTitle.InstallationVerification.AssociatedPrograms.Add(new AssociatedProgram { Id = linkId, ProgramRelationship = ProgramOf(id), CreatedDate = DateTime.Now, LastModifiedDate = DateTime.Now });
            }
            RefreshAssets(softwareTitle);
        }

        public void RemoveProgramsFromSoftwareTitle(DBSession dBSession, SoftwareTitle softwareTitle, ProgramRelationshipCollection programRelationshipsToRemove)
        {
            foreach (ProgramRelationship relationship in programRelationshipsToRemove)
            {
                softwareTitle.InstallationVerification.AssociatedPrograms.RemoveAll(program => program.ProgramRelationship.Id == relationship.Id);
                foreach (DataRow row in DataStore.Rows("TitleProgram", "TitleId", softwareTitle.Id)) if ((int)row["ProgramId"] == relationship.Id) row.Delete();
            }
            RefreshAssets(softwareTitle);
        }

        public void AddFilesToSoftwareTitle(DBSession dbSession, SoftwareTitle softwareTitle, IdCollection installedFileIds)
        {
            foreach (int id in installedFileIds)
            {
                if (softwareTitle.InstallationVerification.AssociatedFiles.Exists(file => file.FileRelationship.Id == id)) continue;
                var associated = new AssociatedFile { FileRelationship = FileOf(id), CreatedDate = DateTime.Now, LastModifiedDate = DateTime.Now };
                if (softwareTitle.Id != 0) associated.Id = AddRelation("TitleFile", softwareTitle.Id, id, TechnicianOf(dbSession));
                softwareTitle.InstallationVerification.AssociatedFiles.Add(associated);
            }
            RefreshAssets(softwareTitle);
        }

        public void RemoveFilesFromSoftwareTitle(DBSession dbSession, SoftwareTitle softwareTitle, FileRelationshipCollection selectedFileRelationships)
        {
            foreach (FileRelationship relationship in selectedFileRelationships)
            {
                softwareTitle.InstallationVerification.AssociatedFiles.RemoveAll(file => file.FileRelationship.Id == relationship.Id);
                foreach (DataRow row in DataStore.Rows("TitleFile", "TitleId", softwareTitle.Id)) if ((int)row["SoftwareId"] == relationship.Id) row.Delete();
            }
            RefreshAssets(softwareTitle);
        }

        /// <summary>Adds master items (product ids) to a title, given as the title or its id; one licence per item received, by default.</summary>
        public void AddMasterItemsToSoftwareTitle(DBSession dbSession, object softwareTitle, IdCollection productIds)
        {
            var title = softwareTitle as SoftwareTitle;
            int titleId = title != null ? title.Id : System.Convert.ToInt32(softwareTitle);
            foreach (int productId in productIds)
            {
                bool present = title != null ? title.ProductReceiveRules.Exists(rule => rule.ProductRelationship.Id == productId)
                    : Array.Exists(DataStore.Rows("TitleProduct", "TitleId", titleId), row => (int)row["ProductId"] == productId);
                if (present) continue;
                var rule = new ProductReceiveRule { ProductRelationship = GetProductRelationship(dbSession, productId), LicenseCount = 1 };
                if (titleId != 0) rule.Id = AddRule(titleId, rule);
                if (title != null) title.ProductReceiveRules.Add(rule);
            }
        }

        public void RemoveMasterItemsFromSoftwareTitle(DBSession dbSession, object softwareTitle, ProductRelationshipCollection productRelationshipCollection)
        {
            var title = softwareTitle as SoftwareTitle;
            int titleId = title != null ? title.Id : System.Convert.ToInt32(softwareTitle);
            foreach (ProductRelationship product in productRelationshipCollection)
            {
                if (title != null) title.ProductReceiveRules.RemoveAll(rule => rule.ProductRelationship.Id == product.Id);
                foreach (DataRow row in DataStore.Rows("TitleProduct", "TitleId", titleId)) if ((int)row["ProductId"] == product.Id) row.Delete();
            }
        }

        /// <summary>The master item (product) of that id.</summary>
        public ProductRelationship GetProductRelationship(DBSession dbSession, object id)
        {
            DataRow row = DataStore.Find("Product", id);
            if (row == null) throw new ObjectNotFoundException("No master item has the id " + id + ".");
            return new ProductRelationship
            {
                Id = (int)row["Id"], Name = (string)row["Name"], Manufacturer = Value<string>(row, "Manufacturer"), Type = DataStore.NameOf("ProductType", row["ProductTypeId"]) as string,
                PartNumber = Value<string>(row, "PartNumber"), Version = Value<string>(row, "Version"), Vendor = DataStore.NameOf("Vendor", row["VendorId"]) as string,
                Price = Value<decimal>(row, "Price"), Warrenty = Value<string>(row, "Warranty"), Support = Value<string>(row, "Support"),
                MaintenanceVendor = Value<string>(row, "MaintenanceVendor"), Contact = Value<string>(row, "Contact"), Comments = Value<string>(row, "Comments")
            };
        }

        static ProgramRelationship ProgramOf(int id)
        {
            DataRow row = DataStore.Find("InstalledProgram", id);
            if (row == null) throw new ObjectNotFoundException("No installed program has the id " + id + ".");
            DataRow[] titles = DataStore.Rows("TitleProgram", "ProgramId", id);
            return new ProgramRelationship { Id = id, Name = (string)row["Name"], Publisher = Value<string>(row, "Publisher"), Version = Value<string>(row, "Version"), SoftwareTitle = titles.Length == 0 ? null : DataStore.NameOf("SoftwareTitle", titles[0]["TitleId"]) as string };
        }

        static FileRelationship FileOf(int id)
        {
            DataRow row = DataStore.Find("InstalledFile", id);
            if (row == null) throw new ObjectNotFoundException("No installed file has the id " + id + ".");
            return new FileRelationship
            {
                Id = id, Name = (string)row["Name"], Description = Value<string>(row, "Description"), Extension = Value<string>(row, "Extension"), ProductName = Value<string>(row, "ProductName"),
                ProductVersion = Value<string>(row, "ProductVersion"), Vendor = Value<string>(row, "Vendor"), FileVersion = Value<string>(row, "FileVersion"), Size = Value<int>(row, "Size")
            };
        }

        /// <summary>
        /// Rebuilds, in place, the title's assets: those on which one of its programs or files is
        /// installed and those holding one of its licences that is not retired; the title tells of its new counts.
        /// </summary>
        static void RefreshAssets(SoftwareTitle title)
        {
            HashSet<int> installed = InstalledAssets(title);
            var assigned = new Dictionary<int, SoftwareLicense>();
            foreach (SoftwareLicense license in title.Licenses)
            {
                license.Title = title;
                if (license.IsRetired) continue;
                foreach (AssociatedAsset asset in license.AssociatedAssets)
                    if (asset.AssetRelationship != null) { assigned[asset.AssetRelationship.Id] = license; asset.AssetRelationship.HasSoftwareTitle = installed.Contains(asset.AssetRelationship.Id); }
            }
            var ids = new SortedSet<int>(installed);
            ids.UnionWith(assigned.Keys);
            title.AssociatedAssets.Clear();
            foreach (int id in ids)
            {
                DataRow row = DataStore.Find("Asset", id);
                if (row == null) continue;
                SoftwareLicense license;
                assigned.TryGetValue(id, out license);
                title.AssociatedAssets.Add(new AssetRepresentation
                {
                    AssetId = id, Identifier = (string)row["Identifier"], Name = Value<string>(row, "Name"), UserName = Value<string>(row, "UserName"), AssetType = Value<string>(row, "AssetType"),
                    Department = DataStore.NameOf("Department", row["DepartmentId"]) as string, Location = DataStore.NameOf("Location", row["LocationId"]) as string,
                    LastAuditDate = row["LastAuditDate"] as DateTime?, IsInstalled = installed.Contains(id),
                    AssignedLicense = license == null ? null : (license.Description ?? string.Empty) + " (" + license.LicenseCount + ")",
                    AssignedLicenseId = license == null ? (int?)null : license.Id
                });
            }
            title.CountsChanged();
        }

        /// <summary>The assets on which one of the title's programs or files is installed.</summary>
        static HashSet<int> InstalledAssets(SoftwareTitle title)
        {
            var installed = new HashSet<int>();
            foreach (AssociatedProgram program in title.InstallationVerification.AssociatedPrograms)
                foreach (DataRow row in DataStore.Rows("AssetProgram", "ProgramId", program.ProgramRelationship.Id)) installed.Add((int)row["AssetId"]);
            foreach (AssociatedFile file in title.InstallationVerification.AssociatedFiles)
                foreach (DataRow row in DataStore.Rows("AssetFile", "SoftwareId", file.FileRelationship.Id)) installed.Add((int)row["AssetId"]);
            return installed;
        }

        // ---- Publishers and licence base data ----

        internal static T Entity<T>(string table, object id) where T : BrariVan.Core.BOM.BusinessObject, new()
        {
            DataRow row = DataStore.Find(table, id);
            if (row == null) return null;
            var entity = new T { Id = (int)row["Id"], Name = (string)row["Name"] };
            if (!row.Table.Columns.Contains("CreatedDate")) return entity;
            entity.CreatedDate = Value<DateTime>(row, "CreatedDate");
            entity.LastModifiedDate = Value<DateTime>(row, "LastModifiedDate");
            entity.LastModifiedBy = TechnicianInfoOf(row["LastModifiedBy"]);
            return entity;
        }

        internal static T Info<T>(string table, object id) where T : BrariVan.Core.BOM.InfoObject, new()
        {
            DataRow row = DataStore.Find(table, id);
            return row == null ? null : new T { Id = (int)row["Id"], Name = (string)row["Name"] };
        }

        static TechnicianInfo TechnicianInfoOf(object id) { return Info<TechnicianInfo>("Technician", id); }

        /// <summary>Stores a new or changed publisher or licence base data entry; its name must be unique.</summary>
        static void Persist(DBSession session, string table, BrariVan.Core.BOM.BusinessObject entity)
        {
            foreach (DataRow other in Table(table).Rows)
                if (other.RowState != DataRowState.Deleted && (int)other["Id"] != entity.Id && string.Equals((string)other["Name"], entity.Name, StringComparison.OrdinalIgnoreCase))
                    throw new InvalidOperationException("An entry named " + entity.Name + " already exists.");
            DataRow row = DataStore.Find(table, entity.Id);
            if (row == null)
            {
                entity.Id = DataStore.NextId(table);
                if (entity.CreatedDate == default(DateTime)) entity.CreatedDate = DateTime.Now;
                row = Table(table).Rows.Add(entity.Id, entity.Name, entity.CreatedDate, DateTime.Now, TechnicianOf(session));
            }
            row["Name"] = entity.Name;
            row["LastModifiedDate"] = entity.LastModifiedDate == default(DateTime) ? DateTime.Now : entity.LastModifiedDate;
            row["LastModifiedBy"] = TechnicianOf(session);
        }

        /// <summary>Deletes a base data entry; refused while a row of the using table names it.</summary>
        static void Delete(string table, int id, string usingTable, string usingColumn)
        {
            DataRow row = DataStore.Find(table, id);
            if (row == null) throw new ObjectNotFoundException("No " + table + " has the id " + id + ".");
            if (DataStore.Rows(usingTable, usingColumn, id).Length > 0) throw new InvalidOperationException(row["Name"] + " is in use and cannot be deleted.");
            row.Delete();
        }

        public object GetPublisher(object parentDBSession, object id) { return Entity<Publisher>("Publisher", id); }
        public PublisherInfo GetPublisherInfo(DBSession dbSession, object id) { return Info<PublisherInfo>("Publisher", id); }
        public Publisher Convert(DBSession dbSession, PublisherInfo info) { return info == null ? null : Entity<Publisher>("Publisher", info.Id); }
        public void PersistPublisher(DBSession dBSession, Publisher publisher) { Persist(dBSession, "Publisher", publisher); }
        public void DeletePublisher(DBSession dbSession, int id) { Delete("Publisher", id, "SoftwareTitle", "PublisherId"); }

        public SoftwareLicenseType GetSoftwareLicenseType(DBSession dbSession, int id) { return Entity<SoftwareLicenseType>("LicenseType", id); }
        public SoftwareLicenseTypeInfo GetSoftwareLicenseTypeInfo(DBSession dbSession, int id) { return Info<SoftwareLicenseTypeInfo>("LicenseType", id); }
        public SoftwareLicenseType Convert(DBSession dbSession, SoftwareLicenseTypeInfo info) { return info == null ? null : Entity<SoftwareLicenseType>("LicenseType", info.Id); }
        public void PersistSoftwareLicenseType(DBSession dBSession, SoftwareLicenseType softwareLicenseType) { Persist(dBSession, "LicenseType", softwareLicenseType); }
        public void DeleteSoftwareLicenseType(DBSession dbSession, int id) { Delete("LicenseType", id, "License", "TypeId"); }

        /// <summary>Every licence type.</summary>
        public SoftwareLicenseTypeCollection GetSoftwareLicenseTypes(DBSession dbSession)
        {
            var types = new SoftwareLicenseTypeCollection();
            foreach (DataRow row in Table("LicenseType").Rows) if (row.RowState != DataRowState.Deleted) types.Add(Entity<SoftwareLicenseType>("LicenseType", row["Id"]));
            return types;
        }

        /// <summary>The licence types of that name, whatever its case.</summary>
        public SoftwareLicenseTypeCollection FindSoftwareLicenseTypesByName(DBSession session, string licenseTypeName)
        {
            SoftwareLicenseTypeCollection types = GetSoftwareLicenseTypes(session);
            types.RemoveAll(type => !string.Equals(type.Name, (licenseTypeName ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
            return types;
        }

        public SoftwareLicenseSourceType GetSoftwareLicenseSourceType(DBSession dbSession, int id) { return Entity<SoftwareLicenseSourceType>("LicenseSourceType", id); }
        public SoftwareLicenseSourceTypeInfo GetSoftwareLicenseSourceTypeInfo(DBSession dbSession, int id) { return Info<SoftwareLicenseSourceTypeInfo>("LicenseSourceType", id); }
        public SoftwareLicenseSourceType Convert(DBSession dbSession, SoftwareLicenseSourceTypeInfo info) { return info == null ? null : Entity<SoftwareLicenseSourceType>("LicenseSourceType", info.Id); }
        public void PersistSoftwareLicenseSourceType(DBSession dBSession, SoftwareLicenseSourceType softwareLicenseSourceType) { Persist(dBSession, "LicenseSourceType", softwareLicenseSourceType); }
        public void DeleteSoftwareLicenseSourceType(DBSession dbSession, int id) { Delete("LicenseSourceType", id, "License", "SourceTypeId"); }

        // ---- Licences ----

        SoftwareLicense LoadLicense(DataRow row, SoftwareTitle title)
        {
            var license = new SoftwareLicense
            {
                Id = (int)row["Id"], Title = title, Description = Value<string>(row, "Description"), SerialNumber = Value<string>(row, "SerialNumber"),
                ActivationKey = Value<string>(row, "ActivationKey"), LicenseCount = (int)row["LicenseCount"], ExpirationDate = row["ExpirationDate"] as DateTime?,
                Comments = Value<string>(row, "Comments"), PreviousLicenseId = row["PreviousLicenseId"] as int?,
                Status = StatusOf(Value<int>(row, "StatusId")), Origin = OriginOf(Value<int>(row, "OriginId")),
                Type = Entity<SoftwareLicenseType>("LicenseType", row["TypeId"]), SourceType = Entity<SoftwareLicenseSourceType>("LicenseSourceType", row["SourceTypeId"]),
                Department = Entity<Department>("Department", row["DepartmentId"]), Location = Entity<Location>("Location", row["LocationId"]), Vendor = Info<VendorInfo>("Vendor", row["VendorId"]),
                CreatedDate = Value<DateTime>(row, "CreatedDate"), LastModifiedDate = Value<DateTime>(row, "LastModifiedDate"), LastModifiedBy = TechnicianInfoOf(row["LastModifiedBy"])
            };
            license.IsRetired = license.Status != null && license.Status.Id == RetiredStatus;
            license.PurchaseInformation.PurchaseOrderNumber = Value<string>(row, "PurchaseOrderNumber");
            license.PurchaseInformation.PurchaseOrderDate = row["PurchaseOrderDate"] as DateTime?;
            foreach (DataRow asset in DataStore.Rows("LicenseAsset", "LicenseId", license.Id))
            {
                AssociatedAsset associated = AssetOf((int)asset["AssetId"], license);
                associated.Id = (int)asset["Id"];
                associated.LastModifiedDate = Value<DateTime>(asset, "LastModifiedDate");
                associated.LastModifiedBy = TechnicianInfoOf(asset["LastModifiedBy"]);
                license.AssociatedAssets.Add(associated);
            }
            foreach (DataRow attachment in DataStore.Rows("LicenseAttachment", "LicenseId", license.Id))
                license.Attachments.Add(new BaseAttachment { Name = attachment["Name"] });
            return license;
        }

        static AssociatedAsset AssetOf(int assetId, SoftwareLicense license)
        {
            DataRow row = DataStore.Find("Asset", assetId);
            if (row == null) throw new ObjectNotFoundException("No asset has the id " + assetId + ".");
            return new AssociatedAsset
            {
                IsLicensed = true, License = license, LastModifiedDate = DateTime.Now,
                AssetRelationship = new AssetRelationship
                {
                    Id = assetId, Identifier = (string)row["Identifier"], Name = Value<string>(row, "Name"), UserName = Value<string>(row, "UserName"), AssetType = Value<string>(row, "AssetType"),
                    LastAuditDate = row["LastAuditDate"] as DateTime?, Department = DataStore.NameOf("Department", row["DepartmentId"]) as string,
                    DepartmentNumber = DataStore.NameOf("Department", row["DepartmentId"], "Number") as string, Location = DataStore.NameOf("Location", row["LocationId"]) as string
                }
            };
        }

        static SoftwareLicenseStatus StatusOf(int id)
        {
            DataRow row = DataStore.Find("LicenseStatus", id);
            return row == null ? null : new SoftwareLicenseStatus { Id = id, Description = (string)row["Description"] };
        }

        static SoftwareLicenseOrigin OriginOf(int id)
        {
            DataRow row = DataStore.Find("LicenseOrigin", id);
            return row == null ? null : new SoftwareLicenseOrigin { Id = id, Name = (string)row["Name"] };
        }

        public SoftwareLicenseStatus GetSoftwareLicenseStatus(DBSession dbSession, int id) { return StatusOf(id); }
        public SoftwareLicenseOrigin GetSoftwareLicenseOrigins(DBSession dbSession, int id) { return OriginOf(id); }

        /// <summary>The permissions of the stored licences among the ids: a licence may be changed or deleted while it is not retired and its title may be changed.</summary>
        public SoftwareLicensePermissionCollection GetSoftwareLicensePermissions(DBSession dbSession, IdCollection licenseIds)
        {
            var permissions = new SoftwareLicensePermissionCollection();
            foreach (int id in licenseIds)
            {
                DataRow row = DataStore.Find("License", id);
                if (row == null) continue;
                bool changeable = (int)row["StatusId"] != RetiredStatus && DataStore.PermitModifyTitle((int)row["TitleId"], TechnicianOf(dbSession));
                permissions.Add(new SoftwareLicensePermission { Id = id, CanBeViewed = true, CanBeModified = changeable, CanBeDeleted = changeable });
            }
            return permissions;
        }

        /// <summary>Adds a new licence to the title; the title's persist stores it.</summary>
        public void AddSoftwareLicense(DBSession dbSession, SoftwareTitle currentTitle, SoftwareLicense newLicense)
        {
            if (newLicense.Status == null) newLicense.Status = StatusOf(ActiveStatus);
            if (newLicense.Origin == null) newLicense.Origin = OriginOf(ManualOrigin);
            newLicense.Title = currentTitle;
            if (!currentTitle.Licenses.Contains(newLicense)) currentTitle.Licenses.Add(newLicense);
            RefreshAssets(currentTitle);
        }

        /// <summary>After a licence was edited: its status follows its expiry date, and it may not hold more assets than seats; the change is stored.</summary>
        public void HandleLicenseChanged(DBSession dbSession, SoftwareTitle softwareTitle, SoftwareLicense cloneLicenseBasicData, SoftwareLicense license)
        {
            if (license.LicenseCount < license.AssociatedAssets.Count)
                throw new InvalidOperationException("The licence has " + license.AssociatedAssets.Count + " assets and only " + license.LicenseCount + " seats.");
            if (!license.IsRetired) license.Status = StatusOf(license.IsExpired ? ExpiredStatus : ActiveStatus);
            StoreLicense(dbSession, softwareTitle, license);
            RefreshAssets(softwareTitle);
        }

        /// <summary>A purchase order number that names a stored order gives the licence that order's date and vendor.</summary>
        public void HandlePurchaseOrderNumberChange(DBSession session, SoftwareLicense license)
        {
            string number = license.PurchaseInformation == null ? null : license.PurchaseInformation.PurchaseOrderNumber;
            DataRow[] orders = DataStore.Rows("PurchaseOrder", "Number", number ?? string.Empty);
            if (orders.Length == 0) return;
            license.PurchaseInformation.PurchaseOrderDate = orders[0]["OrderDate"] as DateTime?;
            if (orders[0]["VendorId"] != DBNull.Value) license.Vendor = Info<VendorInfo>("Vendor", orders[0]["VendorId"]);
        }

        /// <summary>Retires the licence: its assets lose it in the store and on the title; its own list keeps them, so the caller can count them.</summary>
        public void RetireLicense(DBSession dbSession, SoftwareTitle title, SoftwareLicense licenseToRetire)
        {
            licenseToRetire.Status = StatusOf(RetiredStatus);
            licenseToRetire.IsRetired = true;
            StoreLicense(dbSession, title, licenseToRetire);
            RefreshAssets(title);
        }

        public SoftwareLicense UpgradeLicense(DBSession dbSession, SoftwareTitle title, SoftwareLicense licenseToUpgrade, string description, int licenseCount, AssociatedAssetCollection assets)
        {
            return Replace(dbSession, title, licenseToUpgrade, description, licenseCount, assets, UpgradeOrigin, licenseToUpgrade.ExpirationDate);
        }

        /// <summary>Renews the licence: a new licence of a year more (from its expiry, or today).</summary>
        public SoftwareLicense RenewLicense(DBSession dbSession, SoftwareTitle title, SoftwareLicense licenseToRenew, string description, int licenseCount, AssociatedAssetCollection assets)
        {
            DateTime from = licenseToRenew.ExpirationDate ?? DateTime.Today;
            return Replace(dbSession, title, licenseToRenew, description, licenseCount, assets, RenewalOrigin, from.AddYears(1));
        }

        /// <summary>
        /// A new licence of the title for a part of the old one: its seats and assets given. The old
        /// one keeps the other seats and assets, and is retired when all its seats move. Both are stored.
        /// </summary>
        SoftwareLicense Replace(DBSession session, SoftwareTitle title, SoftwareLicense old, string description, int licenseCount, AssociatedAssetCollection assets, int origin, DateTime? expirationDate)
        {
            if (assets.Count > licenseCount) throw new InvalidOperationException("The new licence has " + licenseCount + " seats for " + assets.Count + " assets.");
            var license = (SoftwareLicense)old.Clone(true, false);
            license.Id = 0;
            license.Attachments = new BaseAttachmentCollection();
            license.Description = description;
            license.LicenseCount = licenseCount;
            license.ExpirationDate = expirationDate;
            license.PreviousLicenseId = old.Id;
            license.Origin = OriginOf(origin);
            license.Status = StatusOf(ActiveStatus);
            license.IsRetired = false;
            license.CreatedDate = DateTime.Now;
            foreach (AssociatedAsset asset in assets)
                if (asset.AssetRelationship != null) license.AssociatedAssets.Add(AssetOf(asset.AssetRelationship.Id, license));
            old.AssociatedAssets.RemoveAll(assets.Contains);
            if (licenseCount < old.LicenseCount) old.LicenseCount -= licenseCount;
            else { old.Status = StatusOf(RetiredStatus); old.IsRetired = true; }
            title.Licenses.Add(license);
            if (title.Id != 0) PersistLicense(title.Id, license, TechnicianOf(session));
            StoreLicense(session, title, old);
            RefreshAssets(title);
            return license;
        }

        /// <summary>Removes the licences from the title and the store.</summary>
        public void DeleteSoftwareLicenses(DBSession dbSession, SoftwareTitle softwareTitle, SoftwareLicenseCollection licensesToBeDeleted)
        {
            foreach (SoftwareLicense license in licensesToBeDeleted)
            {
                softwareTitle.Licenses.Remove(license);
                DataRow row = DataStore.Find("License", license.Id);
                if (row != null) DeleteLicenseRow(row);
            }
            RefreshAssets(softwareTitle);
        }

        /// <summary>
        /// Gives the licence to the assets (each leaves another licence of the title it held); refused beyond the licence's seats.
        /// The title's assets follow when the licence is accepted (HandleLicenseChanged, AddSoftwareLicense) or assigned.
        /// </summary>
        public void AddAssetsToLicense(DBSession dbSession, SoftwareLicense license, SoftwareTitle title, IdCollection selectedAssetIds)
        {
            var ids = new List<int>();
            foreach (int id in selectedAssetIds)
                if (!ids.Contains(id) && !license.AssociatedAssets.Exists(asset => asset.AssetRelationship != null && asset.AssetRelationship.Id == id)) ids.Add(id);
            if (license.AssociatedAssets.Count + ids.Count > license.LicenseCount)
                throw new InvalidOperationException("The licence has " + license.LicenseCount + " seats.");
            HashSet<int> installed = InstalledAssets(title);
            foreach (int id in ids)
            {
                foreach (SoftwareLicense other in title.Licenses) other.AssociatedAssets.RemoveAll(asset => asset.AssetRelationship != null && asset.AssetRelationship.Id == id);
                AssociatedAsset added = AssetOf(id, license);
                added.AssetRelationship.HasSoftwareTitle = installed.Contains(id);
                license.AssociatedAssets.Add(added);
            }
        }

        /// <summary>Assigns the licence to the title's assets; refused beyond its free seats; the licence is stored.</summary>
        public void AssignLicense(DBSession dbSession, object title, AssetRepresentationCollection assets, SoftwareLicense license)
        {
            var ids = new IdCollection();
            foreach (AssetRepresentation asset in assets) ids.Add(asset.AssetId);
            AddAssetsToLicense(dbSession, license, (SoftwareTitle)title, ids);
            StoreLicense(dbSession, (SoftwareTitle)title, license);
            RefreshAssets((SoftwareTitle)title);
        }

        /// <summary>Takes the title's licences from the assets and stores the licences that lost them.</summary>
        public void RevokeLicense(DBSession dbSession, object title, AssetRepresentationCollection assets)
        {
            var softwareTitle = (SoftwareTitle)title;
            foreach (SoftwareLicense license in softwareTitle.Licenses)
                if (license.AssociatedAssets.RemoveAll(asset => asset.AssetRelationship != null && assets.Exists(representation => representation.AssetId == asset.AssetRelationship.Id)) > 0)
                    StoreLicense(dbSession, softwareTitle, license);
            RefreshAssets(softwareTitle);
        }
    }

    public class SoftwareLicensingFactory
    {
        public static SoftwareLicensing GetInstance(object credentials) { return new SoftwareLicensing((Credentials)credentials); }
    }

    public class SoftwareLicensingSecurableOperations
    {
        public static readonly SecurableOperation AddOnTheFlyPublisher = new SecurableOperation("AddOnTheFlyPublisher");
        public static readonly SecurableOperation AddOnTheFlySoftwareLicenseSourceType = new SecurableOperation("AddOnTheFlySoftwareLicenseSourceType");
        public static readonly SecurableOperation AddOnTheFlySoftwareLicenseType = new SecurableOperation("AddOnTheFlySoftwareLicenseType");
        public static readonly SecurableOperation AddTitle = new SecurableOperation("AddTitle");
        public static readonly SecurableOperation DeleteTitle = new SecurableOperation("DeleteTitle");
        public static readonly SecurableOperation ModifyTitle = new SecurableOperation("ModifyTitle");
        /// <summary>Every operation of the software licensing area.</summary>
        public SecurableOperation[] Operations
        {
            get { return new[] { AddOnTheFlyPublisher, AddOnTheFlySoftwareLicenseSourceType, AddOnTheFlySoftwareLicenseType, AddTitle, DeleteTitle, ModifyTitle, ViewTitle }; }
        }
        public static readonly SecurableOperation ViewTitle = new SecurableOperation("ViewTitle");
    }
}
