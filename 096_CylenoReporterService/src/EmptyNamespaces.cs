// Namespaces that files of this part import but take no type from; they are declared nowhere in
// the build, so each is declared here empty (an empty namespace is not visible to other assemblies).
namespace Cyleno.Reporter.Service.Utils { }
namespace Cyleno.Reporter.Shared.C7n { }
namespace Cyleno.Reporter.Shared.Filtering.Extensions { }
namespace Cyleno.Reporter.Shared.Exceptions.PublicAPI.Localization { }
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Entities { }
namespace Cyleno.Reporter.Shared.Extensions { }
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.AzureVms { }
namespace Cyleno.Reporter.SortAndFind.Abstractions.Filter { }
namespace Cyleno.Reporter.SortAndFind.Abstractions.Sort { }
namespace Cyleno.Reporter.SortAndFind.Abstractions.Options { }
namespace Cyleno.Reporter.Service.DataSources.DataQueue.Context.Public { }
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex.ObjectModel { }
namespace Cyleno.Reporter.Shared.Queries.PublicAPI.CaldeRex.ObjectModel { }
namespace Cyleno.Reporter.SortAndFind.Abstractions.Utilities.Order { }
namespace Cyleno.Reporter.SortAndFind.Abstractions.Utilities.Query { }
namespace Cyleno.Reporter.Entities.SortAndFind { }
namespace Cyleno.Reporter.Service.PublicAPI.Models.Vb365Jobs { }
namespace Cyleno.Reporter.SortAndFind.SelectQueries { }
namespace Cyleno.Reporter.SortAndFind.Extensions.DataModels { }
namespace Cyleno.Reporter.SortAndFind.Infos { }
namespace Cyleno.Reporter.Service.Utils.LicenseFeatures { }
