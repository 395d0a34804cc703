using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.CachingService.Common;

public static class DisposableExtensions
{
    /// <summary>
    /// Disposes the object; a failure is logged (when a logger is given) instead of thrown, so the
    /// caller can go on releasing other resources.
    /// </summary>
    public static void DisposeSafe(this IDisposable? disposable, ILogger? logger)
    {
        try
        {
            disposable?.Dispose();
        }
        catch (Exception ex)
        {
            logger?.LogWarning(ex, "Failed to dispose {Type}", disposable!.GetType().Name);
        }
    }
}
