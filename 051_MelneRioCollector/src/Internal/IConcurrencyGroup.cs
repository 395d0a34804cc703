/*
 * Pairs a TaskScheduler for grouped work with an optional origin Guid.
 */
using System;
using System.Threading.Tasks;

namespace MelneRio.Collector.Internal
{
    public interface IConcurrencyGroup
    {
        TaskScheduler Scheduler { get; }
        Guid? Origin { get; }
    }
}
