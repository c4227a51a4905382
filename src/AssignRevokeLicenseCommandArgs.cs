using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    /// <summary>
    /// The data that the assets panel hands to the AssignLicense and RevokeLicense commands.
    /// </summary>
    public class AssignRevokeLicenseCommandArgs
    {
        public DBSession DbSession { get; set; }

        public int[] AssetIds { get; set; }

        public SoftwareTitle Title { get; set; }
    }
}
