using System.Collections.Generic;
using System.Linq;
using Cyleno.Reporter.Shared.Audit.Interfaces;

namespace Cyleno.Reporter.Shared.Audit.Collections
{
    /// <summary>
    /// The changed settings of one object (its name and id) that go with one settings-change audit
    /// record.
    /// </summary>
    public class AuditChangesCollection : IValueChangeCollection
    {
        private readonly List<AuditValueChange> _items = new List<AuditValueChange>();

        public AuditChangesCollection()
            : this(null, null)
        {
        }

        public AuditChangesCollection(string objectName, string objectId)
        {
            ObjectName = objectName;
            ObjectId = objectId;
        }

        public string ObjectName { get; }

        public string ObjectId { get; set; }

        public IEnumerable<AuditValueChange> Items => _items;

        public void Add(AuditValueChange change)
        {
            _items.Add(change);
        }

        public bool IsEmpty()
        {
            return !_items.Any();
        }
    }
}
