// Namespaces that some files of this part import but take no type from; no part declares them.
namespace GrpcShared { }
namespace Cyleno.Reporter.GrpcShared.Email { }
