/*
 * Renames or copies a database file and its companion files to names ending in ".bckp" in the same
 * directory. Any file whose name begins with the database file name is included, so "data.db" also
 * covers "data.db-wal", which becomes "data.db-wal.bckp". Files already ending in ".bckp" are
 * skipped, so repeated backups never produce ".bckp.bckp".
 */
using Microsoft.Extensions.Logging;
using Cyleno.Framework.Linq;

namespace MelneRio.Agent.DataCollectionService.Initialization.Worker;

public class SQLiteBackupMaker : ISQLiteBackupMaker
{
   /// <summary>
   /// The semaphore is static, so backups are serialized across every instance in the process, not
   /// just within one object.
   /// </summary>
   private static readonly SemaphoreSlim Semaphore = new(1, 1);

   private readonly ILogger<SQLiteBackupMaker> _logger;

   public SQLiteBackupMaker(ILogger<SQLiteBackupMaker> logger)
   {
      _logger = logger;
   }

   public void PerformBackup(string dataSourcePath, bool keepOriginalFiles = true)
   {
      Semaphore.Wait();

      _logger.Information("Backing up database file " + dataSourcePath);

      try
      {
         var dirPath = Path.GetDirectoryName(dataSourcePath);

         if (dirPath.IsNullOrEmpty())
         {
            // Save in the current directory, relative
            dirPath = ".";
         }
         else if (!Directory.Exists(dirPath))
         {
            Directory.CreateDirectory(dirPath);
         }

         var fileName = Path.GetFileName(dataSourcePath);

         // The listing is materialized before any file is moved, so renaming files cannot disturb
         // the enumeration.
         foreach (var filePath in Directory.EnumerateFiles(dirPath)
                     .ToList() // Otherwise, we get the file descriptor exception
                     )
         {
            _logger.Information("Checking " + filePath + ", filename is " + Path.GetFileName(filePath));
            var file = Path.GetFileName(filePath);

            if (file.StartsWith(fileName) && !file.EndsWith(".bckp"))
            {
               var newPath = filePath + ".bckp";

               // Copying keeps the original in place. The old backup is deleted first because
               // File.Copy without overwrite throws when the target exists. Moving overwrites an
               // existing backup directly.
               if (keepOriginalFiles)
               {
                  if (File.Exists(newPath))
                  {
                     File.Delete(newPath);
                  }

                  File.Copy(filePath, newPath);
               }
               else
               {
                  File.Move(filePath, newPath, true);
               }

               _logger.Information($"File '{filePath}' backed up to '{newPath}'");
            }
         }
      }
      catch (Exception e)
      {
         _logger.Error(e, "Failed to backup database files");
         throw;
      }
      finally
      {
         Semaphore.Release();
      }
   }
}
