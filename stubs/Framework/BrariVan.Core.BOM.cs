// Stand-in for the host client's BrariVan.Core.BOM, written from the add-in's calls.
namespace BrariVan.Core.BOM
{
    /// <summary>A list of entity ids.</summary>
    public class IdCollection : List<int>
    {
        public IdCollection() { }
        public IdCollection(IEnumerable<int> ids) : base(ids) { }

        public void Add(object id) { base.Add(Convert.ToInt32(id)); }
        public bool Contains(object id) { return base.Contains(Convert.ToInt32(id)); }
    }

    /// <summary>The id and name of an entity, as lookup lists show it.</summary>
    public abstract class InfoObject
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public override string ToString() { return Name; }

        /// <summary>Two infos are equal when they are of one type and have one id: a new info of the selected entity selects it.</summary>
        public override bool Equals(object obj)
        {
            var other = obj as InfoObject;
            return other != null && other.GetType() == GetType() && other.Id == Id;
        }

        public override int GetHashCode() { return Id; }
    }

    /// <summary>
    /// A stored entity: id, name and audit data; BeginEdit keeps a copy of its values (Snapshot)
    /// and CancelEdit puts them back (its event listeners stay).
    /// </summary>
    public abstract class BusinessObject : IEditableObject
    {
        object _snapshot;

        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public BrariVan.Core.BOM.Administration.TechnicianInfo LastModifiedBy { get; set; }

        public void BeginEdit() { if (_snapshot == null) _snapshot = Snapshot(); }
        public void EndEdit() { _snapshot = null; }
        public void CancelEdit()
        {
            if (_snapshot == null) return;
            for (Type type = GetType(); type != typeof(object); type = type.BaseType)
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly))
                    if (field.Name != "_snapshot" && !typeof(Delegate).IsAssignableFrom(field.FieldType)) field.SetValue(this, field.GetValue(_snapshot));
            _snapshot = null;
        }

        /// <summary>The copy of the values that CancelEdit puts back.</summary>
        protected virtual object Snapshot() { return MemberwiseClone(); }

        public override string ToString() { return Name; }
    }
}
