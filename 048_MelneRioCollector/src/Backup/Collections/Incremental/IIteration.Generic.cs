/*
 * Generic iteration over a range of T, with events for querying, processing, reporting bounds and
 * counting, plus write-only Lower, Upper and Fracture.
 */
using System;

namespace MelneRio.Collector.Backup.Collections.Incremental;

internal interface IIteration<T> : IIteration, IDisposable
{
    event IterationQuery<T>     Query;
    event IterationProcess<T>   Process;
    event IterationBound<T>     Bound;
    event IterationCount        Count;
    
    T Lower    { set; }
    T Upper    { set; }
    T Fracture { set; }
}
