using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.GeoData;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Geolocation;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// The cities of the geographic views (the shipped ones and the administrators' own, which alone may be
    /// changed or removed; a removed city is kept, marked deleted) and the cities of the backup servers and
    /// repositories. The backup servers seen are those of the scope given (their ids), and for a user of an
    /// external application only its backup server.
    /// </summary>
    public class GeoLocationService : IGeoLocationService
    {
        public async Task<ICollection<CityInfo>> GetCitiesList(SortAndFindQuery query, CancellationToken cancel = default)
        {
            // Each call opens and disposes its own context.
            await using var context = new ReporterDbContext();
            // Deleted cities are left out. Nothing is saved, so the rows are not tracked.
            var cities = context.Cities.AsNoTracking().Where(c => c.DeleteAt == null).Select(c => new CityInfo
            {
                CityId = c.Id, CityName = c.Name, RegionName = c.Region, SubRegionName = c.Subregion, Latitude = c.Latitude, Longitude = c.Longitude, IsCustom = c.IsCustom
            });
            // Only the items of the requested page are returned, and the page's other data is
            // dropped.
            return (await cities.ToPageAsync(query, cancel)).Items.ToList();
        }

        public async Task<CityInfo> CreateCity(CreateCityRequest request, CancellationToken cancel = default)
        {
            await using var context = new ReporterDbContext();
            // IsCustom marks an administrator's city, the only kind UpdateCity and RemoveCity
            // accept.
            var city = new Cities
            {
                Name = request.CityName, Region = request.Region, Subregion = request.SubRegion, Latitude = request.Latitude, Longitude = request.Longitude,
                IsCustom = true, CreatedAt = DateTimeOffset.UtcNow
            };
            context.Cities.Add(city);
            // The id is read after saving, once the database has set it.
            await context.SaveChangesAsync(cancel);
            return new CityInfo { CityId = city.Id, CityName = city.Name, RegionName = city.Region, SubRegionName = city.Subregion, Latitude = city.Latitude, Longitude = city.Longitude, IsCustom = true };
        }

        public async Task UpdateCity(UpdateCityRequest request, CancellationToken cancel = default)
        {
            await using var context = new ReporterDbContext();
            // Throws not found for a missing or deleted city, and bad request for a shipped one.
            var city = await CustomCity(context, request.CityId, cancel);
            (city.Name, city.Region, city.Subregion, city.Latitude, city.Longitude, city.UpdatedAt) =
                (request.CityName, request.Region, request.SubRegion, request.Latitude, request.Longitude, DateTimeOffset.UtcNow);
            await context.SaveChangesAsync(cancel);
        }

        /// <summary>Marks the city deleted; the servers and repositories placed in it lose their place.</summary>
        public async Task RemoveCity(int cityId, CancellationToken cancel = default)
        {
            await using var context = new ReporterDbContext();
            var city = await CustomCity(context, cityId, cancel);
            // The mark and the removed locations go through the one SaveChangesAsync, so they are
            // kept together or not at all.
            city.DeleteAt = DateTimeOffset.UtcNow;
            // RemoveRange loads the matching rows into the context in order to delete them.
            context.BackupServerLocations.RemoveRange(context.BackupServerLocations.Where(l => l.CityId == cityId));
            context.RepositoryLocations.RemoveRange(context.RepositoryLocations.Where(l => l.CityId == cityId));
            await context.SaveChangesAsync(cancel);
        }

        public async Task<IPage<BpRepositoryLocationInfo, object>> GetRepositoriesLocation(string[] scope, SortAndFindQuery query, Guid? UserExtApp, CancellationToken cancel = default)
        {
            await using var context = new ReporterDbContext();
            var servers = await Servers(context, scope, UserExtApp, cancel);
            var repositories = context.BpRepositoryBase.AsNoTracking().Where(r => servers.Contains(r.BpServerId))
                .Select(r => new BpRepositoryLocationInfo
                {
                    BackupServerId = r.BpServerId,
                    BackupServerName = context.Entity.Where(e => e.Id == r.BpServerId).Select(e => e.Name).FirstOrDefault(),
                    RepositoryUid = r.Uid,
                    RepositoryName = r.Name,
                    Location = context.RepositoryLocations.Where(l => l.RepositoryUid == r.Uid && l.BackupServerId == r.BpServerId && l.City.DeleteAt == null)
                        .Select(l => l.City.Name).FirstOrDefault()
                });
            return await repositories.ToPageWithSelectAsync(query, cancel);
        }

        public async Task SetRepositoriesLocation(long backupId, Guid repositoryUid, int cityId, Guid? UserExtApp, CancellationToken cancel = default)
        {
            await using var context = new ReporterDbContext();
            await CheckServer(context, backupId, UserExtApp, cancel);
            // Any city not deleted may be assigned, shipped ones included.
            await ExistingCity(context, cityId, cancel);
            // There is one location row per repository and server: the first assignment adds it,
            // and later ones move it.
            var location = await context.RepositoryLocations.FirstOrDefaultAsync(l => l.RepositoryUid == repositoryUid && l.BackupServerId == backupId, cancel);
            if (location == null)
                context.RepositoryLocations.Add(new RepositoryLocation { RepositoryUid = repositoryUid, BackupServerId = backupId, CityId = cityId });
            else
                location.CityId = cityId;
            await context.SaveChangesAsync(cancel);
        }

        public async Task<IPage<BpServerLocationInfo, object>> GetBpServersLocationAsync(string[] scope, SortAndFindQuery query, Guid? UserExtApp, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            var servers = await Servers(context, scope, UserExtApp, cancel);
            var locations = context.BpBackupServers.AsNoTracking().Where(s => servers.Contains(s.Id))
                .Select(s => new BpServerLocationInfo
                {
                    BackupServerId = s.Id,
                    BackupServerName = context.Entity.Where(e => e.Id == s.Id).Select(e => e.Name).FirstOrDefault(),
                    BackupServerVersion = s.Version,
                    Location = context.BackupServerLocations.Where(l => l.BackupServerId == s.Id && l.City.DeleteAt == null).Select(l => l.City.Name).FirstOrDefault()
                });
            return await locations.ToPageWithSelectAsync(query, cancel);
        }

        public async Task SetBpServersLocation(int bpServerId, int cityId, Guid? UserExtApp, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext();
            await CheckServer(context, bpServerId, UserExtApp, cancel);
            await ExistingCity(context, cityId, cancel);
            // There is one location row per server: the first assignment adds it, and later ones
            // move it.
            var location = await context.BackupServerLocations.FirstOrDefaultAsync(l => l.BackupServerId == bpServerId, cancel);
            if (location == null)
                context.BackupServerLocations.Add(new BackupServerLocation { BackupServerId = bpServerId, CityId = cityId });
            else
                location.CityId = cityId;
            await context.SaveChangesAsync(cancel);
        }

        /// <summary>The backup servers seen: those of the scope (all when it names none), of the application's user only its own.</summary>
        private static async Task<List<long>> Servers(ReporterDbContext context, string[] scope, Guid? extApp, CancellationToken cancel)
        {
            var ids = context.BpBackupServers.AsNoTracking().Select(s => s.Id);
            // Entries that are not numbers are dropped. If none is left, the scope limits nothing:
            // ["12","x"] gives server 12, while ["x"] or null gives all servers.
            var scoped = (scope ?? []).Select(s => long.TryParse(s, out var id) ? id : (long?)null).Where(id => id != null).Select(id => id!.Value).ToList();
            if (scoped.Count > 0)
                ids = ids.Where(id => scoped.Contains(id));
            if (extApp != null)
            {
                // This narrows the scoped list further, so an application's user sees its own
                // server only when the scope also holds it.
                var own = await context.ExtAppAuth.Where(a => a.CrossAppUid == extApp).Select(a => a.EntityId).FirstOrDefaultAsync(cancel);
                ids = ids.Where(id => id == own);
            }

            return await ids.ToListAsync(cancel);
        }

        private static async Task CheckServer(ReporterDbContext context, long serverId, Guid? extApp, CancellationToken cancel)
        {
            // With an empty scope, the check covers every server, or for an application's user
            // only its own.
            if (!(await Servers(context, [], extApp, cancel)).Contains(serverId))
                throw new ObjectNotFoundException($"Cannot find backup server with ID \"{serverId}\"");
        }

        private static async Task<Cities> ExistingCity(ReporterDbContext context, int cityId, CancellationToken cancel)
            => await context.Cities.FirstOrDefaultAsync(c => c.Id == cityId && c.DeleteAt == null, cancel)
               ?? throw new ObjectNotFoundException($"Cannot find city with ID \"{cityId}\"");

        private static async Task<Cities> CustomCity(ReporterDbContext context, int cityId, CancellationToken cancel)
        {
            var city = await ExistingCity(context, cityId, cancel);
            // A shipped city is refused as a bad request, not reported missing.
            return city.IsCustom ? city : throw new BadRequestException("Only a city added by an administrator can be changed or removed");
        }
    }
}
