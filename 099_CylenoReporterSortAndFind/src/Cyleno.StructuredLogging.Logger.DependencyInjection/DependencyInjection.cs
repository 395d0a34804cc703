// GroupByLinqExpressionBuilder imports this namespace but uses none of its types; it is declared
// here, empty, so that the using directive resolves.
namespace Cyleno.StructuredLogging.Logger.DependencyInjection
{
}
