// Files of this part import this namespace and take no type from it; declared empty so the using resolves.
namespace Cyleno.SPP.Logging.StructuredLogging
{
}
