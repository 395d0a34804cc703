// Stand-in for the framework library's disposal helpers (Cyleno.Framework.Basic.Disposal), which are not in the
// tree: DisposeSafe disposes and lets no exception out of the disposal.
using System;

namespace Cyleno.Framework.Basic.Disposal
{
    public static class DisposableExtensions
    {
        public static void DisposeSafe(this IDisposable disposable)
        {
            try
            {
                disposable?.Dispose();
            }
            catch (Exception)
            {
                // A failed disposal leaves nothing the caller could do.
            }
        }
    }
}
