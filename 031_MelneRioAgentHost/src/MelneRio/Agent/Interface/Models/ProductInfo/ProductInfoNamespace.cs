// IAgentStatusRepository imports this namespace and takes no type from it; declared empty so the using resolves.
namespace MelneRio.Agent.Interface.Models.ProductInfo
{
}
