/*
 * Disposes an instance and logs any exception it throws instead of letting it escape. A null
 * instance is skipped through the null-conditional call.
 */
using System;
using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Vcf.Proxy.Extensions {
    internal static class DisposableExtensions {
        public static void DisposeSafe(this IDisposable instance, ILogger logger = null) {
            try {
                instance?.Dispose();
            }
            catch (Exception e) {
                logger?.LogError(e, "Failed to dispose {Type}", instance.GetType());
            }
        }
    }
}
