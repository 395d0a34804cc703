// MicroCollector and ProductsMonitoringService import this namespace; its operation type MsLogOperation is
// aliased in the csproj to 033's LoggerOperation. Declared empty so the using resolves.
namespace MelneRio.MsLoggerExtensions
{
}
