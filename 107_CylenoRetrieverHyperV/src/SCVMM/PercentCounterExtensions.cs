using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.SCVMM
{
    internal static class PercentCounterExtensions
    {
        /// <summary>
        /// PercentCounter.Warning for callers that hold their cancel flag in a field and pass it by
        /// reference.
        /// </summary>
        public static void Warning(this PercentCounter counter, string message, int p, ref bool cancel)
        {
            counter.Warning(message, p, out cancel);
        }
    }
}
