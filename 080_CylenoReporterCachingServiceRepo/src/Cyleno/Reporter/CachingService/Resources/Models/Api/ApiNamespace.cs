// Imported by IClientCache, which takes no type from it; declared so the using resolves.
namespace Cyleno.Reporter.CachingService.Resources.Models.Api
{
}
