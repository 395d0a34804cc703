using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Service.Managers.Models;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Cache;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The data sources of the report packs' parameter types (reporter.ParameterTypeDataSource with their
    /// parameters): key/value rows kept with the source, or a stored procedure of the reporter's database run
    /// with the source's behaviour parameters, its other parameters' defaults and the values the caller gives.
    /// A procedure's rows are kept in the data source cache; the trees of the business view and of the backup
    /// infrastructure come back as trees (by their parent ids).
    /// </summary>
    public class DataSourceManager(IDataSourceCache dataSourceCache) : IDataSourceManager
    {
        /// <summary>
        /// Behaviour parameters are fixed by the source and hidden here. The rest are listed in Id
        /// order.
        /// </summary>
        public async Task<IEnumerable<DataSourceParameterInfo>> GetParameterTypeDataSourceParameters(byte id, int sourceId)
        {
            var source = await GetSource(id, sourceId);
            return source.ParameterTypeDataSourceParameters
                .Where(p => !p.IsBehaviourParameter)
                .OrderBy(p => p.Id)
                .Select(p => new DataSourceParameterInfo { ParameterName = p.ParameterName, ParameterType = p.ParameterType, DefaultValue = p.DefaultValue })
                .ToList();
        }

        public async Task<object> GetParameterTypeDataSourceData(byte id, int sourceId, ParameterValueInfo[] parameters, Guid? userExtAppUid, int userId, SortAndFindQuery query)
        {
            var source = await GetSource(id, sourceId);
            switch ((DataSourceType)source.SourceType)
            {
                case DataSourceType.StaticKeyValueData:
                    // A null StaticData and a JSON "null" both give an empty list.
                    var rows = JsonConvert.DeserializeObject<List<StaticRow>>(source.StaticData ?? "[]") ?? [];
                    return await rows.AsQueryable().ToPageWithSelectAsync(query);
                case DataSourceType.StoredProcedure:
                    // Procedure rows are paged in memory. TotalCount counts every row, and without
                    // a query the offset is 0 with no limit.
                    var records = await Execute(source, parameters);
                    return new Page<Dictionary<string, object>, object>
                    {
                        TotalCount = records.Count,
                        Items = records.Skip(query?.Offset ?? 0).Take(query?.Limit ?? int.MaxValue).ToList()
                    };
                case DataSourceType.StoredProcedureBvTree:
                    // A DBNull parent_id or reporterObjectId becomes null, and a missing type
                    // becomes 0.
                    var groups = (await Execute(source, parameters)).Select(r => new BusinessViewMonitorEntity
                    {
                        Id = Convert.ToInt32(r["id"]),
                        ParentId = r.GetValueOrDefault("parent_id") is { } parent and not DBNull ? Convert.ToInt32(parent) : null,
                        Name = r.GetValueOrDefault("name")?.ToString(),
                        ReporterObjectId = r.GetValueOrDefault("reporterObjectId") is { } reporterId and not DBNull ? Convert.ToInt32(reporterId) : null,
                        MonitorType = Convert.ToInt32(r.GetValueOrDefault("type") ?? 0)
                    }).ToList();
                    // Every group gets its children. The roots are the groups with no parent or
                    // whose parent is not among the rows. Example: rows 1 (no parent), 2 (parent
                    // 1) and 3 (parent 99) return roots 1 and 3, with 2 under 1.
                    var children = groups.Where(g => g.ParentId.HasValue).ToLookup(g => g.ParentId.Value);
                    groups.ForEach(g => g.Childs = children[g.Id].ToList());
                    return groups.Where(g => g.ParentId == null || groups.All(p => p.Id != g.ParentId)).ToList();
                case DataSourceType.StoredProcedureBackupTree:
                    // A missing ParentID becomes 0, the id of the root built below, so such items
                    // hang directly under it.
                    var items = (await Execute(source, parameters)).Select(r => new ViTreeItem
                    {
                        Id = Convert.ToInt32(r["ID"]),
                        ParentId = Convert.ToInt32(r.GetValueOrDefault("ParentID") ?? 0),
                        Name = r.GetValueOrDefault("Value")?.ToString(),
                        ObjectKey = r.GetValueOrDefault("ObjectKey")?.ToString(),
                        ObjectType = Convert.ToInt32(r.GetValueOrDefault("TypeID") ?? 0),
                        Selectable = true
                    }).ToList();
                    // The root named after the source alias is dropped. Only its children are
                    // returned, or an empty list when there are none.
                    return TreeBuilder.BuildTree(new ViTreeItem { Id = 0, Name = source.SourceAlias }, items).Childs ?? [];
                default:
                    throw new BadRequestException($"The data source \"{source.SourceAlias}\" of type {(DataSourceType)source.SourceType} gives no parameter values.");
            }
        }

        /// <summary>
        /// A source is found only together with its parameter type. The not-found key reads
        /// "id/sourceId", such as "3/12".
        /// </summary>
        private static async Task<ParameterTypeDataSource> GetSource(byte id, int sourceId)
        {
            await using var context = new ReporterDbContext();
            return await context.ParameterTypeDataSources.AsNoTracking().Include(s => s.ParameterTypeDataSourceParameters)
                       .SingleOrDefaultAsync(s => s.ParameterTypeId == id && s.Id == sourceId)
                   ?? throw new ObjectNotFoundException(typeof(DataSourceInfo), $"{id}/{sourceId}");
        }

        private async Task<List<Dictionary<string, object>>> Execute(ParameterTypeDataSource source, ParameterValueInfo[] values)
        {
            // Given values match case-insensitively and without a leading '@', so "@From" and
            // "from" are one name. Entries with no name are dropped, and among duplicates the last
            // wins.
            var given = (values ?? []).Where(v => v?.Name != null).GroupBy(v => v.Name.TrimStart('@'), StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.Last().Value, StringComparer.OrdinalIgnoreCase);
            // This check applies only when the source requires parameters. Every non-behaviour
            // parameter without a default must then be given, and all missing names are reported
            // together.
            var missing = source.ParameterTypeDataSourceParameters
                .Where(p => source.RequireParameters && !p.IsBehaviourParameter && p.DefaultValue == null && !given.ContainsKey(p.ParameterName.TrimStart('@')))
                .Select(p => p.ParameterName).ToList();
            if (missing.Count > 0)
            {
                throw new BadRequestException($"The data source \"{source.SourceAlias}\" needs the parameters {string.Join(", ", missing)}.");
            }

            var request = new DataSourceRequest(source.SourceName, source.ParameterTypeDataSourceParameters.Select(p =>
            {
                var name = p.ParameterName.TrimStart('@');
                // A behaviour parameter always takes its stored value. Otherwise a given value,
                // even null, beats the default, and null reaches the procedure as DBNull.
                var value = p.IsBehaviourParameter ? p.ParameterValue : given.TryGetValue(name, out var v) ? v?.ToString() : p.DefaultValue;
                return new ProcedureParameter(name, ToDbType(p.ParameterType), (object)value ?? DBNull.Value);
            }), null);

            // The cache is read only when the request allows it. Rows read from the database are
            // always put into it.
            if (request.UseCache && dataSourceCache.TryGetValue(request, out var cached))
            {
                return (List<Dictionary<string, object>>)cached;
            }

            await using var context = new ReporterDbContext();
            var rows = await context.InvokeStoredProcedureAsync(request.StoredProcedureName, request.Parameters, request.Fields);
            dataSourceCache.Set(request, rows);
            return rows;
        }

        /// <summary>
        /// The size suffix is cut off before matching: "decimal(18,2)" gives Decimal.
        /// "nvarchar(50)" falls to String, as do null and unknown types.
        /// </summary>
        private static DbType ToDbType(string sqlType) => sqlType?.ToLowerInvariant().Split('(')[0] switch
        {
            "int" => DbType.Int32,
            "bigint" => DbType.Int64,
            "smallint" => DbType.Int16,
            "tinyint" => DbType.Byte,
            "bit" => DbType.Boolean,
            "datetime" or "datetime2" or "date" => DbType.DateTime,
            "float" => DbType.Double,
            "decimal" or "numeric" => DbType.Decimal,
            "uniqueidentifier" => DbType.Guid,
            "xml" => DbType.Xml,
            _ => DbType.String
        };

        /// <summary>A key/value row of a data source's static data.</summary>
        private sealed class StaticRow
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }
    }
}
