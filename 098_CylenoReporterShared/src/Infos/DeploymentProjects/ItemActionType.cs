/*
 * Deployment item actions numbered from 1; 0 has no name.
 */
namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
    public enum ItemActionType
    {
        Add = 1,
        Evict = 2
    }
}
