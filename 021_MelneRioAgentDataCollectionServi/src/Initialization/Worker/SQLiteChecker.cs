using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.DataCollectionService.Initialization.Worker;

public class SQLiteChecker : ISQLiteChecker
{
   private readonly ILogger<SQLiteChecker> _logger;

   public SQLiteChecker(ILogger<SQLiteChecker> logger)
   {
      _logger = logger;
   }

   public async Task CheckConnectionAsync(string connectionString)
   {
      try
      {
         _logger.Information("Checking database " + new SqliteConnectionStringBuilder(connectionString).DataSource);

         await using var connection = new SqliteConnection(connectionString);
         await connection.OpenAsync();

         await using var cmd = connection.CreateCommand();
         cmd.CommandText = "PRAGMA integrity_check";

         // ExecuteScalar reads only the first row, so on corruption the exception message carries
         // just the first problem SQLite reports.
         var retVal = (string)
            (await cmd.ExecuteScalarAsync())!;

         if (retVal != "ok")
         {
            throw new InvalidOperationException(retVal);
         }

         _logger.Information("Database is successfully checked");
      }
      catch (Exception e)
      {
         _logger.Error(e, "Failed to check database.");
         throw;
      }
   }

   /// <summary>
   /// Every exception becomes false here, including a failure to open the file or to parse the
   /// connection string. CheckConnectionAsync has already logged the details.
   /// </summary>
   public async Task<bool> TryCheckConnectionAsync(string connectionString)
   {
      try
      {
         await CheckConnectionAsync(connectionString);
         return true;
      }
      catch
      {
         return false;
      }
   }
}
