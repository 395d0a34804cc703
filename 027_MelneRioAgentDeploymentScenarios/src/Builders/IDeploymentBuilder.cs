using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders;

/// <summary>
/// Builds the activity of one deployment scenario, ready to be queued.
/// </summary>
public interface IDeploymentBuilder
{
    TordeToActivityParameters Build();
}
