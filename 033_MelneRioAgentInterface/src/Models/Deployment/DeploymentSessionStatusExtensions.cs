/*
 * Completed, Failed and Cancelled are the only final statuses; every other value, including
 * undefined ones, counts as unfinished.
 */
using System.Linq;

namespace MelneRio.Agent.Interface.Models.Deployment;

public static class DeploymentSessionStatusExtensions
{
    private static readonly DeploymentSessionStatus[] FinalStatuses = [
        DeploymentSessionStatus.Completed,
        DeploymentSessionStatus.Failed,
        DeploymentSessionStatus.Cancelled
    ];
    public static bool IsFinished(this DeploymentSessionStatus status)
    {
        return FinalStatuses.Contains(status);
    }
}
