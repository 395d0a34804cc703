using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Audit.Interfaces
{
    /// <summary>
    /// The changed settings that go with one audit record.
    /// </summary>
    public interface IValueChangeCollection
    {
        IEnumerable<AuditValueChange> Items { get; }

        void Add(AuditValueChange change);
    }
}
