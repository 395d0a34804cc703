// Namespaces that files of this part import but take no type from. They are declared here so
// that those using directives resolve within this part; a namespace without a type is not
// visible to other assemblies.
namespace Cyleno.Reporter.ReportProcessing.Handlers.Countable.ResultProcessing { }
namespace Cyleno.Reporter.ReportProcessing.Models.Report.Parameters { }
namespace Cyleno.Reporter.Shared.Dtos.WebView.Report { }
namespace Cyleno.Reporter.Shared.Extensions { }
namespace Cyleno.Reporter.Shared.Utils { }
namespace Cyleno.Reporter.SortAndFind.Abstractions.Types { }
namespace DataSetLib { }
