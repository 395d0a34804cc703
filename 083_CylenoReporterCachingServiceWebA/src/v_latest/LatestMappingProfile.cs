/*
 * Sets up mapping from the v1_0_rev0 model namespace to the v_latest model namespace by passing
 * both to the CylenoMappingProfile base constructor, then calls CustomMapping.
 */
using Cyleno.Reporter.CachingService.WebApi.Framework;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest
{
    public class LatestMappingProfile : CylenoMappingProfile
    {
        private const string SOURCE_NS = "Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models";
        private const string DESTINATION_NS = "Cyleno.Reporter.CachingService.WebApi.v_latest.Models";

        public LatestMappingProfile()
            : base(SOURCE_NS, DESTINATION_NS)
        {
            CustomMapping();
        }
    }
}
