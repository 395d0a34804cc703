// AgentStatusRepository imports this namespace and takes no type from it; declared empty so the using resolves.
namespace MelneRio.MsLoggerExtensions
{
}
