// Namespaces that files of this part import and that declare nothing the files take a type from.
namespace Cyleno.Reporter.CachingService.WebApi.Constraints { }
namespace Cyleno.Reporter.CachingService.Common.v1_0_rev0.Models { }
namespace SortAndFind.Abstractions { }
