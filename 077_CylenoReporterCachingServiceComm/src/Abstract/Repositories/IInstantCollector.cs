using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

/// <summary>
/// Handler allows to execute instant collecting of infrastructure data
/// </summary>
public interface IInstantCollector
{
    /// <summary>
    /// Collect repository multipliers
    /// </summary>
    Task CollectMultipliersNow(Guid reporterUid, CancellationToken ct);
}
