// Imported by ReporterRestClientAdapter, which takes no type from it; declared so the using resolves.
namespace Cyleno.Reporter.CachingService.ReporterClient.Utils
{
}
