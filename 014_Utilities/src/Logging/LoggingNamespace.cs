// WinRegistryHelper imports this namespace and takes no type from it; declared here so the import resolves.
namespace Utilities.Logging { }
