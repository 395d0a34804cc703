using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Infos.Geolocation;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IGeoLocationService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class GeoLocationService : IGeoLocationService
    {
        public Task<ICollection<CityInfo>> GetCitiesList(SortAndFindQuery query, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task<CityInfo> CreateCity(CreateCityRequest request, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task UpdateCity(UpdateCityRequest request, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task RemoveCity(int cityId, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BpRepositoryLocationInfo, object>> GetRepositoriesLocation(string[] scope, SortAndFindQuery query, Guid? UserExtApp, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task SetRepositoriesLocation(long backupId, Guid repositoryUid, int cityId, Guid? UserExtApp, CancellationToken cancel = default) => throw new NotSupportedException("not part of this build");
        public Task<IPage<BpServerLocationInfo, object>> GetBpServersLocationAsync(string[] scope, SortAndFindQuery query, Guid? UserExtApp, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
        public Task SetBpServersLocation(int bpServerId, int cityId, Guid? UserExtApp, CancellationToken cancel) => throw new NotSupportedException("not part of this build");
    }
}
