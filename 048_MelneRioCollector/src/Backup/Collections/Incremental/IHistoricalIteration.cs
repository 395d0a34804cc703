/*
 * Time-bounded iteration over nullable DateTime ranges. Its Process handler returns a nullable
 * 64-bit value instead of the bound type, and it reports two separate bounds, one through UsnBound
 * and one through TimeBound. Lower, Upper and Fracture are write-only configuration.
 */
using System;
using System.Threading.Tasks;

namespace MelneRio.Collector.Backup.Collections.Incremental;

internal delegate Task<Int64?> HistoricalIterationProcess(object @object, DateTime? upper, UInt64? id, bool last);

internal interface IHistoricalIteration : IIteration, IDisposable
{
    public event IterationQuery<DateTime?>   Query;
    public event HistoricalIterationProcess  Process;
    public event IterationBound<Int64?>      UsnBound;
    public event IterationBound<DateTime?>   TimeBound;
    public event IterationCount              Count;
    
    public DateTime? Lower    { set; }
    public DateTime? Upper    { set; }
    public Int64?    Fracture { set; }
}
