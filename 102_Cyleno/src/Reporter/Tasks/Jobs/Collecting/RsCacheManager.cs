using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.Reporter.Entities;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Tasks.Jobs.Collecting
{
    /// <summary>
    /// Runs the report cache procedures of a collecting session on the context's connection: the database lists
    /// the update or commit procedures (reporter.GetCacheUpdateProcedures / GetCacheCommitProcedures) and each
    /// runs with the session id; a session id of zero or less runs them without it.
    /// </summary>
    public static class RsCacheManager
    {
        public static Task CommitSsrsCache(ReporterDbContext context, ILogger log, int sessionId, CancellationToken cancel = default) =>
            Execute(context, log, "reporter.GetCacheCommitProcedures", sessionId, cancel);

        public static Task UpdateSsrsCache(ReporterDbContext context, ILogger log, int sessionId, CancellationToken cancel = default) =>
            Execute(context, log, "reporter.GetCacheUpdateProcedures", sessionId, cancel);

        private static async Task Execute(ReporterDbContext context, ILogger log, string listProcedure, int sessionId, CancellationToken cancel)
        {
            // The procedures run on the context's own connection. A connection opened here through
            // the context stays open for the context's later work.
            DbConnection connection = context.Database.GetDbConnection();
            if (connection.State != ConnectionState.Open)
                await context.Database.OpenConnectionAsync(cancel);

            // The whole list is read before any procedure runs, since a connection with an open
            // reader cannot run another command without multiple active result sets.
            var procedures = new List<string>();
            await using (var list = connection.CreateCommand())
            {
                list.CommandText = listProcedure;
                list.CommandType = CommandType.StoredProcedure;
                await using var reader = await list.ExecuteReaderAsync(cancel);
                while (await reader.ReadAsync(cancel))
                {
                    // Null rows of the list are skipped.
                    if (!reader.IsDBNull(0))
                        procedures.Add(reader.GetString(0));
                }
            }

            log.Info("Cache procedures of {0} for session {1}: {2}", listProcedure, sessionId, procedures.Count);
            foreach (var procedure in procedures)
            {
                await using var command = connection.CreateCommand();
                command.CommandText = procedure;
                command.CommandType = CommandType.StoredProcedure;
                // The context's command timeout applies when set; otherwise the provider's default
                // does.
                if (context.Database.GetCommandTimeout() is { } timeout)
                    command.CommandTimeout = timeout;
                // A session id of zero or less runs the procedure without @SessionID.
                if (sessionId > 0)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = "@SessionID";
                    parameter.DbType = DbType.Int32;
                    parameter.Value = sessionId;
                    command.Parameters.Add(parameter);
                }

                log.Info("Executing {0}", procedure);
                // Procedures run in the order listed; one that throws stops the rest.
                await command.ExecuteNonQueryAsync(cancel);
            }
        }
    }
}
