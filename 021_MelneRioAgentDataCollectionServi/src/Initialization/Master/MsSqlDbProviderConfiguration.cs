/*
 * Supplies the MSSQL pieces that DataCollectionServiceDbConfiguration hands out: a migration
 * context built from the connection string and the base MSSQL schema preparer, with no
 * provider-specific mapping.
 */
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.DataCollectionService.EF.Migrations.MsSql;
using MelneRio.Collector.EF;
using MelneRio.Collector.EF.ContextConfiguration;

namespace MelneRio.Agent.DataCollectionService.Initialization.Master
{
    public class MsSqlDbProviderConfiguration : IDbProviderConfiguration
    {
        public DbContext GetMigrationDbContext(string connString)
        {
            return new DataCollectionServiceMsSqlMigrationContext(connString);
        }

        public IDbSchemaPreparer GetSchemaPreparer()
        {
            return new BaseMsSqlDbSchemaPreparer();
        }

        public IProviderSpecificMapping GetSpecificMapping()
        {
            // Callers get null here, meaning this provider adds no extra mapping.
            return null;
        }
    }
}
