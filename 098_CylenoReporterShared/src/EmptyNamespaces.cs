// Namespaces that files of this part import but take no type from. They are declared here so
// that those using directives resolve within this part; a namespace without a type is not
// visible to other assemblies.
namespace Cyleno.Reporter.Shared.Validation { }
namespace Cyleno.Reporter.Shared.Constants { }
namespace Cyleno.Reporter.Shared.Extensions { }
namespace Cyleno.Reporter.Shared.UserState { }
namespace Cyleno.Reporter.Shared.EnumsWeb { }
namespace Cyleno.Reporter.Shared.Entities.Alarms { }
namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.Enums { }
namespace MelneRio.Converters { }
