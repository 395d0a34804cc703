using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces.Cache
{
    /// <summary>
    /// Data source cache warmer
    /// </summary>
    public interface IDataSourceCacheWarmer
    {
        /// <summary>
        /// Data source cache warmup
        /// </summary>
        /// <param name="cancellationToken">CancellationToken</param>
        Task WarmUp(CancellationToken cancellationToken);
    }
}
