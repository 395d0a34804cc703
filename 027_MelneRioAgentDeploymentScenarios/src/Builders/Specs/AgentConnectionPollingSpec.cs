/*
 * Polling interval is given in seconds but the overall timeout in minutes.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs;

public record class AgentConnectionPollingSpec(
    int IntervalSeconds,
    int TimeoutMinutes);
