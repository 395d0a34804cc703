/*
 * Carries one Address string; the record neither validates nor parses it.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs
{
    public record LocalCylenoIdentityServiceSpec(string Address);
}
