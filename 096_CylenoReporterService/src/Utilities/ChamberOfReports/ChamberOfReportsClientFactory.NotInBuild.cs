using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces.ChamberOfReports;

namespace Cyleno.Reporter.Service.Utilities.ChamberOfReports
{
    /// <summary>
    /// IChamberOfReportsClientFactory in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class ChamberOfReportsClientFactory : IChamberOfReportsClientFactory
    {
        public Task<IChamberOfReportsClient> GetOrCreateClientAsync(CancellationToken cancellationToken = default) => throw new NotSupportedException("not part of this build");
    }
}
