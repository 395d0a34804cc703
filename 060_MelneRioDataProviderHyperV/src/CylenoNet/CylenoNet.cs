// Service.cs imports this namespace and takes no type from it.
namespace CylenoNet { }
