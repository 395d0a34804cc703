/*
 * Prepares the master service to run on MSSQL. InitializeDatabaseAsync selects MSSQL in both
 * static provider settings and then migrates the notifications database. InitializeServicesAsync
 * hands the collector factory and the collector database connection string to the shared collector
 * accessor. The two methods use different connection-string providers: one for the notifications
 * database and one for the collector database.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Collector;
using MelneRio.Agent.DataCollectionService.EF.Connection;
using MelneRio.Agent.DataCollectionService.EF.Migrations;
using MelneRio.Agent.DataCollectionService.EF;
using MelneRio.Collector.EF;

namespace MelneRio.Agent.DataCollectionService.Initialization.Master
{
    public class MasterServiceInitialization : IServiceInitialization
    {
        private readonly ICollectorAccessor _collectorAccessor;
        private readonly ICollectorFactory _collectorFactory;
        private readonly INotificationsDbConnectionStringProvider _notificationsDbConnectionStringProvider;
        private readonly ICollectorDbConnectionStringProvider _collectorDbConnectionStringProvider;
        private readonly ILogger<MasterServiceInitialization> _logger;

        public MasterServiceInitialization(
            ICollectorAccessor collectorAccessor,
            ICollectorFactory collectorFactory,
            INotificationsDbConnectionStringProvider notificationsDbConnectionStringProvider,
            ICollectorDbConnectionStringProvider collectorDbConnectionStringProvider,
            ILogger<MasterServiceInitialization> logger
        )
        {
            _collectorAccessor = collectorAccessor;
            _collectorFactory = collectorFactory;
            _notificationsDbConnectionStringProvider = notificationsDbConnectionStringProvider;
            _collectorDbConnectionStringProvider = collectorDbConnectionStringProvider;
            _logger = logger;
        }

        public async Task InitializeServicesAsync()
        {
            try
            {
                // Any failure is logged and rethrown, so startup gets the exception instead of
                // continuing with an uninitialized accessor.
                _collectorAccessor.Initialize(_collectorFactory, _collectorDbConnectionStringProvider.Resolve());
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to initialize service");
                throw;
            }
        }

        public async Task InitializeDatabaseAsync()
        {
            // These static settings are global and are set before migrating, so provider-dependent
            // configuration read afterwards resolves to MSSQL. Without them,
            // GetProviderConfiguration would use whatever type was set before.
            DataCollectionServiceDbConfiguration.SetProviderType(DbProviderType.MSSQL);
            MelneRio.Collector.EF.ContextConfiguration.CollectorDbConfiguration.SetProviderType(DbProviderType.MSSQL);
            var connectionString = _notificationsDbConnectionStringProvider.Resolve();
            await DataCollectionServiceMigrator.Migrator.MigrateAsync(connectionString);
        }
    }
}
