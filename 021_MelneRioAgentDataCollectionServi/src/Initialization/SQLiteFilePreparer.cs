/*
 * Brings a SQLite database file into a usable state with an integrity check, then the caller's
 * migration, then file permissions. If the file fails the check or the migration throws, the
 * existing files are moved aside through the backup maker, so the next migration runs without
 * them.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core.DatabaseFilePermissions;
using MelneRio.Agent.DataCollectionService.Initialization.Worker;

namespace MelneRio.Agent.DataCollectionService.Initialization;

public class SQLiteFilePreparer : ISQLiteFilePreparer
{
   private readonly ISQLiteBackupMaker _backupMaker;
   private readonly IDatabaseFilePermissionsSetter _isqLiteFilePermissionsSetter;
   private readonly ISQLiteChecker _sqLiteChecker;

   private readonly ILogger<SQLiteFilePreparer> _logger;

   public SQLiteFilePreparer(
      ISQLiteBackupMaker backupMaker,
      IDatabaseFilePermissionsSetter isqLiteFilePermissionsSetter,
      ISQLiteChecker sqLiteChecker,
      ILogger<SQLiteFilePreparer> logger)
   {
      _backupMaker = backupMaker;
      _isqLiteFilePermissionsSetter = isqLiteFilePermissionsSetter;
      _sqLiteChecker = sqLiteChecker;
      _logger = logger;
   }

   public async Task PrepareAsync(string connectionString, string databasePath, Func<Task> migrationAsync)
   {
      _logger.LogInformation("Preparing SQLite database " + databasePath);

      // TryCheckConnectionAsync returns false instead of throwing. A failed check therefore never
      // stops preparation; it only triggers the backup.
      if (!await _sqLiteChecker.TryCheckConnectionAsync(connectionString))
      {
         _logger.LogError("Failed to check SQLite database " + databasePath + ", backing it up and creating new file");
         _backupMaker.PerformBackup(databasePath, keepOriginalFiles: false);
      }

      try
      {
         try
         {
            // The migration gets exactly one retry after the files are moved aside. If the retry
            // throws too, the outer catch logs and rethrows, and permissions are never set.
            await migrationAsync();
         }
         catch (Exception e)
         {
            _logger.LogError(e, "Failed to migrate database, backing it up and creating new file");
            _backupMaker.PerformBackup(databasePath, keepOriginalFiles: false);

            await migrationAsync();
         }

         _isqLiteFilePermissionsSetter.SetPermissions(databasePath);
      }
      catch (Exception e)
      {
         _logger.LogError(e,
            "Failed to prepare database file " + databasePath);
         throw;
      }
   }
}
