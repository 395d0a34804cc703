using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Cyleno.Reporter.Shared.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.Service.Managers.CacheServices;

/// <summary>
/// The parameters of the database's stored procedures (INFORMATION_SCHEMA.PARAMETERS), by procedure name
/// ("[schema].[name]" or "schema.name") and parameter name without its "@"; read once a procedure and kept until
/// the cache is invalidated.
/// </summary>
public class StoredProcedureMetaCache : IStoredProcedureMetaCache
{
    private readonly ConcurrentDictionary<string, IDictionary<string, ProcedureParameterInfo>> _procedures = new(StringComparer.OrdinalIgnoreCase);

    public async Task<IDictionary<string, ProcedureParameterInfo>> GetProcedureInfo(string sourceName)
    {
        // The key is the name as given, compared ignoring case, so "[dbo].[X]" and "dbo.X" are
        // cached separately.
        if (_procedures.TryGetValue(sourceName, out var known))
            return known;
        var parts = sourceName.Split('.').Select(p => p.Trim().Trim('[', ']')).ToArray();
        // "[rpt].[GetData]" gives ("rpt", "GetData"), a bare "GetData" gives ("dbo", "GetData"),
        // and "db.rpt.GetData" uses its last two parts.
        var (schema, name) = parts.Length > 1 ? (parts[^2], parts[^1]) : ("dbo", parts[0]);
        await using var context = new ReporterDbContext();
        // The interpolated values become SQL parameters. An unknown procedure gives no rows and is
        // cached as an empty dictionary.
        var parameters = await context.Database.SqlQuery<ProcedureParameterInfo>(
                $"SELECT PARAMETER_NAME, PARAMETER_MODE, DATA_TYPE, ORDINAL_POSITION, ISNULL(CHARACTER_MAXIMUM_LENGTH, 0) AS CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.PARAMETERS WHERE SPECIFIC_SCHEMA = {schema} AND SPECIFIC_NAME = {name}")
            .ToListAsync();
        // Two first calls at once both query the database, and the last write wins.
        return _procedures[sourceName] = parameters.ToDictionary(p => p.ParameterName.TrimStart('@'), StringComparer.OrdinalIgnoreCase);
    }

    public void InvalidateCache() => _procedures.Clear();

    public void Dispose() => _procedures.Clear();
}
