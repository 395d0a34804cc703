// Namespaces that files of this part import and that declare nothing the files take a type from.
namespace Cyleno.Reporter.CachingService.Collector.Constants { }
namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Infrastructure { }
namespace Cyleno.Reporter.CachingService.Common.Extensions { }
namespace Cyleno.Reporter.CachingService.Common.Jobs { }
namespace Cyleno.Reporter.CachingService.Common.Models.Templates { }
namespace Cyleno.Reporter.ReportsContext.Models.Resources { }
namespace Cyleno.Reporter.ReportsContext.Models.Templates { }
