/*
 * Creates and drops PostgreSQL tables in the tmp schema with plain SQL, without the data context.
 * CreateTableAsync builds a CREATE TABLE statement from an entity type's public properties, and
 * ReleaseTable drops the table and logs the outcome. Both run their SQL through ExecuteCmd on a
 * fresh connection. Table names are checked against a pattern before being written unquoted into
 * the SQL.
 */
using Microsoft.Extensions.Logging;
using Npgsql;
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

public class ExternalTableManager : ITableManager
{
    private readonly string _connectionString;
    private readonly TimeSpan _commandTimeout;
    private readonly ILogger _logger;

    /// <summary>
    /// Holds the column list per entity type and is shared by every instance. Only the column text
    /// is cached, so one type can back tables with different names.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, string> CreateStatementCache = new();

    /// <summary>
    /// The first character must be a letter or underscore, then letters, digits, underscores or
    /// dollar signs: report_1 passes, while 1report and tmp.x fail.
    /// </summary>
    private static readonly Regex TableNameRegex = new(@"^[\p{L}_][\p{L}\p{N}_$]*$", RegexOptions.Compiled);

    public ExternalTableManager(string connectionString, TimeSpan commandTimeout, ILogger logger)
    {
        _connectionString = connectionString;
        _commandTimeout = commandTimeout;
        _logger = logger;
    }

    /// <summary>
    /// This method deletes a temp table once the resource is released.
    /// </summary>
    public async Task ReleaseTable(Guid resourceId, string tableName, CancellationToken cancellationToken)
    {
        try
        {
            await DeleteTableAsync(tableName, cancellationToken);
            _logger.LogInformation("Temp table deleted {TableName} {Key}", tableName, resourceId);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to delete temp table {TableName} {Key}", tableName, resourceId);
            // After logging, the failure still reaches the caller.
            throw;
        }
    }

    /// <summary>
    /// Creates a temp table according to the entity type without using the data context
    /// </summary>
    public async Task CreateTableAsync(Type entityType, string tableName, CancellationToken cancellationToken)
    {
        var script = GetCreateTableSqlScript(entityType, tableName);
        await ExecuteCmd(script, cancellationToken);
    }

    /// <summary>
    /// Deletes a PostgreSQL table
    /// </summary>
    private async Task DeleteTableAsync(string tableName, CancellationToken cancellationToken)
    {
        EnsureValidTableName(tableName);
        var sqlCmd = $"DROP TABLE tmp.{tableName}";
        try
        {
            await ExecuteCmd(sqlCmd, cancellationToken);
        }
        catch (PostgresException ex)
        {
            // Only this SQL state is swallowed, so dropping an already missing table counts as
            // success; every other Postgres error propagates.
            if ((ex.Data["SqlState"]?.ToString() ?? string.Empty) != "42P01") //The table does not exists
            {
                throw;
            }
        }
    }

    private async Task ExecuteCmd(string sqlCommand, CancellationToken cancellationToken)
    {
        // Each command opens and disposes its own connection, so calls share no connection or
        // transaction.
        await using var connection = new NpgsqlConnection(_connectionString);

        await connection.OpenAsync(cancellationToken);

        await using var cmd = connection.CreateCommand();
        // Convert.ToInt32 rounds the seconds, so a 30.4-second timeout becomes 30.
        cmd.CommandTimeout = Convert.ToInt32(_commandTimeout.TotalSeconds);
        cmd.CommandText = sqlCommand;
        await cmd.ExecuteNonQueryAsync(cancellationToken);
    }

    private static string GetCreateTableSqlScript(Type entityType, string tableName)
    {
        EnsureValidTableName(tableName);

        // A throwing factory, such as one for an unsupported property type, adds nothing to the
        // cache, so the next call for that type fails the same way.
        var columns = CreateStatementCache.GetOrAdd(entityType, t =>
        {
            var columnsList = new System.Collections.Generic.LinkedList<string>();
            foreach (var propInfo in t.GetProperties())
            {
                var columnAttribute = propInfo.GetCustomAttribute<ColumnAttribute>();
                var columnName = columnAttribute?.Name ?? propInfo.Name;
                var propertyType = Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType;
                // Nullable value types and strings get NULL, all others NOT NULL: int? Age gives
                // "Age" integer NULL, and int Count gives "Count" integer NOT NULL.
                var nullable = Nullable.GetUnderlyingType(propInfo.PropertyType) != null || propInfo.PropertyType == typeof(string) ? "NULL" : "NOT NULL";

                var propertySqlType = GetPgSqlType(propertyType);

                var columnDefinition = $"    \"{columnName}\" {propertySqlType} {nullable}";
                columnsList.AddLast(columnDefinition);
            }

            return string.Join(",\n", columnsList);
        });

        var sbQuery = new StringBuilder();
        sbQuery.AppendLine($"CREATE TABLE tmp.{tableName} (");
        sbQuery.AppendLine(columns);
        sbQuery.Append(')');

        return sbQuery.ToString();
    }

    private static void EnsureValidTableName(string tableName)
    {
        if (tableName == null || !TableNameRegex.IsMatch(tableName))
        {
            throw new ArgumentException("Invalid table name.", nameof(tableName));
        }
    }

    /// <summary>
    /// Maps CLR types to PostgreSQL column types by exact match. Nullable wrappers are already
    /// stripped by the caller, and any other type, enums included, throws.
    /// </summary>
    private static string GetPgSqlType(Type propertyType) => propertyType switch
    {
        _ when propertyType == typeof(bool) => "boolean",
        _ when propertyType == typeof(byte[]) => "bytea",
        _ when propertyType == typeof(byte) => "smallint",
        _ when propertyType == typeof(short) => "smallint",
        _ when propertyType == typeof(int) => "integer",
        _ when propertyType == typeof(long) => "bigint",
        _ when propertyType == typeof(float) => "float4",
        _ when propertyType == typeof(double) => "float8",
        _ when propertyType == typeof(decimal) => "numeric",
        _ when propertyType == typeof(string) => "varchar",
        _ when propertyType == typeof(Guid) => "uuid",
        _ when propertyType == typeof(DateTime) => "timestamp without time zone",
        _ when propertyType == typeof(DateOnly) => "date",
        _ when propertyType == typeof(TimeSpan) => "time",
        _ => throw new ArgumentOutOfRangeException(nameof(propertyType), propertyType, "Unsupported property type.")
    };
}
