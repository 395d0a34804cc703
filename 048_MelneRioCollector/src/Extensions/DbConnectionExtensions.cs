/*
 * Runs a SQL statement that returns no rows through a new command on the given connection and
 * discards the affected-row count; the connection must already be open.
 */
using System;
using System.CodeDom;
using System.Threading.Tasks;
using System.Data.Common;
using System.Threading;

namespace MelneRio.Collector.Extensions
{
    public static class DbConnectionExtensions
    {
        public static async Task ExecuteNonQueryAsync(this DbConnection connection, string query, CancellationToken cancellationToken = default)
        {
            var command = connection.CreateCommand();
            command.CommandText = query;
            await command.ExecuteNonQueryAsync(cancellationToken);
        }
    }
}
