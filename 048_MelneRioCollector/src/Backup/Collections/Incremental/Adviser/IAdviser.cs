/*
 * Asks whether any items lie between two bounds and returns the fragments for a range. The limits,
 * fracture, cancellation token, task scheduler and nullable parallelism are write-only settings,
 * and the Query and Count events supply the data lookups.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Collector.Backup.Collections.Incremental.Adviser;

internal interface IAdviser<F, T>
{
    Task<bool> IsAny(T lower, T upper);
    Task<List<F>> GetFragments(T lower, T upper);

    event IterationQuery<T> Query;
    event IterationCount    Count;
    T                LowerLimit         { set; }
    T                UpperLimit         { set; }
    T                Fracture           { set; }
    CancellationToken CancellationToken { set; }
    TaskScheduler     TaskScheduler     { set; }
    int?               Parallelism      { set; }
}
