// Stand-in for the host client's BrariVan.Core.Security, written from the add-in's calls.
namespace BrariVan.Core.Security
{
    /// <summary>An operation that a technician must be granted before doing it, known by name.</summary>
    public class SecurableOperation
    {
        public SecurableOperation(string name) { Name = name; }

        public string Name { get; private set; }

        public override bool Equals(object obj) { var other = obj as SecurableOperation; return other != null && other.Name == Name; }
        public override int GetHashCode() { return Name.GetHashCode(); }
        public override string ToString() { return Name; }
    }

    /// <summary>
    /// The signed-in technician's rights, from the Technician table of the data store: an
    /// administrator may do everything, another technician what his Operations list names.
    /// </summary>
    public class SecurityManager
    {
        readonly List<SecurableOperation> _registered = new List<SecurableOperation>();

        public IList<SecurableOperation> RegisteredOperations { get { return _registered; } }

        public void RegisterSecurableOperations(IEnumerable<SecurableOperation> operations)
        {
            foreach (SecurableOperation operation in operations)
                if (!_registered.Contains(operation)) _registered.Add(operation);
        }

        DataRow Technician
        {
            get { return TDE.Credentials == null ? null : DataStore.Data.Tables["Technician"].Rows.Find(TDE.Credentials.TechnicianId); }
        }

        public bool IsAdministrator()
        {
            DataRow technician = Technician;
            return technician != null && (bool)technician["IsAdministrator"];
        }

        public bool IsAuthorizedForExecution(SecurableOperation operation)
        {
            DataRow technician = Technician;
            if (technician == null) return false;
            return (bool)technician["IsAdministrator"] || Array.IndexOf(((string)technician["Operations"]).Split(','), operation.Name) >= 0;
        }
    }
}
