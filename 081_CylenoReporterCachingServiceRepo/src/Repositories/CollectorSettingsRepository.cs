/*
 * Reads and writes per-reporter collector settings, infrastructure collector settings and
 * collector timing statistics through an EF Core context, filtering or keying each query by the
 * reporter id given at construction. The mapper converts between entities and settings models in
 * both directions and also resolves which entity type a settings interface corresponds to. Save
 * methods look up an existing row by key, then either add a newly mapped entity or map the model
 * onto the found one, and commit with SaveChangesAsync. Backup server states are stored as
 * separate rows keyed by reporter and report id and are merged alongside the settings they belong
 * to.
 */
using System.Linq.Expressions;

using AutoMapper;

using Microsoft.EntityFrameworkCore;

using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;

using DataSetMapper = Cyleno.Reporter.CachingService.Repository.Repositories.DataSetMapper;

namespace Cyleno.Reporter.CachingService.Repository.Repositories;

internal class CollectorSettingsRepository : RepositoryBase<CachingServiceDbContext>, ICollectorSettingsRepository
{
    /// <summary>
    /// Scopes every read and write, and is stamped onto new entities and server states before they
    /// are added.
    /// </summary>
    private readonly Guid _reporterUid;
    private readonly DataSetMapper _mapper;

    public CollectorSettingsRepository(
        Guid reporterUid,
        DataSetMapper mapper,
        CachingServiceDbContext dbContext) : base(dbContext)
    {
        _reporterUid = reporterUid;
        _mapper = mapper;
    }

    public async Task<IReadOnlyCollection<ICollectorSettings>> GetCollectingInfo(CancellationToken cancellationToken)
    {
        // Five fixed entity kinds are loaded in this order; a kind with no row for this reporter
        // is skipped, so the result can hold anywhere from zero to five items.
        var result = new List<ICollectorSettings>();
        await Add<Entity.CollectorSettings.WorkloadProtectionHistoryCollectorSettings>(result, cancellationToken);
        await Add<Entity.CollectorSettings.BackupInfrastructureAuditCollectorSettings>(result, cancellationToken);
        await Add<Entity.CollectorSettings.BackupObjectChangeTrackingCollectorSettings>(result, cancellationToken);
        await Add<Entity.CollectorSettings.JobHistoryCollectorSettings>(result, cancellationToken);
        await Add<Entity.CollectorSettings.BackupBillingCollectorSettings>(result, cancellationToken);

        return result;
    }

    public async Task<IReadOnlyCollection<IInfrastructureCollectorSettings>> GetInfrastructureCollectorInfo(
        CancellationToken cancellationToken)
    {
        // Returns rows for this reporter only.
        return await DbContext.InfrastructureCollectorSettings
            .AsNoTracking()
            .Where(x => x.ReporterUid == _reporterUid)
            .ToListAsync(cancellationToken);
    }

    /// <summary>
    /// Uses the reporter id alone as the primary key of TEntity; the cast assumes the mapper turns
    /// each of these entity types into an ICollectorSettings.
    /// </summary>
    private async Task Add<TEntity>(List<ICollectorSettings> result, CancellationToken cancellationToken)
        where TEntity : class
    {
        var settingsEntity = await FindById<TEntity>(_reporterUid, cancellationToken);
        if (settingsEntity != null)
        {
            result.Add((ICollectorSettings)_mapper.Map(settingsEntity)!);
        }
    }

    public async Task<T?> GetCollectorSettings<T>(CancellationToken cancellationToken)
        where T : class, ICollectorSettings
    {
        // The requested interface is translated to its concrete entity type so the row can be
        // loaded through the shared base type.
        var targetType = _mapper.GetTargetType(typeof(T));
        var entity = await FindById<Entity.CollectorSettings.CollectorSettingsBase>(targetType, _reporterUid, cancellationToken);
         
        if (entity != null)
        {
            // This first mapping supplies result.Id, which the server state query needs; the
            // states are then appended to the entity and the entity is mapped onto result again so
            // the returned model carries them.
            var result = _mapper.Map<T>(entity);
            var serverStates = DbContext.BackupServerState.Where(x =>
                x.ReporterUid == _reporterUid
                && x.ReportId == result.Id);
            foreach (var serverState in serverStates)
            {
                entity.ServerStates.Add(new Entity.CollectorSettings.BackupServerState()
                {
                    ReporterUid = _reporterUid,
                    ReportId = result.Id,
                    ServerID = serverState.ServerID,
                    State = serverState.State,
                });
            }
            _mapper.Map(entity, result);
            return result;
        }

        return null;
    }

