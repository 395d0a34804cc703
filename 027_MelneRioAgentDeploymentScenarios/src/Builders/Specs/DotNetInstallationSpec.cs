/*
 * Pairs two AdditionalComponentInstallationSpec values, named DotNetCore and AspNetCore, in one
 * record.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Builders.Specs
{
    public record DotNetInstallationSpec(
        AdditionalComponentInstallationSpec DotNetCore, 
        AdditionalComponentInstallationSpec AspNetCore);
}
