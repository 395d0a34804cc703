/*
 * Declares an asynchronous, cancellable lookup of installed products that can optionally also
 * collect runtime information.
 */
using MelneRio.Agent.Interface.Models.Products;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.Agent.Core
{
    public interface ICylenoProductsDetector
    {
        Task<MonitoredProductsInfo> GetInstalledProductsAsync(bool collectRuntimeInfo, CancellationToken cancellationToken);
    }
}
