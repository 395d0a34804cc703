using System.Data.Common;
using Microsoft.Data.Sqlite;
using MelneRio.Agent.DataCollectionService.EF.BulkInsert.Providers;

namespace MelneRio.Agent.DataCollectionService.EF.BulkInsert;

/// <summary>
/// Inserts entities over an open connection in one transaction, one parameterised INSERT per entity into the
/// entity's table and columns (BulkInsertMeta); parameter names follow the connection's provider.
/// </summary>
public static class BulkInsertHelper
{
    public static async Task BulkInsertAsync<T>(this DbConnection connection, IEnumerable<T> entities)
        where T : ISupportBulkInsert
    {
        // Every connection that is not a SqliteConnection is treated as SQL Server.
        IBulkInsertProvider provider = connection is SqliteConnection
            ? new SQLiteBulkInsertProvider()
            : new MsSqlBulkInsertProvider();

        // The connection must already be open, and every insert below runs in this one
        // transaction.
        await using var transaction = await connection.BeginTransactionAsync();
        DbCommand command = null;
        try
        {
            foreach (var entity in entities)
            {
                var meta = entity.BulkInsertMeta;
                // The SQL and parameters come from the first entity's meta only, so all entities
                // must share its table and columns. An empty sequence runs no insert and commits
                // an empty transaction.
                if (command == null)
                {
                    command = connection.CreateCommand();
                    command.Transaction = transaction;
                    var columns = meta.ColumnValuesGetters.Keys.ToList();
                    command.CommandText =
                        $"INSERT INTO \"{meta.RelationName}\" ({string.Join(", ", columns.Select(x => $"\"{x}\""))}) " +
                        $"VALUES ({string.Join(", ", columns.Select(provider.GetParameterName))})";
                    foreach (var column in columns)
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = provider.GetParameterName(column);
                        command.Parameters.Add(parameter);
                    }
                }

                // A column that is not in the first entity's set has no parameter, and this lookup
                // fails.
                foreach (var (column, getter) in meta.ColumnValuesGetters)
                {
                    command.Parameters[provider.GetParameterName(column)].Value = ToDbValue(getter());
                }

                await command.ExecuteNonQueryAsync();
            }

            // Commit is reached only if every insert succeeded. Otherwise disposing the
            // transaction undoes the whole batch.
            await transaction.CommitAsync();
        }
        finally
        {
            if (command != null)
                await command.DisposeAsync();
        }
    }

    /// <summary>
    /// Enums are stored as their numbers (as EF maps them); null is DBNull.
    /// </summary>
    private static object ToDbValue(object value) => value switch
    {
        null => DBNull.Value,
        Enum e => Convert.ToInt32(e),
        _ => value
    };
}
