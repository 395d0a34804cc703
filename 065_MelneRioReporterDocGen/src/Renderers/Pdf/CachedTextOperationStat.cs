/*
 * Mutable value type pairing two 64-bit counters, missed values and total values.
 */
namespace MelneRio.Reporter.DocGen.Renderers.Pdf
{
    public struct CachedTextOperationStat
    {
        public long MissedValues;
        public long TotalValues;
    }
}
