/*
 * Prepares the worker's two SQLite databases, collector and notifications, and then hands the
 * collector connection string to the collector accessor. InitializeDatabaseAsync sets both EF
 * configurations to SQLite, then runs each database through the SQLite file preparer with its own
 * migrator, collector first. GeneralServiceInitialization calls InitializeServicesAsync only after
 * InitializeDatabaseAsync and the steps between them have completed.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Collector;
using MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;
using MelneRio.Agent.DataCollectionService.EF;
using MelneRio.Agent.DataCollectionService.EF.Connection;
using MelneRio.Agent.DataCollectionService.EF.Migrations;
using MelneRio.Collector.EF;
using MelneRio.Collector.EF.ContextConfiguration;
using MelneRio.Collector.EF.Full.FullContextMigrator;

namespace MelneRio.Agent.DataCollectionService.Initialization.Worker;

public class WorkerServiceInitialization : IServiceInitialization
{
   private readonly INotificationsDbConnectionStringProvider _notificationsConnectionStringProvider;
   private readonly ICollectorDbConnectionStringProvider _collectorConnectionStringProvider;
   private readonly ICollectorAccessor _collectorAccessor;
   private readonly ISQLiteFilePreparer _sqLiteFilePreparer;
   private readonly INotificationsDbDataSourcePathProvider _notificationsDataSourcePathProvider;
   private readonly ICollectorDbDataSourcePathProvider _collectorDataSourcePathProvider;
   private readonly ICollectorFactory _collectorFactory;

   private readonly ILogger<WorkerServiceInitialization> _logger;

   public WorkerServiceInitialization(
      INotificationsDbConnectionStringProvider notificationsConnectionStringProvider,
      ICollectorDbConnectionStringProvider collectorConnectionStringProvider,
      ICollectorAccessor collectorAccessor,
      ISQLiteFilePreparer sqLiteFilePreparer,
      INotificationsDbDataSourcePathProvider notificationsDataSourcePathProvider,
      ICollectorDbDataSourcePathProvider collectorDataSourcePathProvider,
      ICollectorFactory collectorFactory,
      ILogger<WorkerServiceInitialization> logger)
   {
      _notificationsConnectionStringProvider = notificationsConnectionStringProvider;
      _collectorConnectionStringProvider = collectorConnectionStringProvider;
      _collectorAccessor = collectorAccessor;
      _sqLiteFilePreparer = sqLiteFilePreparer;
      _notificationsDataSourcePathProvider = notificationsDataSourcePathProvider;
      _collectorDataSourcePathProvider = collectorDataSourcePathProvider;
      _collectorFactory = collectorFactory;
      _logger = logger;
   }

   /// <summary>
   /// Resolves the collector connection string anew rather than reusing the one from database
   /// initialization. A resolution or accessor failure is logged and rethrown.
   /// </summary>
   public async Task InitializeServicesAsync()
   {
      try
      {
         var collectorConnectionString = _collectorConnectionStringProvider.Resolve();
         _collectorAccessor.Initialize(_collectorFactory, collectorConnectionString);
      }
      catch (Exception e)
      {
         _logger.Error(e, "Failed to initialize service");
         throw;
      }
   }

   public async Task InitializeDatabaseAsync()
   {
      // Provider types are set before any migration runs, for both the service's own configuration
      // and the shared collector configuration.
      DataCollectionServiceDbConfiguration.SetProviderType(DbProviderType.SQLite);
      CollectorDbConfiguration.SetProviderType(DbProviderType.SQLite);

      var collectorConnectionString = _collectorConnectionStringProvider.Resolve();
      var collectorDatabasePath = _collectorDataSourcePathProvider.Resolve();
      // The migration is passed as a lambda so the preparer can run it again after moving broken
      // files aside. It captures the already resolved connection string, so a retry migrates the
      // same database.
      await _sqLiteFilePreparer.PrepareAsync(
         collectorConnectionString,
         collectorDatabasePath,
         () => Migrator.MigrateAsync(collectorConnectionString, _logger));

      var notificationsConnectionString = _notificationsConnectionStringProvider.Resolve();
      var notificationsDatabasePath = _notificationsDataSourcePathProvider.Resolve();
      // Runs only if the collector database was prepared successfully. An exception from the first
      // PrepareAsync call ends the method before the notifications database is touched.
      await _sqLiteFilePreparer.PrepareAsync(
         notificationsConnectionString,
         notificationsDatabasePath,
         () => DataCollectionServiceMigrator.Migrator.MigrateAsync(
            notificationsConnectionString, _logger));
   }
}
