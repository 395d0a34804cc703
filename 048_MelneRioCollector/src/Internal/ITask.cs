/*
 * A suspendable task with a concurrency group, a data source and an optional origin id.
 */
using System;

namespace MelneRio.Collector.Internal;

public interface ITask
{
    public Guid ConcurrencyGroupId { get; }
    public IDataSource DataSource { get; }

    public Guid? Origin { get; }

    void Suspend();
}
