using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm;

/// <summary>
/// Checks the collector's database before the collector starts or switches to it: the server must
/// answer, and a database without the collector's tables gets them from the model (the tree ships no
/// migrations for it).
/// </summary>
internal static class CollectorDbMigration
{
    private static readonly ILogger Log = LogProvider.GetLogger(null, null);

    public static void CheckDatabase(CollectorConfig config)
    {
        using var operation = Log.Operation("Check DB");
        using var dbContext = new CollectorDbContext(config, Log);
        try
        {
            if (!dbContext.IsInMemory)
            {
                var connection = dbContext.Database.GetDbConnection();
                Log.Information("Using database '{database}' on '{server}'", connection.Database, connection.DataSource);
            }

            if (dbContext.Database.EnsureCreated())
                Log.Information("Created the collector's tables");
        }
        catch (SqlException ex)
        {
            Log.Error(ex, "{type} - {message}: {procedure} {line}", ex.GetType().Name, ex.Message?.TrimEnd('.'), ex.Procedure, ex.LineNumber);
            throw;
        }
    }
}
