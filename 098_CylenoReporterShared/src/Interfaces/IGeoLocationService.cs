/*
 * Manages a list of cities and assigns them as locations to repositories and Bp servers. Cities
 * are created and updated by request and removed by id. The location pages are scoped by a string
 * array and a query, and an optional external app Guid is passed through on those reads and
 * writes.
 */
using Cyleno.Reporter.Shared.Infos.Geolocation;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IGeoLocationService
    {
        Task<ICollection<CityInfo>> GetCitiesList(SortAndFindQuery query, CancellationToken cancel = default);
        Task<CityInfo> CreateCity(CreateCityRequest request, CancellationToken cancel = default);
        Task UpdateCity(UpdateCityRequest request, CancellationToken cancel = default);
        Task RemoveCity(int cityId, CancellationToken cancel = default);
        Task<IPage<BpRepositoryLocationInfo, object>> GetRepositoriesLocation(string[] scope, SortAndFindQuery query, Guid? UserExtApp, CancellationToken cancel = default);
        /// <summary>
        /// A repository location is set by backup id and repository Guid together, while a Bp
        /// server location needs only its int id.
        /// </summary>
        Task SetRepositoriesLocation(long backupId, Guid repositoryUid, int cityId, Guid? UserExtApp, CancellationToken cancel = default);
        Task<IPage<BpServerLocationInfo, object>> GetBpServersLocationAsync(string[] scope, SortAndFindQuery query, Guid? UserExtApp, CancellationToken cancel);
        Task SetBpServersLocation(int bpServerId, int cityId, Guid? UserExtApp, CancellationToken cancel);
    }
}
