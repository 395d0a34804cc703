/*
 * Project states; Completed is 2 by following Pending.
 */
namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
    public enum ProjectState
    {
        Pending = 1,
        Completed
    }
}
