// Namespaces that some job files import but take no type from; no part declares them.
namespace Cyleno.Reporter.Shared.Dtos.Capture { }
namespace Cyleno.Reporter.Shared.EventObjects { }
namespace Cyleno.Reporter.Shared.Interfaces.GrpcClients { }
