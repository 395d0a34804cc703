// SNowClient.cs names this namespace and takes no type from it; it declares nothing elsewhere.
namespace Cyleno.ExtendedLogging
{
}
