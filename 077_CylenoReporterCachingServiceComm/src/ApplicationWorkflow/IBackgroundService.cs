using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;

/// <summary>
///     Background service.
/// </summary>
public interface IBackgroundService
{
    /// <summary>
    /// This method is called when the <see cref="IBackgroundService"/> starts. The implementation should return a task that represents
    /// the lifetime of the long running operation(s) being performed.
    /// </summary>
    /// <param name="stoppingToken">Triggered when <see cref="IBackgroundService"/> is stopping.</param>
    Task ExecuteAsync(CancellationToken stoppingToken);
}
