using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.ResourceManagement.Impl;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement.QueryReader
{
   /// <summary>
   /// Keeps forward readers per resource id; the base class handles their lifetime and collection.
   /// </summary>
   public class ForwardQueryReaderStorageService :
      CollectableResourceService<ForwardQueryReaderResourceKey, ForwardQueryReaderResourceContext>,
      IBackgroundService
   {
      public async Task ExecuteAsync(CancellationToken stoppingToken)
      {
         await StartAsync(stoppingToken);
      }
   }
}
