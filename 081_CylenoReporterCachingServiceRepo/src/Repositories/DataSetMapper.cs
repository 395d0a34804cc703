/*
 * Converts objects between the repository entity types and the common model types in both
 * directions, choosing the destination type from the exact runtime type of the source object. The
 * constructor calls Initialize once; its configuration callback registers each source/destination
 * pair through the private CreateMap helper, which records the pair in a lookup dictionary and in
 * the AutoMapper configuration together. Every public Map overload looks up the source's runtime
 * type in that dictionary and then delegates to AutoMapper with explicit source and destination
 * types, so only registered pairs can be mapped.
 */
using AutoMapper;

using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Repository.Repositories;

internal class DataSetMapper
{
    /// <summary>
    /// Keyed by exact source type, so a subclass of a registered type is not found. Each source
    /// type can have only one target, because Dictionary.Add throws if the same source type is
    /// registered twice.
    /// </summary>
    private readonly Dictionary<Type, Type> _typeMapping = new Dictionary<Type, Type>();

    private readonly IMapper _autoMapper;
    public DataSetMapper()
    {
        // Initialize fills _typeMapping as a side effect of building the configuration, so no
        // lookup works until this has run.
        _autoMapper = Initialize();
    }

    public Type GetTargetType(Type sourceType)
    {
        if (!_typeMapping.TryGetValue(sourceType, out var targetType))
        {
            // The exception message is the full name of the unregistered type, which names the
            // missing pair.
            throw new ArgumentOutOfRangeException(sourceType.FullName);
        }

        return targetType;
    }

    /// <summary>
    /// The result is cast to T, so T must be the registered destination type or one it converts to;
    /// otherwise the cast throws InvalidCastException. A null item throws at GetType.
    /// </summary>
    public T Map<T>(object item)
    {
        var sourceType = item.GetType();
        var destType = GetTargetType(sourceType);
        return (T)_autoMapper.Map(item, sourceType, destType);
    }

    public object Map(object item)
    {
        var sourceType = item.GetType();
        var destType = GetTargetType(sourceType);
        return _autoMapper.Map(item, sourceType, destType);
    }

    /// <summary>
    /// Maps onto an existing target instance instead of creating one; target should be an instance
    /// of the destination type registered for src.
    /// </summary>
    public void Map(object src, object target)
    {
        var sourceType = src.GetType();
        var destType = GetTargetType(sourceType);
        _autoMapper.Map(src, target, sourceType, destType);
    }

    /// <summary>
    /// Iterator method, so lookup and mapping happen lazily per element as the caller enumerates.
    /// Elements may be of different registered types, and an unregistered one throws only when it
    /// is reached.
    /// </summary>
    public IEnumerable<object> Map(IEnumerable<object> items)
    {
        foreach (var item in items)
        {
            var sourceType = item.GetType();
            var destType = GetTargetType(sourceType);
            yield return _autoMapper.Map(item, sourceType, destType);
        }
    }

