/*
 * Keeps forward query reader contexts under expiring keys, with sliding expiration, absolute
 * expiration and the out-of-date check period read from configuration.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.ResourceManagement.Impl;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement.QueryReader
{
   public class ForwardQueryReaderStorageService :
      CollectableResourceService<ForwardQueryReaderResourceKey, ForwardQueryReaderResourceContext>,
      IBackgroundService
   {
      public ForwardQueryReaderStorageService(ILogger<ForwardQueryReaderStorageService> logger, IOptions<ResourceManagementConfiguration> configuration)
         : base(logger, configuration.Value.GetSlidingExpiration(), configuration.Value.GetAbsoluteExpiration(), configuration.Value.GetOutDateCheckPeriod())
      {
      }

      /// <summary>
      /// Runs as a background service by starting the base class's collection loop with the host's
      /// stopping token.
      /// </summary>
      public async Task ExecuteAsync(CancellationToken stoppingToken)
      {
         await StartAsync(stoppingToken);
      }
   }
}
