/*
 * Builds the mapping profile for v1_0_rev0 models. It passes the same namespace to
 * CylenoMappingProfile as both source and destination, then applies CustomMapping.
 */
using Cyleno.Reporter.CachingService.WebApi.Framework;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0
{
    public partial class V1_0_rev0MappingProfile : CylenoMappingProfile
    {
         const string SOURCE_NS = "Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models";
         const string DESTINATION_NS = "Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models";
        public V1_0_rev0MappingProfile() : base(SOURCE_NS, DESTINATION_NS) 
        {
            // This runs after the base constructor has finished with the two namespaces.
            CustomMapping();
        }
    }
}
