// Stand-in for the host client's BrariVan.Core.BOM.Common, written from the add-in's calls.
namespace BrariVan.Core.BOM.Common
{
    public class AttachmentHandler : BrariVan.Application.Framework.BOM.Common.IAttachmentHandler
    {
        /// <summary>Stores an attachment of the licence of that id, by name, in the repository named (once).</summary>
        public void CreateAttachment(object id, string slamRepositoryName, object localName, object name)
        {
            foreach (DataRow stored in DataStore.Rows("LicenseAttachment", "LicenseId", id))
                if (stored["Name"].Equals((name ?? localName).ToString())) return;
            DataStore.Data.Tables["LicenseAttachment"].Rows.Add(DataStore.NextId("LicenseAttachment"), id, (name ?? localName).ToString(), slamRepositoryName);
        }

        /// <summary>Removes the stored attachment of that name from the licence of that id.</summary>
        public void DeleteAttachment(object id, object name)
        {
            foreach (DataRow stored in DataStore.Rows("LicenseAttachment", "LicenseId", id))
                if (stored["Name"].Equals(Convert.ToString(name))) stored.Delete();
        }
    }

    public class BaseAttachment
    {
        public string LocalName { get; set; }
        public object Name { get; set; }
    }

    public class BaseAttachmentCollection : List<BaseAttachment>
    {
        public void Dispose() { }
    }

    public enum BaseAttachmentType
    {
        SoftwareLicense
    }

}
