/*
 * Agent setup values, with a fixed file name and an ASCII encoding constant; the agent type is
 * kept as a raw nullable int.
 */
using System;

namespace MelneRio.Agent.Interface.Models;

[Serializable]
public class AgentSetupConfig
{
    public const string AgentSetupConfigFileName = "agent_setup.json";
    public static readonly System.Text.Encoding Encoding = System.Text.Encoding.ASCII;
    
    public string AgentId { get; set; }
    public string InstanceId { get; set; }

    public int? AgentType { get; set; }

    public string HandshakeTokenString { get; set; }

    public AgentType? GetAgentType()
    {
        // Returns null when the number is missing or matches no defined AgentType member.
        if (AgentType != null)
        {
            if (Enum.IsDefined(typeof(AgentType), AgentType))
                return (AgentType)AgentType.Value;
        }
        
        return null;
    }
}
