namespace MelneRio.Agent.Interface.Models;

/// <summary>
/// Worker is 0 and so the default; reordering these members would change stored values.
/// </summary>
public enum AgentType
{
    Worker,
    Master
}
