/*
 * Materialises report data into temporary tables and drops them again, using PostgreSQL functions
 * in the reporting_cache schema. CreateTable maps a template id to a function name, looks up that
 * function's input parameters, and runs one SELECT INTO that writes the function's result set into
 * a new tmp-schema table. The parameter list comes from a cache shared by all instances, which is
 * filled from the database on first use. Caller-supplied values are matched to the function
 * parameters by normalised name and bound by position in ordinal order. ReleaseTable drops the
 * table and treats a table that is already absent as success.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Npgsql;
using NpgsqlTypes;
using Cyleno.Reporter.CachingService.Repository.Entity;
using Cyleno.Reporter.CachingService.Repository.Utils;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement
{
   public class InternalTableManager : ITableManager
   {
      private readonly string _connectionString;
      /// <summary>
      /// Whole seconds, as Npgsql's CommandTimeout expects; Convert.ToInt32 rounds the TimeSpan's
      /// fractional seconds to the nearest integer.
      /// </summary>
      private readonly int _commandTimeout;
      private readonly ILogger _logger;

      /// <summary>
      /// Static, so every instance shares one cache keyed by function name. Nothing here removes
      /// entries, so each function's parameter list is read from the database once per process
      /// unless lookups race.
      /// </summary>
      private static readonly ConcurrentDictionary<string, FunctionInputParameter[]> ExpectedParametersCache = new ConcurrentDictionary<string, FunctionInputParameter[]>();

      public InternalTableManager(string connectionString, TimeSpan commandTimeout, ILogger logger)
      {
         _connectionString = connectionString;
         _commandTimeout = Convert.ToInt32(commandTimeout.TotalSeconds);
         _logger = logger;
      }
      
      /// <summary>
      /// The template id picks the function, and tableName becomes the tmp-schema table it fills.
      /// Any failure, including an unknown template id, is logged with the resource id and
      /// rethrown.
      /// </summary>
      public async Task CreateTable(Guid resourceId, Guid templateId, string tableName, IReadOnlyCollection<KeyValuePair<string, string>> parameters, CancellationToken ct)
      {
         try
         {
            var functionName = GetFunctionName(templateId);

            var expectedParameters = await GetExpectedParameters(_connectionString, _commandTimeout, functionName, ct);
            var expectedParameterNames = expectedParameters.Select(p => p.ParameterName).ToArray();
            // Keys are made to look like the database's parameter names, so a caller key "JobId"
            // matches a function parameter "_jobid". Two keys that differ only in case, such as
            // "Id" and "ID", both map to "_id", and ToDictionary then throws.
            var inputParameters = ConvertInputParameters(parameters);

            await using var connection = new NpgsqlConnection(_connectionString);
            await connection.OpenAsync(ct);

            var cmd = connection.CreateCommand();
            cmd.CommandTimeout = _commandTimeout;

            // 3. Execute CreateTable
            cmd.CommandText = GetCollectResourceCommandText(tableName, functionName, expectedParameterNames);
            // Parameters are added without names, so each one binds by position. Adding them in
            // ordinal order makes the k-th parameter fill placeholder $k in the command text.
            foreach (var param in expectedParameters.OrderBy(p => p.OrdinalNumber))
            {
               var paramName = param.ParameterName;
               var paramType = param.UdtName.ToNpgsqlDbType() ?? NpgsqlDbType.Unknown;

               // A function parameter the caller did not supply is given an empty string, which
               // the helper converts for the parameter's database type. A udt name with no known
               // mapping is sent as NpgsqlDbType.Unknown.
               var value = NpgsqlEntityTypeHelper.ConvertValue(inputParameters.TryGetValue(paramName, out var val) ? val : string.Empty, paramType);

               cmd.Parameters.Add(new NpgsqlParameter
               {
                  NpgsqlDbType = paramType,
                  Value = value
               });
            }

            _logger.LogDebug(cmd.CommandText);
            // Values are quoted only to make the debug log readable; the command itself still uses
            // bound parameters.
            var paramValues = cmd.Parameters.Select(x => x.Value != null ? $"'{x.Value}'" : "NULL");
            _logger.LogDebug("Params: {Params}", string.Join(", ", paramValues));
            
            await cmd.ExecuteNonQueryAsync(ct);

            _logger.LogInformation("Temp table created {TableName} for resource {ResourceId}", tableName, resourceId);
         }
         catch (Exception e)
         {
            _logger.LogError(e, "Failed to create temp table for boosted report data for resource {ResourceId}", resourceId);

            throw;
         }
      }

      /// <summary>
      /// Drops tmp.{tableName} on a fresh connection. Callers can therefore retry a release, or
      /// release twice, without getting an error.
      /// </summary>
      public async Task ReleaseTable(Guid resourceId, string tableName, CancellationToken ct)
      {
         try
         {
            await using var connection = new NpgsqlConnection(_connectionString);
            await connection.OpenAsync(ct);

            var cmd = connection.CreateCommand();
            cmd.CommandTimeout = _commandTimeout;
            cmd.CommandText = GetReleaseResourceCommandText(tableName);

            await cmd.ExecuteNonQueryAsync(ct);

            _logger.LogInformation("Temp table deleted {TableName} for ResourceId {ResourceId}", tableName, resourceId);
         }
         catch (PostgresException e)
         {
            // SqlState 42P01 means the table no longer exists. That case is swallowed without any
            // log entry, so the release counts as done; every other Postgres error is logged and
            // rethrown.
            if (e.Data["SqlState"]?.ToString() != "42P01") // undefined table
            {
               _logger.LogError(e, "Failed to delete temp table {TableName} for ResourceId {ResourceId}", tableName, resourceId);
               throw;
            }
         }
         catch (Exception e)
         {
            _logger.LogError(e, "Failed to delete temp table {TableName} for resourceId {ResourceId}", tableName, resourceId);

            throw;
         }
      }

      private const string FunctionSchema = "reporting_cache";
      private const string TempSchema = "tmp";

      /// <summary>
      /// Only the number of names is used, not the names themselves. With three names the result is
      /// "SELECT * INTO tmp.t FROM reporting_cache.f($1,$2,$3)", and with none it is "f()". SELECT
      /// INTO creates the table, so it fails if that table already exists.
      /// </summary>
      private static string GetCollectResourceCommandText(string tableName, string functionName, string[] expectedParameterNames)
      {
         var placeholderLine = string.Empty;

         if (expectedParameterNames.Length > 0)
         {
            // 1. [p1, p2, ..., pn]

            var placeholders = Enumerable.Range(1, expectedParameterNames.Length).Select(n => $"${n}").ToArray();

            placeholderLine = string.Join(',', placeholders);
         }

         var sql = $@"SELECT * INTO {TempSchema}.{tableName} FROM {FunctionSchema}.{functionName}({placeholderLine})";

         return sql;
      }

      private static string GetReleaseResourceCommandText(string tableName)
      {
         return $@"DROP TABLE tmp.{tableName}";
      }

      private static Dictionary<string, string> ConvertInputParameters(IReadOnlyCollection<KeyValuePair<string, string>> inputParameters)
      {
         // The prefix and lowercasing match how the function parameters are named in the database,
         // so that the lookup in CreateTable finds them.
         return inputParameters.ToDictionary(kv => "_" + kv.Key.ToLowerInvariant(), kv => kv.Value);
      }

      private static async Task<FunctionInputParameter[]> GetExpectedParameters(string connectionString, int commandTimeout, string functionName, CancellationToken ct)
      {
         // A cache hit skips the database round trip entirely.
         if (ExpectedParametersCache.TryGetValue(functionName, out var expectedPars))
         {
            return expectedPars;
         }

         expectedPars = await GetExpectedParametersFromDb(connectionString, commandTimeout, functionName, ct);
         // Two callers that miss at the same time both query the database. The first to add wins,
         // and a loser of TryAdd gets the stored array back from GetOrAdd, so all callers end up
         // sharing one instance.
         return ExpectedParametersCache.TryAdd(functionName, expectedPars) ? expectedPars : ExpectedParametersCache.GetOrAdd(functionName, expectedPars);
      }

      private static async Task<FunctionInputParameter[]> GetExpectedParametersFromDb(string connectionString, int commandTimeout, string functionName, CancellationToken ct)
      {
         await using var connection = new NpgsqlConnection(connectionString);
         await connection.OpenAsync(ct);

         // A database function lists the named function's input parameters. It returns one row per
         // parameter, with its ordinal, name, data type and udt name.
         const string getFunctionParametersSql = "select * from reporting_cache.rsrp_common_get_input_parameters($1)";
         await using var cmd = new NpgsqlCommand(getFunctionParametersSql, connection);
         cmd.CommandTimeout = commandTimeout;
         cmd.Parameters.Add(new NpgsqlParameter
         {
            Value = functionName
         });

         var parameters = new List<FunctionInputParameter>();
         var reader = await cmd.ExecuteReaderAsync(ct);
         while (await reader.ReadAsync(ct))
         {
            parameters.Add(new FunctionInputParameter
            {
               OrdinalNumber = reader.GetInt32("ordinal_number"),
               ParameterName = reader.GetString("parameter_name"),
               DataType = reader.GetString("data_type"),
               UdtName = reader.GetString("udt_name"),
            });
         }

         await reader.CloseAsync();

         // Sorted here so that both the cached array and the name list built from it follow the
         // function's argument order.
         return parameters.OrderBy(p => p.OrdinalNumber).ToArray();
      }

      /// <summary>
      /// Compares the Guid's default lowercase hyphenated string against a fixed set of supported
      /// templates. Any other id throws ArgumentOutOfRangeException before a connection is opened.
      /// </summary>
      private static string GetFunctionName(Guid templateUid)
      {
         switch (templateUid.ToString())
         {
            case "1805e89f-3e7f-445c-936e-ca284deda413":
               return "rsrp_backup_vmandcomputerprotectionhistory";
            case "3e3667c9-3b92-46cf-ab03-a435d431379e":
               return "rsrp_backup_infrastructureaudit";
            case "3589f9ee-09c0-4b57-9d04-a0989ff3a959":
               return "rsrp_backup_objectschangetracking";
            case "e5f36e2f-dc78-4418-b963-39f267db75d8":
               return "rsrp_backup_jobhistoricalinformation";
            case "db91537f-90c7-4e2e-9496-c4dc20a4c21a":
               return "rsrp_backup_billing";
            default:
               throw new ArgumentOutOfRangeException($"Cyleno ONE Caching service has unsupported template UID {templateUid}");
         }
      }
   }
}
