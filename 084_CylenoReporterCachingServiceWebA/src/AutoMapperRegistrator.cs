using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Registers the mapping profiles of the API assembly and the ChainMapper the controllers use.
   /// </summary>
   public class AutoMapperRegistrator
   {
      private readonly IServiceCollection _services;
      private readonly Assembly _apiAssembly;

      public AutoMapperRegistrator(IServiceCollection services, Assembly apiAssembly)
      {
         _services = services;
         _apiAssembly = apiAssembly;
      }

      public void Register()
      {
         _services.AddAutoMapper(cfg => { }, _apiAssembly);
         _services.AddSingleton<ChainMapper>();
      }
   }
}
