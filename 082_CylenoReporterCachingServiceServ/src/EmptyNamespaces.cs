// A namespace that a file of this part imports and that declares nothing the file takes a type from.
namespace Cyleno.Reporter.CachingService.ApplicationWorkflow { }
