/*
 * Deployment item kinds; Host takes 2 by following VirtualMachine.
 */
namespace Cyleno.Reporter.Shared.Infos.DeploymentProjects
{
    public enum ItemType
    {
        VirtualMachine = 1,
        Host
    }
}
