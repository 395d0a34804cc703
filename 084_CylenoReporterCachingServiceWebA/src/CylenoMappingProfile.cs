using System;
using System.Linq;
using AutoMapper;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// Pairs the classes of one model namespace with the classes of the same name in another
   /// namespace of the profile's assembly and maps each pair both ways. Maps that names do not
   /// cover are added in CustomMapping.
   /// </summary>
   public abstract class CylenoMappingProfile : Profile
   {
      protected CylenoMappingProfile(string sourceNamespace, string destinationNamespace)
      {
         var types = GetType().Assembly.GetTypes();
         foreach (var source in types.Where(t => t.IsClass && !t.IsNested && t.Namespace == sourceNamespace))
         {
            var destination = types.FirstOrDefault(t => t.IsClass && !t.IsNested && t.Namespace == destinationNamespace && t.Name == source.Name);
            if (destination == null)
            {
               continue;
            }

            CreateMap(source, destination);
            if (destination != source)
            {
               CreateMap(destination, source);
            }
         }
      }

      protected virtual void CustomMapping()
      {
      }
   }
}
