/*
 * Carries one integer, LifetimeHours; the record applies no range check to it.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs
{
    public record HandshakeTokenSpec(int LifetimeHours);
}
