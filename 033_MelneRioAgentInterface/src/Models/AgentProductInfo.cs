/*
 * Immutable holder of an agent id, a product id and its info text.
 */
namespace MelneRio.Agent.Interface.Models
{
    public class AgentProductInfo(AgentId agentId, string productId, string info)
    {
        public AgentId AgentId { get; } = agentId;
        public string ProductId { get; } = productId;
        public string Info { get; } = info;
    }
}
