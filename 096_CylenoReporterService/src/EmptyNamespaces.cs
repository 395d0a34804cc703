// Namespaces that files of this part import but take no type from; they are declared nowhere in
// the build, so each is declared here empty (an empty namespace is not visible to other assemblies).
namespace Cyleno.Reporter.Service.Utils { }
namespace Cyleno.Reporter.Shared.C7n { }
namespace Cyleno.Reporter.Shared.Filtering.Extensions { }
namespace Cyleno.Reporter.Shared.Exceptions.PublicAPI.Localization { }
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Entities { }
namespace Cyleno.Reporter.Shared.Extensions { }
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.AzureVms { }
namespace Cyleno.Reporter.Entities.Reporter.Tasks.Enums { }
namespace Cyleno.Reporter.Shared.Utilities { }
namespace Cyleno.Reporter.Shared.Settings { }
namespace Cyleno.Reporter.DataFormatting.Utilities { }
