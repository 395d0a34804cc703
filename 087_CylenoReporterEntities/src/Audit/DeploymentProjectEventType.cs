/*
 * Deployment project actions, with byte storage; Unknown is zero.
 */
namespace Cyleno.Reporter.Entities.Audit
{
    public enum DeploymentProjectEventType : byte
    {
        Unknown,

        Create,

        Delete,

        Modify,

        Build,

        Complete,

        View
    }
}
