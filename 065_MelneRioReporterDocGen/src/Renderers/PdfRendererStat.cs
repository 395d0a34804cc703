/*
 * Accumulates line-break cache counters for rendered rows and formats them. Cached rows are total
 * minus misses: 100 rendered with 30 misses reports 70 cached.
 */
using MelneRio.Reporter.DocGen.Renderers.Pdf;

namespace MelneRio.Reporter.DocGen.Renderers;

public class PdfRendererStat
{
    private CachedTextOperationStat _rowStat;

    public string Format()
    {
        return $"\n\tTotal rendered rows: {_rowStat.TotalValues}\n\tCached rows (pre-calculated line breaks): {_rowStat.TotalValues - _rowStat.MissedValues}";
    }

    public void AddRowStatistics(CachedTextOperationStat rowStat)
    {
        _rowStat.MissedValues += rowStat.MissedValues;
        _rowStat.TotalValues += rowStat.TotalValues;
    }
}
