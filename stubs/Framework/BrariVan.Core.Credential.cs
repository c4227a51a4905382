// Stand-in for the host client's BrariVan.Core.Credential, written from the add-in's calls.
namespace BrariVan.Core.Credential
{
    /// <summary>Who the client runs as: the signed-in technician.</summary>
    public class Credentials
    {
        public Credentials(int technicianId, string loginName)
        {
            TechnicianId = technicianId;
            LoginName = loginName;
        }

        public int TechnicianId { get; private set; }
        public string LoginName { get; private set; }
    }
}
