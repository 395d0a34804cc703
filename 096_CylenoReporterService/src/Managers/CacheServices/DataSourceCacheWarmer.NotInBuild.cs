using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces.Cache;

namespace Cyleno.Reporter.Service.Managers.CacheServices
{
    /// <summary>
    /// IDataSourceCacheWarmer in this build: the class's own files are left out (another version, see the project file) and no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class DataSourceCacheWarmer : IDataSourceCacheWarmer
    {
        public Task WarmUp(CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
