using AutoMapper;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Maps the models of an API version to the latest models and back, through the mapping
   /// profiles of all versions.
   /// </summary>
   public class ChainMapper
   {
      private readonly IMapper _mapper;

      public ChainMapper(IMapper mapper)
      {
         _mapper = mapper;
      }

      public TDestination Map<TDestination>(object source)
      {
         return _mapper.Map<TDestination>(source);
      }
   }
}
