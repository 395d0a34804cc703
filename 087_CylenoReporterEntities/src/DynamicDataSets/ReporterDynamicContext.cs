/*
 * Runs a report entity's stored procedure through EF Core and streams the rows typed as that
 * entity. ExecuteStoredProcedure resolves the entity through GetDynamicEntityInfo, which fills a
 * static cache, shared by all instances, from model types carrying ReportEntityAttribute. It then
 * builds a raw SQL call and invokes the generic ExecuteSqlQuery through reflection, because the
 * entity's CLR type is known only at run time.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using System.Collections.Concurrent;
using System.Reflection;
using Serilog;
using Cyleno.StructuredLogging;
using Cyleno.Reporter.Entities.DynamicDataSets.Context;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.ReportEntities;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.DynamicDataSets
{
    public class ReporterDynamicContext: ReportsEntityContext, IPriorityContext, Context.IDynamicContext
    {
        private static readonly ILogger Logger = LogProvider.GetLogger();

        /// <summary>
        /// Static, so one lock covers every context instance and the one-time cache fill runs at
        /// most once at a time.
        /// </summary>
        private static readonly AsyncMonitor TmpTableEntityCacheInitLock = new();

        /// <summary>
        /// Keyed by ReportEntityAttribute.ReportId, not by EF type name.
        /// </summary>
        private static readonly IDictionary<Guid, DynamicEntityInfo> DynamicEntityInfoCache = new ConcurrentDictionary<Guid, DynamicEntityInfo>();

        private static readonly DbContextOptions<ReporterDynamicContext> DefaultOptions = new LazyDbOptions<ReporterDynamicContext>();

        /// <summary>
        /// Resolved once at type initialization. Renaming the private ExecuteSqlQuery or changing
        /// its parameter list makes the lookup return null, so the type fails to initialize.
        /// </summary>
        private static readonly MethodInfo EntityExecuteProcedureMethod = typeof(ReporterDynamicContext).GetMethod(
                                                                               "ExecuteSqlQuery",
                                                                               BindingFlags.Instance | BindingFlags.NonPublic,
                                                                               new[] { typeof(string), typeof(object[]) })
                                                                          ?? throw new InvalidOperationException("Failed to get ExecuteSqlQuery method");

        private DbPriority _priority = default;

        public ReporterDynamicContext() : base(DefaultOptions)
        {
        }

        /// <inheritdoc />
        public async Task<IAsyncEnumerable<object>> ExecuteStoredProcedure(Guid entityId,
                                                                           string procedure,
                                                                           IProcedureParameter[] parameters,
                                                                           CancellationToken cancel)
        {
            // An id with no matching report entity ends here as an InvalidOperationException.
            var entityInfo = await GetDynamicEntityInfo(entityId);
            if (entityInfo == null)
            {
                throw new InvalidOperationException($"Entity \"{entityId}\" not found");
            }

            var procParams = new SqlParameter[parameters.Length];
            var paramPlaceholders = new string[parameters.Length];
            for (var i = 0; i < parameters.Length; i++)
            {
                var param = parameters[i];
                // For parameters named @From and @To, the template becomes "proc @From={0},
                // @To={1}". FromSqlRaw replaces each {i} with procParams[i], so both arrays must
                // keep the same order.
                paramPlaceholders[i] = $"{param.Name}={{{i}}}";
                procParams[i] = new SqlParameter(param.Name, param.Value)
                {
                    DbType = parameters[i].Type
                };
            }

            var sqlQueryTemplate = $"{procedure} {string.Join(", ", paramPlaceholders)}";
            var entityType = entityInfo.EntityType.ClrType;
            // The result is a deferred query that runs only when the caller enumerates it. The
            // cast holds because the class constraint makes T a reference type, so
            // IAsyncEnumerable<T> converts covariantly.
            return (IAsyncEnumerable<object>)EntityExecuteProcedureMethod.MakeGenericMethod(entityType)
                                   .Invoke(this, new object[] { sqlQueryTemplate, procParams })!;
        }
        public Guid DynamicContextId { get; } = Guid.NewGuid();

        public Guid PriorityContextId { get; } = Guid.NewGuid();

        public DbPriority Priority => _priority;

        private async Task<DynamicEntityInfo?> GetDynamicEntityInfo(Guid entityId)
        {
            // The fast path skips the lock. After a miss, the cache is checked again under the
            // lock because another caller may have filled it in the meantime.
            if (!DynamicEntityInfoCache.TryGetValue(entityId, out var entityInfo))
            {
                using (await TmpTableEntityCacheInitLock.LockAsync())
                {
                    // An empty cache means the fill has not run yet. Once any entry exists, a miss
                    // inside the lock is final and the method returns null.
                    if (!DynamicEntityInfoCache.Any())
                    {
                        foreach (var entityType in Model.GetEntityTypes())
                        {
                            var reportEntityAttribute = entityType.ClrType.GetCustomAttribute<ReportEntityAttribute>();
                            if (reportEntityAttribute is null)
                            {
                                continue;
                            }

                            // EF names a CLR-backed type by its full name, so "A.B.Entity" gives
                            // "Entity".
                            var parts = entityType.Name.Split(".");
                            var name = parts[^1];
                            var dataSetName = reportEntityAttribute.DataSetName;
                            var connectedReportId = Guid.Parse(reportEntityAttribute.ReportId);
                            var info = new DynamicEntityInfo(name, entityType, dataSetName, reportEntityAttribute.OutputTableParameter);
                            // If two types share a ReportId, the first one found wins both here
                            // and in TryAdd.
                            if (entityInfo == null && connectedReportId == entityId)
                            {
                                entityInfo = info;
                            }
                            DynamicEntityInfoCache.TryAdd(connectedReportId, info);                            
                        }
                    }
                    else
                    {
                        DynamicEntityInfoCache.TryGetValue(entityId, out entityInfo);
                    }
                }
            }

            return entityInfo;
        }

        private IAsyncEnumerable<T> ExecuteSqlQuery<T>(string sqlQueryTemplate, object[] sqlQueryParameters) where T : class
        {
            return Set<T>().FromSqlRaw(sqlQueryTemplate, sqlQueryParameters).AsNoTracking().AsAsyncEnumerable();
        }

        /// <summary>
        /// Parses the text after the last underscore as an N-format GUID (32 hex digits, no
        /// hyphens). Any other suffix gives Guid.Empty.
        /// </summary>
        private Guid GetContextId(string tableName)
        {
            var parts = tableName.Split("_", StringSplitOptions.None);
            return Guid.TryParseExact(parts[^1], "N", out var guid) ? guid : Guid.Empty;
        }

        private string ProcedureParameterToString(IEnumerable<IProcedureParameter> parameters)
            => string.Join(',', parameters.Select(p => $"{p.Name}={p.Value}"));
    }
}