    public async Task SaveCollectorSettings<T>(
        T settings,
        CancellationToken cancellationToken)
        where T:ICollectorSettings
    {
        var targetType = _mapper.GetTargetType(typeof(T));
        var entity = await FindById<Entity.CollectorSettings.CollectorSettingsBase>(targetType, _reporterUid, cancellationToken);
        if (entity == null)
        {
            // A new entity gets its reporter id here; each server state it carries is given the
            // reporter id and settings.Id as report id and is added as its own row.
            entity = (Entity.CollectorSettings.CollectorSettingsBase)_mapper.Map(settings);
            entity.ReporterUid = _reporterUid;
            await DbContext.AddAsync(entity, cancellationToken);
            
            foreach (var serverState in entity.ServerStates)
            {
                serverState.ReporterUid = _reporterUid;
                serverState.ReportId = settings.Id;
                await DbContext.AddAsync(serverState, cancellationToken);
            }
        }
        else
        {
            // For an existing entity, stored states are matched to the entity's states by
            // ServerID: a match gets its State overwritten, a new ServerID is added, and stored
            // states with no match are left in place. Example: stored A and B, entity has B and C,
            // so B is updated, C is added and A remains.
            _mapper.Map(settings, entity);

            var set = DbContext.BackupServerState;
            var serverStates = set.Where(x =>
                x.ReporterUid == _reporterUid &&
                x.ReportId == settings.Id)
                .ToList();
            
            foreach (var serverState in entity.ServerStates)
            {
                var state = serverStates.FirstOrDefault(x => x.ServerID == serverState.ServerID);
                if (state == null)
                {
                    serverState.ReporterUid = _reporterUid;
                    serverState.ReportId = settings.Id;
                    await DbContext.AddAsync(serverState, cancellationToken);
                }
                else
                {
                    state.State = serverState.State;
                    DbContext.Update(state);
                }
            }
            DbContext.Update(entity);
        }

        await DbContext.SaveChangesAsync(cancellationToken);
    }
    
    public async Task SaveInfrastructureCollectorSettings<T>(T settings, CancellationToken cancellationToken)
        where T: IInfrastructureCollectorSettings
    {
        var type = _mapper.GetTargetType(typeof(T));
        // The key is composite (reporter id, infrastructure type), so each reporter has one row
        // per infrastructure type, which is either inserted or updated in place.
        var entity = (Cyleno.Reporter.CachingService.Repository.Entity.Reports.IReporterEntity?) await FindById(type, new object[] { _reporterUid, settings.InfrastructureType }, cancellationToken);
        
        if (entity == null)
        {
            entity = (Cyleno.Reporter.CachingService.Repository.Entity.Reports.IReporterEntity) _mapper.Map(settings);
            entity.ReporterUid = _reporterUid;
            await DbContext.AddAsync(entity, cancellationToken);
        }
        else
        {
            _mapper.Map(settings, entity);
            DbContext.Update(entity);
        }

        await DbContext.SaveChangesAsync(cancellationToken);
    }
    
    public async Task SaveCollectorStatistics(Guid reportUid, TimeSpan dataPreparationTime, CancellationToken cancellationToken)
    {
        // Keeps a rolling window: rows for this reporter and report are ordered highest Id first
        // and Skip(9) selects all but the top nine for deletion. This query runs before the new
        // row is added, so with 12 stored rows 3 are deleted and 10 remain.
        var toDelete = DbContext.Set<Entity.CollectorStatisticsEntity>()
            .Where(x => x.ReporterUid == _reporterUid && x.ReportUid == reportUid)
            .OrderByDescending(x => x.Id)
            .Skip(9)
            .ToList();
        
        await DbContext.AddAsync(new Entity.CollectorStatisticsEntity()
        {
            ReporterUid = _reporterUid,
            ReportUid = reportUid,
            DataPreparationTime = dataPreparationTime
        }, cancellationToken);
        
        await DbContext.BulkDeleteAsync(toDelete, cancellationToken);

        await DbContext.SaveChangesAsync(cancellationToken);
    }

    public async Task<IReadOnlyCollection<TimeSpan>> GetCollectorAverageDataPreparationTime(Guid reportUid, CancellationToken cancellationToken)
    {
        // Returns the stored durations as they are; no averaging happens here.
        return await DbContext
            .Set<Entity.CollectorStatisticsEntity>()
            .AsNoTracking()
            .Where(x => x.ReporterUid == _reporterUid && x.ReportUid == reportUid)
            .Select(x => x.DataPreparationTime)
            .ToListAsync(cancellationToken);
    }
}
