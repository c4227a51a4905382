// Stand-in for the host client's BrariVan.Core.BOM.Common, written from the add-in's calls.
namespace BrariVan.Core.BOM.Common
{
    public class AttachmentHandler : BrariVan.Application.Framework.BOM.Common.IAttachmentHandler
    {
        public void CreateAttachment(object id, string slamRepositoryName, object localName, object name) { throw new NotImplementedException(); }
    }

    public class BaseAttachment
    {
        public string LocalName { get; set; }
        public object Name { get; set; }
    }

    public class BaseAttachmentCollection : List<BaseAttachment>
    {
        public void Dispose() { throw new NotImplementedException(); }
    }

    public enum BaseAttachmentType
    {
        SoftwareLicense
    }

}
