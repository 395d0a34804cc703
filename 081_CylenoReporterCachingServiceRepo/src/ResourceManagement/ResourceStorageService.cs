/*
 * Holds managed resource contexts under expiring keys, with expiration times from configuration.
 * On each periodic pass it also retries temp table releases queued in the shared
 * CleanupRetryContainer.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Repository.Entity;
using Cyleno.Reporter.ResourceManagement;
using Cyleno.Reporter.ResourceManagement.Impl;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement
{
   public class ResourceStorageService : CollectableResourceService<IDynamicResourceKey, IManagedResourceContext>, IBackgroundService
   {
      public async Task ExecuteAsync(CancellationToken stoppingToken)
      {
         await StartAsync(stoppingToken);
      }

      private CleanupRetryContainer _retryContainer;
      private ILogger<ResourceStorageService> _logger;

      public ResourceStorageService(CleanupRetryContainer retryContainer, ILogger<ResourceStorageService> logger, IOptions<ResourceManagementConfiguration> configuration)
         : base(logger, configuration.Value.GetSlidingExpiration(), configuration.Value.GetAbsoluteExpiration(), configuration.Value.GetOutDateCheckPeriod())
      {
         _retryContainer = retryContainer;
         _logger = logger;
      }

      /// <summary>
      /// The base expiration pass runs first, and then every queued release is attempted once.
      /// </summary>
      protected override async Task PeriodicUpdate(CancellationToken cancellationToken)
      {
         await base.PeriodicUpdate(cancellationToken);

         // Each entry holds the object whose ReleaseTable is called, the resource context, and the
         // table name.
         foreach (var retryObject in _retryContainer)
         {
            var resourceContext = retryObject.Item2;
            var tableName = retryObject.Item3;
            var success = false;
            // A failed retry is swallowed and its entry stays queued, so it is tried again on the
            // next periodic pass.
            try
            {
               await retryObject.Item1.ReleaseTable(resourceContext.ResourceId, tableName, cancellationToken);
               // Entries are removed by table name, and only after the drop has succeeded.
               _retryContainer.Remove(tableName);

               success = true;
            }
            catch
            {
            }

            // The observer is told about the deletion only after a successful release. A failure
            // while notifying is logged and does not stop the remaining retries.
            if (success)
            {
               try
               {
                  retryObject.Item2.TempTableCreationNotificationAcceptor.TableDeleted(tableName);
               }
               catch (Exception e)
               {
                  _logger.LogError(e, "Failed to log table '{TableName}' removal", tableName);
               }
            }
         }
      }
   }
}
