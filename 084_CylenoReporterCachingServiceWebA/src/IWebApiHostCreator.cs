using Microsoft.Extensions.Hosting;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Builds the web API host that CWebHostStarter starts, stops and rebuilds on restart.
   /// </summary>
   public interface IWebApiHostCreator
   {
      IHost CreateWebHost();
   }
}
