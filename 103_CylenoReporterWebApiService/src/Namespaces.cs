// Namespaces that files of this part name in using directives but take no type from; they are
// declared nowhere else in the build, so each is declared here empty.
namespace Cyleno.Reporter.WebApiService.Security.JwtHandling { }
namespace Cyleno.Reporter.WebApiService.Security.BasicHandling { }
namespace Cyleno.Reporter.WebApiService.Security.ApiKeyHandling { }
namespace Cyleno.Reporter.WebApiService.Services { }
namespace MelneRio.GrpcContractsHandling { }
namespace Cyleno.Reporter.JsonSerialization { }
namespace Cyleno.Reporter.Shared.Infos.Diagnostics { }
namespace Cyleno.Reporter.Shared.Infos.InventoryInfo.LineState { }
namespace Cyleno.Reporter.Shared.Infos.RequestInfo { }
namespace Cyleno.Reporter.Shared.Infos.Settings.Enums { }
namespace Cyleno.Reporter.Shared.Extensions { }
namespace Cyleno.Reporter.Shared.Consts { }
namespace Cyleno.Reporter.Shared.Immutable { }
namespace Cyleno.Reporter.Shared.Configuration { }
namespace Cyleno.Reporter.Shared.Infos.Authorization { }
namespace Cyleno.Reporter.Shared.Models.Shared { }