    private IMapper Initialize()
    {
        var config = new MapperConfiguration(mc =>
        {
            CreateMap<Entity.BusinessViewItem, Common.Models.Abstract.ReporterClient.Models.BusinessViewItem>(mc);
            CreateMap<Common.Models.Abstract.ReporterClient.Models.BusinessViewItem, Entity.BusinessViewItem>(mc);

            CreateMap<Entity.ViTreeItem, Common.Models.Abstract.ReporterClient.Models.VITreeItem>(mc);
            CreateMap<Common.Models.Abstract.ReporterClient.Models.VITreeItem, Entity.ViTreeItem>(mc);

            CreateMap<Entity.CollectorSettings.InfrastructureCollectorSettings,
                    Common.Models.CollectorSettings.InfrastructureCollectorSettings>(mc);
            CreateMap<Common.Models.CollectorSettings.InfrastructureCollectorSettings,
                    Entity.CollectorSettings.InfrastructureCollectorSettings>(mc);

            CreateMap<Entity.CollectorSettings.BackupServerState, ServerState>(mc);
            CreateMap<ServerState, Entity.CollectorSettings.BackupServerState>(mc);

            CreateMap<Entity.Reports.WorkloadProtectionHistoryItem, WorkloadProtectionHistoryItem>(mc);
            CreateMap<WorkloadProtectionHistoryItem, Entity.Reports.WorkloadProtectionHistoryItem>(mc);

            CreateMap<Entity.CollectorSettings.WorkloadProtectionHistoryCollectorSettings, WorkloadProtectionHistoryCollectorSettings>(mc);
            CreateMap<WorkloadProtectionHistoryCollectorSettings, Entity.CollectorSettings.WorkloadProtectionHistoryCollectorSettings>(mc);

            CreateMap<Entity.Reports.BackupInfrastructureAuditItem, BackupInfrastructureAuditItem>(mc);
            CreateMap<BackupInfrastructureAuditItem, Entity.Reports.BackupInfrastructureAuditItem>(mc);

            CreateMap<Entity.CollectorSettings.BackupInfrastructureAuditCollectorSettings, BackupInfrastructureAuditCollectorSettings>(mc);
            CreateMap<BackupInfrastructureAuditCollectorSettings, Entity.CollectorSettings.BackupInfrastructureAuditCollectorSettings>(mc);

            CreateMap<Entity.Reports.BackupObjectChangeTrackingItem, BackupObjectChangeTrackingItem>(mc);
            CreateMap<BackupObjectChangeTrackingItem, Entity.Reports.BackupObjectChangeTrackingItem>(mc);

            CreateMap<Entity.CollectorSettings.BackupObjectChangeTrackingCollectorSettings, BackupObjectChangeTrackingCollectorSettings>(mc);
            CreateMap<BackupObjectChangeTrackingCollectorSettings, Entity.CollectorSettings.BackupObjectChangeTrackingCollectorSettings>(mc);

            // The entity side stores missing values as an empty string and Guid.Empty, while the
            // model uses null; for example an entity with source_name "" and vm_uid Guid.Empty
            // yields a model with both set to null.
            CreateMap<Entity.Reports.JobHistoryItem, JobHistoryItem>(mc)
                .ForMember(x => x.source_name, opt => opt.MapFrom(src => string.IsNullOrEmpty(src.source_name) ? null : src.source_name))
                .ForMember(x => x.vm_uid, opt => opt.MapFrom(src => src.vm_uid == Guid.Empty ? null : src.vm_uid));
            // Reverse of the rule above: a model with null source_name and null vm_uid becomes an
            // entity with "" and Guid.Empty.
            CreateMap<JobHistoryItem, Entity.Reports.JobHistoryItem>(mc)
                .ForMember(x => x.source_name, opt => opt.MapFrom(src => src.source_name ?? string.Empty))
                .ForMember(x => x.vm_uid, opt => opt.MapFrom(src => src.vm_uid ?? Guid.Empty));

            CreateMap<Entity.CollectorSettings.JobHistoryCollectorSettings, JobHistoryCollectorSettings>(mc);
            CreateMap<JobHistoryCollectorSettings, Entity.CollectorSettings.JobHistoryCollectorSettings>(mc);

            CreateMap<Entity.Reports.BackupBillingItem, BackupBillingItem>(mc);
            CreateMap<BackupBillingItem, Entity.Reports.BackupBillingItem>(mc);

            CreateMap<Entity.CollectorSettings.BackupBillingCollectorSettings, BackupBillingCollectorSettings>(mc);
            CreateMap<BackupBillingCollectorSettings, Entity.CollectorSettings.BackupBillingCollectorSettings>(mc);

            CreateMap<Entity.RepositoryMultiplierItem, Common.Models.Abstract.ReporterClient.Models.RepositoryMultiplierItem>(mc);
            CreateMap<Common.Models.Abstract.ReporterClient.Models.RepositoryMultiplierItem, Entity.RepositoryMultiplierItem>(mc);
        });

        return config.CreateMapper();

    }

    /// <summary>
    /// Returns the mapping expression so callers can chain member rules such as ForMember.
    /// </summary>
    private IMappingExpression<TSource, TDest> CreateMap<TSource, TDest>(IMapperConfigurationExpression mc)
    {
        // Recorded first, so a duplicate source type throws ArgumentException here before
        // AutoMapper sees the pair.
        _typeMapping.Add(typeof(TSource), typeof(TDest));

        return mc.CreateMap<TSource, TDest>();
    }
}
