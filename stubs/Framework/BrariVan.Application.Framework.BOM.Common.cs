// Stand-in for the host client's BrariVan.Application.Framework.BOM.Common, written from the add-in's calls.
namespace BrariVan.Application.Framework.BOM.Common
{
    public interface IAttachmentHandler
    {
        void CreateAttachment(object id, string slamRepositoryName, object localName, object name);
    }

}
