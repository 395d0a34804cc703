/*
 * Implicitly numbered 1 to 6; inserting a member mid-list shifts later numbers.
 */
namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
    public enum ProjectCalculationState
    {
        NeedsToBeCalculated = 1,
        Passed,
        Failed,
        NeedsToBeRecalculated,
        InProgress,
        PassedWithWarnings
    }
}
