/*
 * Supplies the SQLite migration context for a given connection string. It also reports that SQLite
 * needs neither a schema preparer nor a provider-specific mapping, returning null for both.
 */
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.DataCollectionService.EF.Migrations.SQLite;
using MelneRio.Collector.EF;

namespace MelneRio.Agent.DataCollectionService.Initialization.Worker;

public class SQLiteDbProviderConfiguration : IDbProviderConfiguration
{
   public DbContext GetMigrationDbContext(string connString)
   {
      return new DataCollectionServiceSqliteMigrationContext(connString);
   }

   public IDbSchemaPreparer? GetSchemaPreparer() => null;

   public IProviderSpecificMapping? GetSpecificMapping() => null;
}
